/*
 * Broadcasts OnHide when a collider enters this trigger and OnShow when it leaves, to this object
 * and its children.
 */
using System;
using UnityEngine;

[Serializable]
public class VisibilityTriggerScript : MonoBehaviour {
	public VisibilityTriggerScript() {}
	public virtual void OnTriggerEnter(Collider other) {
		BroadcastMessage("OnHide");
	}

	public virtual void OnTriggerExit(Collider other) {
		BroadcastMessage("OnShow");
	}

	public virtual void Main() {
	}
}
