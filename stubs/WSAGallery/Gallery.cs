// Stand-in for the device's photo gallery (a Windows Store file picker), which can't be had here: the host's
// user picks the image by naming its file, and the gallery hands it back as a texture.
using System;
using System.IO;
using UnityEngine;

public static class Gallery {
	static Action<Texture2D> onPicked;

	public static void PickImage(Action<Texture2D> picked) {
		onPicked = picked;
		Debug.Log("[Gallery] pick an image");
	}

	/// <summary>The user's pick; nothing happens while no pick was asked for.</summary>
	public static void Pick(string file) {
		Action<Texture2D> picked = onPicked;
		onPicked = null;
		if (picked != null) picked(new Texture2D(1, 1) { name = Path.GetFileName(file) });
	}
}
