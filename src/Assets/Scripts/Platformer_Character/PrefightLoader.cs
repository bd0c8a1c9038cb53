/*
 * Holds the prefight menu's button and object references and can rebuild the menu at run time.
 * ConstructPrefightMenu instantiates the achievement, prefight, question and level-up prefabs from
 * Resources under anchor, and hands the two popups to this object's PopupEventWorker. It then
 * waits until the spawned prefight's PrefightLoader is known and copies that loader's references
 * onto this instance. Start and OnEnable read GameManager's tutorial state together with the
 * deconstructed flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PrefightLoader : MonoBehaviour 
{
	static string sl = "unloaded";
	static string l = "loaded";
	//Reference Strings for debugging Purposes
	string sAchieve = sl;
	string sQuestion = sl;
	string sLevelUp = sl;
	string sSubChild = sl;
	string sValues = sl;
	
	[SerializeField]
	private UIButton kampf;
	
	/// <summary>
	/// The properties have setters so that AssignPrefightValues can replace the inspector
	/// references with those of the spawned child.
	/// </summary>
	public UIButton Kampf { get { return kampf; } set { kampf = value; } }
	
	[SerializeField]
	private GameObject dKampf;
	
	public GameObject DKampf { get { return dKampf; } set { dKampf = value; } }
	
	[SerializeField]
	private UIButton tutKampf;
	
	public UIButton TutKampf { get { return tutKampf; } set { tutKampf = value; } }
	
	[SerializeField]
	private UIButton flucht;
	
	public UIButton Flucht { get { return flucht; } set { flucht = value; } }
	
	[SerializeField]
	private GameObject dFlucht;
	
	public GameObject DFlucht { get { return dFlucht; } set { dFlucht = value; } }
	
	[SerializeField]
	private UIButton skills;
	
	public UIButton Skills { get { return skills; } set { skills = value; } }
	
	[SerializeField]
	private GameObject dSkills;
	
	public GameObject DSkills { get { return dSkills; } set { dSkills = value; } }
	
	[SerializeField]
	private UIButton inventar;
	
	public UIButton Inventar { get { return inventar; } set { inventar = value; } }
	
	[SerializeField]
	private GameObject dInventar;
	
	public GameObject DInventar { get { return dInventar; } set { dInventar = value; } }
	
	[SerializeField]
	private UIButton tutSkills;
	
	public UIButton TutSkills { get { return tutSkills; } set { tutSkills = value; } }
	
	[SerializeField]
	private UIButton tutInventar;
	
	public UIButton TutInventar { get { return tutInventar; } set { tutInventar = value; } }
	
	[SerializeField]
	private UIRoot myUIRoot;
	
	public UIRoot MyUIRoot { get { return myUIRoot; } }
	
	[SerializeField]
	private GameObject prefight;
	
	public GameObject Prefight { get { return prefight; } set { prefight = value; } }
	
	[SerializeField]
	private GameObject skillButtonOlli;
	
	public GameObject SkillButtonOlli { get { return skillButtonOlli; } set { skillButtonOlli = value; } }
	
	[SerializeField]
	private GameObject kampfOlli;
	
	public GameObject KampfOlli { get { return kampfOlli; } set { kampfOlli = value; } }
	
	[SerializeField]
	private GameObject fluchtOlli;
	
	public GameObject FluchtOlli { get { return fluchtOlli; } set { fluchtOlli = value; } }
	
	[SerializeField]
	private UIButton tutFlucht;
	
	public UIButton TutFlucht { get { return tutFlucht; } set { tutFlucht = value; } }
	
	/// <summary>
	/// PrefightLoader on the spawned Prefight(Clone), and the source of every reference that
	/// AssignPrefightValues copies.
	/// </summary>
	[SerializeField]
	private PrefightLoader subPrefight;
	
	/// <summary>
	/// Parent transform for all four prefabs that ConstructPrefightMenu spawns.
	/// </summary>
	[SerializeField]
	private Transform anchor;
	
	private bool showConstructionGUI;
	
	/// <summary>
	/// Outside the tutorial, true makes Start set showConstructionGUI, and false lets OnEnable
	/// re-activate the flucht button.
	/// </summary>
	public bool deconstructed;
	
	void Start()
	{
		print("Prefight Start() called");
		if(!GameManager.Instance.TutorialIsActive() && deconstructed)
		{
            showConstructionGUI = true;
            
		}
	}
	
	void OnEnable()
	{
		// Unity calls OnEnable on every enable, and before Start on the first one. flucht may
		// still be null before AssignPrefightValues fills it, which is why it is checked.
		if(!GameManager.Instance.TutorialIsActive() && !deconstructed)
		{
			if(flucht != null)
			{
				flucht.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Children must be added before values are assigned, because AssignPrefightValues reads from
	/// subPrefight, which AddPrefightChild sets. Callers run this as a coroutine.
	/// </summary>
	public IEnumerator ConstructPrefightMenu()
	{
		print("Constructing Prefight Menu");
		yield return StartCoroutine(AddPrefightChildren());

		print(subPrefight+" exists!");
		yield return StartCoroutine(AssignPrefightValues());
		yield return null;
	}	
	
	/// <summary>
	/// Spawns the prefabs in a fixed order, and each step is awaited before the next begins.
	/// </summary>
	IEnumerator AddPrefightChildren()
	{
		
		print("Adding Prefight Children");
		yield return StartCoroutine(AddAchievementPopup());
		yield return StartCoroutine(AddPrefightChild());
		yield return StartCoroutine(AddQuestionPopup());
		yield return StartCoroutine(AddLevelUpPopup());
		yield return null;
	}
	
	IEnumerator AddAchievementPopup()
	{
		print("Adding Achievement Child");
		GameObject temp = (GameObject)Instantiate(Resources.Load ("Prefight/AchievementPopup"));
		// Needs a PopupEventWorker on this GameObject and a GuiAchievementPopup on the prefab
		// root; if either is missing, this line throws.
		GetComponent<PopupEventWorker>().prefAchievement = temp.GetComponent<GuiAchievementPopup>();
		// Setting transform.parent keeps the new object's world position.
		temp.transform.parent = anchor;
		yield return null;
	}
	
	IEnumerator AddPrefightChild()
	{
		print("Adding Prefight Child");
		GameObject temp = (GameObject)Instantiate(Resources.Load ("Prefight/Prefight"));
		temp.transform.parent = anchor;
		// This is null if the prefab root has no PrefightLoader, and ConfirmSubChildExists then
		// searches for it instead.
		subPrefight = temp.GetComponent<PrefightLoader>();
		yield return StartCoroutine(ConfirmSubChildExists());
		yield return null;
	}
	
	IEnumerator ConfirmSubChildExists()
	{
		// Polls once per frame until subPrefight is set, looking under this transform at
		// Camera/Anchor/Prefight(Clone), the name Instantiate gives the copy. If that path does
		// not exist, temptran is null and the following lines throw.
		while(subPrefight == null)
		{
			Transform temptran = transform.Find("Camera/Anchor/Prefight(Clone)");
			print("Found "+transform.Find("Camera/Anchor/Prefight(Clone)"));
			print("temp has prefight(clone) "+temptran.GetComponent<PrefightLoader>());
			subPrefight = temptran.GetComponent<PrefightLoader>();
			yield return null;
			if(subPrefight == null)
			{
				print("Still no SubPrefight!");
			}
			else
			{
				print("SubPreFight FILLED!!!");
			}
		}
		yield return null;
	}
	
	IEnumerator AddQuestionPopup()
	{
		print("Adding Question Child");
		GameObject temp = (GameObject)Instantiate(Resources.Load ("Prefight/Question"));
		temp.transform.parent = anchor;
		yield return null;
	}
	
	IEnumerator AddLevelUpPopup()
	{
		print("Adding LevelUp Child");
		GameObject temp = (GameObject)Instantiate(Resources.Load ("Prefight/LevelUpPopup"));
		GetComponent<PopupEventWorker>().prefLevelUp = temp.GetComponent<GuiLevelUpPopup>();
		temp.transform.parent = anchor;
		yield return null;
	}
	
	/// <summary>
	/// Waits for subPrefight again, so this also works when called on its own. It then copies
	/// sixteen references through the setters; MyUIRoot has no setter and keeps this object's own
	/// value.
	/// </summary>
	IEnumerator AssignPrefightValues()
	{
		yield return StartCoroutine(ConfirmSubChildExists());
		print("Getting PFL Values");
		
		print("Moving values from "+subPrefight.name+" to "+gameObject.name);
		
		Kampf = subPrefight.Kampf;
		DKampf = subPrefight.DKampf;
		TutKampf = subPrefight.TutKampf;
		Flucht = subPrefight.Flucht;
		DFlucht = subPrefight.DFlucht;
		Skills = subPrefight.Skills;
		DSkills = subPrefight.DSkills;
		Inventar = subPrefight.Inventar;
		DInventar = subPrefight.DInventar;
		TutSkills = subPrefight.TutSkills;
		TutInventar = subPrefight.TutInventar;
		Prefight = subPrefight.Prefight;
		SkillButtonOlli = subPrefight.SkillButtonOlli;
		KampfOlli = subPrefight.KampfOlli;
		FluchtOlli = subPrefight.FluchtOlli;
		TutFlucht = subPrefight.TutFlucht;

		
		yield return null;
	}
}
