/*
 * Answers the shared OnOpenDoor and OnCloseDoor messages by playing the OpenPortcullis or
 * ClosePortcullis animation clips.
 */
using System;
using UnityEngine;

[Serializable]
public class PortcullisScript : MonoBehaviour {
	public PortcullisScript() {}
	public virtual void OnOpenDoor() {
		animation.Play("OpenPortcullis");
	}

	public virtual void OnCloseDoor() {
		animation.Play("ClosePortcullis");
	}

	public virtual void Main() {
	}
}
