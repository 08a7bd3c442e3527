/*
 * Places a GUITexture menu item from pixel coordinates each frame, tints it on hover, and loads
 * loading_scene on click. The click sets the static loading_on flag, which makes OnGUI ask the
 * main camera to fade out. Once no level is loading, the flag clears and, in play mode, the camera
 * is asked to fade in.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class menupos : MonoBehaviour {
	public float pX;
	public float pY;
	private Color savecolor;
	public int loading_scene;
	[NonSerialized]
	public static bool loading_on;
	public Texture2D Loading_Screen;
	public float ydist;
	public menupos() {}
	public virtual void Start() {
	}

	public virtual void Update() {
		// GUITexture positions are viewport fractions, so pixels are divided by screen size; for
		// example, pX 512 on a 1024-wide screen gives 0.5.
		float relX = pX / Screen.width;
		float relY = pY / Screen.height;
		transform.position = new Vector3(x: relX, y: transform.position.y, z: transform.position.z);
		transform.position = new Vector3(x: transform.position.x, y: relY - ydist, z: transform.position.z);
	}

	public virtual void OnMouseEnter() {
		savecolor = guiTexture.color;
		guiTexture.color = Color.red * 0.5f;
	}

	public virtual void OnMouseExit() {
		guiTexture.color = savecolor;
	}

	public virtual void OnMouseUp() {
		loading_on = true;
		Application.LoadLevel(loading_scene);
	}

	public virtual void Show(bool b) {
		enabled = b;
		if (guiTexture)
			guiTexture.enabled = b;
		if (guiText)
			guiText.enabled = b;
	}

	public virtual void OnGUI() {
		if (loading_on) {
			Camera.main.SendMessage("fadeOut");
			GUI.depth = -10;
		}
		if (!Application.isLoadingLevel) {
			loading_on = false;
			if (Application.isPlaying)
				Camera.main.SendMessage("fadeIn");
		}
	}

	public virtual void Main() {
	}
}
