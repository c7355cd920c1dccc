// A stand-in of the Unity engine: sound, animation and gizmos. There is no sound device or screen: lines are written instead.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play (){
			Console.WriteLine("sound " + name);
		}
	}

	public class Animator : Behaviour {
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool (string name, bool value){
			parameters[name] = value;
		}
	}

	public static class Gizmos {
		public static void DrawLine (Vector3 from, Vector3 to){
			Console.WriteLine("line " + from + " " + to);
		}
	}
}
