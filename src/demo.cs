/*
 * Clicking this object opens a fixed store page in the browser.
 */
using System;
using UnityEngine;

[Serializable]
public class demo : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tofurun");
	}

	public virtual void Main()
	{
	}
}
