using System;
using UnityEngine;

[Serializable]
public class CameraFade : MonoBehaviour {
	public Texture2D fadeTexture;
	public float fadeSpeed;
	public float alpha;
	private float direction;
	public CameraFade() {
		fadeSpeed = 1f;
	}

	/// <summary>
	/// Sent by menupos to the main camera while a level loads; darkens the screen by fadeSpeed per
	/// second.
	/// </summary>
	public virtual void fadeOut() {
		direction = 1f;
	}

	public virtual void fadeIn() {
		direction = -1f;
	}

	public virtual void Update() {
		alpha = Mathf.Clamp01(alpha + direction * fadeSpeed * Time.deltaTime);
	}

	public virtual void OnGUI() {
		// Draws fadeTexture over the whole screen, tinted black at the current alpha.
		if (alpha > 0f) {
			GUI.color = new Color(0f, 0f, 0f, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
			GUI.color = Color.white;
		}
	}

	public virtual void Main() {
	}
}
