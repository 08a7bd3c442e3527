using UnityEngine;

/// <summary>
/// Static helpers only; there is no instance state.
/// </summary>
public class WP8NativeUtils  {


	

	public static void ShowPreloader() {
	}
	
	
	public static void HidePreloader() {
	}
	
	
}
