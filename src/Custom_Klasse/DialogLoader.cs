/*
 * Collects the scene's dialog sequences, speech-bubble objects, speaker labels, tutorial objects
 * and continue buttons, all assigned in the inspector, and exposes them through read-only
 * properties. Awake publishes the component through the static Instance, and Start registers it
 * with LoadManager when that slot is still empty. FillGameDialogs copies every dialog sequence
 * reference onto a GameManager. FindEvent resolves a slash-separated path through nested
 * SequentialEventManagers down to one SequentialEvent; the three-argument overload first hands a
 * target label to the SpokenText component on the same object. GetTargetLabelByString turns a
 * speaker key into one of the four speaker labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogLoader : MonoBehaviour {

	//GameDialogs
	[SerializeField]
	private SequentialEventManager cityDialog;
	[SerializeField]
	private SequentialEventManager dungeonDialog;
	[SerializeField]
	private SequentialEventManager marketDialog;
	[SerializeField]
	private SequentialEventManager diamondDialog;
	[SerializeField]
	private SequentialEventManager dungeonForest5Dialog;
	[SerializeField]
	private SequentialEventManager dungeonForest10Dialog;
	[SerializeField]
	private SequentialEventManager firstBossDownDialog;
	[SerializeField]
	private SequentialEventManager dungeonForest20BossDialog;
	[SerializeField]
	private SequentialEventManager dungeonForest30BossDialog;
	[SerializeField]
	private SequentialEventManager dungeonForest30BossDownDialog;
	[SerializeField]
	private SequentialEventManager dungeonCave1Dialog;
	[SerializeField]
	private SequentialEventManager dungeonCave60CombatDialog;
	[SerializeField]
	private SequentialEventManager dungeonCatacombs1Dialog;
	[SerializeField]
	private SequentialEventManager dungeonCatacombs100CombatDialog;
	[SerializeField]
	private SequentialEventManager dungeonCatacombs100BossDownDialog;
	[SerializeField]
	private SequentialEventManager firstEliteEncounterDialog;
	[SerializeField]
	private SequentialEventManager firstDeathDialog;
	[SerializeField]
	private SequentialEventManager lowHpDialog;
	[SerializeField]
	private SequentialEventManager lowMpDialog;
	[SerializeField]
	private SequentialEventManager firstMerchantDialog;
	[SerializeField]
	private SequentialEventManager firstTreasureDialog;
	[SerializeField]
	private SequentialEventManager firstFountainDialog;
	[SerializeField]
	private SequentialEventManager caveActiveDialog;
	[SerializeField]
	private SequentialEventManager catacombsActiveDialog;
	[SerializeField]
	private SequentialEventManager tooStrongDialog;
	[SerializeField]
	private SequentialEventManager NoXP;

	//Dungeon Continue Buttons
	[SerializeField]
	private UIButton buttonDungeonContinue;
	[SerializeField]
	private UIButton buttonDungeonContinue2;
	[SerializeField]
	private UIButton buttonDungeonContinue3;
	[SerializeField]
	private UIButton buttonDungeonContinue4;
	[SerializeField]
	private UIButton buttonDungeonContinue5;

	//Continue Button for DialogManager
	[SerializeField]
	private UIButton buttonContinueDialog;

	//Dialog SpeechBubbles
	[SerializeField]
	private GameObject dialogTeach;
	[SerializeField]
	private GameObject dialogEmily;
	[SerializeField]
	private GameObject dialogWart;
	[SerializeField]
	private GameObject dialogEnemy;
	[SerializeField]
	private GameObject elminster;

	//Tutorial Objects
	[SerializeField]
	private GameObject tutIntro2;
	[SerializeField]
	private GameObject tutBackground;
	[SerializeField]
	private GameObject guiMask;
	[SerializeField]
	private UILabel wartLabel;
	[SerializeField]
	private UILabel teachLabel;
	[SerializeField]
	private UILabel emilyLabel;
	[SerializeField]
	private UILabel enemyLabel;
	[SerializeField]
	private UIButton tutorialEnd;
	[SerializeField]
	private GameObject blackScreen;

	//Proceed to market GUI opening delay skip
	[SerializeField]
	private SequentialEvent market1OpenGUI;

	static Dictionary<string,int> uk;

	/// <summary>
	/// Shared handle set in Awake; with several DialogLoaders alive it points to the one whose
	/// Awake ran last.
	/// </summary>
	static DialogLoader instance;

	public UIButton ButtonDungeonContinue
	{
		get {
			return buttonDungeonContinue;
		}
	}

	public UIButton ButtonDungeonContinue2
	{
		get {
			return buttonDungeonContinue2;
		}
	}

	public UIButton ButtonDungeonContinue3
	{
		get {
			return buttonDungeonContinue3;
		}
	}

	public UIButton ButtonDungeonContinue4
	{
		get {
			return buttonDungeonContinue4;
		}
	}

	public UIButton ButtonDungeonContinue5
	{
		get {
			return buttonDungeonContinue5;
		}
	}

	public UIButton ButtonContinueDialog
	{
		get {
			return buttonContinueDialog;
		}
	}


	public GameObject DialogTeach
	{
		get {
			return dialogTeach;
		}
	}

	public GameObject DialogEmily
	{
		get {
			return dialogEmily;
		}
	}

	public GameObject DialogWart
	{
		get {
			return dialogWart;
		}
	}

	public GameObject DialogEnemy
	{
		get {
			return dialogEnemy;
		}
	}

	public GameObject Elminster
	{
		get {
			return elminster;
		}
	}

	public GameObject TutIntro2
	{
		get {
			return tutIntro2;
		}
	}

	public GameObject TutBackground
	{
		get {
			return tutBackground;
		}
	}

	public GameObject GuiMask
	{
		get {
			return guiMask;
		}
	}

	public UILabel WartLabel
	{
		get {
			return wartLabel;
		}
	}

	public UILabel Teachlabel
	{
		get {
			return teachLabel;
		}
	}

	public UILabel EmilyLabel
	{
		get {
			return emilyLabel;
		}
	}

	public UILabel EnemyLabel
	{
		get {
			return enemyLabel;
		}
	}

	public static DialogLoader Instance
	{
		get {
			return instance;
		}
	}

	/// <summary>
	/// Assigns unconditionally, so a later DialogLoader replaces an earlier one as Instance.
	/// </summary>
	void Awake () {

		instance = this;
	}

	void Start () {
		// Only fills an empty slot, so the first DialogLoader to reach Start stays registered with
		// LoadManager even if Instance later changes.
		if(LoadManager.Instance.Dialogs == null) LoadManager.Instance.Dialogs = this;
	}

	public UIButton TutorialEnd
	{
		get {
			return tutorialEnd;
		}
	}

	public GameObject BlackScreen
	{
		get {
			return blackScreen;
		}
	}

	/// <summary>
	/// Copies references only, so the GameManager and this loader share the same
	/// SequentialEventManager objects. A null pMan logs an error and assigns nothing. A field left
	/// empty in the inspector arrives on the GameManager as null.
	/// </summary>
	public void FillGameDialogs(GameManager pMan)
	{
		GameManager man;
		if(pMan == null) { Debug.LogError("DialogLoader can't find the GameManager!"); return; }
		man = pMan;
		man.CityDialog = cityDialog;
		man.DungeonDialog = dungeonDialog;
		man.MarketDialog = marketDialog;
		man.DiamondDialog = diamondDialog;
		man.DungeonForest5Dialog = dungeonForest5Dialog;
		man.DungeonForest10Dialog = dungeonForest10Dialog;
		man.FirstBossDownDialog = firstBossDownDialog;
		man.DungeonForest20BossDialog = dungeonForest20BossDialog;
		man.DungeonForest30BossDialog = dungeonForest30BossDialog;
		man.DungeonForest30BossDownDialog = dungeonForest30BossDownDialog;
		man.DungeonCave1Dialog = dungeonCave1Dialog;
		man.DungeonCave60CombatDialog = dungeonCave60CombatDialog;
		man.DungeonCatacombs1Dialog = dungeonCatacombs1Dialog;
		man.DungeonCatacombs100CombatDialog = dungeonCatacombs100CombatDialog;
		man.DungeonCatacombs100BossDownDialog = dungeonCatacombs100BossDownDialog;
		man.FirstEliteEncounterDialog = firstEliteEncounterDialog;
		man.FirstDeathDialog = firstDeathDialog;
		man.LowHPDialog = lowHpDialog;
		man.LowMPDialog = lowMpDialog;
		man.FirstMerchantDialog = firstMerchantDialog;
		man.FirstTreasureDialog = firstTreasureDialog;
		man.FirstFountainDialog = firstFountainDialog;
		man.CaveActiveDialog = caveActiveDialog;
		man.CatacombsActiveDialog = catacombsActiveDialog;
		man.TooStrongDialog = tooStrongDialog;
		man.NoXP = NoXP;

	}


	/// <summary>
	/// Splits the path on '/' and matches each segment by name in the current manager. A match on a
	/// middle segment descends into that event's MySEM, and a match on the last segment is
	/// returned. Example: "Market/Open" finds "Market" in SEM.sEvent, switches to its MySEM, then
	/// returns the event named "Open" there. A segment with no match leaves the manager unchanged,
	/// and the next segment is searched at the same level. If nothing is returned, it logs and
	/// falls back to SEM.sEvent[0], which throws if the root array is empty.
	/// </summary>
	public SequentialEvent FindEvent(SequentialEventManager SEM, string eventName)
	{
		SequentialEventManager manager = SEM;
		string[] events = eventName.Split(new char[] {'/'});

		for(int i = 0; i < events.Length; i++)
		{
			for(int j = 0; j < manager.sEvent.Length; j++)
			{
				if(events[i] == manager.sEvent[j].name)
				{
					if(i < events.Length-1)
					{

						manager = manager.sEvent[j].MySEM;
					}
					else
					{
						return manager.sEvent[j];
					}
					// Pushes j past the array to end the inner scan after a match, so the next
					// segment starts at index 0. This only stops the loop while the current
					// manager holds no more than 101 events.
					j = 100;
				}
			}
		}

		Debug.LogError("Cannot find event " + eventName);
		return SEM.sEvent[0];
	}


	public SequentialEvent FindEvent(SequentialEventManager SEM, string eventName, UILabel pLabel)
	{
		// Sets the SpokenText target label before the lookup, so the label is set even when the
		// event is not found. Without a SpokenText on this GameObject, GetComponent returns null
		// and this call throws.
		GetComponent<SpokenText>().FillTargetLabel(pLabel);

		SequentialEventManager manager = SEM;
		string[] events = eventName.Split(new char[] {'/'});
		
		for(int i = 0; i < events.Length; i++)
		{
			for(int j = 0; j < manager.sEvent.Length; j++)
			{
				if(events[i] == manager.sEvent[j].name)
				{
					if(i < events.Length-1)
					{

						manager = manager.sEvent[j].MySEM;
					}
					else
					{
						return manager.sEvent[j];

					}
					// Uses the length of the manager just selected, so the inner scan always ends
					// after a match, whatever the array size.
					j = manager.sEvent.Length;
				}
			}
		}
		
		Debug.LogError("Cannot find event " + eventName);
		return SEM.sEvent[0];
	}

	public SequentialEvent Market1OpenGUI
	{
		get {
			return market1OpenGUI;
		}
	}

	/// <summary>
	/// Matches exact, case-sensitive keys, where "sargul" selects the enemy label. Any other key
	/// returns null, which callers have to handle.
	/// </summary>
	public UILabel GetTargetLabelByString(string labelName)
	{
		switch (labelName) 
		{
			case "wart":
				return wartLabel;
		
			case "teach":
				return Teachlabel;
		
			case "emily":
				return emilyLabel;
		
			case "sargul":
				return enemyLabel;
		default:
			return null;
		}
	}
}
