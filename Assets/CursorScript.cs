/*
 * Hides the system mouse pointer once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class CursorScript : MonoBehaviour {
	public CursorScript() {}
	public virtual void Start() {
		Screen.showCursor = false;
	}

	public virtual void Main() {
	}
}
