using System;
using UnityEngine;

/// <summary>
/// Race option: a click toggles the reverse choice. Static, so it survives the load that loadlevel asks for.
/// </summary>
[Serializable]
public class reverseselect : MonoBehaviour
{
	[NonSerialized]
	public static bool reverse;

	public virtual void OnMouseDown()
	{
		reverseselect.reverse = !reverseselect.reverse;
	}

	public virtual void Main()
	{
	}
}
