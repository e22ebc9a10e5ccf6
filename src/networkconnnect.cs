using System;
using UnityEngine;

/// <summary>
/// Multiplayer buttons, acting on the clicked object's name as loadlevel does: a car's name picks the car
/// that the spawners instantiate, "host" starts the server and "join" connects to address and port.
/// </summary>
[Serializable]
public class networkconnnect : MonoBehaviour
{
	/// <summary>
	/// The chosen car: "ae86", "skyline", "rx7fc" or "rx7fd".
	/// </summary>
	[NonSerialized]
	public static string choice;

	public string address;

	public int port;

	public networkconnnect()
	{
		this.address = "127.0.0.1";
		this.port = 25000;
	}

	public virtual void OnMouseDown()
	{
		if (this.gameObject.name == "host")
		{
			Network.InitializeServer(1, this.port, false);
		}
		else if (this.gameObject.name == "join")
		{
			Network.Connect(this.address, this.port);
		}
		else
		{
			networkconnnect.choice = this.gameObject.name;
		}
	}

	public virtual void Main()
	{
	}
}
