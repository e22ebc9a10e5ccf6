using System;
using UnityEngine;

/// <summary>
/// Race option: a click toggles the night choice. Static, so it survives the load that loadlevel asks for.
/// </summary>
[Serializable]
public class timeselect : MonoBehaviour
{
	[NonSerialized]
	public static bool night;

	public virtual void OnMouseDown()
	{
		timeselect.night = !timeselect.night;
	}

	public virtual void Main()
	{
	}
}
