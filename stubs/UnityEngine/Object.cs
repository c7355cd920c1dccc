// A stand-in of the Unity engine: objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			// Unlike Unity, only a GameObject is accepted and children are not cloned;
			// MemberwiseClone also leaves array and list fields shared with the source.
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach(Component component in source.components)
				if(!(component is Transform))clone.Add(component.Copy(clone));
			return clone;
		}

		// The object leaves the scene at the end of the frame.
		public static void Destroy (Object obj){
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		// A new object is put into the loaded scene, as in Unity.
		public GameObject (string name){
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		public static GameObject Find (string name){
			return Engine.objects.Find(o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new(){
			return Add(new T());
		}

		internal T Add<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent (Type type){
			return components.Find(type.IsInstanceOfType);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }

		public Component GetComponent (Type type){
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T> (){
			return (T)(object)gameObject.GetComponent(typeof(T));
		}

		internal Component Copy (GameObject owner){
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message){
			Console.WriteLine(message);
		}

		// Runs to the first yield now, the rest after the Updates of the frames to come.
		public void StartCoroutine (IEnumerator routine){
			if(routine.MoveNext())Engine.routines.Add(routine);
		}
	}

	// Positions are world positions; a parent only lists its children.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		readonly List<Transform> children = new List<Transform>();

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index){
			return children[index];
		}

		/// <summary>
		/// Unlike Unity's, this keeps the transform in its old parent's list and throws on null
		/// instead of detaching.
		/// </summary>
		public void SetParent (Transform parent){
			parent.children.Add(this);
		}

		public void Translate (Vector3 translation){
			position = position + rotation * translation;
		}

		public void Rotate (Vector3 eulers){
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}
}
