/*
 * Shows a texture in a UI Image and lets buttons replace it with an image picked from the gallery
 * or save a screenshot, both through WSAMultimediaManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultimediaSceneController : MonoBehaviour {

	public Image SampleImage;
	public Texture2D SampleTexture;


	void Start() {
		// The rect covers the whole texture, and pivot 0.5,0.5 centres the sprite.
		SampleImage.sprite = Sprite.Create(SampleTexture, new Rect(0, 0, SampleTexture.width, SampleTexture.height ), new Vector2(0.5f, 0.5f));
	}

	public void PickImage() {
		// Subscribing before the pick starts means the result can't arrive unheard.
		WSAMultimediaManager.OnImagePicked += ImagePicked;
		WSAMultimediaManager.PickImageFromGallery();
	}


	public void SaveScreenshot() {
		WSAMultimediaManager.SaveScreenshot();
	}

	private void ImagePicked(WSAImagePickedResult result) {
		// Detaches this handler, so each PickImage shows one picked image.
		WSAMultimediaManager.OnImagePicked -= ImagePicked;
		SampleImage.sprite = Sprite.Create(result.Image, new Rect(0, 0, result.Image.width, result.Image.height), new Vector2(0.5f, 0.5f));
	}
}
