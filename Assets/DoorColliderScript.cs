/*
 * Turns trigger entry and exit into OnOpenDoor and OnCloseDoor messages, broadcast to this object
 * and its children, and logs each event.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorColliderScript : MonoBehaviour {
	public DoorColliderScript() {}
	public virtual void OnTriggerEnter(Collider other) {
		Debug.Log("Enter Door Collider");
		BroadcastMessage("OnOpenDoor");
	}

	public virtual void OnTriggerExit(Collider other) {
		Debug.Log("Exit Door Collider");
		BroadcastMessage("OnCloseDoor");
	}

	public virtual void Main() {
	}
}
