/*
 * Opens a two-button native popup on its own new GameObject. OK reports YES and cancel reports
 * DECLINED through OnComplete, and then the object is destroyed.
 */
using UnityEngine;

public class WP8RateUsPopUp : WP8PopupBase {
	

	public static WP8RateUsPopUp Create(string title, string message) {

		WP8RateUsPopUp dialog = new GameObject("WP8RateUsPopUp").AddComponent<WP8RateUsPopUp>();
		dialog.title = title;
		dialog.message = message;
		
		dialog.init();
		
		return dialog;
	}
	


	public void init() {
		WP8NativeLayer.ShowPopUp(title, message, OnOkDel, OnCancelDel);
	}
	
	public void OnOkDel() {
		OnComplete(WP8DialogResult.YES);
		Destroy(gameObject);
	}
	
	public void OnCancelDel() {
		OnComplete(WP8DialogResult.DECLINED);
		Destroy(gameObject);
	}
	
}
