// Plain stand-in for Unity's scene manager (UnityEngine.SceneManagement). A scene is the objects
// made while it loads; the host lays them out on sceneLoaded. Each load and unload is printed.
using System;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single, Additive }

	public struct Scene {
		public string name;
	}

	public static class SceneManager {

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		// The scene that new objects go to.
		internal static string loading = "";

		// A single load removes the objects of the scenes before it, but those kept by DontDestroyOnLoad.
		public static void LoadScene (string sceneName, LoadSceneMode mode = LoadSceneMode.Single) {
			Console.WriteLine ("SceneManager.LoadScene " + sceneName + " " + mode);
			if (mode == LoadSceneMode.Single) {
				Remove ("DontDestroyOnLoad", false);
			}
			loading = sceneName;
			sceneLoaded?.Invoke (new Scene { name = sceneName }, mode);
		}

		// Scene names match without regard to case, as in Unity.
		public static AsyncOperation UnloadSceneAsync (string sceneName) {
			Console.WriteLine ("SceneManager.UnloadSceneAsync " + sceneName);
			Remove (sceneName, true);
			return new AsyncOperation ();
		}

		static void Remove (string sceneName, bool inScene) {
			foreach (GameObject go in GameObject.all.ToArray ()) {
				if (string.Equals (go.scene.name, sceneName, StringComparison.OrdinalIgnoreCase) == inScene) {
					Object.Destroy (go);
				}
			}
		}
	}
}
