/*
 * Loads the scene named after this object, adding suffixes chosen from the reverse, night and
 * multiplayer flags that other menu objects set.
 */
using System;
using UnityEngine;

[Serializable]
public class loadlevel : MonoBehaviour
{
	/// <summary>
	/// The checks are not exclusive, so one click can call LoadLevel several times; with
	/// multiplayer, night and reverse all set, the last call asks for the name plus
	/// reversenightmultiplayer.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name);
			this.audio.Play();
		}
		if (reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name + "reverse");
			this.audio.Play();
		}
		if (timeselect.night && !reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name + "night");
			this.audio.Play();
		}
		if (timeselect.night && reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name + "reversenight");
			this.audio.Play();
		}
		if (playersselect.multiplayer)
		{
			Application.LoadLevel(this.gameObject.name + "multiplayer");
			this.audio.Play();
		}
		if (playersselect.multiplayer && reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name + "reversemultiplayer");
			this.audio.Play();
		}
		if (playersselect.multiplayer && timeselect.night)
		{
			Application.LoadLevel(this.gameObject.name + "nightmultiplayer");
			this.audio.Play();
		}
		if (playersselect.multiplayer && timeselect.night && reverseselect.reverse)
		{
			Application.LoadLevel(this.gameObject.name + "reversenightmultiplayer");
			this.audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
