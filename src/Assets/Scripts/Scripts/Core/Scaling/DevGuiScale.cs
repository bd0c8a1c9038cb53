/*
 * Sorts the screen's width-to-height ratio into one of six bands and stores a matching scale
 * factor in the AspectRatio pref, plus a SmallGuis flag, for other scripts to read. Awake records
 * the pref as it stood before, then starts DetermineAspectRatio. That coroutine runs up to its
 * single yield inside the StartCoroutine call, so the pref is written during Awake, before Start
 * methods in the same scene read it. The optional launch labels show the values measured then,
 * while FixedUpdate keeps the dynamic labels current with the screen size.
 */
using UnityEngine;
using System.Collections;

public class DevGuiScale : MonoBehaviour {
	[SerializeField]
	private UILabel launchWidth;
	[SerializeField]
	private UILabel launchHeight;
	[SerializeField]
	private UILabel launchDivide;
	[SerializeField]
	private UILabel launchRatio;
	[SerializeField]
	private UILabel launchFactor;
	[SerializeField]
	private UILabel dynamicWidth;
	[SerializeField]
	private UILabel dynamicHeight;
	[SerializeField]
	private UILabel dynamicDivide;
	[SerializeField]
	private UILabel dynamicRatio;
	[SerializeField]
	private UILabel dynamicFactor;
	[SerializeField]
	private float divide;
	[SerializeField]
	private float aspectPref;
	[SerializeField]
	private string aspectNow;

	/// <summary>
	/// Set in Awake to the latest instance to wake; null until then, and any later instance
	/// replaces it.
	/// </summary>
	private static DevGuiScale instance;

	public static DevGuiScale Instance {
		get {return instance;}
	}

	private void Awake () {
		instance = this;
		if(PlayerPrefs.HasKey("AspectRatio")) aspectPref = PlayerPrefs.GetFloat("AspectRatio");
		StartCoroutine(DetermineAspectRatio());
	}

	public IEnumerator DetermineAspectRatio () {
		float width = Screen.width;
		float height = Screen.height;
		float actualAspectDivide;
		// The integer screen sizes are copied to floats first so the division keeps its fraction,
		// e.g. 1024/768 gives about 1.333.
		actualAspectDivide = width/height;

		// When launchWidth is assigned, all five launch labels are written, so they are expected
		// to be assigned together.
		if(launchWidth != null) {
			launchWidth.text = width.ToString();
			launchHeight.text = height.ToString();
			launchDivide.text = actualAspectDivide.ToString();
		}

		divide = actualAspectDivide;

		// Bands are tested in rising order, so each lower bound is the previous test's upper
		// bound: 1024x768 gives 1.333 and 0.75, 960x640 gives 1.5 and 0.85, 1280x800 gives 1.6 and
		// 0.9, 1920x1080 gives 1.778 and 1, and 2560x1080 gives 2.37 and 1.05.
		if(actualAspectDivide<1.4) {
			Debug.Log("Divide is below 1.4. Therefore scaling is set to 0.75");
			PlayerPrefs.SetFloat("AspectRatio", 0.75F);
			if(launchWidth != null) {
				launchRatio.text = "4:3";
				launchFactor.text = "0.75";
			}
			// Only this narrowest band sets SmallGuis to 1; every other band writes 0, so a value
			// from an earlier run is always overwritten.
			PlayerPrefs.SetInt("SmallGuis", 1);
			aspectNow = "4x3";
		}
		else if(actualAspectDivide<=1.51) {
			Debug.Log("Divide is between 1.4 and 1.51. Therefore scaling is set to 0.85");
			PlayerPrefs.SetFloat("AspectRatio", 0.85F);
			if(launchWidth != null) {
				launchRatio.text = "3:2";
				launchFactor.text = "0.85";
			}
			PlayerPrefs.SetInt("SmallGuis", 0);
			aspectNow = "3x2";
		}
		else if(actualAspectDivide<=1.7) {
			Debug.Log("Divide is between 1.51 and 1.7. Therefore scaling is set to 0.9");
			PlayerPrefs.SetFloat("AspectRatio", 0.9F);
			if(launchWidth != null) {
				launchRatio.text = "16:10";
				launchFactor.text = "0.9";
			}
			PlayerPrefs.SetInt("SmallGuis", 0);
			aspectNow = "16x10";
		}
		else if(actualAspectDivide<=1.75) {
			Debug.Log("Divide is between 1.7 and 1.75. Therefore scaling is set to 0.97");
			PlayerPrefs.SetFloat("AspectRatio", 0.97F);
			if(launchWidth != null) {
				launchRatio.text = "16:9.375";
				launchFactor.text = "0.97";
			}
			PlayerPrefs.SetInt("SmallGuis", 0);
			aspectNow = "16x9.375";
		}
		else if(actualAspectDivide<=1.85) {
			Debug.Log("Divide is between 1.75 and 1.85. Therefore scaling is set to 1");
			PlayerPrefs.SetFloat("AspectRatio", 1F);
			if(launchWidth != null) {
				launchRatio.text = "16:9";
				launchFactor.text = "1";
			}
			PlayerPrefs.SetInt("SmallGuis", 0);
			aspectNow = "16x9";
		}
		else {
			Debug.Log("Divide is above 1.85. Therefore scaling is set to 1.05");
			PlayerPrefs.SetFloat("AspectRatio", 1.05F);
			if(launchWidth != null) {
				launchRatio.text = "26:14";
				launchFactor.text = "1.05";
			}
			PlayerPrefs.SetInt("SmallGuis", 0);
			aspectNow = "16.695x9";
		}
		// Reads the pref back, so the log shows the value actually stored.
		Debug.Log("Setting AspectRatio pref to " + PlayerPrefs.GetFloat("AspectRatio"));
		// The only yield comes after all the work, so resuming on the next frame just ends the
		// coroutine.
		yield return null;
	}

	/// <summary>
	/// Refreshes the dynamic labels every physics step from the current screen size, so they follow
	/// resolution changes made after Awake. It uses four bands with strict upper bounds and no 0.97
	/// or 1.05 factors, so it can differ from the launch values: a ratio of 1.51 shows 16:10 here
	/// but 3:2 at launch.
	/// </summary>
	private void FixedUpdate () {
		// dynamicWidth gates all five dynamic labels, so they are expected to be assigned
		// together.
		if(dynamicWidth != null) {
			float width = Screen.width;
			float height = Screen.height;
			float actualAspectDivide;
			actualAspectDivide = width/height;
			dynamicWidth.text = width.ToString();
			dynamicHeight.text = height.ToString();
			dynamicDivide.text = actualAspectDivide.ToString();

			if(actualAspectDivide<1.4) {
				dynamicRatio.text = "4:3";
				dynamicFactor.text = "0.75";
			}
			else if(actualAspectDivide<1.51) {
				dynamicRatio.text = "3:2";
				dynamicFactor.text = "0.85";
			}
			else if(actualAspectDivide<1.7) {
				dynamicRatio.text = "16:10";
				dynamicFactor.text = "0.9";
			}
			else {
				dynamicRatio.text = "16:9";
				dynamicFactor.text = "1";
			}
		}
	}
}
