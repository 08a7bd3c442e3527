// The plug-in scripts' scenes: "wp8" (back button, pop-ups, preloader, in-app init result, singleton, FPS label)
// and "multimedia" (the gallery and screenshot sample).
using SA.Models;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	static void Wp8() {
		WP8NativePreviewBackButton.Create();
		Make("WP8 Sample", 0, 0, 0).AddComponent<Wp8Sample>();
		Make("Scene Screenshot Maker", 0, 0, 0).AddComponent<ScreenshotMaker>();
		GameObject fps = Make("FPS", 0, 0, 0);
		fps.AddComponent<ShowFps>().labelFps = fps.AddComponent<UILabel>();
	}

	static void Multimedia() {
		MultimediaSceneController controller = Make("Controller", 0, 0, 0).AddComponent<MultimediaSceneController>();
		controller.SampleTexture = new Texture2D(256, 256) { name = "SampleTexture" };
		controller.SampleImage = Make("SampleImage", 0, 0, 0).AddComponent<Image>();
	}
}

/// <summary>The "wp8" scene's buttons: each makes one of the plug-in's pop-ups or calls, and prints what comes back.</summary>
public class Wp8Sample : MonoBehaviour {
	public void Dialog(string title) { WP8Dialog.Create(title, "Do you want to go on?").OnComplete += Print; }
	public void Message(string title) { WP8Message.Create(title, "This is a message.").OnComplete += Print; }
	public void RateUs(string title) { WP8RateUsPopUp.Create(title, "Would you rate this app?").OnComplete += Print; }
	public void ShowPreloader() { WP8NativeUtils.ShowPreloader(); }
	public void HidePreloader() { WP8NativeUtils.HidePreloader(); }

	public void InitResult(int statusCode) {
		WP8_InAppsInitResult result = new WP8_InAppsInitResult(statusCode);
		Debug.Log("In-app init " + statusCode + ": succeeded " + result.IsSucceeded + ", " + result.Products.Count + " products");
	}

	public void Singleton() {
		Debug.Log("ScreenshotMaker cached " + ScreenshotMaker.HasInstance + ", instance on " + ScreenshotMaker.instance.gameObject.name + ", cached " + ScreenshotMaker.HasInstance);
	}

	void Print(WP8DialogResult result) { Debug.Log("OnComplete " + result); }
}
