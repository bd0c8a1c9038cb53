/*
 * Builds three child objects in a fixed order: the dialog prefab, the tutorial prefab and the wood
 * background, each loaded from Resources, instantiated and parented under this transform. The
 * resulting DialogLoader, TutorialLoader and background object are kept in fields that the
 * properties return. Each step yields a frame, so the whole build spans several frames, and
 * callers must wait on the coroutine before reading those properties.
 */
using UnityEngine;
using System.Collections;


public class FinalLoadObjects : MonoBehaviour {
	
	
	[SerializeField]
	private TutorialLoader tutLoader;
	[SerializeField]
	private DialogLoader diagLoader;
	[SerializeField]
	private GameObject woodBG;

	[SerializeField]
	private bool showGUI;
	bool showTutorialGUI;

	string sDialog = s;
	string sTutorial = s;
	string sWood = s;

	static string s = "unloaded";
	static string sl = "loaded";
	
	
	public TutorialLoader TutLoader
	{
		get {
			return tutLoader;
		}
	}
	
	public DialogLoader DiagLoader
	{
		get {
			return diagLoader;
		}
	}

	public GameObject WoodBG
	{
		get {
			return woodBG;
		}
	}

	public bool ShowGUI
	{
		get {
			return showGUI;
		}
		set
		{
			showGUI = value;
		}
	}
	
	
	/// <summary>
	/// Must be run with StartCoroutine; each nested yield waits for the previous child to be built
	/// before the next starts.
	/// </summary>
	public IEnumerator ConstructFinalObjects () {	
		yield return StartCoroutine(AddDialogChild());
		yield return StartCoroutine(AddTutorialChild());
		yield return StartCoroutine(AddWoodBG());
		yield return null;
	}

	IEnumerator AddDialogChild () {
		// If Resources.Load finds no prefab under this name it returns null, and the Instantiate
		// call and cast then fail.
		GameObject dlo = (GameObject)Instantiate(Resources.Load("Dialoge"));
		diagLoader = dlo.GetComponent<DialogLoader>();
		diagLoader.transform.parent = this.transform;
		yield return null;
	}
	
	IEnumerator AddTutorialChild () {
		GameObject tlo = (GameObject)Instantiate(Resources.Load("Tutorial"));
		tutLoader = tlo.GetComponent<TutorialLoader>();
		tutLoader.transform.parent = this.transform;
		yield return null;
	}

	IEnumerator AddWoodBG () {
		woodBG = (GameObject)Instantiate(Resources.Load ("WoodBG"));
		woodBG.transform.parent = this.transform;
		yield return null;
	}

	void KillTestTutorials() {
		if(jDeath != null) Destroy (jDeath);
		if(jBlackScreen != null) Destroy (jBlackScreen);
		if(jInventory != null) Destroy (jInventory);
		if(jRassenwahl != null) Destroy (jRassenwahl);
		if(jSkills != null) Destroy (jSkills);
	}
	GameObject jDeath;
	GameObject jBlackScreen;
	GameObject jInventory;
	GameObject jRassenwahl;
	GameObject jSkills;
}
