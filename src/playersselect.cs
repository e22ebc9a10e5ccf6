using System;
using UnityEngine;

/// <summary>
/// Race option: a click toggles the multiplayer choice. Static, so it survives the load that loadlevel asks for.
/// </summary>
[Serializable]
public class playersselect : MonoBehaviour
{
	[NonSerialized]
	public static bool multiplayer;

	public virtual void OnMouseDown()
	{
		playersselect.multiplayer = !playersselect.multiplayer;
	}

	public virtual void Main()
	{
	}
}
