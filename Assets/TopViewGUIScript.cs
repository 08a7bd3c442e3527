/*
 * Draws a Menu button that returns to scene index 0, and a controls hint mentioning arrows and
 * shift.
 */
using System;
using UnityEngine;

[Serializable]
public class TopViewGUIScript : MonoBehaviour {
	public TopViewGUIScript() {}
	public virtual void OnGUI() {
		if (GUI.Button(new Rect(900, 560, 100, 25), "Menu"))
			Application.LoadLevel(0);
		GUI.Label(new Rect(25, 565, 800, 100), "Controls: Arrows. Hold shift to run");
	}

	public virtual void Main() {
	}
}
