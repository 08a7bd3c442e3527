/*
 * Opens a two-button native popup on its own new GameObject. OK reports YES and cancel reports NO
 * through OnComplete, and then the object is destroyed.
 */
using UnityEngine;

public class WP8Dialog : WP8PopupBase {
	

	public static WP8Dialog Create(string title, string message) {

		WP8Dialog dialog = new GameObject("WP8Dialog").AddComponent<WP8Dialog>();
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
		OnComplete(WP8DialogResult.NO);
		Destroy(gameObject);
	}
	
}
