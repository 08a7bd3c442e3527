using System;
using UnityEngine;

[Serializable]
public class VisibilityScript : MonoBehaviour {
	public VisibilityScript() {}
	/// <summary>
	/// Only the renderer is toggled; collider and scripts stay active.
	/// </summary>
	public virtual void OnHide() {
		((Component)this).renderer.enabled = false;
	}

	public virtual void OnShow() {
		((Component)this).renderer.enabled = true;
	}

	public virtual void Main() {
	}
}
