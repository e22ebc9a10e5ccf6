using System;
using UnityEngine;

/// <summary>
/// Race clock. It counts from the car's release until endtimer clears startTime, into this object's text
/// ("guiTimer"), afresh on each load of a level.
/// </summary>
[Serializable]
public class timer : MonoBehaviour
{
	public float time;

	[NonSerialized]
	public static bool startTime;

	public virtual void Awake()
	{
		timer.startTime = true;
	}

	public virtual void Update()
	{
		if (timer.startTime && (carcontrol.go || carcontrolmultiplayer.go))
		{
			this.time += Time.deltaTime;
			this.guiText.text = this.time.ToString("0.00");
		}
	}

	public virtual void Main()
	{
	}
}
