/*
 * Draws a Menu button that loads scene index 0, plus a one-line controls hint.
 */
using System;
using UnityEngine;

[Serializable]
public class FPGUIScript : MonoBehaviour {
	public FPGUIScript() {}
	public virtual void OnGUI() {
		if (GUI.Button(new Rect(900, 560, 100, 25), "Menu"))
			Application.LoadLevel(0);
		GUI.Label(new Rect(25, 565, 800, 100), "Controls: Mouse & arrows");
	}

	public virtual void Main() {
	}
}
