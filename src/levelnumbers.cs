/*
 * Pages the level-select screen between two sets of nine entries: levels 1–9 with their icons, and
 * levels 10–18 with theirs. Awake finds every entry by scene name and shows the first page, and
 * each click on this object swaps which page is active. The static stage1 flag records the page on
 * show, and levelsicon reads it to draw the arrow. All 36 objects must be active when Awake runs,
 * because GameObject.Find skips inactive objects.
 */
using System;
using UnityEngine;

[Serializable]
public class levelnumbers : MonoBehaviour
{
	/// <summary>
	/// Level entries, one per level, found in Awake by the names level1 through level18.
	/// </summary>
	public GameObject level1;

	public GameObject level2;

	public GameObject level3;

	public GameObject level4;

	public GameObject level5;

	public GameObject level6;

	public GameObject level7;

	public GameObject level8;

	public GameObject level9;

	public GameObject level10;

	public GameObject level11;

	public GameObject level12;

	public GameObject level13;

	public GameObject level14;

	public GameObject level15;

	public GameObject level16;

	public GameObject level17;

	public GameObject level18;

	/// <summary>
	/// Icons paired with the levels, found in Awake by the bare names 1 through 18.
	/// </summary>
	public GameObject icon1;

	public GameObject icon2;

	public GameObject icon3;

	public GameObject icon4;

	public GameObject icon5;

	public GameObject icon6;

	public GameObject icon7;

	public GameObject icon8;

	public GameObject icon9;

	public GameObject icon10;

	public GameObject icon11;

	public GameObject icon12;

	public GameObject icon13;

	public GameObject icon14;

	public GameObject icon15;

	public GameObject icon16;

	public GameObject icon17;

	public GameObject icon18;

	/// <summary>
	/// True while levels 1–9 are shown; shared by every instance and read by levelsicon.
	/// </summary>
	[NonSerialized]
	public static bool stage1;

	/// <summary>
	/// Starts on the first page even before any Awake runs.
	/// </summary>
	static levelnumbers()
	{
		levelnumbers.stage1 = true;
	}

	/// <summary>
	/// Each click flips the page: from the first page it hides 1–9 and shows 10–18, from the second
	/// it does the reverse, and it plays the click sound either way.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (levelnumbers.stage1)
		{
			// The flag flips first, so levelsicon shows the new arrow on its next Update.
			levelnumbers.stage1 = false;
			this.audio.Play();
			this.level1.active = false;
			this.level2.active = false;
			this.level3.active = false;
			this.level4.active = false;
			this.level5.active = false;
			this.level6.active = false;
			this.level7.active = false;
			this.level8.active = false;
			this.level9.active = false;
			this.icon1.active = false;
			this.icon2.active = false;
			this.icon3.active = false;
			this.icon4.active = false;
			this.icon5.active = false;
			this.icon6.active = false;
			this.icon7.active = false;
			this.icon8.active = false;
			this.icon9.active = false;
			this.level10.active = true;
			this.level11.active = true;
			this.level12.active = true;
			this.level13.active = true;
			this.level14.active = true;
			this.level15.active = true;
			this.level16.active = true;
			this.level17.active = true;
			this.level18.active = true;
			this.icon10.active = true;
			this.icon11.active = true;
			this.icon12.active = true;
			this.icon13.active = true;
			this.icon14.active = true;
			this.icon15.active = true;
			this.icon16.active = true;
			this.icon17.active = true;
			this.icon18.active = true;
		}
		else if (!levelnumbers.stage1)
		{
			levelnumbers.stage1 = true;
			this.audio.Play();
			this.level1.active = true;
			this.level2.active = true;
			this.level3.active = true;
			this.level4.active = true;
			this.level5.active = true;
			this.level6.active = true;
			this.level7.active = true;
			this.level8.active = true;
			this.level9.active = true;
			this.icon1.active = true;
			this.icon2.active = true;
			this.icon3.active = true;
			this.icon4.active = true;
			this.icon5.active = true;
			this.icon6.active = true;
			this.icon7.active = true;
			this.icon8.active = true;
			this.icon9.active = true;
			// Mirrors the Awake layout, so both places must change together when levels are added.
			this.level10.active = false;
			this.level11.active = false;
			this.level12.active = false;
			this.level13.active = false;
			this.level14.active = false;
			this.level15.active = false;
			this.level16.active = false;
			this.level17.active = false;
			this.level18.active = false;
			this.icon10.active = false;
			this.icon11.active = false;
			this.icon12.active = false;
			this.icon13.active = false;
			this.icon14.active = false;
			this.icon15.active = false;
			this.icon16.active = false;
			this.icon17.active = false;
			this.icon18.active = false;
		}
	}

	/// <summary>
	/// Looks up every entry while all are still active, because GameObject.Find skips inactive
	/// objects; a missing name leaves null, and the assignments below then throw.
	/// </summary>
	public virtual void Awake()
	{
		this.level1 = GameObject.Find("level1");
		this.level2 = GameObject.Find("level2");
		this.level3 = GameObject.Find("level3");
		this.level4 = GameObject.Find("level4");
		this.level5 = GameObject.Find("level5");
		this.level6 = GameObject.Find("level6");
		this.level7 = GameObject.Find("level7");
		this.level8 = GameObject.Find("level8");
		this.level9 = GameObject.Find("level9");
		this.level10 = GameObject.Find("level10");
		this.level11 = GameObject.Find("level11");
		this.level12 = GameObject.Find("level12");
		this.level13 = GameObject.Find("level13");
		this.level14 = GameObject.Find("level14");
		this.level15 = GameObject.Find("level15");
		this.level16 = GameObject.Find("level16");
		this.level17 = GameObject.Find("level17");
		this.level18 = GameObject.Find("level18");
		this.icon1 = GameObject.Find("1");
		this.icon2 = GameObject.Find("2");
		this.icon3 = GameObject.Find("3");
		this.icon4 = GameObject.Find("4");
		this.icon5 = GameObject.Find("5");
		this.icon6 = GameObject.Find("6");
		this.icon7 = GameObject.Find("7");
		this.icon8 = GameObject.Find("8");
		this.icon9 = GameObject.Find("9");
		this.icon10 = GameObject.Find("10");
		this.icon11 = GameObject.Find("11");
		this.icon12 = GameObject.Find("12");
		this.icon13 = GameObject.Find("13");
		this.icon14 = GameObject.Find("14");
		this.icon15 = GameObject.Find("15");
		this.icon16 = GameObject.Find("16");
		this.icon17 = GameObject.Find("17");
		this.icon18 = GameObject.Find("18");
		// Always opens on the first page, and stage1 says so for the arrow and the next tap.
		levelnumbers.stage1 = true;
		this.level1.active = true;
		this.level2.active = true;
		this.level3.active = true;
		this.level4.active = true;
		this.level5.active = true;
		this.level6.active = true;
		this.level7.active = true;
		this.level8.active = true;
		this.level9.active = true;
		this.icon1.active = true;
		this.icon2.active = true;
		this.icon3.active = true;
		this.icon4.active = true;
		this.icon5.active = true;
		this.icon6.active = true;
		this.icon7.active = true;
		this.icon8.active = true;
		this.icon9.active = true;
		// The second page starts hidden, so only levels 1–9 can be picked until the first click.
		this.level10.active = false;
		this.level11.active = false;
		this.level12.active = false;
		this.level13.active = false;
		this.level14.active = false;
		this.level15.active = false;
		this.level16.active = false;
		this.level17.active = false;
		this.level18.active = false;
		this.icon10.active = false;
		this.icon11.active = false;
		this.icon12.active = false;
		this.icon13.active = false;
		this.icon14.active = false;
		this.icon15.active = false;
		this.icon16.active = false;
		this.icon17.active = false;
		this.icon18.active = false;
	}

	public virtual void Main()
	{
	}
}
