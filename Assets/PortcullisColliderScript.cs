/*
 * Broadcasts OnOpenDoor on trigger entry and OnCloseDoor on exit to this object and its children,
 * where PortcullisScript or DoorScript components respond.
 */
using System;
using UnityEngine;

[Serializable]
public class PortcullisColliderScript : MonoBehaviour {
	public PortcullisColliderScript() {}
	public virtual void OnTriggerEnter(Collider other) {
		Debug.Log("Enter Portcullis Collider");
		BroadcastMessage("OnOpenDoor");
	}

	public virtual void OnTriggerExit(Collider other) {
		Debug.Log("Exit Portcullis Collider");
		BroadcastMessage("OnCloseDoor");
	}

	public virtual void Main() {
	}
}
