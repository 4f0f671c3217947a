// Plain stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events): the state that the
// scripts set and read, with nothing drawn.
namespace UnityEngine.UI {

	public class Button : Behaviour {
	}

	public class Image : Behaviour {

		public Sprite sprite;

		public override string ToString () {
			return base.ToString () + " sprite " + sprite?.name;
		}
	}

	public class Slider : Behaviour {

		public float value;

		public override string ToString () {
			return "value " + value;
		}
	}

	public class Text : Behaviour {

		public string text;

		public override string ToString () {
			return "text " + text;
		}
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction<T0, T1> (T0 arg0, T1 arg1);

	public class UnityEvent<T0> {
	}
}
