/*
 * Plays the wp8 and multimedia sample scenes and checks the plugin features they show: the FPS
 * label, native pop-ups and preloader, the back button, in-app init, singleton lookup, gallery
 * pick and screenshots.
 */
using System.Text.RegularExpressions;
using SA.Models;
using UnityEngine;
using Xunit;

public class PluginTests {
	[Fact]
	public void FpsLabelShowsFrameTimeAndRateOnceASecond() {
		Play.Run("wp8", "run 50");
		Assert.Null(Play.Get<UILabel>("FPS").text);
		Play.More("run 10");
		Assert.Matches(new Regex(@"^\d+\.\dms \d+\.\d\dFPS$"), Play.Get<UILabel>("FPS").text);
		Assert.Contains("50.98FPS", Play.Get<UILabel>("FPS").text);
	}

	[Fact]
	public void DialogShowsNativelyAndReportsYes() {
		Play.Run("wp8", "send \"WP8 Sample\" Dialog Question", "run 1");
		Assert.Contains("label \"Question\"", Play.Screen());
		Assert.Contains("button \"Cancel\"", Play.Screen());
		// (400, 340) lies in the pop-up's OK button, x 312 to 502 and y 320 to 360; the pop-up
		// destroys itself before calling back, so neither object remains.
		string output = Play.More("click 400 340");
		Assert.Contains("OnComplete YES", output);
		Assert.Null(Host.Find("WP8Dialog"));
		Assert.Null(Host.Find("NativePopUp"));
	}

	[Fact]
	public void PopUpsReportTheirOwnResults() {
		// (600, 340) lands in Cancel, x 522 to 712; Message gives no cancel callback, so no Cancel
		// button is drawn.
		Assert.Contains("OnComplete NO", Play.Run("wp8", "send \"WP8 Sample\" Dialog Question", "run 1", "click 600 340"));
		string message = Play.More("send \"WP8 Sample\" Message Note", "run 1");
		Assert.DoesNotContain("Cancel", Play.Screen());
		Assert.Contains("OnComplete YES", message + Play.More("click 400 340"));
		Assert.Contains("OnComplete DECLINED", Play.More("send \"WP8 Sample\" RateUs Rate", "run 1", "click 600 340"));
		Assert.Contains("OnComplete YES", Play.More("send \"WP8 Sample\" RateUs Rate", "run 1", "click 400 340"));
		Assert.Null(Host.Find("WP8RateUsPopUp"));
	}

	[Fact]
	public void PreloaderShowsAndHides() {
		Play.Run("wp8", "send \"WP8 Sample\" ShowPreloader", "run 1");
		// The preloader has no OK callback, so it draws only its Loading... label.
		Assert.Contains("label \"Loading...\"", Play.Screen());
		Play.More("send \"WP8 Sample\" HidePreloader", "run 1");
		Assert.DoesNotContain("Loading", Play.Screen());
	}

	[Fact]
	public void BackButtonLeadsBackFromAnyOtherScene() {
		Play.Run("wp8", "run 1");
		Assert.DoesNotContain("Back", Play.Screen());
		Play.More("load multimedia", "run 1");
		Assert.Contains("button \"Back\" at (880, 24, 120, 48) RGBA(0, 1, 0, 1)", Play.Screen());
		// (940, 40) falls inside the Back button's rect checked just above.
		Play.More("click 940 40");
		Assert.Equal("wp8", Application.loadedLevelName);
	}

	[Fact]
	public void InAppInitSucceedsOnlyForZero() {
		Assert.Contains("In-app init 0: succeeded True, 0 products", Play.Run("wp8", "send \"WP8 Sample\" InitResult 0"));
		Assert.Contains("succeeded False", Play.More("send \"WP8 Sample\" InitResult 1"));
		// The product list is shared static state, so it is emptied again for later tests.
		WP8InAppPurchasesManager.Instance.Products.Add(new WP8ProductTemplate());
		Assert.Single(new WP8_InAppsInitResult(0).Products);
		WP8InAppPurchasesManager.Instance.Products.Clear();
	}

	[Fact]
	public void SingletonFindsTheScenesInstanceBeforeItMakesOne() {
		Assert.Contains("cached False, instance on Scene Screenshot Maker, cached True", Play.Run("wp8", "send \"WP8 Sample\" Singleton"));
		Play.Run("multimedia");
		// Loading multimedia leaves no cached instance; reading instance gives one named
		// ScreenshotMaker, and Create returns that same one.
		Assert.False(ScreenshotMaker.HasInstance);
		Assert.Equal("ScreenshotMaker", ScreenshotMaker.instance.gameObject.name);
		Assert.Same(ScreenshotMaker.instance, ScreenshotMaker.Create());
	}

	[Fact]
	public void MultimediaShowsSampleThenPickedImageAndTakesScreenshots() {
		Play.Run("multimedia", "run 1");
		Assert.Equal("SampleTexture", Play.Get<UnityEngine.UI.Image>("SampleImage").sprite.name);
		// The pick action passes the path to the gallery, which names the texture after the file,
		// so the sprite takes that name.
		Play.More("send Controller PickImage", "pick /tmp/photo.png");
		Assert.Equal("photo.png", Play.Get<UnityEngine.UI.Image>("SampleImage").sprite.name);
		string output = Play.More("send Controller SaveScreenshot", "run 1", "send Controller SaveScreenshot", "run 1");
		Assert.Equal(2, Regex.Matches(output, @"\[ScreenshotReady\]").Count);
	}
}
