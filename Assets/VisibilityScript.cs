/*
 * Disables the renderer on OnHide and re-enables it on OnShow; nothing else on the object is
 * changed.
 */
using System;
using UnityEngine;

[Serializable]
public class VisibilityScript : MonoBehaviour {
	public VisibilityScript() {}
	public virtual void OnHide() {
		renderer.enabled = false;
	}

	public virtual void OnShow() {
		renderer.enabled = true;
	}

	public virtual void Main() {
	}
}
