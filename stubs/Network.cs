// Stand-in for the Unity engine's legacy Network, local with no wire: this process is the one peer, server or
// client, and an RPC runs on the view's own object.
using System.Linq;

namespace UnityEngine
{
	public enum NetworkPeerType
	{
		Disconnected,
		Server,
		Client
	}

	public struct NetworkPlayer
	{
		public int index;

		public NetworkPlayer(int index)
		{
			this.index = index;
		}
	}

	public enum RPCMode
	{
		All
	}

	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class RPCAttribute : System.Attribute
	{
	}

	public class NetworkView : Behaviour
	{
		/// <summary>
		/// The peer that instantiated this object; none for an object of the scene.
		/// </summary>
		internal NetworkPlayer? owner;

		public bool isMine => this.owner.Equals(Network.player);

		public void RPC(string name, RPCMode mode, params object[] args) => this.gameObject.SendMessage(name, args);
	}

	public static class Network
	{
		public static NetworkPeerType peerType;

		public static NetworkPlayer player;

		public static void InitializeServer(int connections, int listenPort, bool useNat)
		{
			Network.peerType = NetworkPeerType.Server;
			Network.player = new NetworkPlayer(0);
			Engine.Broadcast("OnServerInitialized");
		}

		public static void Connect(string IP, int remotePort)
		{
			Network.peerType = NetworkPeerType.Client;
			Network.player = new NetworkPlayer(1);
			Engine.Broadcast("OnConnectedToServer");
		}

		/// <summary>
		/// Clones the prefab into the scene, owned by this peer, and wakes it.
		/// </summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			GameObject copy = ((Component)prefab).gameObject.Clone();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.networkView.owner = Network.player;
			copy.SendMessage("Awake");
			return copy;
		}

		/// <summary>
		/// Nothing to remove: no RPC is buffered here, each runs at once.
		/// </summary>
		public static void RemoveRPCs(NetworkPlayer playerID, int group)
		{
		}

		public static void DestroyPlayerObjects(NetworkPlayer playerID)
		{
			foreach (GameObject spawned in Engine.scene.Where(o => o.networkView != null && o.networkView.owner.Equals(playerID)).ToArray())
			{
				Object.Destroy(spawned);
			}
		}
	}
}
