/*
 * Plays the horse scene through Play's text actions and checks a ride from start to end: choosing
 * and mounting a horse, steering, the dog and gate, fatigue and rest timers, tools, level
 * completion, game over and saving on pause. The static properties look up GameManager and
 * PrefManager on the object named Manager each time they are read, so after a scene reload they
 * reach the new ones. Mount and Resume build the two starting states most tests need: a fresh ride
 * with the rider seated, or a resumed save whose horse is resting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HorseGameTests {
	static GameManager Game { get { return Play.Get<GameManager>("Manager"); } }
	static Horse Horse { get { return Game.selectedHorse.GetComponent<Horse>(); } }
	static Player Saved { get { return Play.Get<PrefManager>("Manager").GetPlayer(); } }
	static bool Shown(string name) { return Host.Find(name).activeSelf; }

	/// <summary>A fresh ride on the chosen horse, with the save given; the rider walks up to the horse and mounts it.</summary>
	static void Mount(int horse = 0, Player save = null) {
		Play.Run("horse", "run 1");
		// The save is handed over after the first frame and before GameStart, so GameStart sees
		// it.
		if (save != null) Play.Get<PrefManager>("Manager").SetPlayer(save);
		// Walks the rider forward for 30 frames, taps E for one frame, then waits 81 frames;
		// RiderWalksMountsSteersAndDismounts expects the rider on the horse's backBone once this
		// returns, while a second E after only 10 frames leaves the horse uncontrolled.
		Play.More("send Manager SelectHorse " + horse, "send Manager GameStart", "axis Vertical 1", "run 30", "axis Vertical 0", "hold E", "run 1", "release E", "run 81");
	}

	static Player Resting(double secondsAway) {
		Player save = new Player { GameResuming = true, HorseWaiting = true, LastHorsePosition = new Vector3(7, 0, 9) };
		save.HorseLastPower[0] = 0;
		// The rest left reads as hours, minutes and seconds: TimeAwayComesOffTheRestOnce puts 4 in
		// y and, with 90 seconds away, expects 02:30.
		save.HorseLastFatigueTime = new Vector3(0, 0, 50);
		// Backdating the save time by secondsAway is what makes the game count time spent away;
		// 301 seconds is past both the 50 seconds here and the 5-minute timer Resume sets.
		save.HorseLastFatigueSaveTime = DateTime.Now.AddSeconds(-secondsAway);
		return save;
	}

	static void Resume(Player save) {
		Play.Run("horse", "run 1");
		Play.Get<PrefManager>("Manager").SetPlayer(save);
		Play.More("set Manager TimerHorseWait.minutes 5", "send Manager GameStart", "run 1");
	}

	[Fact]
	public void ChosenHorseStartsAFreshRide() {
		// SelectHorse alone only shows horse 1 at (0, 0, -20) with the camera behind it; GameStart
		// then moves it to (0, 0, 5), fills its power and records the choice.
		Play.Run("horse", "run 1", "send Manager SelectHorse 1");
		Assert.Equal(new Vector3(0, 0, -20), Game.selectedHorse.transform.position);
		Assert.Equal(new Vector3(0, 2, -26), Play.Position("Main Camera"));
		Play.More("send Manager GameStart", "run 1");
		Assert.Equal(new Vector3(0, 0, 5), Game.selectedHorse.transform.position);
		Assert.Equal(100f, Horse.Power);
		Assert.True(Shown("Map") && Shown("Arrival Place"));
		Assert.Equal(1, Saved.SelectedHorse);
		Play.More("run 250");
		Assert.False(Shown("Map"));
	}

	[Fact]
	public void RideTimerRunsOnTheTopPanel() {
		Mount();
		Play.More("run 100");
		Assert.True(Shown("PanelUst"));
		Assert.Equal("00:04", Play.Get<Text>("Time").text);
	}

	[Fact]
	public void BoostersAreSpentOnlyOnAFreshStart() {
		// One each of tools 3, 4 and 5; a fresh start is expected to raise power above 100, show
		// their items and take them out of the save.
		Player save = new Player();
		save.PlayerTool3.Add(1);
		save.PlayerTool4.Add(1);
		save.PlayerTool5.Add(1);
		Mount(0, save);
		Assert.Equal(110.25f, Horse.Power, 2);
		Assert.True(GameManager.usingTool5 && Shown("Item3") && Shown("Item4") && Shown("Item5"));
		Assert.Empty(Saved.PlayerTool3);
		// The same local save, still listing its tools, is resumed at (7, 0, 9) with 40 power; the
		// resumed ride keeps that power, leaves tool 3 in the save and does not turn tool 5 on.
		save.GameResuming = true;
		save.LastHorsePosition = new Vector3(7, 0, 9);
		save.HorseLastPower[0] = 40;
		Resume(save);
		Assert.Equal(new Vector3(7, 0, 9), Game.selectedHorse.transform.position);
		Assert.Equal(new Vector3(8, 0.5f, 10), Play.Position("Rider"));
		Assert.Equal(40f, Horse.Power);
		Assert.Single(Saved.PlayerTool3);
		Assert.False(GameManager.usingTool5);
	}

	[Fact]
	public void RiderWalksMountsSteersAndDismounts() {
		Play.Run("horse", "run 1", "send Manager SelectHorse 0", "send Manager GameStart", "hold E", "run 1", "release E", "axis Vertical 1", "run 10");
		Assert.Equal(1f, Play.Get<Animator>("Rider").GetFloat("Speed"));
		Assert.Equal(0.2f, Play.Position("Rider").z, 2);
		Play.More("run 20", "axis Vertical 0", "run 81");
		Assert.Null(Host.Find("Rider").transform.parent);
		Mount();
		// Once mounted the rider sits on the backBone and the camera uses view 1; dismounting
		// returns it to view 0.
		Assert.Same(Game.selectedHorse.transform.Find("backBone"), Host.Find("Rider").transform.parent);
		Assert.Equal(1, Play.Get<cameraFollow>("Main Camera").selectedCamera);
		// Another horse just ahead takes neither the steering nor the dismount.
		UnityEngine.Object.Instantiate(Game.horsePrebs[1].HorsePrefab, new Vector3(0, 0.5f, 8), Quaternion.identity);
		Play.More("axis Vertical 1", "run 50");
		Assert.Equal(8f, Game.selectedHorse.transform.position.z, 1);
		Play.More("axis Vertical 0", "hold E", "run 1");
		Assert.Null(Host.Find("Rider").transform.parent);
		Assert.Equal(0, Play.Get<cameraFollow>("Main Camera").selectedCamera);
		Assert.False(Game.selectedHorse.GetComponent<HorseControl>().canControll);
		// A dismount before the rider is seated leaves the horse alone.
		Play.Run("horse", "run 1", "send Manager SelectHorse 0", "send Manager GameStart", "axis Vertical 1", "run 30", "axis Vertical 0",
			"hold E", "run 1", "release E", "run 10", "hold E", "run 1", "release E", "run 90");
		Assert.Null(Host.Find("Rider").transform.parent);
		Assert.False(Game.selectedHorse.GetComponent<HorseControl>().canControll);
	}

	[Fact]
	public void CargoHalvesStrafeOnlyWhileMovingForward() {
		Mount(1);
		// Horse 1 gives no strafe from Horizontal alone; only with Vertical held does it give 0.5,
		// half of the 1 horse 0 gets from the same input.
		HorseControl control = Game.selectedHorse.GetComponent<HorseControl>();
		Play.More("axis Horizontal 1", "run 1");
		Assert.Equal(0f, control._strafe);
		Play.More("axis Vertical 1", "run 1");
		Assert.Equal(0.5f, control._strafe);
		Mount(0);
		Play.More("axis Horizontal 1", "run 1");
		Assert.Equal(1f, Game.selectedHorse.GetComponent<HorseControl>()._strafe);
	}

	[Fact]
	public void CarriageSeatsTheRider() {
		// Placing the rider at (2.5, 0, 1) beside horse 1 before E makes the mount seat it on the
		// carriage's Seat.
		Play.Run("horse", "run 1", "send Manager SelectHorse 1", "send Manager GameStart", "axis Vertical 1", "run 30", "axis Vertical 0",
			"set Rider Transform.position 2.5 0 1", "hold E", "run 81");
		Assert.Same(Game.selectedHorse.transform.Find("Carriage").Find("Seat"), Host.Find("Rider").transform.parent);
		Assert.True(Play.Get<LocomotionPlayer>("Rider").ridingHorse && Game.selectedHorse.GetComponent<HorseControl>().canControll);
	}

	[Fact]
	public void DogStopsIdlingBarksAndFollows() {
		// The rider stands at (3, 0, -2) near the dog so the E tap reaches it; the play count is
		// read first because the dog already sounds on load.
		Play.Run("horse", "run 1", "set Rider Transform.position 3 0 -2");
		int plays = Play.Get<AudioSource>("dog").plays;
		Play.More("hold E", "run 1", "release E", "run 10");
		Assert.False(Play.Get<DogControl>("dog").idling);
		Assert.Equal(plays + 1, Play.Get<AudioSource>("dog").plays);
		// With the rider moved to z -10, the dog is expected to end 2 units short of it, at z -8.
		Play.More("set Rider Transform.position 3 0 -10", "run 100");
		Assert.Equal(-8f, Play.Position("dog").z, 1);
	}

	[Fact]
	public void GateOpensAndClosesAndTheArrivalPlaceCompletesTheLevel() {
		Mount();
		Play.More("axis Vertical 1", "run 250");
		Assert.Equal("GateOpen", Play.Get<Animation>("Gate").playing);
		Play.More("run 130");
		Assert.Equal("GateClose", Play.Get<Animation>("Gate").playing);
		Play.More("run 200");
		Assert.True(Shown("PanelLevelCompleted"));
	}

	[Fact]
	public void TiredHorseRestsThenRidesOnAtFullPower() {
		Mount();
		// Power 1 runs out within 50 frames of riding; the rest panel counts down from a minute,
		// and 3000 frames later power is full again and saved.
		Horse.Power = 1;
		Play.More("axis Vertical 1", "run 50", "axis Vertical 0");
		Assert.Equal(0f, Horse.Power);
		Assert.True(Shown("PanelHorseWait"));
		Assert.Equal("01:00", Play.Get<Text>("WaitTime").text);
		Play.More("run 3000");
		Assert.Equal(100f, Horse.Power);
		Assert.False(Shown("PanelHorseWait"));
		Assert.Equal(100f, Saved.HorseLastPower[0]);
	}

	[Fact]
	public void RestToolsAskThenSpendOrOpenTheMarket() {
		Player save = new Player();
		save.PlayerTool1.Add(1);
		Mount(0, save);
		Horse.Power = 0;
		// With one tool 1, UseTool 1 on a drained horse first asks through PanelKullan headed Hay;
		// Use then spends it for 25 power and ends the rest.
		Play.More("run 1", "send Manager UseTool 1");
		Assert.True(Shown("PanelKullan"));
		Assert.Equal("Hay", Play.Get<Text>("KullanHeader").text);
		Play.More("send Manager Use", "run 1");
		Assert.Equal(25f, Horse.Power);
		Assert.Empty(Saved.PlayerTool1);
		Assert.False(Shown("PanelHorseWait"));
		Horse.Power = 0;
		// With no tool 1 left the same request tries to load the market scene, which the host
		// can't load; the save is marked resuming and the market index set to 2 on the way.
		string output = Play.More("run 1", "send Manager UseTool 1", "run 1");
		Assert.Contains("Level 'market' couldn't be loaded", output);
		Assert.True(Saved.GameResuming);
		Assert.Equal(2, GuiManager.marketindex);
		Play.More("set Manager GameManager.vungleRate 30", "send Manager UseTool 3", "run 1");
		Assert.Equal(30f, Horse.Power);
		Assert.False(Shown("PanelHorseWait"));
	}

	[Fact]
	public void LevelCompleteRewardsOnceAndShowsTheButtonsAfterThreeSeconds() {
		Mount();
		// At z 39.5 the horse reaches the arrival place; within 140 frames an interstitial is
		// requested, 1000 coins paid and level 2 recorded, and a second LevelComplete pays nothing
		// more.
		string output = Play.More("set \"Horse(Clone)\" Transform.position 0 0 39.5", "run 140");
		Assert.Contains("[Chartboost] interstitial asked for at Default", output);
		Assert.Equal(1000, Saved.EarnedCoin);
		Assert.Equal(new[] { 2 }, Saved.CompletedLevels);
		Assert.False(Shown("Buttons"));
		Play.More("run 20", "send Manager LevelComplete", "run 300");
		Assert.True(Shown("Buttons"));
		Assert.Equal(1000, Saved.EarnedCoin);
		Assert.Equal("100%", Play.Get<Text>("Success").text);
		Assert.Equal("1000", Play.Get<Text>("TotalPoint").text);
	}

	[Fact]
	public void ToolFiveAddsFiftyCoinsAndAReplayedLevelIsNotUnlockedAgain() {
		// Starting from 10 coins, tool 5 adds 50 to the 1000 reward for 1060; the screen's total
		// shows only this level's 1050, and level 2, already completed, is not added twice.
		Player save = new Player { EarnedCoin = 10 };
		save.PlayerTool5.Add(1);
		save.CompletedLevels.Add(2);
		Mount(0, save);
		Play.More("set \"Horse(Clone)\" Transform.position 0 0 39.5", "run 500");
		Assert.Equal(1060, Saved.EarnedCoin);
		Assert.Equal(new[] { 2 }, Saved.CompletedLevels);
		Assert.Equal("1000 + 50", Play.Get<Text>("CargoPoint").text);
		Assert.Equal("1050", Play.Get<Text>("TotalPoint").text);
	}

	[Fact]
	public void GameOverRemovesHorseAndRiderAndTheSaveNoLongerResumes() {
		Mount();
		// Pausing first saves the ride as resuming; ending the game afterwards is expected to
		// clear that flag, remove horse and rider and play the game over clip.
		Play.More("send Manager OnApplicationPause true", "set Manager GameManager.gameOver true", "run 1");
		Assert.True(Game.selectedHorse == null);
		Assert.Null(Host.Find("Rider"));
		Assert.True(Shown("PanelGameOver"));
		Assert.Equal("game over", Host.Find("Effects").GetComponent<AudioSource>().clip.name);
		Assert.False(Saved.GameResuming);
	}

	[Fact]
	public void PauseSavesTheRideAndItComesBack() {
		Mount();
		Horse.Power = 0;
		// The drained horse is resting when paused, so the save records it waiting, its position
		// and 59 seconds still to go.
		Play.More("run 1", "run 50", "send Manager OnApplicationPause true");
		Player save = Saved;
		Assert.True(save.GameResuming && save.HorseWaiting);
		Assert.Equal(Game.selectedHorse.transform.position, save.LastHorsePosition);
		Assert.Equal(new Vector3(0, 0, 59), save.HorseLastFatigueTime);
		// 100 frames while paused then 125 after resuming leave 00:57; after a reload and restart
		// the horse is back at its saved position and the countdown goes on to 00:55.
		Play.More("run 100", "send Manager OnApplicationPause false", "run 125");
		Assert.Equal("00:57", Play.Get<Text>("WaitTime").text);
		Play.More("send Manager OnApplicationPause true", "load horse", "run 1", "send Manager GameStart", "run 1");
		Assert.Equal(save.LastHorsePosition, Game.selectedHorse.transform.position);
		Play.More("run 125");
		Assert.Equal("00:55", Play.Get<Text>("WaitTime").text);
		Play.More("run 3000");
		Assert.False(Saved.HorseWaiting);
	}

	[Fact]
	public void RestThatEndedWhileAwayIsOver() {
		Resume(Resting(301));
		Assert.Equal(100f, Horse.Power);
		Assert.False(Saved.HorseWaiting);
	}

	[Fact]
	public void TimeAwayComesOffTheRestOnce() {
		Player save = Resting(90);
		save.HorseLastFatigueTime = new Vector3(0, 4, 0);
		Resume(save);
		Assert.Equal("02:30", Play.Get<Text>("WaitTime").text);
		Assert.Equal(0f, Horse.Power);
	}

	[Fact]
	public void DogSoundsComeAtRandomGaps() {
		Play.Run("horse", "run 1");
		AudioSource audio = Play.Get<AudioSource>("dog");
		Assert.Equal(1, audio.plays);
		Play.More("run 99");
		Assert.Equal(1, audio.plays);
		Play.More("run 150");
		Assert.Equal(2, audio.plays);
		HashSet<string> clips = new HashSet<string>();
		for (int i = 0; i < 20; i++) {
			Play.Get<AnimalSounds>("dog").PlaySound();
			clips.Add(audio.clip.name);
		}
		Assert.Equal(22, audio.plays);
		Assert.Equal(3, clips.Count);
	}
}
