/*
 * Drives the single-player car from on-screen touch buttons. Update turns touches into a turn
 * direction, a brake flag and pause, menu and retry actions. FixedUpdate applies turn and brake to
 * the rigidbody and adds forward thrust while go is set. Every button is found by scene name in
 * Awake, so those objects must exist in the scene.
 */
using System;
using UnityEngine;

[Serializable] public class carcontrol : MonoBehaviour
{
	public  float turnspeed;

	public  float turndirection;

	public  float topspeed;

	public  float brake;

	public  float brakeson;

	/// <summary>
	/// Static flag shared by all instances: countdown clears it in Awake, sets it when the count
	/// ends, and endtimer clears it at the finish.
	/// </summary>
	[NonSerialized]
	public static bool go;

	public GUITexture leftbutton;

	public GUITexture rightbutton;

	public GUITexture stopbutton;

	public GUITexture pausebutton;

	public GUITexture menubutton;

	public GUITexture retrybutton;

	public carcontrol()
	{
		this.turnspeed = 150;
		this.topspeed = 20;
		this.brake = 50;
	}

	public virtual void Awake()
	{
		this.leftbutton = GameObject.Find("arrowleft").guiTexture;
		this.rightbutton = GameObject.Find("arrowright").guiTexture;
		this.stopbutton = GameObject.Find("stop").guiTexture;
		this.pausebutton = GameObject.Find("pause").guiTexture;
		this.menubutton = GameObject.Find("menu").guiTexture;
		this.retrybutton = GameObject.Find("retry").guiTexture;
		// The pause-menu buttons start hidden, and Update only acts on taps on them while they are
		// enabled.
		this.menubutton.guiTexture.enabled = false;
		this.retrybutton.guiTexture.enabled = false;
		AudioListener.volume = 1f;
	}

	public virtual void FixedUpdate()
	{
		this.transform.Rotate(0f, this.turndirection * this.turnspeed * Time.deltaTime, 0f);
		// Drag is brakeson (0 or 1) × 50 × deltaTime, so a 0.02 s fixed step gives drag 1 while
		// braking and zero otherwise.
		this.rigidbody.drag = this.brakeson * this.brake * Time.deltaTime;
		this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
		if (carcontrol.go)
		{
			this.rigidbody.AddRelativeForce(0f, 0f, 20f);
		}
		// Caps speed by rescaling the velocity to topspeed while keeping its direction, e.g. 25
		// units/s becomes 20.
		if (!(this.rigidbody.velocity.magnitude <= this.topspeed))
		{
			this.rigidbody.velocity = this.rigidbody.velocity.normalized * this.topspeed;
		}
	}

	public virtual void Update()
	{
		int touchCount = Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Steering starts only for a stationary touch over the button once go is true, but any
			// touch that ends anywhere on screen clears the turn.
			if (touch.phase == TouchPhase.Stationary && this.leftbutton.HitTest(touch.position) && carcontrol.go)
			{
				this.turndirection = -1;
			}
			else if (touch.phase == TouchPhase.Ended && this.leftbutton != null)
			{
				this.turndirection = 0;
			}
			if (touch.phase == TouchPhase.Stationary && this.rightbutton.HitTest(touch.position) && carcontrol.go)
			{
				this.turndirection = 1;
			}
			else if (touch.phase == TouchPhase.Ended && this.rightbutton != null)
			{
				this.turndirection = 0;
			}
			if (touch.phase == TouchPhase.Stationary && this.stopbutton.HitTest(touch.position))
			{
				this.brakeson = 1;
			}
			else if (touch.phase == TouchPhase.Ended && this.stopbutton != null)
			{
				this.brakeson = 0;
			}
			if (touch.phase == TouchPhase.Began && this.pausebutton.HitTest(touch.position))
			{
				// Pause toggles timeScale between 1 and 0, muting audio and showing menu and retry
				// while paused; any other timeScale is left unchanged.
				if (Time.timeScale == 1)
				{
					Time.timeScale = 0;
					this.menubutton.guiTexture.enabled = true;
					this.retrybutton.guiTexture.enabled = true;
					AudioListener.volume = 0f;
				}
				else if (Time.timeScale == 0)
				{
					Time.timeScale = 1;
					this.menubutton.guiTexture.enabled = false;
					this.retrybutton.guiTexture.enabled = false;
					AudioListener.volume = 1f;
				}
			}
			if (touch.phase == TouchPhase.Began && this.menubutton.HitTest(touch.position) && this.menubutton.guiTexture.enabled)
			{
				Application.LoadLevel("menu");
			}
			if (touch.phase == TouchPhase.Began && this.retrybutton.HitTest(touch.position) && this.retrybutton.guiTexture.enabled)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}

	public virtual void Main()
	{
	}
}
