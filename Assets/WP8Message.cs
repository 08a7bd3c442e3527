/*
 * Opens a one-button native popup with no cancel callback, so OnComplete only reports YES before
 * the object is destroyed.
 */
using UnityEngine;

public class WP8Message : WP8PopupBase {
	

	public static WP8Message Create(string title, string message) {

		WP8Message msg = new GameObject("WP8Message").AddComponent<WP8Message>();
		msg.title = title;
		msg.message = message;
		
		msg.init();
		
		return msg;
	}
	


	public void init() {
		WP8NativeLayer.ShowPopUp(title, message, onPopUpCallBack, null);
	}
	
	public void onPopUpCallBack() {
		OnComplete(WP8DialogResult.YES);
		Destroy(gameObject);
	}
	
}
