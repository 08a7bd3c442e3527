/*
 * Spins the object around its own axes at speedx, speedy and speedz degrees per second, scaled by
 * frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateSphere : MonoBehaviour {
	public float speedx;
	public float speedy;
	public float speedz;
	public RotateSphere() {
		speedx = 1f;
		speedy = 1f;
		speedz = 1f;
	}

	public virtual void Update() {
		transform.Rotate(speedx * Time.deltaTime, speedy * Time.deltaTime, speedz * Time.deltaTime);
	}

	public virtual void Main() {
	}
}
