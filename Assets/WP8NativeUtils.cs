/*
 * Static pass-throughs that show and hide the WP8NativeLayer preloader.
 */
using UnityEngine;

public class WP8NativeUtils  {


	

	public static void ShowPreloader() {
		WP8NativeLayer.ShowPreloader();
	}
	
	
	public static void HidePreloader() {
		WP8NativeLayer.HidePreloader();
	}
	
	
}
