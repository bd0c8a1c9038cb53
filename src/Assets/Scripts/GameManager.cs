/*
 * Central scene manager that owns the player, the running dungeon, the current encounter and every
 * menu prefab, and moves the game between screens. Awake publishes the instance and Start passes
 * it to LoadManager. AssignImportantComponents, or its confirmation variant, loads each UIRoot
 * prefab from Resources and then spawns the persistent shop menu. GoGoGadgetGameManager and
 * JumpStartManager then pick the language and profile and either start the tutorial or load the
 * save. Each Show* method calls BlankGUI to tear down activeMenu, puts the new screen in its place
 * and records previousMenu for ShowPreviousMenu. Progress and once-only dialog flags live in
 * PlayerPrefs under keys prefixed with "Profile" plus the static profile number, so that number
 * must be set before most of these methods run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	#region Dungeon Requirements
	/// <summary>
	/// Minimum player levels for each dungeon, read through RequirementWald, RequirementHoehle and
	/// RequirementVerlies. ShowDungeonMenu checks the literal levels 7 and 20 for its unlock
	/// dialogs instead of these fields, so the two must be kept in step by hand.
	/// </summary>
	int dungeonRequirementWald = 1;
	int dungeonRequiremendHoehle = 7;
	int dungeonRequirementVerlies = 20;
	#endregion Dungeon Requirements
	#region UI
	// MainMenu
	string sMainMenu = s;
	
	// Dungeon Preparation
	string sDungeonMenu = s;
	
	// Combat HUD
	string sCombatHUD = s;
	
	// Postfight State
	string sPostFightState = s;
	
	// Player Death
	string sPlayerDeath = s;
	/// <summary>
	/// The Small, 3x2 and 16x10 names follow the same screen-shape split as the UIRoot prefab
	/// fields further down. Like every string in this region, each starts as the value of the
	/// static s, which is readable here because static fields are initialized before any instance
	/// exists.
	/// </summary>
	string sPlayerDeathSmall = s;
	string sPlayerDeath3x2 = s;
	string sPlayerDeath16x10 = s;
	
	// Inventory
	string sInventory = s;
	/// <summary>
	/// Same four-way screen-shape split as the player death strings above.
	/// </summary>
	string sSmallInventory = s;
	string sInventory3x2 = s;
	string sInventory16x10 = s;
	
	// Race Selection
	string sRaceMenu = s;
	
	// Fountain
	string sFountainMenu = s;
	
	// Merchant
	string sMerchantMenu = s;
	
	// Treasure
	string sTreasureMenu = s;
	
	// Shop
	string sShopMenu = s;
	/// <summary>
	/// Same four-way split for the shop; SpawnShopMenu picks one of the matching prefabs.
	/// </summary>
	string sSmallShopMenu = s;
	string sShop3x2 = s;
	string sShop16x10 = s;
	
	// Profile - new UI
	string sProfileMenu = s;
	
	// Achievements
	string sAchievementMenu = s;
	/// <summary>
	/// Same four-way split for achievements; GetAchievementGUISize picks one of the matching
	/// prefabs.
	/// </summary>
	string sSmallAchievements = s;
	string sAchievement3x2 = s;
	string sAchievement16x10 = s;
	
	// Settings
	string sSettingsMenu = s;
	/// <summary>
	/// Same four-way split for settings; GetSettingsGUISize picks one of the matching prefabs.
	/// </summary>
	string sSmallSettingsMenu = s;
	string sSettings3x2 = s;
	string sSettings16x10 = s;
	
	// Tutorial Shop
	string sTutorialShop = s;
	
	#endregion UI
	
	/// <summary>
	/// SetLanguage turns a stored string into one of these values; any string it does not recognize
	/// becomes Deutsch.
	/// </summary>
	public enum GameLanguage {English, Deutsch, Dothraki, SwedishChef, Germanish};
	
	[SerializeField]
	private bool mDebug;
	
	// static int to identify the active profile
	// 0: undefined
	// 1: Profile 1
	// 2: Profile 2
	// 3: Profile 3
	// 4: Profile 4
	// 5: Profile 5
	static int profile = 0;

	/// <summary>
	/// Written in Awake, so the most recently awakened GameManager wins; a second Awake also sets
	/// reloadedFlag on the new object.
	/// </summary>
	static GameManager instance = null;
	/// <summary>
	/// Initial value copied into every UI string field of this class.
	/// </summary>
	static string s = "unloaded";
	static string sl = "loaded";
	[SerializeField]
	private Player player = null;
	/// <summary>
	/// Dungeon created by StartDungeon; null while no dungeon runs. ClearDungeon and ResetDungeon
	/// destroy it and set it back to null, which lets StartDungeon create a new one.
	/// </summary>
	private NewDungeon newDungeon;
	
	/// <summary>
	/// Encounter being fought. ClearEncounter destroys its GameObject and nulls the field;
	/// EndEncounter, CheckVictorious, PlayerSurvived and CheckDialogRequirements read it without a
	/// null check, so they need a live encounter.
	/// </summary>
	private Encounter encounter;
	
	/// <summary>
	/// Scene object attached by FillScenario and destroyed together with the encounter in
	/// ClearEncounter.
	/// </summary>
	private GameObject scenario;
	
	[SerializeField]
	[Tooltip("Boss, die uns kaputtmachen")]
	private Encounter lastBoss = null;
	
	/// <summary>
	/// When true, JumpStartManager treats the tutorial as done, and the first ShowMainMenu on a
	/// fresh profile gives the starter kit from SetupNewPlayer instead of just 200 gold.
	/// </summary>
	bool tutSkipped;
	/// <summary>
	/// Set when Awake finds an earlier instance; ShowMainMenu then lets the first city dialog
	/// appear even when it is called without a fade-in.
	/// </summary>
	bool reloadedFlag;
	
	[SerializeField]
	[Tooltip("Music that plays for mainmenu")]
	AudioSource mainMenuMusic = null;
	
	[SerializeField]
	GlobalVariables globals;
	
	[SerializeField]
	SkilltreeAchievements achievements;
	
	[SerializeField]
	SaveManager saveManager;
	
	/// <summary>
	/// Emptied on every ShowMainMenu call.
	/// </summary>
	[SerializeField]
	private List<PopupEvent> popupEventList = new List<PopupEvent>();
	
	Transform playerShadow;
	Transform monsterShadow;
	
	/// <summary>
	/// Global access point; null until the first Awake has run.
	/// </summary>
	public static GameManager Instance { get { return instance; } }
	public string LastBossName { get; set;}
	public GameLanguage Language { get { return language; } set { language = value; } }
	/// <summary>
	/// Static, so every GameManager shares it. All per-profile PlayerPrefs keys are built from it,
	/// for example "Profile3TutorialDone" for profile 3.
	/// </summary>
	public static int Profile { get { return profile; } set { profile = value; } }
	public AudioSource MainMenuMusic { get { return mainMenuMusic; } set { mainMenuMusic = value; } }
	public GlobalVariables Globals { get { return globals; } set {globals = value; } }
	public SkilltreeAchievements Achievements { get { return achievements; } set { achievements = value; } }
	public Encounter LastBoss { get { return lastBoss; } set { lastBoss = value; } }
	public bool TutSkipped { get{ return tutSkipped; } set { tutSkipped = value; } }
	public Player Player {get {return player;} set {player = value;}}
	public SaveManager Saver {get{return saveManager;} set{saveManager = value;}}
	public NewDungeon NewDungeon { get { return newDungeon; } set { newDungeon = value; } }
	public Encounter Encounter { get { return encounter; } set { encounter = value; } }
	public GameObject Scenario { get{return scenario;} set{scenario = value;} }
	public UIPostfightState PostFightState {get { return postFightState; }}
	public GameObject WoodBG {get { return woodBG; }}
	public bool MerchantActive { get { return merchantActive; } set { merchantActive = value; }}
	public UIRoot PreviousMenu { get { return previousMenu; } set { previousMenu = value;}}
	/// <summary>
	/// Write-only. Assigning a non-null object makes TutorialIsActive return true, which switches
	/// the prefight, postfight and skills screens from cloning to toggling the scene objects
	/// themselves.
	/// </summary>
	public SequentialEventManager Tutorial { set { tutorial = value; }}
	public SequentialEventManager CityDialog { get { return cityDialog; } set { cityDialog = value; }}
	public SequentialEventManager DungeonDialog { get { return dungeonDialog; } set { dungeonDialog = value; }}
	public SequentialEventManager MarketDialog { get { return marketDialog; } set { marketDialog = value; }}
	public SequentialEventManager DiamondDialog { get { return diamondDialog; } set { diamondDialog = value;}}
	public SequentialEventManager DungeonForest5Dialog { get { return dungeonForest5Dialog; } set { dungeonForest5Dialog = value; }}
	public SequentialEventManager DungeonForest10Dialog { get { return dungeonForest10Dialog; } set { dungeonForest10Dialog = value; }}
	public SequentialEventManager FirstBossDownDialog { get { return firstBossDownDialog; } set { firstBossDownDialog = value; }}
	public SequentialEventManager DungeonForest20BossDialog { get { return dungeonForest20BossDialog; } set { dungeonForest20BossDialog = value; }}
	public SequentialEventManager DungeonForest30BossDialog { get { return dungeonForest30BossDialog; } set { dungeonForest30BossDialog = value; }}
	public SequentialEventManager DungeonForest30BossDownDialog { get { return dungeonForest30BossDownDialog; } set { dungeonForest30BossDownDialog = value; }}
	public SequentialEventManager DungeonCave1Dialog { get { return dungeonCave1Dialog; } set { dungeonCave1Dialog = value; }}
	public SequentialEventManager DungeonCave60CombatDialog { get { return dungeonCave60CombatDialog; } set { dungeonCave60CombatDialog = value; }}
	public SequentialEventManager DungeonCatacombs1Dialog { get { return dungeonCatacombs1Dialog; } set { dungeonCatacombs1Dialog = value; }}
	public SequentialEventManager DungeonCatacombs100CombatDialog { get { return dungeonCatacombs100CombatDialog; } set { dungeonCatacombs100CombatDialog = value; }}
	public SequentialEventManager DungeonCatacombs100BossDownDialog { get { return dungeonCatacombs100BossDownDialog; } set { dungeonCatacombs100BossDownDialog = value; }}
	public SequentialEventManager FirstEliteEncounterDialog { get { return firstEliteEncounterDialog; } set {firstEliteEncounterDialog = value; }}
	public SequentialEventManager FirstDeathDialog { get { return firstDeathDialog; } set { firstDeathDialog = value; }}
	public SequentialEventManager LowHPDialog { get { return lowHpDialog; } set { lowHpDialog = value; }}
	public SequentialEventManager LowMPDialog { get { return lowMpDialog; } set { lowMpDialog = value; }}
	public SequentialEventManager FirstMerchantDialog { get { return firstMerchantDialog; } set { firstMerchantDialog = value; }}
	public SequentialEventManager FirstTreasureDialog { get { return firstTreasureDialog; } set { firstTreasureDialog = value; }}
	public SequentialEventManager FirstFountainDialog { get { return firstFountainDialog; } set { firstFountainDialog = value;}}
	public SequentialEventManager CaveActiveDialog { get { return caveActiveDialog; } set { caveActiveDialog = value;}}
	public SequentialEventManager CatacombsActiveDialog { get { return catacombsActiveDialog; } set { catacombsActiveDialog = value;}}
	public SequentialEventManager TooStrongDialog { get { return tooStrongDialog; } set { tooStrongDialog = value;}}
	public SequentialEventManager NoXP { get { return noXP; } set { noXP = value;}}
	public List<PopupEvent> PopupEventList { get { return popupEventList; } }
	/// <summary>
	/// Write-only; ShowMainMenu calls FadeOut on it when asked to fade in, so it must be set before
	/// that call.
	/// </summary>
	public FadeTexture BlackScreen { set { blackScreen = value; } }
	public SpokenTextChecker Checker { get { return checker; } set { checker = value; } } 
	
	/// <summary>
	/// The field is trusted only when it differs from wood. When it equals wood, the stored
	/// per-profile value is preferred and wood is the fallback if that key is missing; anything
	/// above (GuiList.Dungeon)3 is reported as wood.
	/// </summary>
	public GuiList.Dungeon LastDungeon { 
		get{
			// Clamp out-of-range values to wood before anything else is checked.
			if (lastDungeon > (GuiList.Dungeon)3) {
				return GuiList.Dungeon.wood;
			} else if(lastDungeon == GuiList.Dungeon.wood){
				// Example: the field holds wood and "Profile2LastDungeon" holds 2 for profile 2,
				// so the getter returns (GuiList.Dungeon)2.
				if(PlayerPrefs.HasKey ("Profile" + profile + "LastDungeon")){
					return (GuiList.Dungeon)PlayerPrefs.GetInt("Profile" + profile + "LastDungeon");
				} else {
					return GuiList.Dungeon.wood;
				}
			}
			return lastDungeon; 
		} 
		
		set{
			// Values up to 3 are persisted and kept. Larger values only reset the field to wood
			// and leave the stored key untouched, so the getter, which now sees wood, hands back
			// whatever was stored before.
			if(value <= (GuiList.Dungeon)3){
				PlayerPrefs.SetInt("Profile" + profile + "LastDungeon", (int)value);
				lastDungeon = value;
			} else {
				lastDungeon = GuiList.Dungeon.wood;
			}
		}
	}
	
	public Transform PlayerShadow { get { return playerShadow; } set { playerShadow = value; } }
	public Transform MonsterShadow { get { return monsterShadow; } set { monsterShadow = value; } }

	/// <summary>
	/// Write-only; both FillEncounterName overloads read it to localize the level prefix, so it
	/// must be set before either runs.
	/// </summary>
	public GUILoca GuiLoca { set { guiLoca = value; } }
	public UIRoot MainMenu { get { return mainMenu; } set { mainMenu = value; } }
	public UIRoot SkillsMenu { get { return skillsMenu; } set { skillsMenu = value; } }
	public UIRoot SmallSkillsMenu { get { return smallSkillsMenu; } set { smallSkillsMenu = value;  }}
	public UIRoot SkillsMenu3x2 { get { return skillsMenu3x2; } set { skillsMenu3x2 = value; } } 
	public UIRoot SkillsMenu16x10 { get { return skillsMenu16x10; } set { skillsMenu16x10 = value; } }
	public UIRoot PrefightMenu { get { return prefightMenu; } set { prefightMenu = value; } }
	public UIRoot PostfightMenu { get { return postfightMenu; } set { postfightMenu = value; }} 

	public GoldStats GoldStats { get { return goldStats; } set { goldStats = value; } }
	
	// Wird für Skilltree benötigt, da sie zu Buffs geklont werden
	[SerializeField]
	private GameObject strongCap = null;
	/// <summary>
	/// SetupNewPlayer clones this prefab into the new player's inventory.
	/// </summary>
	public GameObject StrongCap { get { return strongCap; } }
	
	[SerializeField]
	private GameObject smartCap = null;
	public GameObject SmartCap { get { return smartCap; } }
	
	/// <summary>
	/// Cloned into the inventory by SetupNewPlayer together with the two caps.
	/// </summary>
	[SerializeField]
	private GameObject woodenSword = null;
	
	/// <summary>
	/// Tutorial root object. TutorialIsActive only tests it for null, so nulling it ends tutorial
	/// behaviour everywhere; JumpStartManager and EndTutorial are where it is cleared.
	/// </summary>
	[SerializeField]
	private SequentialEventManager tutorial = null;
	
	/// <summary>
	/// Toggled by the four-key combination checked in Update.
	/// </summary>
	public bool ShowDebugGUI {
		get {return showDebugGui;}
	}
	
	// Wird für die Anzeige im Stats wichtig
	public bool FocusOnEnd { get; set; }
	
	// Fuer Dialoge wichtige Status
	public bool SpecialEncounterAlready {get; set;}
	
	/// <summary>
	/// Set by CheckVictorious when the last boss is reached; StartDungeon resets both this flag and
	/// PlayerRetreated when a new dungeon begins.
	/// </summary>
	public bool PlayerVictorious {get; set;}
	public bool PlayerRetreated {get;set;}
	
	/// <summary>
	/// In-memory flags. Of these, PlayerDiedOnce is mirrored to PlayerPrefs by PlayerWasKilled; the
	/// low HP and MP flags and the met-once flags are only held in memory by this class.
	/// </summary>
	public bool PlayerDiedOnce {get; set;}
	public bool PlayerLowHPOnce {get;set;}
	public bool PlayerLowMPOnce {get;set;}
	
	public bool PlayerMetMerchantOnce {get;set;}
	public bool PlayerMetTreasureOnce {get;set;}
	public bool PlayerMetFountainOnce {get;set;}
	
	/// <summary>
	/// Set by ShowDungeonMenu once the player reaches level 7 or 20, so each unlock dialog opens at
	/// most once per session.
	/// </summary>
	public bool PlayerCaveActive {get;set;}
	public bool PlayerCatacombsActive {get;set;}
	
	[SerializeField]
	private PopupEvent popupEventPrefab;
	
	
	#region private-Attribute
	
	/// <summary>
	/// Fade overlay set through the write-only BlackScreen property.
	/// </summary>
	FadeTexture blackScreen;
	
	[SerializeField]
	SpokenTextChecker checker;
	
	/// <summary>
	/// Backing field of LastDungeon; read and written only through the property's clamping logic.
	/// </summary>
	GuiList.Dungeon lastDungeon;
	
	GoldStats goldStats;
	
	/// <summary>
	/// Makes ShowMainMenu call LoadManager.FillManagerAfterTutorial at most once for this instance.
	/// </summary>
	bool fixedProfiles = false;
	
	// bool for debug gui
	bool showDebugGui = false;
	/// <summary>
	/// Latch for the debug combination: while E, D, B and G are held, showDebugGui flips only while
	/// it still equals this copy, so a held combination flips it once. Releasing any key copies the
	/// current value back, which rearms the toggle.
	/// </summary>
	bool showDebugGuiStop = false;
	
	GameLanguage language;
	
	/// <summary>
	/// True while AssignImportantComponentsWithConfirmation waits between loading steps.
	/// </summary>
	bool showComponentAssignGUI;
	bool okToDoStuff;
	/// <summary>
	/// WaitForPlayerConfirmation sets this to false and spins until something sets it true again.
	/// </summary>
	bool goNextMethod;
	/// <summary>
	/// Name of the step waiting for confirmation, as passed to WaitForPlayerConfirmation.
	/// </summary>
	string assignString;
	#endregion private-Attribute
	
	/// <summary>
	/// True when any of the first merchant, treasure or fountain dialogs has its GameObject active;
	/// a dialog that is not assigned counts as inactive.
	/// </summary>
	public bool FirstRandomActive()
	{
		if(firstMerchantDialog != null && firstMerchantDialog.gameObject.activeSelf)
		{
			return true;
		}
		if(firstTreasureDialog != null && firstTreasureDialog.gameObject.activeSelf)
		{
			return true;
		}
		if(firstFountainDialog != null && firstFountainDialog.gameObject.activeSelf)
		{
			return true;
		}
		return false;
	}
	
	// requirements that have to be met to access dungeon two and three. Level 1 to access first dungeon
	public int RequirementWald { get { return dungeonRequirementWald; } }
	public int RequirementHoehle { get { return dungeonRequiremendHoehle; } }
	public int RequirementVerlies { get { return dungeonRequirementVerlies; } }

	#region unity Methods
	/// <summary>
	/// Register as the global instance. If one already existed, this object is the replacement
	/// after a reload, and that is remembered in reloadedFlag.
	/// </summary>
	void Awake(){
		if(null != instance)
		{
			reloadedFlag = true;
		}
		instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Start runs after Awake, so Instance is already this object when LoadManager receives it.
		LoadManager.Instance.Manager = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Debug toggle: holding E, D, B and G together flips showDebugGui once per press; see
		// showDebugGuiStop.
		if(Input.GetKey (KeyCode.E) && Input.GetKey (KeyCode.D) && Input.GetKey (KeyCode.B) && Input.GetKey (KeyCode.G)){
			if(showDebugGui == showDebugGuiStop)
			{
				showDebugGui = !showDebugGui;	
			}
		} else {
			showDebugGuiStop = showDebugGui;	
		}
		
		// Escape reloads the PreLoad1 scene only while a menu is shown, that menu is not a
		// settings clone and the tutorial is active. Instantiate names clones as the prefab name
		// plus "(Clone)", which is what the name test relies on, so settingsMenu must already be
		// loaded.
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			if( null != activeMenu 
				&& activeMenu.name != settingsMenu.name + "(Clone)"
			  	&& TutorialIsActive())
			{
				BlankMusic();
				Application.LoadLevel("PreLoad1");
			}
		}
		
	}
	
	#endregion unity Methods
	
	/// <summary>
	/// Loads every menu prefab in a fixed order. Each Assign step yields one frame, so loading is
	/// spread over about one frame per prefab. SpawnShopMenu comes last because it clones shop
	/// prefabs that must already be loaded. It must be run through StartCoroutine.
	/// </summary>
	public IEnumerator AssignImportantComponents()
	{
		yield return StartCoroutine(AssignMainMenu());
		yield return StartCoroutine(AssignDungeonMenu());
		yield return StartCoroutine(AssignCombatHUD());
		yield return StartCoroutine(AssignPlayerDeathMenu());
		yield return StartCoroutine(AssignSmallPlayerDeathMenu());
		yield return StartCoroutine(AssignPlayerDeath3x2());
		yield return StartCoroutine(AssignPlayerDeath16x10());
		yield return StartCoroutine(AssignInventory());
		yield return StartCoroutine(AssignSmallInventory());
		yield return StartCoroutine(AssignInventory3x2());
		yield return StartCoroutine(AssignInventory16x10());
		yield return StartCoroutine(AssignPickRaceMenu());
		yield return StartCoroutine(AssignFountainMenu());
		yield return StartCoroutine(AssignMerchantMenu());
		yield return StartCoroutine(AssignTreasureMenu());
		yield return StartCoroutine(AssignShopMenu());
		yield return StartCoroutine(AssignSmallShopMenu());
		yield return StartCoroutine(AssignShop3x2());
		yield return StartCoroutine(AssignShop16x10());
		yield return StartCoroutine(AssignProfileMenu());
		yield return StartCoroutine(AssignAchievementMenu());
		yield return StartCoroutine(AssignSmallAchievementMenu());
		yield return StartCoroutine(AssignAchievement3x2());
		yield return StartCoroutine(AssignAchievementMenu16x10());
		yield return StartCoroutine(AssignSettingsMenu());
		yield return StartCoroutine(AssignSmallSettingsMenu());
		yield return StartCoroutine(AssignSettingsMenu3x2());
		yield return StartCoroutine(AssignSettingsMenu16x10());
		yield return StartCoroutine(AssignTutorialShop());
		yield return StartCoroutine(AssignPostFightState());
		
		yield return StartCoroutine(SpawnShopMenu());
		yield return null;
	}
	
	/// <summary>
	/// Same loading order as AssignImportantComponents, but each step first waits in
	/// WaitForPlayerConfirmation with its label in assignString. When all steps are done it clears
	/// showComponentAssignGUI, spawns the shop menu and asks LoadManager to show its GUI.
	/// </summary>
	public IEnumerator AssignImportantComponentsWithConfirmation()
	{
		showComponentAssignGUI = true;
		yield return StartCoroutine(WaitForPlayerConfirmation("MainMenu"));
		yield return StartCoroutine(AssignMainMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("DungeonMenu"));
		yield return StartCoroutine(AssignDungeonMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("CombatHUD"));
		yield return StartCoroutine(AssignCombatHUD());
		yield return StartCoroutine(WaitForPlayerConfirmation("PlayerDeath"));
		yield return StartCoroutine(AssignPlayerDeathMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("PlayerDeathSmall"));
		yield return StartCoroutine(AssignSmallPlayerDeathMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("PlayerDeath3x2"));
		yield return StartCoroutine(AssignPlayerDeath3x2());
		yield return StartCoroutine(WaitForPlayerConfirmation("PlayerDeath16x10"));
		yield return StartCoroutine(AssignPlayerDeath16x10());
		yield return StartCoroutine(WaitForPlayerConfirmation("Inventory"));
		yield return StartCoroutine(AssignInventory());
		yield return StartCoroutine(WaitForPlayerConfirmation("SmallInventory"));
		yield return StartCoroutine(AssignSmallInventory());
		yield return StartCoroutine(WaitForPlayerConfirmation("Inventory3x2"));
		yield return StartCoroutine(AssignInventory3x2());
		yield return StartCoroutine(WaitForPlayerConfirmation("Inventory16x10"));
		yield return StartCoroutine(AssignInventory16x10());
		yield return StartCoroutine(WaitForPlayerConfirmation("RaceMenu"));
		yield return StartCoroutine(AssignPickRaceMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("FountainMenu"));
		yield return StartCoroutine(AssignFountainMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("MerchantMenu"));
		yield return StartCoroutine(AssignMerchantMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("TreasureMenu"));
		yield return StartCoroutine(AssignTreasureMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("ShopMenu"));
		yield return StartCoroutine(AssignShopMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("SmallShopMenu"));
		yield return StartCoroutine(AssignSmallShopMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("ShopMenu3x2"));
		yield return StartCoroutine(AssignShop3x2());
		yield return StartCoroutine(WaitForPlayerConfirmation("ShopMenu16x10"));
		yield return StartCoroutine(AssignShop16x10());
		yield return StartCoroutine(WaitForPlayerConfirmation("ProfileMenu"));
		yield return StartCoroutine(AssignProfileMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("AchievementMenu"));
		yield return StartCoroutine(AssignAchievementMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("SmallAchievements"));
		yield return StartCoroutine(AssignSmallAchievementMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("Achievement3x2"));
		yield return StartCoroutine(AssignAchievement3x2());
		yield return StartCoroutine(WaitForPlayerConfirmation("Achievement16x10"));
		yield return StartCoroutine(AssignAchievementMenu16x10());
		
		yield return StartCoroutine(WaitForPlayerConfirmation("SettingsMenu"));
		yield return StartCoroutine(AssignSettingsMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("SmallSettings"));
		yield return StartCoroutine(AssignSmallSettingsMenu());
		yield return StartCoroutine(WaitForPlayerConfirmation("Settings3x2"));
		yield return StartCoroutine(AssignSettingsMenu3x2());
		yield return StartCoroutine(WaitForPlayerConfirmation("Settings16x10"));
		yield return StartCoroutine(AssignSettingsMenu16x10());
		yield return StartCoroutine(WaitForPlayerConfirmation("TutorialShop"));
		yield return StartCoroutine(AssignTutorialShop());
		yield return StartCoroutine(WaitForPlayerConfirmation("PostFightState"));
		yield return StartCoroutine(AssignPostFightState());
		
		showComponentAssignGUI = false;
		yield return StartCoroutine(SpawnShopMenu());
		
		LoadManager.Instance.ShowGUI();
		
		yield return null;
		
	} 
	
	/// <summary>
	/// Resets goNextMethod, publishes the label, then yields every frame until goNextMethod becomes
	/// true, plus one more frame before the next step runs.
	/// </summary>
	IEnumerator WaitForPlayerConfirmation(string text) {
		goNextMethod = false;
		assignString = text;
		while(!goNextMethod)
		{
			yield return null;
		}
		yield return null;
	}
	
	/// <summary>
	/// Resources.Load returns null when no asset with that path and type exists, and the field is
	/// overwritten either way, so a missing asset replaces any inspector assignment with null. The
	/// other Assign methods follow the same pattern.
	/// </summary>
	IEnumerator AssignMainMenu()
	{
		mainMenu = Resources.Load("NewMain", typeof(UIRoot)) as UIRoot;
        yield return null;
	}
	
	IEnumerator AssignDungeonMenu()
	{
		dungeonMenu = Resources.Load ("NewDungeonChoice", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignCombatHUD()
	{
		combatHUD = Resources.Load ("GUI CombatHUD", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignPlayerDeathMenu()
	{
		playerDeathMenu = Resources.Load ("GUI Death", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSmallPlayerDeathMenu()
	{
		smallPlayerDeathMenu = Resources.Load ("GUI Death Small", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignPlayerDeath3x2()
	{
		playerDeathMenu3x2 = Resources.Load ("GUI Death3x2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignPlayerDeath16x10()
	{
		playerDeathMenu16x10 = Resources.Load ("Gui Death16x10", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignInventory()
	{
		inventoryMenu = Resources.Load ("GUI Inv", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSmallInventory()
	{
		smallInventoryMenu = Resources.Load ("GUI Inv Small", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignInventory3x2()
	{
		inventoryMenu3x2 = Resources.Load ("Gui Inv3x2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignInventory16x10()
	{
		inventoryMenu16x10 = Resources.Load ("GUI Inv16x10", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignPickRaceMenu()
	{
		pickRaceMenu = Resources.Load ("Gui Rassenwahl", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignFountainMenu()
	{
		fountainMenu = Resources.Load ("Gui Fountain", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignMerchantMenu()
	{
		merchantMenu = Resources.Load ("Gui Merchant", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignTreasureMenu()
	{
		treasureMenu = Resources.Load ("Gui Treasure", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignShopMenu()
	{
		shopMenu = Resources.Load ("GUI Shop", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSmallShopMenu()
	{
		smallShopMenu = Resources.Load ("GUI Shop Small", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignShop3x2()
	{
		shopMenu3x2 = Resources.Load ("GUI Shop3x2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignShop16x10()
	{
		shopMenu16x10 = Resources.Load ("GUI Shop16x10", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignProfileMenu()
	{
		profileMenu = Resources.Load ("ProfileTake2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignAchievementMenu()
	{
		achievementMenu = Resources.Load ("GUI Achievements", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSmallAchievementMenu()
	{
		smallAchievementMenu = Resources.Load ("GUI Achievements Small", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignAchievement3x2()
	{
		achievementMenu3x2 = Resources.Load ("GUI Achievements3x2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignAchievementMenu16x10()
	{
		achievementMenu16x10 = Resources.Load ("GUI Achievements16x10", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSettingsMenu()
	{
		settingsMenu = Resources.Load ("GUI Settings", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSmallSettingsMenu()
	{
		smallSettingsMenu = Resources.Load ("GUI Settings Small", typeof(UIRoot)) as UIRoot;
		yield return null;
	}

	IEnumerator AssignSettingsMenu3x2()
	{
		settingsMenu3x2 = Resources.Load ("GUI Settings3x2", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignSettingsMenu16x10()
	{
		settingsMenu16x10 = Resources.Load ("GUI Settings16x10", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignTutorialShop()
	{
		tutorialShop = Resources.Load ("Tut GUI Shop", typeof(UIRoot)) as UIRoot;
		yield return null;
	}
	
	IEnumerator AssignPostFightState()
	{
		// Unlike the other steps, this one loads a UIPostfightState component; PlayerSurvived and
		// the special-event screens read its state field.
		postFightState = Resources.Load ("GUI Postfight", typeof(UIPostfightState)) as UIPostfightState;
		yield return null;
	}
	
	/// <summary>
	/// Startup order: language first, then the profile selection screen, then the global variables.
	/// The globals coroutine is started on the globals component, so its lifetime follows that
	/// object rather than this one.
	/// </summary>
	public IEnumerator GoGoGadgetGameManager() {
		yield return StartCoroutine (CheckGameLanguage ());
		
		yield return StartCoroutine (ShowProfileSelection ());
	
		// lädt die globalen Variablen
		yield return globals.StartCoroutine(globals.LoadGlobals());
		
		yield return null;
	}
	
	/// <summary>
	/// Decides between tutorial and normal play for the selected profile. A profile counts as past
	/// the tutorial when its TutorialDone key exists or tutSkipped is set; the tutorial is then
	/// switched off and nulled, the key is written and a dungeon named "Tutorial" is dropped.
	/// Afterwards TutorialIsActive is true only if that branch did not run.
	/// </summary>
	public void JumpStartManager()
	{
		// Lädt den Player, falls Tutorial schon geskippt, done
		if (PlayerPrefs.HasKey ("Profile" + profile + "TutorialDone") 
			|| this.tutSkipped) {		
			// Tutorial deaktivieren, wenn noch vorhanden
			if (TutorialIsActive ()) {
				this.tutorial.gameObject.SetActive (false);
			}
			tutorial = null;
			PlayerPrefs.SetInt("Profile" + profile +  "TutorialDone", 1);
			if (newDungeon != null) {
				if (newDungeon.name == "Tutorial") {
					newDungeon = null;
				}
			}
		}
		// Applies the stored music volume before any music starts.
		InitializeMusic ();
		
		if (TutorialIsActive()) {
			this.BlankGUI ();
			this.tutorial.gameObject.SetActive (true);
		} else {
			// LoadGame and CheckAchievements are started side by side; neither waits for the
			// other.
			this.StartCoroutine(saveManager.LoadGame());
			this.StartCoroutine(CheckAchievements());
		}
	}
	
	/// <summary>
	/// Runs once per device in effect: without a GameLanguage key the system language picks Deutsch
	/// for German and English for anything else, and SetLanguage stores that choice, so later
	/// starts take the else branch.
	/// </summary>
	IEnumerator CheckGameLanguage()
	{
		// Anpassen, falls noch German von ersten Test drin ist
		if(!PlayerPrefs.HasKey("GameLanguage")) {
			switch(Application.systemLanguage.ToString())
			{
			case "German":
				SetLanguage("Deutsch");
				break;
			default:
				SetLanguage("English");
				break;
			}
			// Also records the current profile number under the global ProfileLoaded key on that
			// first run.
			PlayerPrefs.SetInt("ProfileLoaded", profile);
		} else {
			SetLanguage(PlayerPrefs.GetString("GameLanguage"));
		}
		yield return null;	}
	
	/// <summary>
	/// Counts a login only outside the tutorial and only when the achievements singleton exists.
	/// </summary>
	IEnumerator CheckAchievements()
	{
		if(!TutorialIsActive() && SkilltreeAchievements.Instance != null){
			SkilltreeAchievements.Instance.IncLogins();
		}
		yield return null;
	}
	
	
	/// <summary>
	/// Resets the profile.
	/// </summary>
	public void ResetProfile()
	{
		// Deletes the listed keys for the current profile only, for example
		// "Profile3CharacterLevel" when profile is 3. In-memory flags and the player object are
		// left unchanged. The key list is written out by hand, so any new per-profile key has to
		// be added here to be reset.
		Debug.Log ("Deleting everything in profile " + profile);
		// player data
		PlayerPrefs.DeleteKey ("Profile" + profile + "SaveDate");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CharacterRace");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CharacterLevel");
		PlayerPrefs.DeleteKey ("Profile" + profile + "TutorialDone");
		PlayerPrefs.DeleteKey ("Profile" + profile + "FirstTimeIngame");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerMana");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerHealth");
		
		// dialog flags
		PlayerPrefs.DeleteKey ("Profile" + profile + "FirstBossDownDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "DialogDungeon");
		PlayerPrefs.DeleteKey ("Profile" + profile + "WoodsPrefight5Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "WoodsPrefight10Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "WoodsPrefight20Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "WoodsPrefight30Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CavePrefight1Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CatacombsPrefight1Dialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "EliteEncounter");
		PlayerPrefs.DeleteKey ("Profile" + profile + "EliteEncounter2");
		PlayerPrefs.DeleteKey ("Profile" + profile + "Woods30BossDownDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "Catacombs100BossDownDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "Cave60CombatDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "Catacombs100CombatDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerLowHpOnce");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerDiedOnce");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerMetMerchantOnce");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerMetFontainOnce");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerMetTreasureOnce");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerCaveActive");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerCatacombsActive");
		PlayerPrefs.DeleteKey ("Profile" + profile + "PlayerGoblinInsurance");
		PlayerPrefs.DeleteKey ("Profile" + profile + "DialogMarket");
		PlayerPrefs.DeleteKey ("Profile" + profile + "DialogDiamond");
		PlayerPrefs.DeleteKey ("Profile" + profile + "NextBonus");
		PlayerPrefs.DeleteKey ("Profile" + profile + "DialogCity");
		
		// dungeon progression
		PlayerPrefs.DeleteKey ("Profile" + profile + "ActiveDungeon");
		PlayerPrefs.DeleteKey ("Profile" + profile + "ActiveDungeonProgress");
		PlayerPrefs.DeleteKey ("Profile" + profile + "ActiveDungeonArea");
		PlayerPrefs.DeleteKey ("Profile" + profile + "ActiveDungeonAreaProgress");
		PlayerPrefs.DeleteKey ("Profile" + profile + "TooStrongDialog");
		PlayerPrefs.DeleteKey ("Profile" + profile + "NoXP");
		PlayerPrefs.DeleteKey ("Profile" + profile + "TopWoodLevel");
		PlayerPrefs.DeleteKey ("Profile" + profile + "TopCaveLevel");
		PlayerPrefs.DeleteKey ("Profile" + profile + "TopCatacombsLevel");
		PlayerPrefs.DeleteKey ("Profile" + profile + "WoodBossFinished");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CaveBossFinished");
		PlayerPrefs.DeleteKey ("Profile" + profile + "CatacombsBossFinished");
		
		// other dungeon stuff
		PlayerPrefs.DeleteKey ("Profile" + profile + "LastDungeon");
		PlayerPrefs.DeleteKey ("Profile" + profile + "EnsuranceUse");
		PlayerPrefs.DeleteKey ("Profile" + profile + "GoblinFightDone");
		PlayerPrefs.DeleteKey ("Profile" + profile + "SeenRatingPopup");
		
		// achievements
		PlayerPrefs.DeleteKey ("Profile" + profile + "FirstPostFightDone");
		// Clears achievement data through AchievementManager in addition to the PlayerPrefs keys
		// above.
		AchievementManager.Instance().ClearAchievements();
		
		// popup
		for(int i = 0; PlayerPrefs.HasKey("Profile" + profile + "PopupEventList" + i); i++)
		{
			PlayerPrefs.DeleteKey("Profile" + profile + "PopupEventList" + i);
		}
	}
	
	/// <summary>
	/// Maps the name to the enum and stores the raw string. "Deutsch" and any unrecognized name go
	/// to the default branch. Example: "French" sets Deutsch but stores "French", so the next
	/// CheckGameLanguage passes "French" again and again gets Deutsch.
	/// </summary>
	public void SetLanguage(string pLanguage) {
		switch (pLanguage) {
			case "English":
				language = GameLanguage.English;
				break;
			case "Dothraki":
				language = GameLanguage.Dothraki;
				break;
			case "SwedishChef":
				language = GameLanguage.SwedishChef;
				break;
			case "Germanish":
				language = GameLanguage.Germanish;
				break;
			default:
				language = GameLanguage.Deutsch;
				break;
		}
		PlayerPrefs.SetString("GameLanguage", pLanguage);
	}
	
	/// <summary>
	/// Tears down the current screen. Clones are destroyed, but the persistent sceneShopMenu is
	/// only deactivated so ShowShopMenu can reuse it. activeMenu is always null afterwards.
	/// </summary>
	void BlankGUI() {
		if (activeMenu != null) {
			if (activeMenu != sceneShopMenu) {
				Destroy(activeMenu.gameObject);
			} else {
				activeMenu.gameObject.SetActive(false);
			}
		}
		activeMenu = null;
		
		// Leaving the postfight screen closes any level-up popup first; postfightMenu must carry a
		// LevelUpWorker.
		if (previousMenu == postfightMenu) {
			Debug.Log("Hiding Level Up Popup");
			postfightMenu.GetComponent<LevelUpWorker>().HidePopup();
		}
		
		// During the tutorial these menus are scene objects toggled in place rather than cloned,
		// so they are hidden here instead of destroyed. All six references must be set through
		// their properties.
		if (TutorialIsActive()) {
			prefightMenu.gameObject.SetActive(false);
			postfightMenu.gameObject.SetActive(false);
			skillsMenu.gameObject.SetActive(false);
			smallSkillsMenu.gameObject.SetActive(false);
			skillsMenu16x10.gameObject.SetActive(false);
			skillsMenu3x2.gameObject.SetActive(false);
		}
	}
	
	public void ShowRaceMenu() {
		BlankGUI();
		// Clone the race selection prefab into activeMenu; previousMenu is left unchanged.
		activeMenu = Instantiate(pickRaceMenu) as UIRoot;
		activeMenu.gameObject.SetActive(true);
	}

	public void DeactivateLevelUpPopup()
	{
		// Hides the popup only when it is showing; postfightMenu must carry a LevelUpWorker.
		LevelUpWorker _lvlWorker = postfightMenu.GetComponent<LevelUpWorker>();
		if(_lvlWorker.PopupIsActive())
		{
			_lvlWorker.HidePopup();
		}
	}
	
	/// <summary>
	/// Returns to the city screen. Dungeon progress keys are cleared, the dungeon is destroyed,
	/// menu music starts and the player is healed. A profile's first visit gets its start setup,
	/// then the main menu is cloned, the city and first-death dialogs are checked and the menu is
	/// activated last.
	/// </summary>
	public void ShowMainMenu(bool fadeIn) {
		CleanDungeonLeftovers();
		
		if (!fixedProfiles) {
			LoadManager.Instance.FillManagerAfterTutorial();
			fixedProfiles = true;
		}
		
		
		// Popup events do not survive a return to the main menu.
		popupEventList.Clear();
		
		ResetDungeon();

		MainMusicPlay();
		this.player.HealMe();
		
		if(!PlayerPrefs.HasKey("Profile" + profile + "FirstPostFightDone"))
		{
			PlayerPrefs.SetInt("Profile" + profile + "FirstPostFightDone", 1);
		}
		
		// First time in game for this profile: the goblin fight is marked done and the player is
		// initialized and saved once.
		if (!PlayerPrefs.HasKey ("Profile" + profile +  "FirstTimeIngame")) {
		// einmal Goblin besiegt machen nach tut skip
		PlayerPrefs.SetInt("Profile" + profile +  "GoblinFightDone", 1);
		PlayerPrefs.SetInt("Profile" + profile +  "FirstTimeIngame", 1);
		if (tutSkipped) {
			// Only the part of SetupNewPlayer before its first yield, which includes level, XP,
			// gold, diamonds, adventure points and the first cap, has run when the lines below
			// execute; the other two items and the skill arrive in later frames.
			StartCoroutine(SetupNewPlayer());
			} else {	
			// Without the skipped-tutorial kit the player only gets 200 gold.
			player.Gold = 200;
			}
		player.InitPlayer();
			player.InitializeHitPoints ();
			player.InitializeManaPoints ();
			saveManager.SavePlayer ();
			saveManager.SavePlayerItems ();
		}


		this.BlankGUI();
		// The clone stays unactivated until the end of this method, after the dialogs have been
		// checked.
		this.activeMenu = Instantiate(this.mainMenu) as UIRoot;

		if (this.encounter != null) {
			this.ClearEncounter();
		}


		// The prefab, not the clone, is remembered, so ShowPreviousMenu creates a fresh copy.
		this.previousMenu = this.mainMenu;
		
		this.saveManager.SavePlayer();
		
		if(fadeIn){
			// Only the fade-in path touches blackScreen.
			this.blackScreen.FadeOut();
		}
		
		// FirstDialog
		if(!PlayerPrefs.HasKey("Profile" + Profile + "DialogCity"))
		{
			// The city dialog opens once per profile, and only after a reload or with a fade-in;
			// otherwise the key stays unset and a later call can still show it.
			if(cityDialog != null){
				if(reloadedFlag || fadeIn)
				{
					Debug.Log ("CityDialog showing. First time in game with this profile");
					cityDialog.gameObject.SetActive(true);
					PlayerPrefs.SetInt("Profile" + Profile + "DialogCity", 1);
				}
			}
		}
		
		// First Death Dialog
		if(globals.GetGlobal("FirstDeathDialog") == "show"){
			// PlayerWasKilled sets this global to "show"; switching it to "done" here makes the
			// first-death dialog open exactly once.
			firstDeathDialog.gameObject.SetActive(true);
			Globals.SetGlobal("FirstDeathDialog", "done");
		}
		
		this.activeMenu.gameObject.SetActive(true);
	}

	/// <summary>
	/// Shows the dungeon choice screen. If an encounter is still loaded, the whole dungeon is
	/// cleared, and unlock dialogs open once per session at levels 7 and 20.
	/// </summary>
	public void ShowDungeonMenu() {
		this.BlankGUI();
		this.activeMenu = Instantiate(this.dungeonMenu) as UIRoot;
		
		if(!PlayerPrefs.HasKey("Profile" + Profile + "DialogDungeon"))
		{
			PlayerPrefs.SetInt("Profile" + Profile + "DialogDungeon", 1);
		}
		
		if (this.encounter != null) {
			// ClearDungeon removes both the encounter and the dungeon object.
			this.ClearDungeon();
		}
		this.previousMenu = this.dungeonMenu;
		
		// The unlock dialog object must be assigned before the player first reaches the level.
		if(player.level >= 7 && !PlayerCaveActive)
		{
			caveActiveDialog.gameObject.SetActive(true);
			PlayerCaveActive = true;
		}
		
		if(player.level >= 20 && !PlayerCatacombsActive)
		{
			catacombsActiveDialog.gameObject.SetActive(true);
			PlayerCatacombsActive = true;
		}

		this.activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shows the screen before a fight unless a merchant, fountain or treasure clone is open, in
	/// which case nothing changes so those screens are not replaced. It then runs dialog checks,
	/// saves and brings the player back from a dead pose.
	/// </summary>
	public void ShowPreFightMenu() {
		
		if (!TutorialIsActive ()) {
			LoadManager.Instance.FillManagerAfterTutorial ();
		}
		Debug.Log("ShowPrefightMenu()");
		if (this.activeMenu == null || (this.activeMenu.name != this.merchantMenu.name + "(Clone)"
			&& this.activeMenu.name != this.fountainMenu.name + "(Clone)"
			&& this.activeMenu.name != this.treasureMenu.name + "(Clone)")) {
			this.BlankMusic();
			this.BlankGUI();
			this.previousMenu = this.prefightMenu;
			// The tutorial uses the in-scene prefight object; normal play clones it into
			// activeMenu.
			if (TutorialIsActive ()) {
				this.prefightMenu.gameObject.SetActive (true);
			} else {
				this.activeMenu = Instantiate (this.prefightMenu) as UIRoot;
				this.activeMenu.gameObject.SetActive (true);
			}
			this.previousMenu = this.prefightMenu;
			
			// Needs newDungeon, encounter and the dialog objects to be set; at most one milestone
			// or elite dialog opens per call.
			this.CheckDialogRequirements();
			
			this.saveManager.SavePlayer();
			// Make player come alive again
			Destroy (player.GetComponent<StayDead>());
			player.ForceIdle();
		}
		
	}
	
	/// <summary>
	/// Order matters: the combat HUD is created and refreshed before combatPhase is set to
	/// initBattle, so combat starts with its UI in place.
	/// </summary>
	public IEnumerator StartCombat() {
		if (this.mainMenuMusic.isPlaying) {
			this.mainMenuMusic.Stop();
		}
		yield return StartCoroutine(ShowCombatHUD ());
		yield return StartCoroutine(UpdateFightGui());
		this.encounter.GetComponent<Combat>().combatPhase = Combat.CombatPhase.initBattle;
		yield return null;
	}
	
	/// <summary>
	/// Replaces the screen with a combat HUD clone and picks the music. A boss theme starts only
	/// while the boss is at full HP, so showing the HUD again mid-fight does not restart it; the
	/// final theme plays when the encounter's name matches lastBoss.
	/// </summary>
	IEnumerator ShowCombatHUD()
	{
		Debug.Log ("ShowCombatHUD()");
		this.BlankGUI();
		this.activeMenu = Instantiate(this.combatHUD) as UIRoot;
		if(this.encounter.fighterTwo.IsThisBoss()) {
			Monster _boss = this.encounter.GetComponent<Monster>();
			if(_boss.HPNow == _boss.GetMaxHP())
			{
				if(this.encounter.name == this.lastBoss.name){
					newDungeon.PlayFinalBossTheme();
				} else{
					newDungeon.PlaySubBossTheme();
				}
			}
		} else {
			this.newDungeon.PlayDungeonSong();
		}
		yield return null;
	}
	
	/// <summary>
	/// Stores HP and mana under per-profile keys before any screen change. Outside the tutorial the
	/// postfight clone appears only if the player is alive, since PlayerWasKilled shows the exit
	/// screen instead. A boss encounter switches back to the dungeon song.
	/// </summary>
	public void ShowPostfightMenu() {
		PlayerPrefs.SetInt("Profile" + profile + "PlayerHealth", player.HPNow);
		PlayerPrefs.SetInt("Profile" + profile + "PlayerMana", player.ManaNow);
		
		BlankGUI();
		
		if (TutorialIsActive()) {
			postfightMenu.gameObject.SetActive(true);
		} else {
			if (player.HPNow > 0) {
				activeMenu = Instantiate(postfightMenu) as UIRoot;
				activeMenu.gameObject.SetActive(true);
			}
			saveManager.SavePlayer();
		}
		
		this.previousMenu = this.postfightMenu;
		
		// The outcome bookkeeping runs after previousMenu is set, so the exit screen from
		// PlayerWasKilled replaces the postfight screen.
		if(player.HPNow > 0)
		{
			PlayerSurvived();
		} else {
			PlayerWasKilled();
		}
		
		if(encounter.fighterTwo.IsThisBoss()){
			this.newDungeon.PlayDungeonSong();
		}
		
	}

	/// <summary>
	/// Picks the skills screen by the stored AspectRatio: 0.75 small, 0.97 or more full size, 0.85
	/// for 3x2, 0.9 for 16x10. Any other value logs an error and shows nothing. Exact equality
	/// works because the same float constants are written and read back.
	/// </summary>
	public void ShowSkillMenu() {
		StartCoroutine(DevGuiScale.Instance.DetermineAspectRatio());
		Debug.Log("ShowSkillsMenu() called with Aspect Ratio value " + PlayerPrefs.GetFloat("AspectRatio").ToString());
		BlankGUI();
		if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f){
			if (TutorialIsActive ()) {
				smallSkillsMenu.gameObject.SetActive (true);
			} else {
				activeMenu = Instantiate(smallSkillsMenu) as UIRoot;
				activeMenu.gameObject.SetActive (true);
			}
		} 
		else if(PlayerPrefs.GetFloat("AspectRatio") >= 0.97f){
			if (TutorialIsActive ()) {
				skillsMenu.gameObject.SetActive (true);
			} else {
				activeMenu = Instantiate(skillsMenu) as UIRoot;
				activeMenu.gameObject.SetActive (true);
			}
		}
		else if(PlayerPrefs.GetFloat("AspectRatio") == 0.85f){
			if (TutorialIsActive ()) {
				skillsMenu3x2.gameObject.SetActive (true);
			} else {
				activeMenu = Instantiate(skillsMenu3x2) as UIRoot;
				activeMenu.gameObject.SetActive (true);
			}
		}
		else if(PlayerPrefs.GetFloat("AspectRatio") == 0.9f){
			if (TutorialIsActive ()) {
				skillsMenu16x10.gameObject.SetActive (true);
			} else {
				activeMenu = Instantiate(skillsMenu16x10) as UIRoot;
				activeMenu.gameObject.SetActive (true);
			}
		} else {
			Debug.LogError("AspectRatio returned invalid value of " + PlayerPrefs.GetFloat("AspectRatio"));
		}
	}

	/// <summary>
	/// Set by ShowInventoryMenu from the new clone; ShowInventoryGUIonEnd reads it right
	/// afterwards.
	/// </summary>
	InventoryManager invManager;
	
	/// <summary>
	/// Uses the same aspect-ratio mapping as ShowSkillMenu, but always clones, even in the
	/// tutorial.
	/// </summary>
	public void ShowInventoryMenu() {
		BlankGUI();
		StartCoroutine(DevGuiScale.Instance.DetermineAspectRatio());
		if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f){
			activeMenu = Instantiate(smallInventoryMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") >= 0.97f){
			activeMenu = Instantiate(inventoryMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") == 0.85f){
			activeMenu = Instantiate(inventoryMenu3x2) as UIRoot;
		} else if (PlayerPrefs.GetFloat("AspectRatio") == 0.9f){
			activeMenu = Instantiate(inventoryMenu16x10) as UIRoot;
		} else {
			Debug.LogError("AspectRatio returned invalid value of " + PlayerPrefs.GetFloat("AspectRatio"));
		}
		
		invManager = activeMenu.GetComponent<InventoryManager>();
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Opens the inventory and then scrolls it to the end. The coroutine runs on the organizer, so
	/// it stops if the inventory clone is destroyed.
	/// </summary>
	public void ShowInventoryGUIonEnd()
	{
		ShowInventoryMenu();
		InvOrganizer _iOrg = invManager.IOrganizer;
		_iOrg.StartCoroutine(_iOrg.CenterOnEnd());
	}
	
	/// <summary>
	/// Prefabs cloned by the Show* methods; the Assign coroutines overwrite these with the
	/// Resources assets.
	/// </summary>
	[SerializeField]
	UIRoot mainMenu;
	[SerializeField]
	UIRoot dungeonMenu;
	/// <summary>
	/// Not serialized and not loaded from Resources here; set through PrefightMenu, and likewise
	/// postfightMenu through PostfightMenu.
	/// </summary>
	UIRoot prefightMenu;
	[SerializeField]
	UIRoot combatHUD;
	UIRoot postfightMenu;
	[SerializeField]
	UIRoot playerDeathMenu;
	[SerializeField]
	UIRoot smallPlayerDeathMenu;
	[SerializeField]
	UIRoot playerDeathMenu3x2;
	[SerializeField]
	UIRoot playerDeathMenu16x10;
	[SerializeField]
	UIRoot inventoryMenu;
	[SerializeField]
	UIRoot smallInventoryMenu;
	[SerializeField]
	UIRoot inventoryMenu3x2;
	[SerializeField]
	UIRoot inventoryMenu16x10;
	[SerializeField]
	UIRoot pickRaceMenu;
	[SerializeField]
	UIRoot fountainMenu;
	[SerializeField]
	UIRoot merchantMenu;
	[SerializeField]
	UIRoot treasureMenu;
	[SerializeField]
	UIRoot shopMenu;
	[SerializeField]
	UIRoot smallShopMenu;
	[SerializeField]
	UIRoot shopMenu3x2;
	[SerializeField]
	UIRoot shopMenu16x10;
	[SerializeField]
	UIRoot profileMenu;
	[SerializeField]
	UIRoot achievementMenu;
	[SerializeField]
	UIRoot smallAchievementMenu;
	[SerializeField]
	UIRoot achievementMenu3x2;
	[SerializeField]
	UIRoot achievementMenu16x10;
	[SerializeField]
	UIRoot settingsMenu;
	[SerializeField]
	UIRoot smallSettingsMenu;
	[SerializeField]
	UIRoot settingsMenu3x2;
	[SerializeField]
	UIRoot settingsMenu16x10;
	[SerializeField]
	UIRoot tutorialShop;
	
	/// <summary>
	/// Only readable through WoodBG; nothing in this class assigns it.
	/// </summary>
	GameObject woodBG;
	/// <summary>
	/// The skills screens are set through their properties and, in the tutorial, are scene objects
	/// toggled by ShowSkillMenu and BlankGUI.
	/// </summary>
	UIRoot skillsMenu;
	UIRoot smallSkillsMenu;
	UIRoot skillsMenu3x2;
	UIRoot skillsMenu16x10;
	
	/// <summary>
	/// The one screen currently shown, normally a clone owned by this manager and destroyed by
	/// BlankGUI; it can also be the reused sceneShopMenu.
	/// </summary>
	UIRoot activeMenu;
	/// <summary>
	/// Screen for ShowPreviousMenu: usually a prefab reference to clone, or in the tutorial a scene
	/// object to reactivate.
	/// </summary>
	UIRoot previousMenu;
	
	[SerializeField]
	UIPostfightState postFightState;
	
	UIRoot lastGuiBeforeSettings;
	
	#region sequenceDialogs
	/// <summary>
	/// Dialog objects assigned through the properties above; each one is triggered by activating
	/// its GameObject, mostly once per profile guarded by a PlayerPrefs key.
	/// </summary>
	SequentialEventManager cityDialog;
	SequentialEventManager dungeonDialog;
	SequentialEventManager marketDialog;
	SequentialEventManager diamondDialog;
	SequentialEventManager dungeonForest5Dialog;
	SequentialEventManager dungeonForest10Dialog;
	SequentialEventManager firstBossDownDialog;
	SequentialEventManager dungeonForest20BossDialog;
	SequentialEventManager dungeonForest30BossDialog;
	SequentialEventManager dungeonForest30BossDownDialog;
	SequentialEventManager dungeonCave1Dialog;
	SequentialEventManager dungeonCave60CombatDialog;
	SequentialEventManager dungeonCatacombs1Dialog;
	SequentialEventManager dungeonCatacombs100CombatDialog;
	SequentialEventManager dungeonCatacombs100BossDownDialog;
	SequentialEventManager firstEliteEncounterDialog;
	SequentialEventManager firstDeathDialog;
	SequentialEventManager lowHpDialog;
	SequentialEventManager lowMpDialog;
	
	SequentialEventManager firstMerchantDialog;
	SequentialEventManager firstTreasureDialog;
	SequentialEventManager firstFountainDialog;
	
	SequentialEventManager caveActiveDialog;
	SequentialEventManager catacombsActiveDialog;
	
	SequentialEventManager tooStrongDialog;
	SequentialEventManager noXP;
	
	GUILoca guiLoca;
	/// <summary>
	/// Makes ShowMerchantMenu raise the NewShopItems flag only the first time this session.
	/// </summary>
	bool merchantActive = false;
	#endregion
	
	/// <summary>
	/// Reuses the single shop instance made by SpawnShopMenu instead of cloning, which BlankGUI
	/// respects by only deactivating it.
	/// </summary>
	public void ShowShopMenu() {
		BlankGUI();
		activeMenu = sceneShopMenu;
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Created once by SpawnShopMenu; must exist before ShowShopMenu is called.
	/// </summary>
	UIRoot sceneShopMenu;
	
	/// <summary>
	/// Measures the screen first, then clones the matching shop prefab once. This mapping differs
	/// from the other screens: exactly 1 selects the full shop and every value other than 0.75, 1
	/// and 0.85 falls back to 16x10.
	/// </summary>
	IEnumerator SpawnShopMenu()
	{
		yield return StartCoroutine(DetermineAspectRatio());
		if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f){
			sceneShopMenu = Instantiate(smallShopMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") == 1f){
			sceneShopMenu = Instantiate(shopMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") == 0.85f){
			sceneShopMenu = Instantiate(shopMenu3x2) as UIRoot;
		} else {
			sceneShopMenu = Instantiate(shopMenu16x10) as UIRoot;
		}
		yield return null;
	}
	
	/// <summary>
	/// Writes the AspectRatio bucket and SmallGuis flag from width divided by height. Examples:
	/// 1024x768 gives 1.33, so 0.75 and SmallGuis 1; 960x640 gives 1.5, so 0.85; 1280x800 gives
	/// 1.6, so 0.9; 1920x1080 gives 1.78, so 1.
	/// </summary>
	IEnumerator DetermineAspectRatio()
	{
		float width = (float)Screen.width;
		float height = (float)Screen.height;


		// The operands are already floats, so this is floating-point division and not integer
		// division.
		float actualAspectDivide = (float)(width/height);
		if(actualAspectDivide< 1.4)
		{
			PlayerPrefs.SetFloat("AspectRatio", 0.75f);
			PlayerPrefs.SetInt("SmallGuis", 1);
		}
		else if(actualAspectDivide <= 1.51)
		{
			PlayerPrefs.SetFloat("AspectRatio", 0.85f);
			PlayerPrefs.SetInt("SmallGuis", 0);
		}
		else if(actualAspectDivide <= 1.7)
		{
			PlayerPrefs.SetFloat("AspectRatio", 0.9f);
			PlayerPrefs.SetInt("SmallGuis", 0);
		}
		else{
			PlayerPrefs.SetFloat("AspectRatio", 1f);
			PlayerPrefs.SetInt("SmallGuis", 0);
		}
		yield return null;	
	}
	
	/// <summary>
	/// Opens the market dialog and the tutorial shop clone and marks new shop items for the
	/// profile; previousMenu is left unchanged.
	/// </summary>
	public void ShowTutorialShopMenu()
	{
		BlankGUI();
		Debug.Log ("Market Dialog is opening because Tutorial GUI is being opened");
		marketDialog.gameObject.SetActive(true);
		activeMenu = Instantiate(tutorialShop) as UIRoot;
		
		PlayerPrefs.SetInt("Profile" + Profile + "NewShopItems", 1);
	}
	
	/// <summary>
	/// Counts the fountain and sets the postfight state to AfterSpecial, so the next PlayerSurvived
	/// skips win and kill counting. The first-fountain dialog opens only while the session flag is
	/// still false.
	/// </summary>
	public void ShowFountainMenu() {
		BlankGUI();
		activeMenu = Instantiate(fountainMenu) as UIRoot;
		achievements.FoundFountains++;
		postFightState.state = UIPostfightState.PostFightState.AfterSpecial;
		if(!PlayerMetFountainOnce){
			firstFountainDialog.gameObject.SetActive(true);
		}
		PlayerMetFountainOnce = true;
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Same pattern as the fountain screen, plus previousMenu is set to the merchant prefab, which
	/// LastMenuEqualsShop tests, and NewShopItems is raised the first time this session.
	/// </summary>
	public void ShowMerchantMenu() {
		BlankGUI();
		activeMenu = Instantiate(merchantMenu) as UIRoot;
		if(!merchantActive){
			PlayerPrefs.SetInt("Profile" + profile + "NewShopItems", 1);
			merchantActive = true;
		}
		this.previousMenu = merchantMenu;
		achievements.FoundMerchants++;
		postFightState.state = UIPostfightState.PostFightState.AfterSpecial;
		if(!PlayerMetMerchantOnce){
			firstMerchantDialog.gameObject.SetActive(true);	
		}
		PlayerMetMerchantOnce = true;
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Same pattern as the fountain screen for treasure finds.
	/// </summary>
	public void ShowTreasureMenu() {
		BlankGUI();
		activeMenu = Instantiate(treasureMenu) as UIRoot;
		achievements.FoundTreasures++;
		postFightState.state = UIPostfightState.PostFightState.AfterSpecial;
		if(!PlayerMetTreasureOnce)
		{
			firstTreasureDialog.gameObject.SetActive(true);
		}
		PlayerMetTreasureOnce = true;
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Outside the tutorial previousMenu is a prefab and a fresh clone is shown; in the tutorial it
	/// is a scene object that is simply reactivated and not tracked in activeMenu.
	/// </summary>
	public void ShowPreviousMenu() {
		BlankGUI();
		if (!TutorialIsActive ()) {
			this.activeMenu = Instantiate(this.previousMenu) as UIRoot;
			this.activeMenu.gameObject.SetActive(true);
		} else {
			this.previousMenu.gameObject.SetActive(true);		
		}
	}
	
	/// <summary>
	/// ActivateSettingsMenu starts the menu music, so when a dungeon exists that music is swapped
	/// back to the dungeon song before the previous screen returns.
	/// </summary>
	public void ShowPreviousMenuBeforeSettings()
	{
		if (newDungeon != null){
			this.mainMenuMusic.Stop();
			newDungeon.PlayDungeonSong();
		}
		ShowPreviousMenu();
	}
	
	/// <summary>
	/// Shared by death and by victory over the last boss. It uses the same aspect-ratio mapping as
	/// ShowInventoryMenu and relies on AspectRatio already being stored.
	/// </summary>
	void ShowPlayerExitDungeon() {
		Debug.Log("ShowPlayerExitDungeon() is called");
		BlankGUI();
		if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f){
			activeMenu = Instantiate(smallPlayerDeathMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") >= 0.97f){
			activeMenu = Instantiate(playerDeathMenu) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") == 0.85f){
			activeMenu = Instantiate(playerDeathMenu3x2) as UIRoot;
		} else if(PlayerPrefs.GetFloat("AspectRatio") == 0.9f){
			activeMenu = Instantiate(playerDeathMenu16x10) as UIRoot;
		} else {
			Debug.LogError("Returned invalid AspectRatio value of " + PlayerPrefs.GetFloat("AspectRatio"));
		}
		activeMenu.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Startup screen with no BlankGUI before it; the selection is reset before it becomes visible.
	/// </summary>
	IEnumerator ShowProfileSelection()
	{
		activeMenu = Instantiate(profileMenu) as UIRoot;
		activeMenu.GetComponent<ProfileSelectionReset>().Reset();
		activeMenu.gameObject.SetActive(true);
		yield return null;

	}
	public void ShowAchievementsMenu() {
		BlankGUI();
		StartCoroutine(ShowAchievementGUIOfRightSize());
	}
	
	/// <summary>
	/// Dungeon music stops first, because the settings screen plays the main menu music.
	/// </summary>
	public void ShowSettingsMenu() {
		if(newDungeon != null){
			newDungeon.StopMusic();
		}
		BlankGUI();
		StartCoroutine(ShowSettingsGUIOfRightSize());
	}
	
	/// <summary>
	/// Creates the right-sized settings clone, checks that activeMenu is set, then activates it
	/// with menu music.
	/// </summary>
	IEnumerator ShowSettingsGUIOfRightSize()
	{
		yield return StartCoroutine(GetSettingsGUISize());
		yield return StartCoroutine(WaitForActiveMenu());
		yield return StartCoroutine(ActivateSettingsMenu());
		yield return null;
	}
	
	IEnumerator ShowAchievementGUIOfRightSize()
	{
		yield return StartCoroutine(GetAchievementGUISize());
		yield return StartCoroutine(WaitForActiveMenu());
		yield return StartCoroutine(ActivateAchievementMenu());
		yield return null;
	}
	
	/// <summary>
	/// Chooses by the text form of the stored ratio: "0.75" small, "0.85" 3x2, "0.9" 16x10, and
	/// anything else, including "1", the full-size menu.
	/// </summary>
	IEnumerator GetSettingsGUISize()
	{
		float ar = PlayerPrefs.GetFloat("AspectRatio");
		string sar = ar.ToString();
		switch (sar)
		{
			case "0.75":
				activeMenu = Instantiate(smallSettingsMenu) as UIRoot;
				break;
			case "0.85":
				activeMenu = Instantiate(settingsMenu3x2) as UIRoot;
				break;
			case "0.9":
				activeMenu = Instantiate(settingsMenu16x10) as UIRoot;
				break;
			default:
				activeMenu = Instantiate(settingsMenu) as UIRoot;
				break;
		}
		yield return null;
	}
	
	/// <summary>
	/// Same text mapping as GetSettingsGUISize for the achievements screens.
	/// </summary>
	IEnumerator GetAchievementGUISize()
	{
		float ar = PlayerPrefs.GetFloat("AspectRatio");
		string sar = ar.ToString();
		switch (sar)
		{
			case "0.75":
				activeMenu = Instantiate(smallAchievementMenu) as UIRoot;
				break;
			case "0.85":
				activeMenu = Instantiate(achievementMenu3x2) as UIRoot;
				break;
			case "0.9":
				activeMenu = Instantiate(achievementMenu16x10) as UIRoot;
				break;
			default:
				activeMenu = Instantiate(achievementMenu) as UIRoot;
				break;
		}
		yield return null;
	}
	
	IEnumerator WaitForActiveMenu()
	{
		while(true){
			if(activeMenu != null)
			{
				break;
			}
		}
		yield return null;
	}
	
	/// <summary>
	/// Menu music runs while settings are open; ShowPreviousMenuBeforeSettings switches back to the
	/// dungeon song.
	/// </summary>
	IEnumerator ActivateSettingsMenu()
	{
		PlayMainMenuMusic();
		activeMenu.gameObject.SetActive(true);
		yield return null;
	}
	
	IEnumerator ActivateAchievementMenu()
	{
		activeMenu.gameObject.SetActive(true);
		yield return null;
	}
	
	/// <summary>
	/// Game over uses the same exit screen as victory.
	/// </summary>
	public void ShowGameOverScreen() {
		ShowPlayerExitDungeon();
	}
	
	public void ShowCredits(bool endOfGame = false) {
		ShowMainMenu(false);
	}

	/// <summary>
	/// Does nothing while a dungeon exists. Otherwise it loads "NewDungeons/" plus the name, clears
	/// the outcome flags and optionally renews stats. Example: StartDungeon("Hoehle", true) on
	/// profile 1 clones NewDungeons/Hoehle, calls RenewStats and stores "Hoehle" under
	/// Profile1ActiveDungeon.
	/// </summary>
	public void StartDungeon(string dName, bool renewStats) {
		if (this.newDungeon == null) {
			this.newDungeon = Instantiate(Resources.Load("NewDungeons/" + dName, typeof(NewDungeon))) as NewDungeon;
			PlayerRetreated = false;
			PlayerVictorious = false;

			if (renewStats) { player.RenewStats(); }

			// Only the three known dungeon names are recorded as active; other names leave the key
			// unchanged.
			switch (dName) {
				case "Wald":
				PlayerPrefs.SetString("Profile" + profile + "ActiveDungeon", "Wald");
					break;
				case "Hoehle":
				PlayerPrefs.SetString("Profile" + profile + "ActiveDungeon", "Hoehle");
					break;
				case "Verlies":
				PlayerPrefs.SetString("Profile" + profile + "ActiveDungeon", "Verlies");
					break;
				default:
					break;
			}
		}
	}
	
	/// <summary>
	/// Prefixes the localized level word and tags bosses and elites, then writes the text into the
	/// label at a fixed path inside prefightMenu; that hierarchy must exist. Non-combat encounters
	/// leave the label untouched.
	/// </summary>
	public void FillEncounterName(string pName) {
		pName = guiLoca.Loca ("Stufe") + " " + pName;
		if (encounter.encounterType == Encounter.EncounterType.combat) {
			if (encounter.fighterTwo.IsThisBoss()) { pName += " (Boss)"; }
			if (encounter.fighterTwo.GetComponent<Monster>().elite) { pName += " (Elite)";}
			prefightMenu.transform.Find("Camera/Anchor/Prefight/Monster/MonsterName").GetComponent<UILabel>().text = pName;
		}
	}
	
	/// <summary>
	/// Builds the label from the current fighter. Example: a level 12 elite named Brownie that is
	/// no boss gives the localized level word followed by " 12 Brownie (Elite)".
	/// </summary>
	public string FillEncounterName() {
		string name = guiLoca.Loca("Stufe") + " " + encounter.fighterTwo.level + " " + encounter.fighterTwo.name;
		if (encounter.fighterTwo.IsThisBoss()) { name += " (Boss)"; }
		if (encounter.fighterTwo.GetComponent<Monster>().elite) { name += " (Elite)";}
		return name;
	}

	/// <summary>
	/// CheckVictorious already handles the last boss by showing the exit screen. Otherwise a living
	/// player moves on through the dungeon's DoNextEncounter, and a dead player gets
	/// EndOfDungeon(false, false); both paths clear the encounter first.
	/// </summary>
	public void EndEncounter(bool pProceedLevel) {
		if(!CheckVictorious())
		{
			if (encounter.gameObject.name != lastBoss.name 
				&& player.HPNow > 0) {
				ClearEncounter();
				newDungeon.StartCoroutine(newDungeon.DoNextEncounter(pProceedLevel));
			} else {
				ClearEncounter();
				newDungeon.StartCoroutine(newDungeon.EndOfDungeon(false, false));
			}
		}
	}
	
	/// <summary>
	/// ShowPreFightMenu also blanks the GUI; the extra BlankGUI first removes a merchant, fountain
	/// or treasure clone that would otherwise block it.
	/// </summary>
	public void ResumeCurrentEncounter() {
		BlankGUI();
		ShowPreFightMenu();
	}

	#region UI management

	/// <summary>
	/// Destroys the encounter and the scenario object and nulls both fields; calling it twice is
	/// harmless.
	/// </summary>
	private void ClearEncounter() {
		if (encounter != null) {
			Destroy(encounter.gameObject);
			encounter = null;
		}
		if (scenario != null) {
			Destroy(scenario);
			scenario = null;
		}
	}

	/// <summary>
	/// Unlike ResetDungeon this also clears the encounter, but it does not stop the dungeon music.
	/// </summary>
	public void ClearDungeon() {
		if(newDungeon != null)
		{
			ClearEncounter();
			Destroy(newDungeon.gameObject);
			newDungeon = null;
		}
	}
	
	/// <summary>
	/// Reference comparison: true only when activeMenu is the postfightMenu object itself, not a
	/// clone of it.
	/// </summary>
	public bool IsPostfightActive()
	{
		if(activeMenu != null){
			if(activeMenu.Equals(postfightMenu))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Refreshes the active screen only if it has an UpdateUI component; otherwise it does nothing.
	/// </summary>
	public IEnumerator UpdateFightGui() {
		if (activeMenu != null && activeMenu.GetComponent<UpdateUI>()) {
			this.activeMenu.GetComponent<UpdateUI>().UpdateTheUI();
		}
		yield return null;
	}
	#endregion
	
	/// <summary>
	/// True when the active clone has a PrefightLoader, or, in the tutorial, when previousMenu is
	/// an active scene object with one.
	/// </summary>
	public bool PrefightIsActive()
	{
		if((activeMenu != null && activeMenu.GetComponent<PrefightLoader>())){
			return true;
		}
		if(TutorialIsActive() && previousMenu != null && previousMenu.gameObject.activeInHierarchy && previousMenu.GetComponent<PrefightLoader>()){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Same test as PrefightIsActive with PostfightLoader.
	/// </summary>
	public bool PostfightIsActive()
	{
		if((activeMenu != null && activeMenu.GetComponent<PostfightLoader>())){
			return true;
		}
		if(TutorialIsActive() && previousMenu.gameObject.activeInHierarchy && previousMenu.GetComponent<PostfightLoader>()){
			return true;
		}
		return false;
	}

	// begin achievements
	public void GiveAchievement(string aID)
	{
		if (!TutorialIsActive()) {
		}
	}
	// end Achievements

	#region Player Management
	private void PlayerWasKilled() {
		// Unless the tutorial handles this death itself, shows the exit screen and flags the
		// first-death dialog for the next ShowMainMenu. The flag is raised when the session flag
		// is false, or when no death is stored for the profile outside the tutorial.
		if (!LoadManager.Instance.TutLoader.TU.CheckTutDeath()) {
			ShowPlayerExitDungeon();
			
			if(!PlayerDiedOnce || (!PlayerPrefs.HasKey("Profile" + profile + "PlayerDiedOnce") && tutorial == null)){
				globals.SetGlobal("FirstDeathDialog", "show");
				PlayerDiedOnce = true;
				PlayerPrefs.SetInt("Profile" + profile + "PlayerDiedOnce", 1);
			}
		}
	}
	
	/// <summary>
	/// True when the last screen remembered is the merchant prefab, as set by ShowMerchantMenu.
	/// </summary>
	public bool LastMenuEqualsShop()
	{
		if(previousMenu.Equals(merchantMenu))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// The last boss is recognized by GameObject name against the lastBoss reference. On a match it
	/// records victory and shows the exit screen itself, so callers must not show another screen
	/// afterwards.
	/// </summary>
	public bool CheckVictorious()
	{
		if(encounter.gameObject.name == lastBoss.name)
		{
			GameManager.instance.PlayerVictorious = true;
			Debug.Log ("CheckVictorious() has determined that " + encounter.gameObject.name + " was the last boss");
			ShowPlayerExitDungeon();
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// True only when the stored ratio is exactly 0.75; the result is mirrored into the SmallGuis
	/// global only during the tutorial.
	/// </summary>
	bool SmallGUIRequired()
	{
		if(PlayerPrefs.HasKey("AspectRatio")){
			if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f){
				if(TutorialIsActive())
				{
					globals.SetGlobal ("SmallGuis", "yes");
				}
				return true;
			}
		}
		if(TutorialIsActive())
		{
			globals.SetGlobal ("SmallGuis", "no");
		}
		return false;
	}
	
	/// <summary>
	/// Bookkeeping after a won or finished fight. Win and kill counters and dungeon progress update
	/// only when the postfight state is AfterBattle, so a fight right after a fountain, merchant or
	/// treasure screen, which set AfterSpecial, is not counted. Several counters are skipped during
	/// the tutorial.
	/// </summary>
	private void PlayerSurvived()
	{
		if(postFightState.state == UIPostfightState.PostFightState.AfterBattle) {
			
			achievements.Wins++;
			
			if (!TutorialIsActive()) {
				achievements.IncrWins();
			}
			
			// Kill counters are chosen by the encounter's exact GameObject name; names not listed
			// count only as general wins.
			switch (this.encounter.gameObject.name) {
				case "Moskito":
					if (!TutorialIsActive()) {
						achievements.IncrMoskito();
					}
					break;
				case "Rasender Moskito":
					if (!TutorialIsActive()) {
						achievements.IncrMoskito();
					}
					break;
				case "Frostwolf":
					achievements.IncFrostWolf();
					break;
				case "Brutaler Pilz":
					if (!TutorialIsActive()) {
						achievements.IncMushrooms();
					}
					break;
				case "Orkischer Kriegswolf":
					achievements.IncKriegswolf();
					break;
				case "Goblin Spaeher":
					achievements.IncGoblin();
					break;
				case "Ork Spaeher":
					achievements.IncOrkSpaeher();
					break;
				case "Brownie":
					achievements.BrownieKills++;
					break;

				case "Skelett Krieger":
					achievements.SkeletonKills++;
					break;
				default:
					break;
			}
			
			// Boss wins also count boss kills, notify the player object and open the first-boss
			// dialog once per profile.
			if (this.encounter.fighterTwo.IsThisBoss()) {
				achievements.BossKills++;
				if (!TutorialIsActive()) {
					achievements.IncrBosses();
				}
				player.BossDefeated();
				if(!PlayerPrefs.HasKey("Profile" + profile + "FirstBossDownDialog")){
					firstBossDownDialog.gameObject.SetActive(true);
					PlayerPrefs.SetInt("Profile" + profile + "FirstBossDownDialog", 1);
				}
			} 
			// Reports the dungeon's current progression to the player for each counted win.
			player.CompletedDungeonLevel(newDungeon.PlayerProgression);
		}
		
		// Last-boss win: the matching dungeon's finish flag is stored and its boss-down dialog
		// opens once per profile.
		if(encounter.gameObject.name == lastBoss.name && postFightState.state == UIPostfightState.PostFightState.AfterBattle)
		{
			switch(newDungeon.DungeonName){
				case "Wald":
					achievements.Dungeon1Win = true;
					PlayerPrefs.SetInt("Profile" + profile + "WoodBossFinished", 1);
					if(!PlayerPrefs.HasKey("Profile" + profile + "Woods30BossDownDialog")){
						dungeonForest30BossDownDialog.gameObject.SetActive(true);
						PlayerPrefs.SetInt("Profile" + profile + "Woods30BossDownDialog", 1);
					}
					break;
				case "Hoehle":
					achievements.Dungeon2Win = true;
					PlayerPrefs.SetInt("Profile" + profile + "CaveBossFinished", 1);
					if(!PlayerPrefs.HasKey("Profile" + profile + "Cave60BossDownDialog")){
						dungeonCave60CombatDialog.gameObject.SetActive(true);
						PlayerPrefs.SetInt("Profile" + profile + "Cave60BossDownDialog", 1);
					}
					break;
				case "Verlies":
					achievements.Dungeon3Win = true;
					PlayerPrefs.SetInt("Profile" + profile + "CatacombsBossFinished", 1);
					if(!PlayerPrefs.HasKey("Profile" + profile + "Catacombs100BossDownDialog")){
						dungeonCatacombs100BossDownDialog.gameObject.SetActive(true);
						PlayerPrefs.SetInt("Profile" + profile + "Catacombs100BossDownDialog", 1);
					}
					break;
				default:
					break;
			}
			
			// Inside the last-boss branch and only if the player did not level up, one hint opens,
			// HP taking precedence. Example: max HP 200 gives a threshold of 70, so 69 HP triggers
			// it; total mana 50 gives 10, so 9 mana triggers it. Outside the tutorial each hint
			// opens once per session.
			if(!player.Leveled){
				if(player.HPNow < (int)(player.GetMaxHP() * 0.35f) && !PlayerLowHPOnce){
					if(tutorial == null){
						lowHpDialog.gameObject.SetActive(true);
						PlayerLowHPOnce = true;
					}
				} else if(player.ManaNow < (int)(player.totalManaPoints() * 0.20f) && !PlayerLowMPOnce){
					if(tutorial == null){
						lowMpDialog.gameObject.SetActive(true);
						PlayerLowMPOnce = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// At most one dialog per call. Progress milestones for the current dungeon come first and
	/// return at once; then the first elite outside the tutorial; then the level gap between player
	/// and fighter. Each is guarded by a per-profile key.
	/// </summary>
	void CheckDialogRequirements()
	{
		switch(newDungeon.DungeonName)
		{
		case "Wald":
			if(newDungeon.PlayerProgression == 5 && !PlayerPrefs.HasKey("Profile" + profile + "WoodsPrefight5Dialog")){
				dungeonForest5Dialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "WoodsPrefight5Dialog", 1);
				return;
			} else if(newDungeon.PlayerProgression == 10 && !PlayerPrefs.HasKey("Profile" + profile + "WoodsPrefight10Dialog")){
				dungeonForest10Dialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "WoodsPrefight10Dialog", 1);
				return;
			} else if(newDungeon.PlayerProgression == 20 && !PlayerPrefs.HasKey("Profile" + profile + "WoodsPrefight20Dialog")){
				dungeonForest20BossDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "WoodsPrefight20Dialog", 1);
				return;
			} else if(newDungeon.PlayerProgression == 30 && !PlayerPrefs.HasKey("Profile" + profile + "WoodsPrefight30Dialog")){
				dungeonForest30BossDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "WoodsPrefight30Dialog", 1);
				return;
			}
			break;
		case "Hoehle":
			if(newDungeon.PlayerProgression == 1 && !PlayerPrefs.HasKey("Profile" + profile + "CavePrefight1Dialog")){
				dungeonCave1Dialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "CavePrefight1Dialog", 1);
				return;
			} else if(newDungeon.PlayerProgression == 60 && !PlayerPrefs.HasKey("Profile" + profile + "Cave60CombatDialog")){
				dungeonCave60CombatDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "Cave60CombatDialog", 1);
				return;
			}
			break;
		case "Verlies":
			if(newDungeon.PlayerProgression == 1 && !PlayerPrefs.HasKey("Profile" + profile + "CatacombsPrefight1Dialog")){
				Debug.Log ("Tower1 Dialog is opening because it does not exist in PlayerPrefs");
				dungeonCatacombs1Dialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "CatacombsPrefight1Dialog", 1);
				return;
			} else if(newDungeon.PlayerProgression == 100 && !PlayerPrefs.HasKey("Profile" + profile + "Catacombs100CombatDialog")){
				dungeonCatacombs100CombatDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "Catacombs100CombatDialog", 1);
				return;
			}
			break;
		default:
			break;
		}
		
		if(tutorial == null){
			if(encounter.GetComponent<Monster>().elite && !PlayerPrefs.HasKey ("Profile" + profile + "EliteEncounter")){
				firstEliteEncounterDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "EliteEncounter", 1);
				return;
			}
		}
		
		// The gap must exceed 10. Example: player 5 against 16 opens TooStrongDialog; player 30
		// against 19 opens NoXP; a gap of exactly 10 opens neither.
		if(player.level + 10 < encounter.fighterTwo.level) {
			if(!PlayerPrefs.HasKey("Profile" + profile + "TooStrongDialog")){
				tooStrongDialog.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "TooStrongDialog", 1);
			}
		} else if(player.level - 10 > encounter.fighterTwo.level) {
			if(!PlayerPrefs.HasKey("Profile" + profile + "NoXP")){
				noXP.gameObject.SetActive(true);
				PlayerPrefs.SetInt("Profile" + profile + "NoXP", 1);
			}
		}
	}
	
	/// <summary>
	/// Starter kit for a skipped tutorial: level 3 with 180 XP, 200 gold, 1 diamond and 20
	/// adventure points, clones of both caps and the wooden sword in the inventory, and one skill
	/// with 3 skill XP.
	/// </summary>
	IEnumerator SetupNewPlayer()
	{
		// levelup
		this.player.level = 3;
		this.player.experiencePoints = 180;
		
		// add items to new chara
		this.Player.Gold = 200;
		this.Player.Diamond = 1;
		this.Player.adventurePoints = 20;
		
		yield return StartCoroutine(GiveToPlayer(Instantiate(strongCap) as GameObject));
		yield return StartCoroutine(GiveToPlayer(Instantiate(smartCap) as GameObject));
		yield return StartCoroutine(GiveToPlayer(Instantiate(woodenSword) as GameObject));
		
		// The skill is loaded by path and placed under the player's skill container, which needs
		// that resource to exist.
		GameObject skill = Instantiate(Resources.Load("PlayerSkills/Elementargeschoss")) as GameObject;
		skill.transform.parent = this.Player.mSkills;
		skill.GetComponent<SkillMin>().mSkillXp = 3;
		
		yield return null;
	}
	
	/// <summary>
	/// An item is given by parenting it under the player's inventory transform; the yield adds a
	/// frame per item.
	/// </summary>
	IEnumerator GiveToPlayer(GameObject newItem)
	{
		newItem.transform.parent = this.Player.mInventory;
		yield return null;
	}
	
	#endregion Player Management
	/// <summary>
	/// Unlike ClearDungeon this stops the dungeon music and leaves the encounter alone.
	/// </summary>
	public void ResetDungeon() {
		// Delete the actual dungeon
		if (this.newDungeon != null) {
			this.newDungeon.StopMusic();
			Destroy(newDungeon.gameObject);
			this.newDungeon = null;
		}
	}
	public void MainMusicPlay() {
		this.ResetDungeon();
		this.PlayMainMenuMusic();
	}
	
	// the main menu's music, the dungeon kept
	void PlayMainMenuMusic() {
		// Music settings are applied lazily on first use.
		if(!initMusic){
			this.InitializeMusic();
		}
		this.SetEffectVolume();
		if (!this.mainMenuMusic.isPlaying) {
			this.mainMenuMusic.Play();
		}
	}
	
	/// <summary>
	/// Silences the main menu music; used before combat and before the Escape reload.
	/// </summary>
	public void BlankMusic(){
		if(!initMusic){
			this.InitializeMusic();
		}
		this.SetEffectVolume();
		if (mainMenuMusic.isPlaying) {
			mainMenuMusic.Stop();
		}
	}
	/// <summary>
	/// Set once InitializeMusic has run, so later music calls skip reinitializing.
	/// </summary>
	bool initMusic = false;
	
	/// <summary>
	/// Only fills in a default effect volume of 1.0 when none is stored; an existing value is never
	/// overwritten.
	/// </summary>
	void SetEffectVolume() {
		if (!PlayerPrefs.HasKey("OptionEffectVolume")) {
			PlayerPrefs.SetFloat("OptionEffectVolume", 1.0f);
		}
	}
	
	#region tutorial
	// Tutorial handling
	public bool TutorialIsActive() {
		// Unity's overloaded null check also treats a destroyed tutorial object as null.
		if (this.tutorial == null) {
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Destroy takes effect at the end of the frame and tutorial is nulled only after ShowMainMenu
	/// returns, so ShowMainMenu still runs with TutorialIsActive true and BlankGUI hides the
	/// in-scene menus.
	/// </summary>
	public void EndTutorial() {
		if (this.tutorial != null) {
			Destroy(this.tutorial.gameObject);
			this.ShowMainMenu(true);
			this.tutorial = null;
		}
	}
	#endregion tutorial
	/// <summary>
	/// Only stores the reference; ClearEncounter later destroys it.
	/// </summary>
	public IEnumerator FillScenario(GameObject pScenario) {
		scenario = pScenario;
		yield return null;
	}

	/// <summary>
	/// The body has no yield, so this is an ordinary method: Destroy is issued as soon as it is
	/// called and it returns null rather than an enumerator. The field keeps its reference.
	/// </summary>
	public IEnumerator ClearScenario() {
		Destroy(scenario);
		return null;
	}
	
	/// <summary>
	/// Uses the stored music volume if there is one and otherwise keeps the AudioSource's own
	/// volume.
	/// </summary>
	void InitializeMusic(){
		if(PlayerPrefs.HasKey("OptionMusicVolume"))
		{
			mainMenuMusic.volume = PlayerPrefs.GetFloat("OptionMusicVolume");
		}
		initMusic = true;
	}
	
	
	///<summary>
	///Resets all variables attached with the first dungeon start, should be used when the player is going to do his first dungeon all over again
	///</summary>
	private void CleanDungeonLeftovers(){
		// Called from every ShowMainMenu, so returning to the city discards the saved position of
		// any dungeon run for the current profile.
		PlayerPrefs.DeleteKey("Profile" + profile + "LastEncounterLevel");
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeonProgress");
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeonAreaProgress");
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeonArea");
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeon");
		
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeonLevel");
		PlayerPrefs.DeleteKey("Profile" + profile + "ActiveDungeonSpawnIndex");
	}
}
