/*
 * Ends the race when an object tagged Player enters this trigger. It stops the timer, halts both
 * car controllers through their go flags, and shows the menu, retry and score UI. The score text
 * stays hidden until then.
 */
using System;
using UnityEngine;

[Serializable] public class endtimer : MonoBehaviour
{
	public GameObject stop;

	public GUITexture menubutton;

	public GUITexture retrybutton;

	public GUIText score;

	[NonSerialized]
	public static bool checkpoint;

	public virtual void Awake()
	{
		this.menubutton = GameObject.Find("menu").guiTexture;
		this.retrybutton = GameObject.Find("retry").guiTexture;
		this.score = GameObject.Find("guiTimer").guiText;
		this.score.guiText.enabled = false;
	}

	public virtual void OnTriggerEnter(Collider CollisionInfo)
	{
		if (CollisionInfo.gameObject.tag == "Player")
		{
			timer.startTime = false;
			carcontrol.go = false;
			carcontrolmultiplayer.go = false;
			this.menubutton.guiTexture.enabled = true;
			this.retrybutton.guiTexture.enabled = true;
			this.score.guiText.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
