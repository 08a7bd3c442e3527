/*
 * Persists across scene loads and, in any scene other than the one loaded when it woke, draws a
 * green Back button that reloads that first scene.
 */
using System;
using UnityEngine;

public class WP8NativePreviewBackButton : WPNFeaturePreview {

	string initalSceneName = "scene";

	public static WP8NativePreviewBackButton Create () {
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
	}



	void Awake() {
		DontDestroyOnLoad(gameObject);
		initalSceneName = Application.loadedLevelName;
	}

	void OnGUI() {
		
		float buttonWidth  = 120F;
		// With width 120, the button sits at Screen.width - 144, y 24, and is 48 high.
		float buttonX  =  Screen.width - buttonWidth * 1.2f;
		float buttonY = buttonWidth * 0.2f;
		
		if(!Application.loadedLevelName.Equals(initalSceneName)) {			
			
			
			
			Color c = GUI.color;
			GUI.color = Color.green;
			if(GUI.Button(new Rect(buttonX, buttonY, buttonWidth, buttonWidth * 0.4f), "Back")) {
				Application.LoadLevel(initalSceneName);
			}
			GUI.color = c;
		}
		
		
	}


}
