using System;
using UnityEngine;

/// <summary>
/// Multiplayer countdown that stays hidden until Startrace is called over the network.
/// </summary>
[Serializable]
public class countdownmultiplayer : MonoBehaviour
{
	public GameObject counter;

	public float countdown;

	public countdownmultiplayer()
	{
		this.countdown = 5f;
	}

	public virtual void Awake()
	{
		this.counter = GameObject.Find("counter");
		Time.timeScale = 1;
		carcontrol.go = false;
		this.counter.guiText.enabled = false;
	}

	/// <summary>
	/// The server sends Startrace to all once a frame until the countdown is over.
	/// </summary>
	public virtual void Update()
	{
		if (Network.peerType == NetworkPeerType.Server)
		{
			this.networkView.RPC("Startrace", RPCMode.All);
		}
	}

	/// <summary>
	/// Each call advances the countdown by one frame's deltaTime, so it only counts while called
	/// repeatedly.
	/// </summary>
	[RPC]
	public virtual void Startrace()
	{
		this.counter.guiText.enabled = true;
		if (!(this.countdown <= 0))
		{
			this.countdown -= Time.deltaTime;
		}
		// The thresholds and order match the single-player countdown: three at 4 s or less, down
		// to go!! at 1 s.
		if (!(this.countdown > 4))
		{
			this.counter.guiText.text = "three";
		}
		if (!(this.countdown > 3))
		{
			this.counter.guiText.text = "two";
		}
		if (!(this.countdown > 2))
		{
			this.counter.guiText.text = "one";
		}
		if (!(this.countdown > 1))
		{
			this.counter.guiText.text = "go!!";
		}
		if (!(this.countdown > 0))
		{
			// Releases the multiplayer cars, then destroys this component so later calls find no
			// receiver.
			carcontrolmultiplayer.go = true;
			this.counter.guiText.enabled = false;
			UnityEngine.Object.Destroy(this);
		}
	}

	public virtual void Main()
	{
	}
}
