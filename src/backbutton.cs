/*
 * On click, plays the camerastart animation backwards from its end, sending the camera back along
 * its path, and plays a click sound.
 */
using System;
using UnityEngine;

[Serializable]
public class backbutton : MonoBehaviour
{
	public GameObject camerapath;

	public virtual void OnMouseDown()
	{
		this.camerapath.animation["camerastart"].normalizedTime = 1f;
		this.camerapath.animation["camerastart"].speed = -1f;
		this.camerapath.animation.Play();
		this.audio.Play();
	}

	public virtual void Main()
	{
	}
}
