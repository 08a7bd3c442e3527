/*
 * Plays the OpenDoor or CloseDoor animation clip when the matching broadcast message arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorScript : MonoBehaviour {
	public DoorScript() {}
	public virtual void OnOpenDoor() {
		animation.Play("OpenDoor");
	}

	public virtual void OnCloseDoor() {
		animation.Play("CloseDoor");
	}

	public virtual void Main() {
	}
}
