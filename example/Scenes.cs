// The scenes, built in code with the objects and inspector values that the scripts need, the way the Unity
// scenes would hold them. Textures, clips and materials are blank placeholders.
using UnityEngine;

public static partial class Scenes {
	/// <summary>
	/// These names are what the command line and the load action accept as level names.
	/// </summary>
	public static void Register() {
		Host.AddScene("menu", Menu);
		Host.AddScene("first person", FirstPerson);
		Host.AddScene("top view", TopView);
		Host.AddScene("horse", HorseGame);
		Host.AddScene("wp8", Wp8);
		Host.AddScene("multimedia", Multimedia);
	}

	/// <summary>
	/// The parent is assigned before localPosition, so x, y and z are relative to the parent. With
	/// no parent, they are world coordinates.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, Transform parent = null, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Sets size only; callers set the centre themselves when the box should sit on the ground.
	/// </summary>
	static Collider Box(GameObject go, float x, float y, float z, bool trigger = false) {
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	static Texture2D Blank(string name) { return new Texture2D(1, 1) { name = name }; }

	static void Menu() {
		GameObject camera = Make("Main Camera", 0, 1, -10, null, "MainCamera");
		camera.AddComponent<Camera>();
		// CameraFade's OnGUI draws this texture tinted black at its alpha.
		camera.AddComponent<CameraFade>().fadeTexture = Blank("black");
		GameObject menu = Make("Menu", 0, 0, 0);
		menu.AddComponent<MenuScript>().BackGrd = Blank("menu background");
		GameObject items = Make("Menu Items", 0, 0, 0);
		menu.AddComponent<HideMenu>().object_to_hide = items;
		MenuItem(items, "First Person Item", 150, 1);
		MenuItem(items, "Top View Item", 80, 2);
		GameObject playServices = Make("Play Services", 0, 0, 0);
		playServices.AddComponent<JSUseExample>();
		playServices.AddComponent<PlayServicesSignIn>();
	}

	/// <summary>
	/// Places the item in screen fractions: 512/1024 is 0.5 across and pY/600 up, so 150 gives
	/// 0.25. The 200 by 40 inset is centred on that point.
	/// </summary>
	static void MenuItem(GameObject parent, string name, float pY, int scene) {
		GameObject go = Make(name, 512 / 1024f, pY / 600f, 0, parent.transform);
		go.AddComponent<GUITexture>().pixelInset = new Rect(-100, -20, 200, 40);
		menupos item = go.AddComponent<menupos>();
		item.pX = 512;
		item.pY = pY;
		item.loading_scene = scene;
	}

	static void FirstPerson() {
		GameObject player = Make("Player", 0, 1, 0);
		player.AddComponent<FPSWalker>();
		// As a child at 0.8, the camera sits at eye height 1.8 above the player that starts at y
		// 1.
		Make("Main Camera", 0, 0.8f, 0, player.transform, "MainCamera").AddComponent<Camera>();
		// Centred at -0.5 with height 1, the ground's top surface is exactly y 0.
		Box(Make("Ground", 0, -0.5f, 0), 200, 1, 200);
		GameObject gui = Make("GUI", 0, 0, 0);
		gui.AddComponent<FPGUIScript>();
		gui.AddComponent<CursorScript>();
		Make("Fog", 0, 0, 0).AddComponent<Fog>();
		Make("Sphere", 5, 2, 8).AddComponent<RotateSphere>();
		Make("Moon", 10, 5, 0).AddComponent<GoInCircle>();
		Door<DoorColliderScript, DoorScript>("Door", 5, "OpenDoor", "CloseDoor");
		Door<PortcullisColliderScript, PortcullisScript>("Portcullis", 12, "OpenPortcullis", "ClosePortcullis");
		// The tree is a child of this trigger, 3 units to its side, and carries the renderer that
		// VisibilityScript works on.
		GameObject hide = Make("Hide Trigger", 0, 1, 20);
		Box(hide, 4, 2, 2, true);
		hide.AddComponent<VisibilityTriggerScript>();
		GameObject tree = Make("Tree", 3, 0, 0, hide.transform);
		tree.AddComponent<Renderer>();
		tree.AddComponent<VisibilityScript>();
		Water();
	}

	/// <summary>
	/// Puts the trigger script on a 4 by 2 by 2 trigger box and the door script on a child 1 unit
	/// ahead. The door's Animation holds the open and close clip names.
	/// </summary>
	static void Door<TTrigger, TDoor>(string name, float z, string open, string close) where TTrigger : MonoBehaviour where TDoor : MonoBehaviour {
		GameObject trigger = Make(name + " Trigger", 0, 1, z);
		Box(trigger, 4, 2, 2, true);
		trigger.AddComponent<TTrigger>();
		GameObject door = Make(name, 0, 0, 1, trigger.transform);
		door.AddComponent<TDoor>();
		door.AddComponent<Animation>().clips.AddRange(new[] { open, close });
	}

	/// <summary>
	/// Shared by FirstPerson and TopView, so both scenes get the same light, terrain, water and
	/// caustics projector.
	/// </summary>
	static void Water() {
		Make("light Real Time", 0, 10, 0).AddComponent<Light>();
		Make("Terrain", 0, 0, 0);
		GameObject water = Make("Water", 0, 0, 40);
		water.AddComponent<Renderer>();
		SmartWaterBrain brain = water.AddComponent<SmartWaterBrain>();
		brain.caustics = new Texture[] { Blank("caustics 0"), Blank("caustics 1"), Blank("caustics 2"), Blank("caustics 3") };
		brain.mainwater = new Texture[] { Blank("water 0"), Blank("water 1"), Blank("water 2") };
		// As the editor saved it, in edit mode, before the materials were loaded.
		brain.storedmaterialwater = new Material[18];
		// The projector is a child 5 above the water, so it moves with the water.
		GameObject projector = Make("Caustics Projector", 0, 5, 0, water.transform);
		projector.AddComponent<Projector>().material = new Material { name = "caustics projector" };
		projector.AddComponent<ProjectorRotateCaustics>();
	}

	static void TopView() {
		GameObject camera = Make("Main Camera", 0, 20, 0, null, "MainCamera");
		camera.AddComponent<Rigidbody>();
		// FlyCameraSimple gets the Camera on its own object as its reference.
		camera.AddComponent<FlyCameraSimple>().cameraReference = camera.AddComponent<Camera>();
		// As a child of the camera, the fullscreen projector moves with it.
		GameObject fullscreen = Make("Fullscreen Caustics", 0, 0, 0, camera.transform);
		fullscreen.AddComponent<Projector>().material = new Material { name = "fullscreen projector" };
		fullscreen.AddComponent<ProjectorRotateFullscreen>();
		Make("GUI", 0, 0, 0).AddComponent<TopViewGUIScript>();
		Water();
	}
}
