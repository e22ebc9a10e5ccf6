/*
 * Each frame, sets this object's TextMesh to a right arrow while the first level page is shown and
 * to a left arrow on the second.
 */
using System;
using UnityEngine;

[Serializable]
public class levelsicon : MonoBehaviour
{
	public virtual void Update()
	{
		if (levelnumbers.stage1)
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = "->";
		}
		else if (!levelnumbers.stage1)
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = "<-";
		}
	}

	public virtual void Main()
	{
	}
}
