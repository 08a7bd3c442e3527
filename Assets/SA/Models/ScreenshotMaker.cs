using UnityEngine;
using System.Collections;

namespace SA.Models {

	/// <summary>
	/// The one screenshot maker: reads the screen at the end of the frame and hands it to OnScreenshotReady.
	/// </summary>
	public class ScreenshotMaker : WPN_Singletone<ScreenshotMaker> {

		public System.Action<Texture2D> OnScreenshotReady = delegate(Texture2D tex) {};

		public static ScreenshotMaker Create() {
			return instance;
		}

		public void GetScreenshot() {
			StartCoroutine(ReadScreen());
		}

		private IEnumerator ReadScreen() {
			yield return new WaitForEndOfFrame();
			Texture2D tex = new Texture2D(Screen.width, Screen.height);
			tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
			tex.Apply();
			OnScreenshotReady(tex);
		}
	}
}
