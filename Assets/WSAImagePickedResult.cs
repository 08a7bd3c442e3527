using UnityEngine;

/// <summary>
/// Carries the image picked from the gallery.
/// </summary>
public class WSAImagePickedResult {

	public Texture2D Image;

	public WSAImagePickedResult(Texture2D image) {
		Image = image;
	}
}
