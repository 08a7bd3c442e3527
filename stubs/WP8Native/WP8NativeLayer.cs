// Stand-in for the phone's native layer (Windows Phone 8 pop-ups and preloader), a device that can't be had
// here: it draws the pop-up with GUI buttons in the host, and the user's click calls back.
using System;
using UnityEngine;

public class WP8NativeLayer : MonoBehaviour {
	string title, message;
	Action onOk, onCancel;
	static WP8NativeLayer preloader;

	/// <summary>A pop-up with OK, and Cancel when onCancel is given; a click closes it, then calls back.</summary>
	public static void ShowPopUp(string title, string message, Action onOk, Action onCancel) {
		WP8NativeLayer popUp = new GameObject("NativePopUp").AddComponent<WP8NativeLayer>();
		popUp.title = title;
		popUp.message = message;
		popUp.onOk = onOk;
		popUp.onCancel = onCancel;
	}

	public static void ShowPreloader() {
		if (preloader == null) preloader = new GameObject("NativePreloader").AddComponent<WP8NativeLayer>();
	}

	public static void HidePreloader() {
		if (preloader != null) Destroy(preloader.gameObject);
	}

	void OnGUI() {
		if (onOk == null) {
			GUI.Label(new Rect(462, 290, 100, 20), "Loading...");
			return;
		}
		GUI.Label(new Rect(312, 200, 400, 30), title);
		GUI.Label(new Rect(312, 240, 400, 60), message);
		if (GUI.Button(new Rect(312, 320, 190, 40), "OK")) Close(onOk);
		if (onCancel != null && GUI.Button(new Rect(522, 320, 190, 40), "Cancel")) Close(onCancel);
	}

	void Close(Action callBack) {
		Destroy(gameObject);
		callBack();
	}
}
