/*
 * Clicking this object loads the scene named gymkhana and plays its sound.
 */
using System;
using UnityEngine;

[Serializable]
public class gymkhana : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("gymkhana");
		this.audio.Play();
	}

	public virtual void Main()
	{
	}
}
