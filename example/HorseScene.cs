// The "horse" scene of the cargo game: the managers, the rider, the horses to choose, the dog, the gate, the
// arrival place, the following camera and the UI panels.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes {
	/// <summary>
	/// Everything GameManager reaches goes on the one "Manager" object, because HorseControl finds
	/// it by the Manager tag and ButtonScripts calls GetComponent for GameManager on its own
	/// object.
	/// </summary>
	static void HorseGame() {
		GameObject manager = Make("Manager", 0, 0, 0, null, "Manager");
		GameManager game = manager.AddComponent<GameManager>();
		// Order matters, because SelectHorse(i) instantiates horsePrebs[i]. Index 0 is the plain
		// horse and 1 is the cargo horse, which matches the two entries of Player.HorseLastPower.
		game.horsePrebs = new[] { HorseChoice("Horse", false), HorseChoice("Cargo Horse", true) };
		game.horseSelectPoint = Make("Horse Select Point", 0, 0, -20).transform;
		game.horseSelectCameraPoint = Make("Horse Select Camera Point", 0, 2, -26).transform;
		// A trigger 8 by 4 by 2, placed 20 units past the gate. It starts inactive and is
		// reachable only through cargoArrivalPlaces.
		GameObject arrival = Make("Arrival Place", 0, 1, 40, null, "ArrivalPlace");
		Box(arrival, 8, 4, 2, true);
		arrival.SetActive(false);
		game.cargoArrivalPlaces = new List<GameObject> { arrival };
		AudioManager audio = manager.AddComponent<AudioManager>();
		audio.backgroundMusic = Make("Music", 0, 0, 0, manager.transform).AddComponent<AudioSource>();
		audio.backgroundMusic.clip = Clip("music");
		audio.backgroundFarm = Make("Farm", 0, 0, 0, manager.transform).AddComponent<AudioSource>();
		audio.backgroundFarm.clip = Clip("farm");
		audio.effects = Make("Effects", 0, 0, 0, manager.transform).AddComponent<AudioSource>();
		// The order must follow the SoundEffects enum, because playSoundEffect uses the enum value
		// as the index: game over, level completed, success, wait.
		audio.soundEffects = new[] { Clip("game over"), Clip("level completed"), Clip("success"), Clip("wait") };
		manager.AddComponent<PrefManager>();
		manager.AddComponent<InputManager>();
		manager.AddComponent<ButtonScripts>();
		manager.AddComponent<TimerCS>();
		// With no saved time, UnPauseTimer turns this into a 60-second rest instead of 300
		// seconds.
		manager.AddComponent<TimerHorseWait>().minutes = 1;
		// Panels fills every panel field that GuiManager's Show loops over.
		Panels(manager.AddComponent<GuiManager>());

		// The Player tag is how DogControl finds the rider with FindWithTag.
		GameObject rider = Make("Rider", 0, 0, 0, null, "Player");
		// The centre is raised 0.9 so the 1.8-high box spans y 0 to 1.8 instead of sinking half
		// into the ground.
		Box(rider, 0.6f, 1.8f, 0.6f).center = new Vector3(0, 0.9f, 0);
		rider.AddComponent<Rigidbody>();
		// Both camera points are children of the rider, so they move with it: one is 2 up and 4
		// back, the other 3 up and 7 back.
		rider.AddComponent<LocomotionPlayer>().cameraTargets = new List<Transform> { Make("Walk Camera", 0, 2, -4, rider.transform).transform, Make("Ride Camera", 0, 3, -7, rider.transform).transform };

		// The dog starts 3 units to the side. DogControl keeps idling true by default, so the dog
		// stays put until idling is cleared.
		GameObject dog = Make("dog", 3, 0, 0, null, "dog");
		Box(dog, 0.5f, 1.2f, 1).center = new Vector3(0, 0.6f, 0);
		dog.AddComponent<AudioSource>();
		AnimalSounds sounds = dog.AddComponent<AnimalSounds>();
		sounds.sounds = new[] { Clip("bark 0"), Clip("bark 1"), Clip("bark 2") };
		sounds.minTime = 2;
		sounds.maxTime = 5;
		dog.AddComponent<DogControl>();

		GameObject gate = Make("Gate", 0, 1, 20, null, "Yon");
		Box(gate, 8, 4, 1, true);
		gate.AddComponent<Yon>();
		// These names must match the strings that Yon.Open and Yon.Close pass to Play.
		gate.AddComponent<Animation>().clips.AddRange(new[] { "GateOpen", "GateClose" });

		// The MainCamera tag is what Camera.main resolves, and ButtonScripts moves the camera
		// through it. cameraFollow's targets list is empty here, so its LateUpdate check (0 < 0)
		// fails and it leaves the camera alone.
		GameObject camera = Make("Main Camera", 0, 2, -4, null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraFollow>();
	}

	/// <summary>
	/// Only the name is set, which is what Describe prints for an AudioSource.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>A horse prefab: tagged Horse, with its mount point, back bone and saddle; the cargo horse pulls a carriage.</summary>
	static HorseObject HorseChoice(string name, bool cargo) {
		// The centre is raised 1 so the 1 by 2 by 3 box spans y 0 to 2.
		GameObject horse = Make(name, 0, 0, 0, null, "Horse");
		Box(horse, 1, 2, 3).center = new Vector3(0, 1, 0);
		Horse horseScript = horse.AddComponent<Horse>();
		horseScript.hasCargo = cargo;
		HorseControl control = horse.AddComponent<HorseControl>();
		Make("horseMountPoint", -1, 0, 0, horse.transform);
		control.backBone = Make("backBone", 0, 1.5f, 0, horse.transform).transform;
		control.horseSaddle = Make("saddle", 0, 1.5f, 0, horse.transform).transform;
		if (cargo) {
			// The carriage is a child of the horse, so it is copied with the prefab and moves with
			// the horse.
			GameObject carriage = Make("Carriage", 2.5f, 0, 0, horse.transform, "Vagoon");
			Box(carriage, 1.5f, 2, 3).center = new Vector3(0, 1, 0);
			horseScript.currentVagoon = carriage.AddComponent<Vagoon>();
			horseScript.currentVagoon.playerSeatPosition = Make("Seat", 0, 1.5f, 0, carriage.transform).transform;
		}
		Host.MakePrefab(horse);
		// StartRotation is left at zero, so a fresh ride starts facing forward, 5 units ahead.
		return new HorseObject { HorsePrefab = horse, StartPosition = new Vector3(0, 0, 5) };
	}

	/// <summary>
	/// Panel makes each object inactive, so every panel starts hidden until GuiManager shows one.
	/// </summary>
	static void Panels(GuiManager gui) {
		GameObject canvas = Make("Canvas", 0, 0, 0);
		gui.panelGameStart = Panel("PanelGameStart", canvas);
		gui.panelGameOver = Panel("PanelGameOver", canvas);
		gui.map = Panel("Map", canvas);
		GameObject ust = Panel("PanelUst", canvas);
		gui._PanelUst = new GuiManager.PanelUstItems { panel = ust, time = Label("Time", ust), item3 = Item("Item3", ust), item4 = Item("Item4", ust), item5 = Item("Item5", ust) };
		GameObject wait = Panel("PanelHorseWait", canvas);
		// As a child of the wait panel, the confirm panel can only appear while the wait panel
		// itself is active.
		gui.panelHorseWaitKullan = Panel("PanelKullan", wait);
		gui._PanelHorseWait = new GuiManager.PanelHorseWaitItems {
			panel = wait, txtTime = Label("WaitTime", wait), txtItem1 = Label("Item1Count", wait), txtItem2 = Label("Item2Count", wait),
			lblKullanHeader = Label("KullanHeader", gui.panelHorseWaitKullan), lblKullanContent = Label("KullanContent", gui.panelHorseWaitKullan) };
		GameObject done = Panel("PanelLevelCompleted", canvas);
		gui._PanelLevelCompleted = new GuiManager.PanelLevelCompletedItems {
			panel = done, txtTime = Label("LevelTime", done), txtPuan = Label("Success", done), txtCargoPoint = Label("CargoPoint", done),
			txtTotalPoint = Label("TotalPoint", done), Buttons = Panel("Buttons", done) };
	}

	static GameObject Panel(string name, GameObject parent) {
		GameObject panel = Make(name, 0, 0, 0, parent.transform);
		panel.SetActive(false);
		return panel;
	}

	static Text Label(string name, GameObject panel) { return Make(name, 0, 0, 0, panel.transform).AddComponent<Text>(); }

	/// <summary>
	/// Items go through Panel, so their images also start inactive.
	/// </summary>
	static Image Item(string name, GameObject panel) { return Panel(name, panel).AddComponent<Image>(); }
}
