/*
 * Clicking this object quits the application; in the editor the call does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class exitapp : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
