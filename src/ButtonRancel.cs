using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class ButtonRancel : MonoBehaviour {

	/// <summary>
	/// A relative path, so it depends on the process working directory.
	/// </summary>
	string savepath = @".\rb.dat";
	// Use this for initialization
	void Start () {
		// The Rancel toggle appears only when this file exists.
		if(!File.Exists(savepath)){
			this.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
