/*
 * Sets engine pitch from the car's speed and turns on a chime at speeds of 15 or more.
 */
using System;
using UnityEngine;

[Serializable]
public class carsounds : MonoBehaviour
{
	public AudioSource motor;

	public AudioSource chime;

	public float speed;

	public float audioClipSpeed;

	public carsounds()
	{
		this.audioClipSpeed = 15f;
	}

	public virtual void Start()
	{
		// Depends on component order: the first AudioSource is the motor and the third is the
		// chime, so fewer than three sources throws.
		Component[] components = this.GetComponents(typeof(AudioSource));
		this.motor = (AudioSource)components[0];
		this.motor.enabled = true;
		this.chime = (AudioSource)components[2];
		this.chime.enabled = false;
	}

	public virtual void Update()
	{
		// Pitch is speed / 15, clamped to 0.1–5; e.g. 7.5 units/s gives pitch 0.5.
		this.motor.pitch = Mathf.Clamp(this.rigidbody.velocity.magnitude / this.audioClipSpeed, 0.1f, 5f);
		this.speed = this.rigidbody.velocity.magnitude;
		if (!(this.speed < 15))
		{
			this.chime.enabled = true;
		}
		else if (!(this.speed >= 15))
		{
			this.chime.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
