/*
 * After all updates each frame, moves this object onto the object tagged Player, which is looked
 * up again every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class cameracontrol : MonoBehaviour
{
	public Transform follow;

	public virtual void LateUpdate()
	{
		this.follow = GameObject.FindWithTag("Player").transform;
		this.transform.position = this.follow.position;
	}

	public virtual void Main()
	{
	}
}
