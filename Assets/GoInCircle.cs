/*
 * Orbits the object around the world origin about the vertical axis at one degree per second, also
 * in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class GoInCircle : MonoBehaviour {
	public GoInCircle() {}
	public virtual void Start() {
	}

	public virtual void Update() {
		transform.RotateAround(Vector3.zero, Vector3.up, Time.deltaTime);
	}

	public virtual void Main() {
	}
}
