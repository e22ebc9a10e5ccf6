/*
 * Counts in a single-player race: a falls from 5 seconds and the counter text steps down. At zero
 * it sets carcontrol.go, hides the text and removes this component.
 */
using System;
using UnityEngine;

[Serializable]
public class countdown : MonoBehaviour
{
	public GameObject counter;

	public float a;

	public countdown()
	{
		this.a = 5f;
	}

	public virtual void Awake()
	{
		this.counter = GameObject.Find("counter");
		Time.timeScale = 1;
		carcontrol.go = false;
	}

	public virtual void Update()
	{
		if (!(this.a <= 0))
		{
			this.a -= Time.deltaTime;
		}
		// Later checks overwrite earlier ones, so at a = 2.5 the text ends as "two".
		if (!(this.a > 4))
		{
			this.counter.guiText.text = "three";
		}
		if (!(this.a > 3))
		{
			this.counter.guiText.text = "two";
		}
		if (!(this.a > 2))
		{
			this.counter.guiText.text = "one";
		}
		if (!(this.a > 1))
		{
			this.counter.guiText.text = "go!!";
		}
		if (!(this.a > 0))
		{
			carcontrol.go = true;
			this.counter.guiText.enabled = false;
			UnityEngine.Object.Destroy(this);
		}
	}

	public virtual void Main()
	{
	}
}
