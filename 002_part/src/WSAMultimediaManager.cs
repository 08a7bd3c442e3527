using UnityEngine;

using System.Xml.Serialization;
using System.Xml.Schema;


using System.IO;

using SA.Models;



/// <summary>
/// Static entry points for gallery and screenshot actions; holds no state.
/// </summary>
public class WSAMultimediaManager
{

	public static void PickImageFromGallery() {}

	public static void SaveScreenshot() {
		ScreenshotMaker.Create().OnScreenshotReady += ScreenshotReady;		
		ScreenshotMaker.Create().GetScreenshot();
	}

	private static void ScreenshotReady(Texture2D screenshot) {
		Debug.Log("[ScreenshotReady]");
		// Detaches this handler once a screenshot arrives, so it runs only once.
		ScreenshotMaker.Create().OnScreenshotReady -= ScreenshotReady;		
	}

}
