// Stand-in for the Unity engine's player loop, not the engine: the few hooks that the program doing the
// engine's part uses (hand in the scene builder, load a scene, run a frame, set the frame's touches), kept together.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The fixed step, and a frame's length, in seconds.
		/// </summary>
		public const float step = 0.02f;

		/// <summary>
		/// Builds the named scene's objects; Load then wakes them.
		/// </summary>
		public static Action<string> build;

		public static List<GameObject> scene = new List<GameObject>();

		/// <summary>
		/// The touches of the frames to come.
		/// </summary>
		public static Touch[] touches = new Touch[0];

		/// <summary>
		/// Scenes by index, in the order first loaded.
		/// </summary>
		public static List<string> levels = new List<string>();

		public static string requested;

		public static string openedURL;

		public static bool quit;

		public static void Load(string name)
		{
			Engine.scene.Clear();
			if (!Engine.levels.Contains(name))
			{
				Engine.levels.Add(name);
			}
			Application.loadedLevelName = name;
			Engine.build(name);
			Engine.Broadcast("Awake");
		}

		/// <summary>
		/// One frame: Start where due, then while time runs FixedUpdate and physics, then Update, LateUpdate and
		/// the last load requested.
		/// </summary>
		public static void Frame()
		{
			foreach (MonoBehaviour script in Engine.Scripts().Where(s => !s.started))
			{
				script.started = true;
				Engine.Call(script, "Start");
			}
			if (Time.timeScale > 0)
			{
				Time.deltaTime = Engine.step;
				Engine.Broadcast("FixedUpdate");
				Engine.Physics();
			}
			Time.deltaTime = Engine.step * Time.timeScale;
			Engine.Broadcast("Update");
			Engine.Broadcast("LateUpdate");
			if (Engine.requested != null)
			{
				string name = Engine.requested;
				Engine.requested = null;
				Engine.Load(name);
			}
		}

		/// <summary>
		/// Drag, then motion, then a trigger entered by the body's position.
		/// </summary>
		static void Physics()
		{
			Collider[] triggers = Engine.scene.Where(o => o.active).Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.isTrigger).ToArray();
			foreach (GameObject body in Engine.scene.Where(o => o.active && o.rigidbody != null).ToArray())
			{
				Rigidbody rigidbody = body.rigidbody;
				Vector3 from = body.transform.position;
				rigidbody.velocity = rigidbody.velocity * (1 - rigidbody.drag * Engine.step);
				body.transform.position = from + rigidbody.velocity * Engine.step;
				foreach (Collider box in triggers)
				{
					if (!box.Holds(from) && box.Holds(body.transform.position))
					{
						box.gameObject.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
					}
				}
			}
		}

		static MonoBehaviour[] Scripts() => Engine.scene.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		internal static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour script in Engine.Scripts())
			{
				Engine.Call(script, message, args);
			}
		}

		/// <summary>
		/// As the engine does, an exception in a script's message is printed and the frame goes on.
		/// </summary>
		internal static void Call(Component script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message);
			try
			{
				method?.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine($"{script.GetType().Name}.{message}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
			}
		}
	}
}
