/*
 * Each frame, assigns the static SmartWaterBrain.causticsTexture to _MainTex of this object's
 * projector material, which is looked up once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class ProjectorRotateFullscreen : MonoBehaviour {
	public Projector projector;
	public ProjectorRotateFullscreen() {}
	public virtual void Start() {
		projector = (Projector)GetComponent(typeof(Projector));
	}

	public virtual void Update() {
		projector.material.SetTexture("_MainTex", SmartWaterBrain.causticsTexture);
	}

	public virtual void Main() {
	}
}
