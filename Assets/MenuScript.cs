/*
 * Draws the background texture over a fixed 1024 by 600 area, with two buttons that load scene
 * index 1 or 2.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuScript : MonoBehaviour {
	public Texture2D BackGrd;
	public MenuScript() {}
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, 1024, 600), BackGrd);
		if (GUI.Button(new Rect(412, 260, 200, 50), "First Person Demo"))
			Application.LoadLevel(1);
		if (GUI.Button(new Rect(412, 340, 200, 50), "Top View Demo"))
			Application.LoadLevel(2);
	}

	public virtual void Main() {
	}
}
