// A stand-in for the outside look-at component that Move_Fish steers, written from its caller:
// each frame it turns its object smoothly toward target.
using System;
using UnityEngine;

public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	public float damping = 6;

	void Update (){
		Vector3 d = target.position - transform.position;
		float yaw = MathF.Atan2(d.x, d.z) * 180 / MathF.PI;
		float pitch = -MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * 180 / MathF.PI;
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(pitch, yaw, 0), damping * Time.deltaTime);
	}
}
