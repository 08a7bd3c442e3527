/*
 * Plays the menu, first person and top view demo scenes and checks what each shows and does: menu
 * buttons and items, the camera fade, walking and jumping, the fly camera, doors and triggers,
 * water, projectors and scene effects. Each test starts with Play.Run, then steps frames and
 * inputs with Play.More.
 */
using UnityEngine;
using Xunit;

public class WalkthroughTests {
	[Fact]
	public void MainMenuButtonsLoadTheDemos() {
		Play.Run("menu", "run 1");
		Assert.Contains("texture menu background at (0, 0, 1024, 600)", Play.Screen());
		// (500, 280) opens the first person demo and (500, 360) the top view demo.
		Play.More("click 500 280");
		Assert.Equal("first person", Application.loadedLevelName);
		Play.Run("menu", "run 1", "click 500 360");
		Assert.Equal("top view", Application.loadedLevelName);
	}

	[Fact]
	public void MenuItemIsPlacedTintedAndLoadsItsScene() {
		Play.Run("menu", "set \"Top View Item\" menupos.ydist 0.1", "run 1", "move 512 450", "run 1");
		// The expected height is 80 / 600 of the screen less the ydist of 0.1 set before the first
		// frame, about 0.033.
		Assert.Equal(80 / 600f - 0.1f, Play.Position("Top View Item").y, 4);
		// With the mouse at (512, 450) the first person item is tinted (0.5, 0, 0, 0.5); moved
		// away to (10, 10) it turns grey.
		Assert.Equal(new Color(0.5f, 0, 0, 0.5f), Play.Get<GUITexture>("First Person Item").color);
		Play.More("move 10 10", "run 1");
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), Play.Get<GUITexture>("First Person Item").color);
		Play.More("send \"First Person Item\" Show false");
		Assert.False(Play.Get<GUITexture>("First Person Item").enabled);
		// A camera kept through the load shows the loading fade.
		CameraFade fade = Play.Get<CameraFade>("Main Camera");
		// Keeping the CameraFade through the load is what lets its alpha be checked after the
		// click loads level 1.
		Object.DontDestroyOnLoad(fade);
		string output = Play.More("run 1", "send \"First Person Item\" Show true", "run 1", "click 512 450", "run 1");
		Assert.True(menupos.loading_on);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(fade.alpha > 0);
		Assert.DoesNotContain("no receiver", output);
	}

	[Fact]
	public void CameraFadeDarkensThenClears() {
		// Hidden menu items, whose OnGUI asks for fadeIn each frame.
		Play.Run("menu", "hold Space", "run 1", "send \"Main Camera\" fadeOut", "run 25");
		// After 25 frames of fadeOut the full-screen black texture is at half alpha; 25 frames of
		// fadeIn remove it.
		Assert.Contains("texture black at (0, 0, 1024, 600) RGBA(0, 0, 0, 0.5)", Play.Screen());
		Play.More("send \"Main Camera\" fadeIn", "run 25");
		Assert.DoesNotContain("texture black", Play.Screen());
	}

	[Fact]
	public void MenuButtonLeadsBackFromBothDemos() {
		Play.Run("first person", "run 1");
		Assert.Contains("label \"Controls: Mouse & arrows\"", Play.Screen());
		// (950, 570) is the menu button in both demos and loads level 0.
		Play.More("click 950 570");
		Assert.Equal(0, Application.loadedLevel);
		Play.Run("top view", "run 1");
		Assert.Contains("Hold shift to run", Play.Screen());
		Play.More("click 950 570");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WalkerMovesAlongItsFacingAndStandsOnTheGround() {
		Play.Run("first person", "run 5");
		// A yaw of 90 degrees faces +x, so 50 frames forward should bring the player to x 6 with z
		// unchanged and y held at 1 by the ground.
		Host.Find("Player").transform.rotation = Quaternion.Euler(0, 90, 0);
		Play.More("axis Vertical 1", "run 50");
		Vector3 p = Play.Position("Player");
		Assert.Equal(6f, p.x, 1);
		Assert.Equal(0f, p.z, 3);
		Assert.Equal(1f, p.y, 3);
	}

	[Fact]
	public void WalkerJumpsOnlyFromTheGround() {
		// Held for the whole jump: 8 up against 20 of gravity peaks 1.6 above the ground.
		Play.Run("first person", "run 5", "hold Jump", "run 20");
		// Standing at 1, a peak 1.6 higher gives 2.6, inside the accepted range; after release the
		// player lands back at 1.
		Assert.InRange(Play.Position("Player").y, 2.4f, 2.7f);
		Play.More("release Jump", "run 100");
		Assert.Equal(1f, Play.Position("Player").y, 3);
	}

	[Fact]
	public void FlyCameraMovesOnlyWhileTheButtonIsHeld() {
		// Vertical input alone moves nothing; holding mouse0 makes SpeedY 0.01 and carries the
		// camera forward, and release sets it back to 0.
		Play.Run("top view", "axis Vertical 1", "run 5");
		Assert.Equal(0f, Play.Position("Main Camera").z);
		Play.More("hold mouse0", "run 5");
		FlyCameraSimple fly = Play.Get<FlyCameraSimple>("Main Camera");
		Assert.Equal(0.01f, fly.SpeedY, 5);
		Assert.True(Play.Position("Main Camera").z > 0);
		Play.More("release mouse0", "run 1");
		Assert.Equal(0f, fly.SpeedY);
	}

	[Fact]
	public void FlyCameraTurnIsClamped() {
		// maximumX is set to 10 before Mouse X is held for ten frames; rotationX and the camera's
		// yaw are expected to stay at 10.
		Play.Run("top view", "set \"Main Camera\" FlyCameraSimple.maximumX 10", "hold mouse0", "axis \"Mouse X\" 4", "run 10");
		FlyCameraSimple fly = Play.Get<FlyCameraSimple>("Main Camera");
		Assert.Equal(10f, fly.rotationX);
		Assert.Equal(10f, Host.Find("Main Camera").transform.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void DoorsAndPortcullisOpenOnEntryAndCloseOnExit() {
		// Walking on, each 30 or 35 frames brings the next trigger event: door opens, closes,
		// portcullis opens, closes.
		Play.Run("first person", "axis Vertical 1", "run 35");
		Assert.Equal("OpenDoor", Play.Get<Animation>("Door").playing);
		Play.More("run 30");
		Assert.Equal("CloseDoor", Play.Get<Animation>("Door").playing);
		Play.More("run 30");
		Assert.Equal("OpenPortcullis", Play.Get<Animation>("Portcullis").playing);
		Play.More("run 30");
		Assert.Equal("ClosePortcullis", Play.Get<Animation>("Portcullis").playing);
	}

	[Fact]
	public void VisibilityTriggerHidesWhileInside() {
		// At frame 160 the walker is inside the trigger and the tree is hidden; 40 frames later it
		// has left and the tree shows again.
		Play.Run("first person", "axis Vertical 1", "run 160");
		Assert.False(Play.Get<Renderer>("Tree").enabled);
		Play.More("run 40");
		Assert.True(Play.Get<Renderer>("Tree").enabled);
	}

	[Fact]
	public void WaterStartsAndPicksItsMaterialAndFrames() {
		Play.Run("first person", "run 3");
		SmartWaterBrain water = Play.Get<SmartWaterBrain>("Water");
		Assert.Equal("SmartWater", water.tag);
		Assert.Same(Camera.main, water.mycam);
		Assert.Same(Play.Get<Light>("light Real Time"), water.mysun);
		Assert.Same(Host.Find("Terrain"), water.mainTerrain);
		Material material = Play.Get<Renderer>("Water").material;
		Assert.Equal("SmartWaterPlaneMobile02", material.name);
		// The caustics frame steps ten times a second through four frames, and the material shows
		// the texture at that index.
		Assert.Equal((int)(Time.time * 10 % 4), water.index);
		Assert.Same(water.caustics[water.index], material.GetTexture("_Caustics"));
		Assert.Equal(50f, material.GetFloat("_ReflectionSize"));
	}

	[Fact]
	public void WaterTypeChoosesItsPropertiesAndUnderwaterMaterial() {
		Play.Run("first person", "set Water SmartWaterBrain.coastalfade 5", "run 2");
		Assert.Equal(5f, Play.Get<Renderer>("Water").material.GetFloat("_CoastalFade"));
		Play.More("set Water SmartWaterBrain.watertype 4", "run 1");
		Assert.Equal("SmartWaterPlaneBasic3g", Play.Get<Renderer>("Water").material.name);
		Play.More("set Water SmartWaterBrain.watertype 0", "run 1");
		// Water type 0 gives a coastal fade of 1 even though coastalfade was set to 5.
		Assert.Equal(1f, Play.Get<Renderer>("Water").material.GetFloat("_CoastalFade"));
		// Play.Run clears statusunderwater again for later tests.
		string output = Play.More("set Water SmartWaterBrain.watertype 14", "set Water SmartWaterBrain.statusunderwater true", "run 1");
		Assert.Equal("SmartwaterUnderGL2", Play.Get<Renderer>("Water").material.name);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FixedYPositionTiltsTheSurface() {
		Play.Run("first person", "set Water SmartWaterBrain.fixedypos true", "run 50");
		Quaternion q = Host.Find("Water").transform.rotation;
		Assert.Equal(Mathf.Sin(Time.time) * 0.0005f, q.z, 6);
		Assert.Equal(Mathf.Cos(Time.time) * 0.0005f, q.x, 6);
	}

	[Fact]
	public void ProjectorsShowTheCurrentCausticsFrame() {
		Play.Run("top view", "run 7");
		Assert.NotNull(SmartWaterBrain.causticsTexture);
		Assert.Same(SmartWaterBrain.causticsTexture, Play.Get<Projector>("Fullscreen Caustics").material.GetTexture("_MainTex"));
		Assert.Same(SmartWaterBrain.causticsTexture, Play.Get<Projector>("Caustics Projector").material.GetTexture("_MainTex"));
	}

	[Fact]
	public void SceneEffectsRun() {
		Play.Run("first person", "run 50");
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.03f, RenderSettings.fogDensity);
		Assert.Equal(new Color(0.8f, 0.85f, 0, 1), RenderSettings.ambientLight);
		Assert.False(Screen.showCursor);
		// After 50 frames the moon is 10 units from the origin in the XZ plane with a yaw of 1
		// degree, and the sphere is turned about 1 degree on each axis.
		Assert.Equal(10f, new Vector2(Play.Position("Moon").x, Play.Position("Moon").z).magnitude, 3);
		Assert.Equal(1f, Host.Find("Moon").transform.rotation.eulerAngles.y, 2);
		Assert.InRange((Host.Find("Sphere").transform.rotation.eulerAngles - new Vector3(1, 1, 1)).magnitude, 0f, 0.05f);
	}

	[Fact]
	public void SpaceTogglesTheMenuAndEscapeQuits() {
		// Each one-frame Space press toggles the menu items; Escape sets the host's quit flag.
		Play.Run("menu", "hold Space", "run 1", "release Space");
		Assert.False(Host.Find("Menu Items").activeSelf);
		Play.More("hold Space", "run 1", "release Space");
		Assert.True(Host.Find("Menu Items").activeSelf);
		Play.More("hold Escape", "run 1");
		Assert.True(Host.quit);
	}

	[Fact]
	public void ConnectSignsThePlayerIn() {
		Assert.Contains("Player Connected Event received", Play.Run("menu", "click 100 100"));
	}
}
