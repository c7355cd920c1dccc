// A stand-in of the Unity engine's UI: a Text writes a line each time its text changes, as the screen would show it; an Image is its colour.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public Color color;
		string shown;

		public string text {
			get { return shown; }
			set {
				if(value != shown)Console.WriteLine(name + ": " + value);
				shown = value;
			}
		}
	}

	public class Image : Behaviour {
		public Color color;
	}

	public class Button : Behaviour {
	}
}
