// A stand-in of the Unity engine: the camera's rays, box colliders and rigidbodies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	// It looks along its forward axis and a screen unit is a world unit.
	public class Camera : Behaviour {
		/// <summary>
		/// Takes the first camera of any tag; Unity's takes the first enabled one tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.All<Camera>().FirstOrDefault(); } }

		public Ray ScreenPointToRay (Vector3 position){
			return new Ray(new Vector3(position.x, position.y, transform.position.z), transform.rotation * Vector3.forward);
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction){
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Collider : Component {
	}

	// Centred on its object, along the world's axes.
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public enum ForceMode { Impulse = 1 }

	public class Rigidbody : Component {
		public Vector3 velocity;

		// The body's mass is 1.
		public void AddRelativeForce (Vector3 force, ForceMode mode){
			velocity = velocity + transform.rotation * force;
		}
	}

	public static class Physics {
		internal static readonly HashSet<(Rigidbody, BoxCollider)> contacts = new HashSet<(Rigidbody, BoxCollider)>();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo){
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach(BoxCollider box in Engine.All<BoxCollider>()){
				Vector3 c = box.transform.position;
				float near = 0, far = float.PositiveInfinity;
				// A box holding the ray's origin is hit here at distance 0; Unity's raycasts miss
				// such colliders.
				if(Slab(ray.origin.x, ray.direction.x, c.x, box.size.x, ref near, ref far) && Slab(ray.origin.y, ray.direction.y, c.y, box.size.y, ref near, ref far) && Slab(ray.origin.z, ray.direction.z, c.z, box.size.z, ref near, ref far) && near < nearest){
					nearest = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab (float origin, float direction, float centre, float size, ref float near, ref float far){
			if(direction == 0)return Math.Abs(origin - centre) <= size / 2;
			float t1 = (centre - size / 2 - origin) / direction, t2 = (centre + size / 2 - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		// Moves each body by its velocity, and tells it of each box it begins to touch.
		internal static void Step (float deltaTime){
			List<BoxCollider> boxes = Engine.All<BoxCollider>().ToList();
			foreach(Rigidbody body in Engine.All<Rigidbody>().ToList()){
				// Unlike Unity, bodies get no gravity and no collision response: they move by
				// velocity alone.
				body.transform.position = body.transform.position + body.velocity * deltaTime;
				BoxCollider own = body.GetComponent<BoxCollider>();
				foreach(BoxCollider other in boxes.Where(b => b.gameObject != body.gameObject)){
					if(!Touch(own, other))contacts.Remove((body, other));
					else if(contacts.Add((body, other)))
						foreach(Component component in body.gameObject.components.ToList())Engine.Send(component, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
				}
			}
		}

		static bool Touch (BoxCollider a, BoxCollider b){
			Vector3 d = a.transform.position - b.transform.position;
			Vector3 s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) <= s.x && Math.Abs(d.y) <= s.y && Math.Abs(d.z) <= s.z;
		}
	}
}
