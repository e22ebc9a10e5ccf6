/*
 * On the server, spawns the car prefab that matches networkconnnect.choice at this object's
 * position and rotation once the server starts. When a player disconnects, it clears that player's
 * network traces. The four checks are independent, and a choice that matches none of the names
 * spawns nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Instantiate : MonoBehaviour
{
	public Transform ae86;

	public Transform rx7fc;

	public Transform rx7fd;

	public Transform skyline;

	public virtual void OnServerInitialized()
	{
		if (networkconnnect.choice == "ae86" && Network.peerType == NetworkPeerType.Server)
		{
			Network.Instantiate(this.ae86, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "skyline" && Network.peerType == NetworkPeerType.Server)
		{
			Network.Instantiate(this.skyline, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "rx7fc" && Network.peerType == NetworkPeerType.Server)
		{
			Network.Instantiate(this.rx7fc, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "rx7fd" && Network.peerType == NetworkPeerType.Server)
		{
			Network.Instantiate(this.rx7fd, this.transform.position, this.transform.rotation, 0);
		}
	}

	public virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		// Clears the player's buffered RPCs in group 0, then destroys every object that player
		// instantiated over the network.
		Network.RemoveRPCs(player, 0);
		Network.DestroyPlayerObjects(player);
	}

	public virtual void Main()
	{
	}
}
