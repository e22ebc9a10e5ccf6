/*
 * Multiplayer car controller with the same touch steering and braking, but only on the peer that
 * owns this networkView, and with no pause menu. The static go flag gates thrust and steering;
 * countdownmultiplayer's RPC sets it and endtimer clears it.
 */
using System;
using UnityEngine;

[Serializable] public class carcontrolmultiplayer : MonoBehaviour
{
	public  float turnspeed;

	public  float turndirection;

	public  float topspeed;

	public  float brake;

	public  float brakeson;

	[NonSerialized]
	public static bool go;

	public GUITexture leftbutton;

	public GUITexture rightbutton;

	public GUITexture stopbutton;

	public carcontrolmultiplayer()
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
		AudioListener.volume = 1f;
	}

	public virtual void FixedUpdate()
	{
		// Only the owning peer pushes its car forward, but the speed cap below runs on every copy.
		if (carcontrolmultiplayer.go && this.networkView.isMine)
		{
			this.rigidbody.AddRelativeForce(0f, 0f, 20f);
		}
		if (!(this.rigidbody.velocity.magnitude <= this.topspeed))
		{
			this.rigidbody.velocity = this.rigidbody.velocity.normalized * this.topspeed;
		}
		this.transform.Rotate(0f, this.turndirection * this.turnspeed * Time.deltaTime, 0f);
		// Drag is brakeson × 50 × deltaTime, so it is zero unless the stop button is held.
		this.rigidbody.drag = this.brakeson * this.brake * Time.deltaTime;
		this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
	}

	public virtual void Update()
	{
		// Each button gets its own pass over the same frame's touches.
		Touch[] touches1 = Input.touches;
		for (int i = 0; i < touches1.Length; i++)
		{
			if (this.networkView.isMine)
			{
				// Unlike carcontrol, a turn is cleared only when the ending touch lies over that
				// same button.
				if (touches1[i].phase == TouchPhase.Stationary && this.leftbutton.HitTest(touches1[i].position) && carcontrolmultiplayer.go)
				{
					this.turndirection = -1;
				}
				else if (touches1[i].phase == TouchPhase.Ended && this.leftbutton.HitTest(touches1[i].position))
				{
					this.turndirection = 0;
				}
			}
		}
		Touch[] touches2 = Input.touches;
		for (int j = 0; j < touches2.Length; j++)
		{
			if (this.networkView.isMine)
			{
				if (touches2[j].phase == TouchPhase.Stationary && this.rightbutton.HitTest(touches2[j].position) && carcontrolmultiplayer.go)
				{
					this.turndirection = 1;
				}
				else if (touches2[j].phase == TouchPhase.Ended && this.rightbutton.HitTest(touches2[j].position))
				{
					this.turndirection = 0;
				}
			}
		}
		Touch[] touches3 = Input.touches;
		for (int k = 0; k < touches3.Length; k++)
		{
			if (this.networkView.isMine)
			{
				if (touches3[k].phase == TouchPhase.Stationary && this.stopbutton.HitTest(touches3[k].position))
				{
					this.brakeson = 1;
				}
				else if (touches3[k].phase == TouchPhase.Ended && this.stopbutton.HitTest(touches3[k].position))
				{
					this.brakeson = 0;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
