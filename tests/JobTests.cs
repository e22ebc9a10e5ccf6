/*
 * Plays the example's scenes end to end through Program.Run, using the same commands a typed line
 * gives, then asserts what the scripts leave in the scene and in static flags. Each test begins
 * with Start, which resets the statics that outlive a scene load and builds a scene through
 * Program.Build. These statics and Engine's scene list are shared by every test, so parallel runs
 * are turned off for the assembly. Time comes in frames of 0.02 s, so "wait 6" runs 300 frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs, played through the example's scenes as the program joins them: clicks, touches and frames.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The first active object tagged Player, or null when there is none, as before a multiplayer
	/// car is spawned. Prefabs are out of the scene, so they are never found here.
	/// </summary>
	static GameObject Car => GameObject.FindWithTag("Player");

	/// <summary>
	/// Loads a scene as on a fresh start of the program.
	/// </summary>
	static void Start(string scene)
	{
		// Statics survive Engine.Load, so each is set back here. timer.startTime needs no reset
		// because timer's Awake sets it on every load.
		reverseselect.reverse = timeselect.night = playersselect.multiplayer = carcontrolmultiplayer.go = Engine.quit = false;
		levelnumbers.stage1 = true;
		networkconnnect.choice = Engine.openedURL = null;
		Network.peerType = NetworkPeerType.Disconnected;
		Engine.build = Program.Build;
		Engine.Load(scene);
	}

	static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Run(line);
		}
	}

	[Fact]
	public void CountdownShowsThreeTwoOneGoThenReleasesTheCar()
	{
		Start("level1");
		GameObject counter = GameObject.Find("counter");
		List<string> shown = new List<string>();
		// Ten waits of 25 frames cover five seconds with the car held. Distinct keeps first-seen
		// order, so the assert checks the order of the texts as well.
		for (int i = 0; i < 10; i++)
		{
			Run("wait 0.5");
			shown.Add(counter.guiText.text);
			Assert.False(carcontrol.go);
		}
		Assert.Equal(new[] { "", "three", "two", "one", "go!!" }, shown.Distinct());
		Run("wait 0.1");
		Assert.True(carcontrol.go && Car.rigidbody.velocity.magnitude > 0);
		Assert.False(counter.guiText.enabled);
		Assert.Null(counter.GetComponent<countdown>());
	}

	[Fact]
	public void CarTurnsOnlyWhenReleasedDrivesAtTwentyAndBrakesWhileStopIsHeld()
	{
		Start("level1");
		Run("hold arrowleft 0.2");
		Assert.Equal(0, Car.transform.rotation.eulerAngles.y);
		// 300 frames to get past the countdown, then 12 frames of touch: Began, ten Stationary
		// frames and Ended.
		Run("wait 6", "hold arrowleft 0.2");
		float heading = Car.transform.rotation.eulerAngles.y;
		Assert.InRange(heading, -36, -24);
		Assert.Equal(20, Car.rigidbody.velocity.magnitude, 3);
		Run("wait 1");
		Assert.Equal(heading, Car.transform.rotation.eulerAngles.y);
		Run("hold stop 1");
		Assert.True(Car.rigidbody.velocity.magnitude < 19.7);
		Run("wait 0.1");
		Assert.Equal(20, Car.rigidbody.velocity.magnitude, 3);
	}

	[Fact]
	public void PauseFreezesTheRaceAndOnlyAShownMenuOrRetryLoads()
	{
		Start("level2");
		// Retry and menu are tapped before the pause shows them. The level is still expected to
		// run, with a car to find below.
		Run("tap retry", "tap menu", "wait 6", "tap pause");
		GameObject car = Car;
		Vector3 at = car.transform.position;
		Run("wait 1");
		Assert.Equal(at, car.transform.position);
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		Assert.True(GameObject.Find("menu").guiTexture.enabled && GameObject.Find("retry").guiTexture.enabled);
		Run("tap pause", "wait 0.1");
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.False(GameObject.Find("menu").guiTexture.enabled);
		Assert.NotEqual(at, car.transform.position);
		Run("tap pause", "tap retry");
		Assert.Equal("level2", Application.loadedLevelName);
		Assert.NotSame(car, Car);
		Run("tap pause", "tap menu");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void FinishStopsTheClockAndCarsAndShowsTimeMenuAndRetry()
	{
		Start("level1");
		Run("wait 6");
		GameObject clock = GameObject.Find("guiTimer");
		// 300 frames in, the clock holds only about one second, so it counts from the car's
		// release and not from the load.
		Assert.InRange(float.Parse(clock.guiText.text), 0.9, 1.1);
		Assert.False(clock.guiText.enabled);
		Run("wait 10");
		string time = clock.guiText.text;
		Assert.InRange(float.Parse(time), 5, 6);
		Run("wait 1");
		Assert.Equal(time, clock.guiText.text);
		Assert.False(timer.startTime || carcontrol.go || carcontrolmultiplayer.go);
		Assert.True(clock.guiText.enabled && GameObject.Find("menu").guiTexture.enabled && GameObject.Find("retry").guiTexture.enabled);
		Run("tap retry", "wait 1");
		// Retry builds a fresh guiTimer whose GUIText starts at "", and timer's Awake sets
		// startTime again.
		Assert.Equal("", GameObject.Find("guiTimer").guiText.text);
		Assert.True(timer.startTime);
	}

	[Fact]
	public void OnlyAPlayerCrossingTheLineFinishes()
	{
		Start("level1");
		// The cone has a Collider and a Rigidbody but no Player tag. With no drag it moves 0.4 per
		// frame, from z 90 to 110 over 50 frames, passing through the finish box on the way.
		GameObject cone = new GameObject("cone");
		cone.AddComponent<Collider>();
		cone.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		cone.transform.position = new Vector3(0, 0, 90);
		Run("wait 1");
		Assert.True(cone.transform.position.z > 102);
		Assert.True(timer.startTime);
		Assert.False(GameObject.Find("menu").guiTexture.enabled);
	}

	[Fact]
	public void CameraStaysOnThePlayerCar()
	{
		Start("level1");
		Run("wait 7");
		Assert.Equal(Car.transform.position, GameObject.Find("camera").transform.position);
	}

	[Fact]
	public void EnginePitchFollowsSpeedAndTheChimeSoundsFromFifteen()
	{
		Start("level1");
		Run("wait 0.1");
		carsounds sounds = Car.GetComponent<carsounds>();
		Assert.Equal((0.1f, false), (sounds.motor.pitch, sounds.chime.enabled));
		Run("wait 5.4");
		Assert.InRange(Car.rigidbody.velocity.magnitude, 5, 14);
		Assert.Equal(Car.rigidbody.velocity.magnitude / 15, sounds.motor.pitch, 3);
		Assert.False(sounds.chime.enabled);
		Run("wait 1");
		Assert.Equal((20 / 15f, true), (sounds.motor.pitch, sounds.chime.enabled));
	}

	[Fact]
	public void MenuButtonsPlayThePathBackOpenTheStoreQuitAndLoadGymkhana()
	{
		Start("menu");
		Run("click back", "click demo", "click exit");
		GameObject path = GameObject.Find("camerapath");
		Assert.Equal((1f, -1f), (path.animation["camerastart"].normalizedTime, path.animation["camerastart"].speed));
		Assert.True(path.animation.isPlaying && GameObject.Find("back").audio.isPlaying && Engine.quit);
		Assert.StartsWith("https://play.google.com/store/", Engine.openedURL);
		Run("click gymkhana");
		Assert.Equal("gymkhana", Application.loadedLevelName);
		Assert.NotNull(Car);
	}

	[Fact]
	public void LevelsArrowFlipsBetweenTheTwoPages()
	{
		Start("menu");
		Func<string> arrow = () => GameObject.Find("levels").GetComponent<TextMesh>().text;
		// One frame, so that Start runs on the menu's scripts.
		Run("wait 0.02");
		Assert.Equal("->", arrow());
		Run("click levels");
		Assert.Equal("<-", arrow());
		Assert.True(GameObject.Find("levels").audio.isPlaying);
		// Null(a ?? b) passes only when both are missing. NotNull(a ?? b) needs just one of them
		// found.
		Assert.Null(GameObject.Find("level1") ?? GameObject.Find("9"));
		Assert.NotNull(GameObject.Find("level18") ?? GameObject.Find("10"));
		Run("click levels");
		Assert.Equal("->", arrow());
		Assert.NotNull(GameObject.Find("level9") ?? GameObject.Find("1"));
		Assert.Null(GameObject.Find("level10") ?? GameObject.Find("18"));
		Run("click levels", "click level12", "tap pause", "tap menu", "wait 0.02");
		Assert.Equal("->", arrow());
		Run("click levels");
		Assert.NotNull(GameObject.Find("level18"));
	}

	/// <summary>
	/// Each click flips a toggle, so "reverse reverse" cancels out. The expected names put reverse,
	/// night and multiplayer after the level, in that order.
	/// </summary>
	[Theory]
	[InlineData("", "level3")]
	[InlineData("reverse", "level3reverse")]
	[InlineData("night", "level3night")]
	[InlineData("reverse night", "level3reversenight")]
	[InlineData("reverse reverse night", "level3night")]
	[InlineData("players", "level3multiplayer")]
	[InlineData("reverse players", "level3reversemultiplayer")]
	[InlineData("night players", "level3nightmultiplayer")]
	[InlineData("reverse night players", "level3reversenightmultiplayer")]
	public void ClickedOptionsPickTheLevelsScene(string options, string scene)
	{
		Start("menu");
		foreach (string option in options.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Run("click " + option);
		}
		Run("click level3");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void HostSpawnsTheChosenCarAndTheCountdownReleasesIt()
	{
		Start("level3multiplayer");
		// Hosting broadcasts OnServerInitialized. The chosen car is expected to be cloned at
		// spawn1's (-3, 0, 0).
		Run("click skyline", "click host");
		GameObject car = Car;
		Assert.Equal(("skyline(Clone)", new Vector3(-3, 0, 0)), (car.name, car.transform.position));
		Run("wait 6", "hold arrowright 0.2");
		Assert.True(carcontrolmultiplayer.go);
		Assert.False(GameObject.Find("counter").guiText.enabled);
		Assert.True(car.transform.rotation.eulerAngles.y > 0 && car.rigidbody.velocity.magnitude > 0);
	}

	[Fact]
	public void MultiplayerCarAnswersOnlyItsOwnPeer()
	{
		Start("level3multiplayer");
		Run("click rx7fc", "click host");
		// This process now claims to be peer 1, while the car is owned by peer 0, so its
		// networkView's isMine is false and the car should neither turn nor move.
		Network.player = new NetworkPlayer(1);
		Run("wait 6", "hold arrowright 0.2");
		Assert.True(carcontrolmultiplayer.go);
		Assert.Equal((0f, 0f), (Car.transform.rotation.eulerAngles.y, Car.rigidbody.velocity.magnitude));
	}

	[Fact]
	public void HostBeforeAnyCarIsChosenSpawnsNothingAndPlayGoesOn()
	{
		Start("level3multiplayer");
		Run("click host", "wait 0.1");
		Assert.Null(Car);
		Assert.True(GameObject.Find("counter").guiText.enabled);
	}

	[Fact]
	public void JoinSpawnsTheChosenCarAtTheClientsPointAndOnlyTheServerStartsTheRace()
	{
		Start("level3multiplayer");
		Run("click ae86", "click join", "wait 6");
		Assert.Equal(("ae86(Clone)", new Vector3(3, 0, 0)), (Car.name, Car.transform.position));
		// Exactly one Player is in the scene, since the four prefabs were removed from it.
		Assert.Single(Engine.scene, o => o.tag == "Player");
		Assert.False(carcontrolmultiplayer.go);
	}

	[Fact]
	public void ALeavingPlayersCarIsDestroyed()
	{
		Start("level3multiplayer");
		Run("click rx7fd", "click host");
		// Peer 1 owns nothing, so the car stays. The host's own player owns the car, so that
		// disconnect removes it.
		GameObject.Find("spawn1").SendMessage("OnPlayerDisconnected", new NetworkPlayer(1));
		Assert.NotNull(Car);
		GameObject.Find("spawn2").SendMessage("OnPlayerDisconnected", Network.player);
		Assert.Null(Car);
	}
}
