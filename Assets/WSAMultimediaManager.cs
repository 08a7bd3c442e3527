/*
 * Static bridge to gallery picking and screenshots. A picked texture is wrapped in
 * WSAImagePickedResult and sent to OnImagePicked subscribers, while a ready screenshot is only
 * logged before the handler detaches.
 */
using UnityEngine;

using System.Xml.Serialization;
using System.Xml.Schema;


using System.IO;

using SA.Models;



public class WSAMultimediaManager
{

	/// <summary>
	/// The empty default delegate lets a pick be raised with no subscribers.
	/// </summary>
	public static System.Action<WSAImagePickedResult> OnImagePicked = delegate(WSAImagePickedResult result) {};

	public static void PickImageFromGallery() {
		Gallery.PickImage(tex => OnImagePicked(new WSAImagePickedResult(tex)));
	}

	public static void SaveScreenshot() {
		ScreenshotMaker.Create().OnScreenshotReady += ScreenshotReady;		
		ScreenshotMaker.Create().GetScreenshot();
	}

	private static void ScreenshotReady(Texture2D screenshot) {
		Debug.Log("[ScreenshotReady]");
		ScreenshotMaker.Create().OnScreenshotReady -= ScreenshotReady;		
	}

}
