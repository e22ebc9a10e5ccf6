// Stand-in for the Unity engine's scripting API, not the engine: only the members the scripts of src/ call,
// doing the plain work. The frame, physics and scene loading are in Engine.cs, the local network in Network.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroy removes at once in this stub, so the object leaves the scene list in the middle
		/// of a frame. Unity destroys only after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			else
			{
				Engine.scene.Remove((GameObject)obj);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public bool active = true;

		internal List<Component> components = new List<Component>();

		/// <summary>
		/// A new object enters the loaded scene, with a Transform, as in the engine.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => this.GetComponent<Transform>();
		public Rigidbody rigidbody => this.GetComponent<Rigidbody>();
		public AudioSource audio => this.GetComponent<AudioSource>();
		public Animation animation => this.GetComponent<Animation>();
		public GUITexture guiTexture => this.GetComponent<GUITexture>();
		public GUIText guiText => this.GetComponent<GUIText>();
		public NetworkView networkView => this.GetComponent<NetworkView>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)this.GetComponent(typeof(T));

		public Component GetComponent(Type type) => this.components.FirstOrDefault(type.IsInstanceOfType);

		public Component[] GetComponents(Type type) => this.components.Where(type.IsInstanceOfType).ToArray();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.active && o.name == name);

		public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.active && o.tag == tag);

		/// <summary>
		/// Calls the named method on each of this object's scripts that has it.
		/// </summary>
		public void SendMessage(string methodName, params object[] args)
		{
			// Here an object with no script that has the method gets nothing, and nothing is
			// reported. Unity by default logs an error for a message with no receiver.
			foreach (Component script in this.GetComponents(typeof(MonoBehaviour)))
			{
				Engine.Call(script, methodName, args);
			}
		}

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(this.name + "(Clone)") { tag = this.tag };
			copy.components = this.components.Select(c => c.CopyTo(copy)).ToList();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;
		public Rigidbody rigidbody => this.gameObject.rigidbody;
		public AudioSource audio => this.gameObject.audio;
		public Animation animation => this.gameObject.animation;
		public GUITexture guiTexture => this.gameObject.guiTexture;
		public GUIText guiText => this.gameObject.guiText;
		public NetworkView networkView => this.gameObject.networkView;

		public Component GetComponent(Type type) => this.gameObject.GetComponent(type);

		public Component[] GetComponents(Type type) => this.gameObject.GetComponents(type);

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)this.MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			this.rotation.eulerAngles = this.rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);

		public Vector3 normalized => this.magnitude == 0 ? this : this * (1 / this.magnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({this.x:0.0}, {this.y:0.0}, {this.z:0.0})";
	}

	/// <summary>
	/// The scripts only turn about the vertical axis: a rotation here turns a vector by eulerAngles.y alone.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			double angle = rotation.eulerAngles.y * Math.PI / 180;
			float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
			return new Vector3(point.x * cos + point.z * sin, point.y, point.z * cos - point.x * sin);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
	}

	public static class Mathf
	{
		/// <summary>
		/// Math.Clamp throws ArgumentException when min exceeds max, unlike Unity's Mathf.Clamp,
		/// which does not throw.
		/// </summary>
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezeRotationX = 16,
		FreezeRotationZ = 64
	}

	/// <summary>
	/// Mass 1. A relative force is taken into the velocity at once, for one fixed step, in the body's facing.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float drag;

		public RigidbodyConstraints constraints;

		public void AddRelativeForce(float x, float y, float z)
		{
			this.velocity = this.velocity + this.transform.rotation * new Vector3(x, y, z) * Engine.step;
		}
	}

	/// <summary>
	/// A box of the given size about its object's position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;

		public Vector3 size;

		internal bool Holds(Vector3 point)
		{
			Vector3 at = this.transform.position;
			return Math.Abs(point.x - at.x) <= this.size.x / 2 && Math.Abs(point.y - at.y) <= this.size.y / 2 && Math.Abs(point.z - at.z) <= this.size.z / 2;
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float timeScale = 1;
	}

	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches => (Touch[])Engine.touches.Clone();

		public static int touchCount => Engine.touches.Length;

		public static Touch GetTouch(int index) => Engine.touches[index];
	}

	/// <summary>
	/// A button on the screen: it is hit inside its pixelInset.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) => this.pixelInset.Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public bool isPlaying;

		/// <summary>
		/// Here isPlaying stays true once Play is called. In Unity it turns false when a clip that
		/// does not loop ends.
		/// </summary>
		public void Play() => this.isPlaying = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationState
	{
		public float normalizedTime;

		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		public bool isPlaying;

		public AnimationState this[string name] => this.clips[name];

		/// <summary>
		/// Play only sets the flag, and no clip's time advances, unlike in Unity.
		/// </summary>
		public void Play() => this.isPlaying = true;
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// This is the index in the order scenes were first loaded, not Unity's build-settings
		/// index.
		/// </summary>
		public static int loadedLevel => Engine.levels.IndexOf(loadedLevelName);

		public static void LoadLevel(string name) => Engine.requested = name;

		public static void LoadLevel(int index) => Engine.requested = Engine.levels[index];

		public static void Quit() => Engine.quit = true;

		public static void OpenURL(string url) => Engine.openedURL = url;
	}
}
