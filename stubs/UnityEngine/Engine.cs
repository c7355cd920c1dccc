// A stand-in of the Unity engine: the loaded scene and its frames, time, input, scene loading and stored prefs.
// Engine is the stand-in's own: the start (player/) registers its scenes and runs the frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<IEnumerator> routines = new List<IEnumerator>();
		internal static int levelToLoad = -1;
		public static bool quit;

		public static void Load (int level){
			objects.Clear();
			routines.Clear();
			Physics.contacts.Clear();
			levelToLoad = -1;
			Application.loadedLevel = level;
			Console.WriteLine("scene " + level);
			scenes[level]();
		}

		public static IEnumerable<T> All<T> (){
			return objects.SelectMany(o => o.components).OfType<T>();
		}

		public static void Frame (float deltaTime){
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> behaviours = All<MonoBehaviour>().ToList();
			List<IEnumerator> waiting = routines.ToList();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started)){
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in behaviours.Where(b => b.enabled))
				Send(behaviour, "Update");
			foreach(IEnumerator routine in waiting){
				if(routine.Current is WaitForSeconds wait && (wait.seconds -= deltaTime) > 0)continue;
				if(!routine.MoveNext())routines.Remove(routine);
			}
			Physics.Step(deltaTime);
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if(levelToLoad >= 0)Load(levelToLoad);
		}

		public static void DrawGizmos (){
			foreach(MonoBehaviour behaviour in All<MonoBehaviour>().ToList())
				Send(behaviour, "OnDrawGizmos");
		}

		// Unity finds these messages by name, whatever their access.
		internal static void Send (Component component, string message, params object[] args){
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds){
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	// The start sets what is held or clicked for one frame.
	public static class Input {
		public static bool mouseButtonDown;
		public static bool mouseButtonUp;
		public static Vector3 mousePosition;
		public static bool anyKey;
		public static KeyCode key;

		public static bool GetMouseButtonDown (int button){
			return button == 0 && mouseButtonDown;
		}

		public static bool GetMouseButtonUp (int button){
			return button == 0 && mouseButtonUp;
		}

		public static bool GetKey (KeyCode key){
			return key == Input.key;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The scene is replaced at the end of the frame.
		public static void LoadLevel (int index){
			Engine.levelToLoad = index;
		}

		public static void Quit (){
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	// Kept in memory, written by Save to a file beside the running program and read from it on first use.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> stored;

		static Dictionary<string, int> keys { get {
			if(stored == null)stored = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return stored;
		} }

		public static bool HasKey (string key){
			return keys.ContainsKey(key);
		}

		public static int GetInt (string key){
			return keys.GetValueOrDefault(key);
		}

		public static void SetInt (string key, int value){
			keys[key] = value;
		}

		public static void Save (){
			File.WriteAllLines(file, keys.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll (){
			keys.Clear();
		}
	}
}
