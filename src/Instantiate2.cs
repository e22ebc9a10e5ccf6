/*
 * When this peer connects to a server as a client, spawns the car prefab named by
 * networkconnnect.choice at this object's position and rotation. Instantiate does the same for the
 * server side. A choice that matches none of the four names spawns nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Instantiate2 : MonoBehaviour
{
	public Transform rx7fc;

	public Transform rx7fd;

	public Transform skyline;

	public Transform ae86;

	public virtual void OnConnectedToServer()
	{
		if (networkconnnect.choice == "ae86" && Network.peerType == NetworkPeerType.Client)
		{
			Network.Instantiate(this.ae86, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "rx7fc" && Network.peerType == NetworkPeerType.Client)
		{
			Network.Instantiate(this.rx7fc, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "rx7fd" && Network.peerType == NetworkPeerType.Client)
		{
			Network.Instantiate(this.rx7fd, this.transform.position, this.transform.rotation, 0);
		}
		if (networkconnnect.choice == "skyline" && Network.peerType == NetworkPeerType.Client)
		{
			Network.Instantiate(this.skyline, this.transform.position, this.transform.rotation, 0);
		}
	}

	public virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		// Clears the leaving player's buffered RPCs in group 0, then destroys the networked
		// objects that player created.
		Network.RemoveRPCs(player, 0);
		Network.DestroyPlayerObjects(player);
	}

	public virtual void Main()
	{
	}
}
