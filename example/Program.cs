// The start: the program that does the engine's part for the scripts of src/. It builds each scene they look
// up, as plainly as it can, and reads typed commands: click NAME, tap NAME, hold NAME SECONDS, wait SECONDS, show.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The four car names, in the order Build hands prefabs[0] to prefabs[3] to the spawners' ae86,
	/// skyline, rx7fc and rx7fd fields. Reordering them would give the spawners the wrong cars. The
	/// same names also become the car buttons.
	/// </summary>
	static readonly string[] cars = { "ae86", "skyline", "rx7fc", "rx7fd" };

	public static void Main(string[] args)
	{
		// This must be set before the first Load, which clears the scene, calls build with the
		// name and then broadcasts Awake to the new objects.
		Engine.build = Program.Build;
		Engine.Load(args.Length > 0 ? args[0] : "menu");
		// Runs until input ends and ReadLine gives null. A line that throws is printed with its
		// text and the loop goes on. For example, "hold stop" with no seconds fails on word[2],
		// and "click nosuch" fails because Find gives null.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				Program.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine($"{line}: {e.Message}");
			}
		}
	}

	public static void Run(string line)
	{
		// Runs of spaces are dropped, so an empty line has no words and FirstOrDefault gives null.
		// Like an unknown command, it then does nothing.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.FirstOrDefault())
		{
			case "click":
				// The message goes straight to the object's scripts, with no hit test. The one
				// frame after it lets a load asked for by the handler take effect before the next
				// command, since Engine takes loads at the end of a frame.
				GameObject.Find(word[1]).SendMessage("OnMouseDown");
				Program.Frames(1, new Touch[0]);
				break;
			case "tap":
				// A tap is a hold of no seconds. Frames rounds 0 to no frames, so only the Began
				// frame and the Ended frame run.
				Program.Touch(word[1], 0);
				break;
			case "hold":
				Program.Touch(word[1], float.Parse(word[2]));
				break;
			case "wait":
				// Seconds become frames of 0.02 s, so wait 0.5 runs 25 frames. Wait 0.01 gives
				// 0.5, which Math.Round takes to 0, so no frame runs.
				Program.Frames(float.Parse(word[1]) / Engine.step, new Touch[0]);
				break;
			case "show":
				Console.Write(Program.Show());
				break;
		}
	}

	/// <summary>
	/// A finger on the button: it begins, rests still for the seconds given, and lifts a frame later.
	/// </summary>
	static void Touch(string name, float seconds)
	{
		// The finger lands at the centre of the button. With Build's layout, "stop" has the inset
		// (200, 0, 100, 100) and is touched at (250, 50).
		Rect button = GameObject.Find(name).guiTexture.pixelInset;
		Vector2 at = new Vector2(button.x + button.width / 2, button.y + button.height / 2);
		Program.Frames(1, new[] { new Touch { phase = TouchPhase.Began, position = at } });
		Program.Frames(seconds / Engine.step, new[] { new Touch { phase = TouchPhase.Stationary, position = at } });
		Program.Frames(1, new[] { new Touch { phase = TouchPhase.Ended, position = at } });
		// Frames leaves its touches in Engine, so without this every later frame would see the
		// Ended touch again.
		Engine.touches = new Touch[0];
	}

	static void Frames(float count, Touch[] touches)
	{
		Engine.touches = touches;
		// Rounding rather than cutting means a count a hair under a whole number, such as 24.9999,
		// still runs 25 frames.
		for (int i = 0; i < Math.Round(count); i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// The scene as a player sees and hears it.
	/// </summary>
	public static string Show()
	{
		StringBuilder text = new StringBuilder($"scene {Application.loadedLevelName}, time scale {Time.timeScale}, volume {AudioListener.volume}");
		text.Append((Engine.openedURL != null ? ", opened " + Engine.openedURL : "") + (Engine.quit ? ", quit" : "") + "\n");
		foreach (GameObject shown in Engine.scene.Where(o => o.active))
		{
			text.Append(shown.name);
			if (shown.guiText != null)
			{
				text.Append($" \"{shown.guiText.text}\"" + (shown.guiText.enabled ? " shown" : " hidden"));
			}
			if (shown.guiTexture != null)
			{
				text.Append(shown.guiTexture.enabled ? " shown" : " hidden");
			}
			if (shown.GetComponent<TextMesh>() != null)
			{
				text.Append($" \"{shown.GetComponent<TextMesh>().text}\"");
			}
			if (shown.rigidbody != null)
			{
				text.Append($" at {shown.transform.position} heading {shown.transform.rotation.eulerAngles.y:0} speed {shown.rigidbody.velocity.magnitude:0.0}");
			}
			carsounds sounds = shown.GetComponent<carsounds>();
			if (sounds != null && sounds.motor != null)
			{
				text.Append($" pitch {sounds.motor.pitch:0.00} chime " + (sounds.chime.enabled ? "on" : "off"));
			}
			if (shown.audio != null && shown.audio.isPlaying)
			{
				text.Append(" sound");
			}
			foreach (var clip in shown.animation?.clips ?? new())
			{
				text.Append($" {clip.Key} at {clip.Value.normalizedTime} speed {clip.Value.speed}" + (shown.animation.isPlaying ? " playing" : ""));
			}
			text.Append('\n');
		}
		return text.ToString();
	}

	/// <summary>
	/// Builds "menu", or a level: any other name, with the multiplayer spawners where the name says so.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "menu")
		{
			Program.Menu();
			return;
		}
		bool multiplayer = scene.Contains("multiplayer");
		string[] buttons = { "arrowleft", "arrowright", "stop", "menu", "retry", "pause" };
		// The buttons are 100-pixel squares in a row from x 0. A multiplayer level leaves out the
		// last one, "pause".
		for (int i = 0; i < buttons.Length - (multiplayer ? 1 : 0); i++)
		{
			new GameObject(buttons[i]).AddComponent<GUITexture>().pixelInset = new Rect(i * 100, 0, 100, 100);
		}
		GameObject counter = new GameObject("counter");
		counter.AddComponent<GUIText>();
		GameObject clock = new GameObject("guiTimer");
		clock.AddComponent<GUIText>();
		clock.AddComponent<timer>();
		GameObject finish = new GameObject("finish");
		// The trigger box is centred at z 100 and is 4 deep. A body enters it by moving from
		// outside to within z 98 to 102, anywhere within 500 to either side and 5 up or down.
		finish.transform.position = new Vector3(0, 0, 100);
		Collider line = finish.AddComponent<Collider>();
		line.isTrigger = true;
		line.size = new Vector3(1000, 10, 4);
		finish.AddComponent<endtimer>();
		new GameObject("camera").AddComponent<cameracontrol>();
		if (!multiplayer)
		{
			Program.Car("car").AddComponent<carcontrol>();
			counter.AddComponent<countdown>();
			return;
		}
		counter.AddComponent<NetworkView>();
		counter.AddComponent<countdownmultiplayer>();
		Transform[] prefabs = Program.cars.Select(Program.Prefab).ToArray();
		GameObject first = new GameObject("spawn1");
		first.transform.position = new Vector3(-3, 0, 0);
		Instantiate server = first.AddComponent<Instantiate>();
		(server.ae86, server.skyline, server.rx7fc, server.rx7fd) = (prefabs[0], prefabs[1], prefabs[2], prefabs[3]);
		GameObject second = new GameObject("spawn2");
		second.transform.position = new Vector3(3, 0, 0);
		Instantiate2 client = second.AddComponent<Instantiate2>();
		(client.ae86, client.skyline, client.rx7fc, client.rx7fd) = (prefabs[0], prefabs[1], prefabs[2], prefabs[3]);
		foreach (string name in Program.cars.Concat(new[] { "host", "join" }))
		{
			new GameObject(name).AddComponent<networkconnnect>();
		}
	}

	static GameObject Car(string name)
	{
		// GameObject.FindWithTag("Player") finds the car by this tag. The car's audio property
		// gives the first of the three sources added below.
		GameObject car = new GameObject(name) { tag = "Player" };
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		for (int i = 0; i < 3; i++)
		{
			car.AddComponent<AudioSource>();
		}
		car.AddComponent<carsounds>();
		return car;
	}

	/// <summary>
	/// A multiplayer car, kept out of the scene until the network instantiates it.
	/// </summary>
	static Transform Prefab(string name)
	{
		GameObject car = Program.Car(name);
		car.AddComponent<NetworkView>();
		car.AddComponent<carcontrolmultiplayer>();
		// Once out of the scene, Find, FindWithTag and the frame loop all miss it. Its components
		// stay ready for Network.Instantiate to clone back in as "name(Clone)".
		Engine.scene.Remove(car);
		return car.transform;
	}

	static void Menu()
	{
		GameObject path = new GameObject("camerapath");
		// The clip must be registered, because Animation's indexer reads this dictionary and an
		// unknown name throws KeyNotFoundException.
		path.AddComponent<Animation>().clips["camerastart"] = new AnimationState();
		Program.Sounding("back").AddComponent<backbutton>().camerapath = path;
		new GameObject("demo").AddComponent<demo>();
		new GameObject("exit").AddComponent<exitapp>();
		Program.Sounding("gymkhana").AddComponent<gymkhana>();
		for (int i = 1; i <= 18; i++)
		{
			Program.Sounding("level" + i).AddComponent<loadlevel>();
			new GameObject(i.ToString());
		}
		GameObject levels = Program.Sounding("levels");
		levels.AddComponent<TextMesh>();
		levels.AddComponent<levelnumbers>();
		levels.AddComponent<levelsicon>();
		new GameObject("reverse").AddComponent<reverseselect>();
		new GameObject("night").AddComponent<timeselect>();
		new GameObject("players").AddComponent<playersselect>();
	}

	static GameObject Sounding(string name)
	{
		GameObject sounding = new GameObject(name);
		sounding.AddComponent<AudioSource>();
		return sounding;
	}
}
