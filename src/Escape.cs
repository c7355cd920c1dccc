/*
 * Each frame, holding Escape returns to scene 1 from any other scene, and quits the application
 * from scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class escape : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Application.loadedLevel != 1)
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(1);
			}
		}
		else
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
}
