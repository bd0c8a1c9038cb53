/*
 * Gives tutorial code access to scene objects and a tree of SequentialEventManagers, mostly
 * through read-only properties. On Start it registers itself and its wood background with
 * LoadManager, then hands itself to StartGame. InitializeTutorialObject spawns the TutorialSub
 * prefab and keeps its TutorialUpdates and TutorialSubLoader; GetTutorialSubAttributeValues can
 * then copy SEM and the collider admins from that loader. FindEvent and FindSpeech resolve
 * slash-separated paths from SEM downward.
 */
using UnityEngine;
using System.Collections;

public class TutorialLoader : MonoBehaviour 
{
	public TutorialUpdates TU { get { return tutUpdates; } }
	[SerializeField]
	TutorialUpdates tutUpdates;
	
	public InventoryLoader Inventory { get { return inventory; } }
	[SerializeField]
	InventoryLoader inventory;
	
	[SerializeField]
	private UIRoot death;

	public UIRoot Death { get { return death; } }

	[SerializeField]
	private UIRoot black;

	public UIRoot Black { get { return black; } }

	[SerializeField]
	private UIRoot mainMenu;

	public UIRoot MainMenu { get { return mainMenu; } }

	[SerializeField]
	private UIRoot race;

	public UIRoot Race { get { return race; } }

	[SerializeField]
	private SkillsLoader skills;

	public SkillsLoader Skills { get { return skills; } }
	
	[SerializeField]
	private GameObject woodBG;
	
	/// <summary>
	/// Root manager for FindEvent. Each event's MySEM holds its children, and SEM.sEvent[0] is the
	/// fallback result.
	/// </summary>
	[SerializeField]
	private SequentialEventManager SEM;
	
	private PrefightLoader prefight;
	private PostfightLoader postfight;
	private SkillsLoader skillsMenu;
	private SkillsLoader smallSkillsMenu;
	

	/// <summary>
	/// The twelve BoxColliderAdmin references are set in the inspector and exposed read-only.
	/// GetTutorialSubAttributeValues replaces all of them with the ones held by the
	/// TutorialSubLoader.
	/// </summary>
	[SerializeField]
	private BoxColliderAdmin skillsBoxColliderAdmin7Slot2;
	[SerializeField]
	private BoxColliderAdmin smallSkillsBoxColliderAdmin7Slot2;
	public BoxColliderAdmin SkillsBoxColliderAdmin7Slot2 { get { return skillsBoxColliderAdmin7Slot2; } }
	public BoxColliderAdmin SmallSkillsBoxColliderAdmin7Slot2 { get { return smallSkillsBoxColliderAdmin7Slot2; } }
	
	
	[SerializeField]
	private BoxColliderAdmin skills3x2BoxColliderAdmin7Slot2;
	public BoxColliderAdmin Skills3x2BoxColliderAdmin7Slot2 { get { return skills3x2BoxColliderAdmin7Slot2; } }	
	[SerializeField]
	private BoxColliderAdmin skills16x10BoxColliderAdmin7Slot2;
	public BoxColliderAdmin Skills16x10BoxColliderAdmin7Slot2 { get { return skills16x10BoxColliderAdmin7Slot2; } }
	
	[SerializeField]
	private BoxColliderAdmin skillsBoxColliderAdmin3Skills;
	[SerializeField]
	private BoxColliderAdmin smallSkillsBoxColliderAdmin3Skills;
	
	public BoxColliderAdmin SkillsBoxColliderAdmin3Skills { get { return skillsBoxColliderAdmin3Skills; } }
	public BoxColliderAdmin SmallSkillsBoxColliderAdmin3Skills { get { return smallSkillsBoxColliderAdmin3Skills; } }
	
	[SerializeField]
	private BoxColliderAdmin skills3x2BoxColliderAdmin3Skills;
	public BoxColliderAdmin Skills3x2BoxColliderAdmin3Skills { get { return skills3x2BoxColliderAdmin3Skills; } }
	
	[SerializeField]
	private BoxColliderAdmin skills16x10BoxColliderAdmin3Skills;
	public BoxColliderAdmin Skills16x10BoxColliderAdmin3Skills { get { return skills16x10BoxColliderAdmin3Skills; } }
	
	[SerializeField]
	private BoxColliderAdmin skillsBoxColliderAdmin15FreeSkills;
	[SerializeField]
	private BoxColliderAdmin smallSkillsBoxColliderAdmin15FreeSkills;
	
	public BoxColliderAdmin SkillsBoxColliderAdmin15FreeSkills { get { return skillsBoxColliderAdmin15FreeSkills; } }
	public BoxColliderAdmin SmallSkillsBoxColliderAdmin15FreeSkills { get { return smallSkillsBoxColliderAdmin15FreeSkills; } }
	
	[SerializeField]
	private BoxColliderAdmin skills3x2BoxColliderAdmin15FreeSkills;
	public BoxColliderAdmin Skills3x2BoxColliderAdmin15FreeSkills { get { return skills3x2BoxColliderAdmin15FreeSkills; } }
	
	[SerializeField]
	private BoxColliderAdmin skills16x10BoxColliderAdmin15FreeSkills;
	public BoxColliderAdmin Skills16x10BoxColliderAdmin15FreeSkills { get { return skills16x10BoxColliderAdmin15FreeSkills; } }
	
	private TutorialSubLoader tsl;
    /// <summary>
    /// Walks the path one part at a time. A match on a part that is not the last moves tempMan to
    /// that event's MySEM, and a match on the last part is returned. For "Intro/Talk", "Intro" is
    /// found in SEM and "Talk" is then returned from Intro's MySEM. A part with no match leaves
    /// tempMan unchanged, so the following part is searched at the same level.
    /// </summary>
    public SequentialEvent FindEvent(string eventName)
    {
        SequentialEventManager tempMan = SEM;

        string[] parts = eventName.Split(new string[] { "/" }, System.StringSplitOptions.None);
        for (int i = 0; i < parts.Length; i++)
        {
            for (int m = 0; m < tempMan.sEvent.Length; m++)
            {
                if (parts[i] == tempMan.sEvent[m].name)
                {
                    if (i < parts.Length - 1)
                    {
                        tempMan = tempMan.sEvent[m].MySEM;
                    }
                    else
                    {
                        return tempMan.sEvent[m];
                    }
                    // Jumping m to 100 ends the inner scan after a match, for managers of up to
                    // 100 events, so the walk moves on to the next path part.
                    m = 100;
                }
            }
        }
        // Reached when the last part never matched. After logging, it returns the first top-level
        // event, which requires SEM to hold at least one event.
        Debug.LogError("Cannot find event "+eventName);
        return SEM.sEvent[0];
    }
	
	/// <summary>
	/// Uses the same path walk as the one-argument overload. It first hands pLabel to this
	/// GameObject's SpokenText, so that step happens even when the path is not found.
	/// </summary>
	public SequentialEvent FindEvent(string eventName, UILabel pLabel)
    {
		GetComponent<SpokenText>().FillTargetLabel(pLabel);
        SequentialEventManager tempMan = SEM;
        string[] parts = eventName.Split(new string[] { "/" }, System.StringSplitOptions.None);
        for (int i = 0; i < parts.Length; i++)
        {
            for (int m = 0; m < tempMan.sEvent.Length; m++)
            {
                if (parts[i] == tempMan.sEvent[m].name)
                {
                    if (i < parts.Length - 1)
                    {
                        tempMan = tempMan.sEvent[m].MySEM;
                    }
                    else
                    {
                        return tempMan.sEvent[m];
                    }
                    // tempMan already points at the child manager here, so m becomes that
                    // manager's length and the following m++ fails the loop test.
                    m = tempMan.sEvent.Length;
                }
            }
        }
        Debug.LogError("Cannot find event "+eventName);
        return SEM.sEvent[0];
    }
	
	/// <summary>
	/// Takes the SpokenText from whatever FindEvent returns, so a bad name yields the fallback
	/// event's SpokenText.
	/// </summary>
	public SpokenText FindSpeech(string speechName)
	{
		return FindEvent(speechName).GetComponent<SpokenText>();
	}
	
	/// <summary>
	/// TutLoader and WoodBG are filled only while they are still null, which keeps any earlier
	/// registration. StartGame receives this loader every time.
	/// </summary>
	void Start()
	{
        if(LoadManager.Instance.TutLoader == null)
        	LoadManager.Instance.TutLoader = this;
        if(LoadManager.Instance.WoodBG == null)
        	LoadManager.Instance.WoodBG = woodBG;
        LoadManager.Instance.StartGame(this);
	}
	
	/// <summary>
	/// Runs as a coroutine and finishes only after CreateSubObject and then CreateZeGUIs have
	/// completed, in that order.
	/// </summary>
	public IEnumerator InitializeTutorialObject()
	{
		yield return StartCoroutine(CreateSubObject());
		yield return StartCoroutine(CreateZeGUIs());
		yield return null;
	}
	
	private IEnumerator CreateSubObject()
	{
		// Both components are read from the root of the spawned object. tutUpdates is overwritten,
		// so from here on TU returns the spawned TutorialUpdates.
		GameObject tl = (GameObject)Instantiate(Resources.Load("TutorialSub",typeof(GameObject)));
		tutUpdates = tl.GetComponent<TutorialUpdates>();
		tsl = tl.GetComponent<TutorialSubLoader>();
		
		yield return null;
		yield return null;
	}
	
	private IEnumerator CreateZeGUIs()
	{
		yield return null;
	}
	
	/// <summary>
	/// Depends on tsl having been set by CreateSubObject. After this copy, FindEvent searches the
	/// spawned TutorialSub's event tree instead of the inspector one.
	/// </summary>
	private IEnumerator GetTutorialSubAttributeValues()
	{
		SEM = tsl.sem;
		
		skillsBoxColliderAdmin7Slot2 = tsl.skillsBoxColliderAdmin7Slot2;
		smallSkillsBoxColliderAdmin7Slot2 = tsl.smallSkillsBoxColliderAdmin7Slot2;
		skills3x2BoxColliderAdmin7Slot2 = tsl.skills3x2BoxColliderAdmin7Slot2;
		skills16x10BoxColliderAdmin7Slot2 = tsl.skills16x10BoxColliderAdmin7Slot2;
		
		skillsBoxColliderAdmin3Skills = tsl.skillsBoxColliderAdmin3Skills;
		smallSkillsBoxColliderAdmin3Skills = tsl.smallSkillsBoxColliderAdmin3Skills;
		skills3x2BoxColliderAdmin3Skills = tsl.skills3x2BoxColliderAdmin3Skills;
		skills16x10BoxColliderAdmin3Skills = tsl.skills16x10BoxColliderAdmin3Skills;
		
		skillsBoxColliderAdmin15FreeSkills = tsl.skillsBoxColliderAdmin15FreeSkills;
		smallSkillsBoxColliderAdmin15FreeSkills = tsl.smallSkillsBoxColliderAdmin15FreeSkills;
		
		skills3x2BoxColliderAdmin15FreeSkills = tsl.skills3x2BoxColliderAdmin15FreeSkills;
		skills16x10BoxColliderAdmin15FreeSkills = tsl.skills16x10BoxColliderAdmin15FreeSkills;

		yield return null;
	}
	
	private IEnumerator FillTutorialChildAttributes()
	{
		yield return null;
	}
}
