/*
 * Builds the game at startup as a chain of coroutines, each waited on before the next begins.
 * Start runs SetupGame, which spawns a GameManager and loads support objects from Resources or
 * inspector prefabs. It then clones the prefight, postfight and four skill menus into temp
 * instances, adds runtime components to the manager, and wires tutorial SequentialEvents, found by
 * path, to objects on those clones. The temp menu fields, dialogs and tutLoader are shared state
 * that every fill step reads, so the spawn steps must finish first. After the tutorial,
 * FillManagerAfterTutorial points the manager at Resources assets and destroys the clones.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One LoadManager per scene is assumed: Awake writes this object into the static instance, so a
/// second LoadManager that wakes later replaces the first as Instance.
/// </summary>
public class LoadManager : MonoBehaviour 
{
	#region variables
	/// <summary>
	/// Replaced during LoadEssentials from the FinalLoadObjects instance in both of its branches,
	/// and again by StartGame, so an inspector value here does not survive until FillTutorial reads
	/// it.
	/// </summary>
	[SerializeField] private TutorialLoader tutLoader;
	/// <summary>
	/// Replaced from FinalLoadObjects in LoadEssentials like tutLoader. Nearly every fill step and
	/// all five Swap helpers read its dialog objects, labels and continue buttons, so it must be
	/// set before FillTutorial.
	/// </summary>
	[SerializeField] private DialogLoader dialogs;
	[SerializeField] private GuiSoundManager soundManager;
	[SerializeField] private GameManager gameManager;
	/// <summary>
	/// Optional prefab. When null, SpawnPrefight loads the "GUI Prefight" asset instead. Either way
	/// the result is cloned into tempPrefight, and the fill steps only use that clone.
	/// </summary>
	[SerializeField] private PrefightLoader prefight;
	/// <summary>
	/// Optional prefab with the same null fallback as prefight, here to the "GUI Postfight" asset;
	/// the clone goes to tempPostfight.
	/// </summary>
	[SerializeField] private PostfightLoader postfight;
	/// <summary>
	/// Optional prefab for the default skill menu, falling back to "GUI Skills"; the clone goes to
	/// tempSkillMenu.
	/// </summary>
	[SerializeField] private SkillsLoader skills;
	/// <summary>
	/// Overwritten from FinalLoadObjects during LoadEssentials; the 1DialogWart event in
	/// Fill2Fight1 receives it in its activate list.
	/// </summary>
	[SerializeField] private GameObject woodBG;
	/// <summary>
	/// Allocated in Awake with six null slots; ClearTemporaryMenus destroys whatever each slot
	/// holds.
	/// </summary>
	private GameObject[] temporaryMenu;
	/// <summary>
	/// Live clone made by SpawnPrefight. Its children are handed to many tutorial events, and
	/// FillManagerAfterTutorial compares the manager's PrefightMenu with its MyUIRoot to decide
	/// whether to swap menus and destroy the clones.
	/// </summary>
	private PrefightLoader tempPrefight;
	private PostfightLoader tempPostfight;
	/// <summary>
	/// Four skill menu clones, one per layout: default, small, 3x2 and 16x10. Each gets its own
	/// parallel set of tutorial events and BoxCollider admins, so a change to one layout's wiring
	/// usually has to be repeated in the other three.
	/// </summary>
	private SkillsLoader tempSkillMenu;
	private SkillsLoader tempSmallSkillMenu;
	private SkillsLoader tempSkillMenu3x2;
	private SkillsLoader tempSkillMenu16x10;
	/// <summary>
	/// SpawnTutLanguage overwrites this with the clone it makes, so after setup it points at the
	/// scene instance rather than the prefab.
	/// </summary>
	[SerializeField] private UIRoot tutLanguage;
	/// <summary>
	/// Optional prefabs for the small, 3x2 and 16x10 skill menus, each falling back to its own
	/// Resources asset when null.
	/// </summary>
	[SerializeField] private SkillsLoader skillsSmall;
	[SerializeField] private SkillsLoader skills3x2;
	[SerializeField] private SkillsLoader skills16x10;
	/// <summary>
	/// Only written, through the TutShop setter.
	/// </summary>
	private TutShopLinker tutShop;
	[SerializeField] private Transform[] keepAlive;
	/// <summary>
	/// Progress label overwritten at each loading stage. It ends up holding the last stage reached,
	/// for example "Prefabs instantiated" once InstantiatePrefabMenus completes.
	/// </summary>
	private string debugString = "LoadManager initialized";
	/// <summary>
	/// SetupGame sets this false at its start and again at its end; ShowGUI sets it true.
	/// </summary>
	private bool showGUI = true;
	/// <summary>
	/// Assigned in Awake, so Instance reads null for any code that runs before this component's
	/// Awake.
	/// </summary>
	[SerializeField] private static LoadManager instance;
	[SerializeField] private bool ready = false;
	public static LoadManager Instance { get { return instance; } }
	/// <summary>
	/// Replaced in LoadEssentials with a clone of the "BlackScreen" asset and handed to the manager
	/// in FillGameManager.
	/// </summary>
	[SerializeField] private FadeTexture blackScreen;
	/// <summary>
	/// Replaced in LoadEssentials with a clone of "DevScaleGUI". SetupGame then waits for its
	/// DetermineAspectRatio before spawning any menu.
	/// </summary>
	[SerializeField] private DevGuiScale devScaler;
	/// <summary>
	/// Cloned from the "Globals" asset in LoadEssentials and handed to the manager in
	/// FillGameManager; SetGuiGlobal later reaches globals through GameManager.Instance.Globals.
	/// </summary>
	[SerializeField] private GlobalVariables globals;
	[SerializeField] private int prefabIndex;
	/// <summary>
	/// Filled by FillDungeons from dungeonLoader.Dungeons.
	/// </summary>
	[SerializeField] private Dungeon[] dungeons;
	/// <summary>
	/// SpawnShadows replaces these three with Resources clones; monsterFloor is readable through
	/// MonsterFloor.
	/// </summary>
	[SerializeField] private Transform playerShadow;
	[SerializeField] private Transform monsterShadow;
	[SerializeField] private Transform monsterFloor;
	[SerializeField] private AchievementManager achievementManager;
	/// <summary>
	/// Optional. When set, LoadEssentials replaces it with a clone of itself; when null it stays
	/// null and nothing is spawned.
	/// </summary>
	[SerializeField] private GameObject steam;
	/// <summary>
	/// Overwritten in LoadEssentials with a clone of the "Point light" asset, whatever the
	/// inspector held.
	/// </summary>
	[SerializeField] private GameObject pointLight;
	[SerializeField] private DungeonLoader dungeonLoader;
	/// <summary>
	/// Cloned from "MainMenuMusic" in LoadEssentials, then given to the manager as MainMenuMusic in
	/// ConstructGameManager.
	/// </summary>
	[SerializeField] private AudioSource mainMusic;
	/// <summary>
	/// When set, LoadEssentials clones it and reads tutLoader, dialogs and woodBG from the clone.
	/// When null, CreateFinalObjects spawns the "FinalObjects" resource and runs its
	/// ConstructFinalObjects before reading the same three references.
	/// </summary>
	[SerializeField] private FinalLoadObjects finalObjects;
	#endregion
	#region Properties
	public TutorialLoader TutLoader { get { return tutLoader; } set { tutLoader =  value; } }
	public DialogLoader Dialogs { get { return dialogs; } set { dialogs = value; } }
	public GameObject WoodBG { get { return woodBG; } set { woodBG = value; } }
	/// <summary>
	/// Write-only. A manager assigned here is the one the later fill steps, FillRest and
	/// FillManagerAfterTutorial work with.
	/// </summary>
	public GameManager Manager 
	{ 
		set 
		{
			gameManager = value;	
		}
	}
	public GuiSoundManager SoundManager { get { return soundManager; } }
	public Transform MonsterFloor { get { return monsterFloor; } }
	public bool Ready { get { return ready; } }
	/// <summary>
	/// Write-only setter for tutShop.
	/// </summary>
	public TutShopLinker TutShop { set { tutShop = value; } }
	#endregion
	
	#region MonoCalls
	/// <summary>
	/// Awake runs before Start, so Instance and the temporaryMenu array exist before SetupGame
	/// begins.
	/// </summary>
	private void Awake()
	{
		instance = this;
		temporaryMenu = new GameObject[6];
	}
	
	// Use this for initialization
	private void Start() 
	{
		// Start returns at once while SetupGame keeps running over many frames, because every step
		// yields at least one frame. Other scripts cannot assume setup is finished after Start.
		StartCoroutine(SetupGame());
	}
	#endregion
	#region Methods
	/// <summary>
	/// Hands gameManager and the MyUIRoot of both temp menus to fields on tutLoader.TU. Needs
	/// tutLoader from LoadEssentials and the temps from InstantiatePrefabMenus, which SetupGame
	/// runs earlier.
	/// </summary>
	private IEnumerator AssignToObject()
	{
		debugString = "AssignToObject()";
		tutLoader.TU.manager = gameManager;
		tutLoader.TU.prefight = tempPrefight.MyUIRoot;
		tutLoader.TU.postfight = tempPostfight.MyUIRoot;
		debugString = "Objects Assigned";
		yield return null;
	}
	
	/// <summary>
	/// Points the manager's six menu properties at the temp clones' UIRoots. That equality is what
	/// FillManagerAfterTutorial later tests before swapping them to Resources assets. The remaining
	/// references follow in frame-separated groups.
	/// </summary>
	private IEnumerator FillGameManager()
	{
		debugString = "FillGameManager()";
		gameManager.PrefightMenu = tempPrefight.MyUIRoot;
		gameManager.PostfightMenu = tempPostfight.MyUIRoot;
		gameManager.SkillsMenu = tempSkillMenu.MyUIRoot;
		gameManager.SmallSkillsMenu = tempSmallSkillMenu.MyUIRoot;
		gameManager.SkillsMenu3x2 = tempSkillMenu3x2.MyUIRoot;
		gameManager.SkillsMenu16x10 = tempSkillMenu16x10.MyUIRoot;
		// Splits the assignments over frames; none of the groups reads another's result.
		yield return null;
		gameManager.Globals = globals;
		gameManager.PlayerShadow = playerShadow;
		gameManager.MonsterShadow = monsterShadow;
		// GetComponent returns null when tutLoader.TU carries no SequentialEventManager, and
		// Tutorial is then set to null.
		gameManager.Tutorial = tutLoader.TU.GetComponent<SequentialEventManager>();
		yield return null;
		// dialogs fills its own references into the manager, so dialogs must already come from
		// LoadEssentials.
		dialogs.FillGameDialogs(gameManager);
		gameManager.BlackScreen = blackScreen;
		debugString = "Manager filled!";
		yield return null;
	}
	
	/// <summary>
	/// Adds runtime components to the manager's GameObject, a few per frame. The ones the manager
	/// keeps a handle to are stored through its properties. Runs before FillGameManager in
	/// SetupGame.
	/// </summary>
	private IEnumerator ConstructGameManager()
	{
		debugString = "ConstructGameManager()";
		gameManager.gameObject.AddComponent<LootDetails>();
		yield return null;
		gameManager.GoldStats = (GoldStats)gameManager.gameObject.AddComponent<GoldStats>();
		gameManager.gameObject.AddComponent<MerchantStats>();
		// AddComponent returns the new component, so Saver holds the very SaveManager added here.
		gameManager.Saver = gameManager.gameObject.AddComponent<SaveManager>();
		yield return null;
		// SaveManager gets its back-reference only after the frame wait, so anything it does in
		// that first frame runs with Manager unset.
		gameManager.Saver.Manager = gameManager;
		gameManager.gameObject.AddComponent<LocaHandler>();
		gameManager.gameObject.AddComponent<AudioListener>();
		yield return null;
		gameManager.Achievements = gameManager.gameObject.AddComponent<SkilltreeAchievements>();
		gameManager.gameObject.AddComponent<SkillGlobalInfo>();
		gameManager.gameObject.AddComponent<PlayerGlobalInfo>();
		yield return null;
		// Waits for AchievementManager to be spawned and parented under the manager before the
		// checker and loca components are added.
		yield return StartCoroutine(AddAchievementManager());
		gameManager.Checker = gameManager.gameObject.AddComponent<SpokenTextChecker>();
		gameManager.GuiLoca = gameManager.gameObject.AddComponent<GUILoca>();
		gameManager.MainMenuMusic = mainMusic;
		debugString = "Manager Built";
		yield return null;
	}
	
	private IEnumerator AddAchievementManager()
	{
		// Resources.Load returns null when the asset is missing. Instantiate then throws, which
		// ends this coroutine.
		AchievementManager aMan = (AchievementManager)Instantiate(Resources.Load("AchievementManager",typeof(AchievementManager)));
		// Parenting under the manager's transform moves the clone along with the manager's
		// hierarchy.
		aMan.transform.parent = gameManager.transform;
		yield return null;
	}
	
	/// <summary>
	/// Creates the support objects that are not menus. The finalObjects branch decides where
	/// tutLoader, dialogs and woodBG come from; both branches set all three before the Resources
	/// loads below.
	/// </summary>
	private IEnumerator LoadEssentials()
	{
		debugString = "LoadEssentials()";
		// Overwrites any inspector value. SetupGame calls DetermineAspectRatio on this clone right
		// after this coroutine ends.
		devScaler = (DevGuiScale)Instantiate(Resources.Load("DevScaleGUI", typeof(DevGuiScale)));
		yield return null;
		if(finalObjects != null)
		{
			// Instantiate returns a scene copy, so the field now points at the clone and every
			// later read, including the three below, goes to it.
			finalObjects = Instantiate(finalObjects) as FinalLoadObjects;
			tutLoader = finalObjects.TutLoader;
			dialogs = finalObjects.DiagLoader;
			woodBG = finalObjects.WoodBG;
		}
		else
		{
			// Waiting on the nested coroutine means CreateFinalObjects has finished
			// ConstructFinalObjects and set the three references before the loads below.
			yield return StartCoroutine(CreateFinalObjects());	
		}
		blackScreen = (FadeTexture)Instantiate(Resources.Load("BlackScreen", typeof(FadeTexture)));
		globals = (GlobalVariables)Instantiate(Resources.Load("Globals", typeof(GlobalVariables)));
		pointLight = (GameObject)Instantiate(Resources.Load("Point light", typeof(GameObject)));
		if(steam != null)
		{
			// The field is overwritten with the clone, so running this again would clone the
			// clone.
			steam = (GameObject)Instantiate(steam);
		}
		mainMusic = (AudioSource)Instantiate(Resources.Load("MainMenuMusic", typeof(AudioSource)));
		yield return null;
	}
	
	/// <summary>
	/// Spawns the "FinalObjects" resource and polls it once per frame for a FinalLoadObjects
	/// component. It then runs that component's ConstructFinalObjects on the component's own
	/// coroutine host and waits for it, and only after that copies TutLoader, DiagLoader and
	/// WoodBG. If the spawned object never carries the component, the loop logs every frame and
	/// this coroutine never finishes.
	/// </summary>
	private IEnumerator CreateFinalObjects()
	{
		GameObject flo = (GameObject)Instantiate(Resources.Load("FinalObjects"));
		Debug.Log("flo = " + flo);
		while(finalObjects == null)
		{
			Debug.Log("FinalObjects is still null!");
			finalObjects = flo.GetComponent<FinalLoadObjects>();
			yield return null;
		}
		// Started on finalObjects, so the coroutine belongs to that object and stops if it is
		// disabled or destroyed.
		yield return finalObjects.StartCoroutine(finalObjects.ConstructFinalObjects());
		
		tutLoader = finalObjects.TutLoader;
		dialogs = finalObjects.DiagLoader;
		woodBG = finalObjects.WoodBG;
		yield return null;
	}
	
	/// <summary>
	/// Same spawn-and-poll as CreateFinalObjects, but it stops once the component is found.
	/// ConstructFinalObjects is not run, and tutLoader, dialogs and woodBG keep their previous
	/// values.
	/// </summary>
	private IEnumerator CreateFinalObjectsDebug()
	{
		GameObject flo = (GameObject)Instantiate(Resources.Load("FinalObjects"));
		Debug.Log("flo = " + flo);
		while(finalObjects == null)
		{
			Debug.Log("FinalObjects is still null!");
			finalObjects = flo.GetComponent<FinalLoadObjects>();
			yield return null;
		}
		yield return null;
	}
	
	/// <summary>
	/// Takes dungeonLoader.Dungeons as it is; dungeonLoader has to be set in the inspector or this
	/// throws.
	/// </summary>
	private IEnumerator FillDungeons()
	{
		dungeons = dungeonLoader.Dungeons;
		yield return null;
	}
	
	/// <summary>
	/// Uses the prefight menu as a marker for all six. While the manager's PrefightMenu is still
	/// the temp clone's MyUIRoot, every menu property is pointed at its Resources asset and the six
	/// clones are destroyed. If PrefightMenu was changed in any other way, nothing happens.
	/// </summary>
	public void FillManagerAfterTutorial()
	{
		Debug.Log("FillManagerAfterTutorial() called");
		if(gameManager.PrefightMenu == tempPrefight.MyUIRoot)
		{
			// Resources.Load returns the asset itself, not a scene instance, so after this the
			// manager holds asset references.
			gameManager.PrefightMenu = (UIRoot)Resources.Load("GUI Prefight", typeof(UIRoot));
			gameManager.PostfightMenu = (UIRoot)Resources.Load("GUI Postfight", typeof(UIRoot));
			gameManager.SkillsMenu = (UIRoot)Resources.Load("GUI Skills", typeof(UIRoot));
			gameManager.SmallSkillsMenu = (UIRoot)Resources.Load("GUI Skills Small", typeof(UIRoot));
			gameManager.SkillsMenu3x2 = (UIRoot)Resources.Load("GUI Skills3x2", typeof(UIRoot));
			gameManager.SkillsMenu16x10 = (UIRoot)Resources.Load("GUI Skills16x10", typeof(UIRoot));
			// Destroy takes effect at the end of the frame. The temp fields keep their references,
			// which Unity's == null check then reports as null.
			Destroy(tempPostfight.gameObject);
			Destroy(tempPrefight.gameObject);
			Destroy(tempSkillMenu.gameObject);
			Destroy(tempSmallSkillMenu.gameObject);
			Destroy(tempSkillMenu3x2.gameObject);
			Destroy(tempSkillMenu16x10.gameObject);
		}
	}
	
	#region FillSequenseEvents
	/// <summary>
	/// Runs each tutorial section filler in order, each waiting for the previous one. Every filler
	/// looks up SequentialEvents by slash-separated path through tutLoader.FindEvent and reads the
	/// temp menus and dialogs, so this must come after InstantiatePrefabMenus and LoadEssentials.
	/// </summary>
	public IEnumerator FillTutorial()
	{
		debugString = "FillTutorial()";
		
		yield return StartCoroutine(Fill2Fight1());
		
		yield return StartCoroutine(Fill3MenuTutorial());
		
		yield return StartCoroutine(Fill4Helmet());
		
		yield return StartCoroutine(Fill5MoskitoKampfFix());
		
		yield return StartCoroutine(Fill6NextHelm());
		
		yield return StartCoroutine(Fill7SpiderFight());
		
		yield return StartCoroutine(Fill8NextFight());
		
		yield return StartCoroutine(FillRest());
		
		// Collider admins come last; they only read SkillBoxColliders from the four temp skill
		// menus.
		yield return StartCoroutine(FillBoxColliderAdmins());
		
		debugString = "Tutorial filled";
		yield return null;
	}
	
	#region helpers
	
	/// <summary>
	/// Overwrites slot 0 of the event's existing activate and deactivate arrays rather than
	/// replacing them. The event must already hold arrays of at least one element, or this throws.
	/// It also sets ButtonContinueDialog as the event's button and points the event's SpokenText at
	/// the Teach label; an event without a SpokenText makes GetComponent return null and the call
	/// throw.
	/// </summary>
	private void SwapWartToTeach(SequentialEvent pEvent)
	{
		pEvent.activate[0] = dialogs.DialogTeach;
		pEvent.deactivate[0] = dialogs.DialogWart;
		pEvent.theButton = dialogs.ButtonContinueDialog;
		pEvent.GetComponent<SpokenText>().FillTargetLabel(dialogs.Teachlabel);
	}
	
	/// <summary>
	/// Mirror of SwapWartToTeach: slot 0 turns DialogWart on and DialogTeach off, and the spoken
	/// text targets WartLabel.
	/// </summary>
	private void SwapTeachToWart(SequentialEvent pEvent)
	{
		pEvent.activate[0] = dialogs.DialogWart;
		pEvent.deactivate[0] = dialogs.DialogTeach;
		pEvent.theButton = dialogs.ButtonContinueDialog;
		pEvent.GetComponent<SpokenText>().FillTargetLabel(dialogs.WartLabel);
	}
	
	/// <summary>
	/// Like SwapTeachToWart, but the dialog turned off is DialogEmily.
	/// </summary>
	private void SwapEmilyToWart(SequentialEvent pEvent)
	{
		pEvent.activate[0] = dialogs.DialogWart;
		pEvent.deactivate[0] = dialogs.DialogEmily;
		pEvent.theButton = dialogs.ButtonContinueDialog;
		pEvent.GetComponent<SpokenText>().FillTargetLabel(dialogs.WartLabel);		
	}
	
	/// <summary>
	/// Slot 0 turns DialogEnemy on and DialogWart off, with the spoken text aimed at EnemyLabel; it
	/// needs the same preexisting arrays and SpokenText.
	/// </summary>
	private void SwapWartToEnemy(SequentialEvent pEvent)
	{
		pEvent.activate[0] = dialogs.DialogEnemy;
		pEvent.deactivate[0] = dialogs.DialogWart;
		pEvent.theButton = dialogs.ButtonContinueDialog;
		pEvent.GetComponent<SpokenText>().FillTargetLabel(dialogs.EnemyLabel);		
	}
	
	/// <summary>
	/// Reverse of SwapWartToEnemy, returning the speaker to DialogWart.
	/// </summary>
	private void SwapEnemyToWart(SequentialEvent pEvent)
	{
		pEvent.activate[0] = dialogs.DialogWart;
		pEvent.deactivate[0] = dialogs.DialogEnemy;
		pEvent.theButton = dialogs.ButtonContinueDialog;
		pEvent.GetComponent<SpokenText>().FillTargetLabel(dialogs.WartLabel);
	}
	
	/// <summary>
	/// Spawns every clone the fill steps read, one helper per step, each awaited. The spawn helpers
	/// do not read each other's fields, so their order only shows in the debugString trail.
	/// </summary>
	private IEnumerator InstantiatePrefabMenus()
	{
		debugString = "InstantiatePrefabMenus()";
		yield return StartCoroutine(SpawnPrefight());
		debugString = "Prefight spawned";
		yield return StartCoroutine(SpawnPostfight());
		debugString = "Postfight spawned";
		yield return StartCoroutine(SpawnSkills());
		debugString = "SkillMenu spawned";
		yield return StartCoroutine(SpawnShadows());
		debugString = "Shadows Spawned";
		yield return StartCoroutine(SpawnSmallSkills());
		debugString = "4x3 skills spawned";
		yield return StartCoroutine(Spawn3x2Skills());
		debugString = "3x2 skills spawned";
		yield return StartCoroutine(Spawn16x10Skills());
		debugString = "16x10 skills spawned";
		yield return StartCoroutine(SpawnSoundManager());
		debugString = "SoundManager spawned";
		yield return StartCoroutine(SpawnTutLanguage());
		debugString = "Prefabs instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Always loads from Resources and overwrites the inspector values of all three.
	/// </summary>
	private IEnumerator SpawnShadows()
	{
		playerShadow = (Transform)Instantiate(Resources.Load("PlayerShadow", typeof(Transform)));
		monsterShadow = (Transform)Instantiate(Resources.Load("MonsterShadow", typeof(Transform)));
		monsterFloor = (Transform)Instantiate(Resources.Load("Monsterfloor", typeof(Transform)));
		yield return null;
	}
	
	/// <summary>
	/// An inspector prefab takes priority; when it is null, the "GUI Prefight" asset, loaded as
	/// PrefightLoader, is cloned instead. If neither exists, Instantiate receives null and throws,
	/// which ends this coroutine.
	/// </summary>
	private IEnumerator SpawnPrefight()
	{
		if(prefight == null)
		{
			tempPrefight = (PrefightLoader)Instantiate(Resources.Load("GUI Prefight", typeof(PrefightLoader)));
		}
		else
		{
			tempPrefight = Instantiate(prefight) as PrefightLoader;
		}
		debugString = "Prefight instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Same prefab-or-Resources choice as SpawnPrefight, for the postfight menu and "GUI
	/// Postfight".
	/// </summary>
	private IEnumerator SpawnPostfight()
	{
		if(postfight == null)
		{
			tempPostfight = (PostfightLoader)Instantiate(Resources.Load("GUI Postfight", typeof(PostfightLoader)));
		}
		else
		{
			 tempPostfight = Instantiate(postfight) as PostfightLoader;
		}
		debugString = "Postfight instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Same choice for the default skill menu, falling back to "GUI Skills".
	/// </summary>
	private IEnumerator SpawnSkills()
	{
		if(skills == null)
		{
			tempSkillMenu = (SkillsLoader)Instantiate(Resources.Load("GUI Skills", typeof(SkillsLoader)));
		}
		else
		{
			tempSkillMenu = Instantiate(skills) as SkillsLoader;
		}
		debugString = "Skills instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Same choice for the small skill menu, falling back to "GUI Skills Small".
	/// </summary>
	private IEnumerator SpawnSmallSkills()
	{
		if(skillsSmall == null)
		{
			tempSmallSkillMenu = (SkillsLoader)Instantiate(Resources.Load("GUI Skills Small", typeof(SkillsLoader)));
		}
		else
		{
			tempSmallSkillMenu = Instantiate(skillsSmall) as SkillsLoader;
		}
		debugString = "SmallSkills instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Same choice for the 3x2 skill menu, falling back to "GUI Skills3x2".
	/// </summary>
	private IEnumerator Spawn3x2Skills()
	{
		if(skills3x2 == null)
		{
			tempSkillMenu3x2 = (SkillsLoader)Instantiate(Resources.Load("GUI Skills3x2", typeof(SkillsLoader)));
		}
		else
		{
			tempSkillMenu3x2 = Instantiate(skills3x2) as SkillsLoader;
		}
		debugString = "3x2Skills instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Same choice for the 16x10 skill menu, falling back to "GUI Skills16x10".
	/// </summary>
	private IEnumerator Spawn16x10Skills()
	{
		if(skills16x10 == null)
		{
			tempSkillMenu16x10 = (SkillsLoader)Instantiate(Resources.Load("GUI Skills16x10", typeof(SkillsLoader)));
		}
		else
		{
			tempSkillMenu16x10 = Instantiate(skills16x10) as SkillsLoader;
		}
		debugString = "16x10Skills instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Destroys whatever each of the six slots made in Awake holds; destruction happens at the end
	/// of the frame, and the slots keep their references.
	/// </summary>
	public void ClearTemporaryMenus()
	{
		foreach(GameObject g in temporaryMenu)
		{
			Destroy(g);	
		}
	}
	
	/// <summary>
	/// Unlike the menu spawners, this writes the clone back into soundManager, so afterwards the
	/// field and the SoundManager property refer to the live instance.
	/// </summary>
	private IEnumerator SpawnSoundManager()
	{
		if(soundManager == null)
		{
			soundManager = (GuiSoundManager)Instantiate(Resources.Load("GuiSoundManager", typeof(GuiSoundManager)));
		}
		else
		{
			soundManager = Instantiate(soundManager) as GuiSoundManager;	
		}
		debugString = "SoundManager instantiated";
		yield return null;
	}
	
	/// <summary>
	/// Writes the clone back into tutLanguage, the same way SpawnSoundManager does for
	/// soundManager.
	/// </summary>
	private IEnumerator SpawnTutLanguage()
	{
		if(tutLanguage == null)
		{
			tutLanguage = (UIRoot)Instantiate(Resources.Load("Tut Language", typeof(UIRoot)));
		}
		else
		{
			tutLanguage = Instantiate(tutLanguage) as UIRoot;
		}
		debugString = "TutLanguage instantiated";
		yield return null;
	}
	#endregion
	#region new Sceneloading
	private void OnLevelWasLoaded(int l)
	{
	}
	
	/// <summary>
	/// Advances by the current scene name: "PreLoad1" goes to PreLoad2 and "PreLoad2" to PreLoad3.
	/// Any other name only waits a frame.
	/// </summary>
	private IEnumerator LoadNextScene()
	{
		switch(Application.loadedLevelName)
		{
			case "PreLoad1":
				yield return StartCoroutine(LoadScene2());
			break;
			
			case "PreLoad2":
				yield return StartCoroutine(LoadScene3());
			break;
		}
		yield return null;
	}
	
	private IEnumerator LoadScene2()
	{
		// Application.LoadLevel swaps scenes after the current frame; objects not kept with
		// DontDestroyOnLoad are destroyed along with the old scene.
		Application.LoadLevel("PreLoad2");
		yield return null;
	}
	
	private IEnumerator LoadScene3()
	{
		Application.LoadLevel("PreLoad3");
		yield return null;
	}
	
	#endregion
	
	/// <summary>
	/// Wires the first-fight section. Each block builds fresh arrays of a fixed length, fills them,
	/// and hands them, sometimes with a button, to the event at the given path. Adding an object
	/// means enlarging the matching new GameObject[n] as well, or the extra assignment throws
	/// IndexOutOfRange.
	/// </summary>
	private IEnumerator Fill2Fight1()
	{
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1AutoFightDelay
		activates = new GameObject[0];
		// Seven slots for the seven objects listed below; the activate list for this event is
		// empty.
		deactivates = new GameObject[7];
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = CheckObjectValidity(tempPrefight.Flucht.gameObject);
		deactivates[3] = tempPrefight.Inventar.gameObject;
		deactivates[4] = tempPrefight.Skills.gameObject;
		deactivates[5] = tempPrefight.Kampf.gameObject;
		deactivates[6] = dialogs.ButtonDungeonContinue.gameObject;
		tutLoader.FindEvent("2Fight1/1AutoFightDelay").FillActivateArray(activates, deactivates);
		
		//2PlayerDies
		activates = new GameObject[1];
		activates[0] = tempPostfight.DWegwerfen;
		deactivates = new GameObject[1];
		deactivates[0] = tempPostfight.Wegwerfen.gameObject;
		tutLoader.FindEvent("2Fight1/2PlayerDies").FillActivateArray(activates, deactivates);
		// click[0] writes into the event's existing click array, so that event must already have a
		// click array of at least one element.
		tutLoader.FindEvent("2Fight1/2PlayerDies").click[0] = tempPrefight.Kampf.gameObject;
		
		//4Fight1Dialog
		//1Fade
		deactivates = new GameObject[1];
		deactivates[0] = tempPrefight.gameObject;
		// An empty activate list, so this event receives only the deactivation of the whole
		// prefight clone.
		tutLoader.FindEvent("2Fight1/4Fight1Dialog/1Fade").FillActivateArray(new GameObject[0], deactivates);
		
		//1DialogWart
		activates = new GameObject[5];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempPrefight.Kampf.gameObject;
		activates[3] = woodBG;
		activates[4] = dialogs.TutBackground;
		// Passes an activate list and the continue button, with no deactivate list.
		tutLoader.FindEvent("2Fight1/4Fight1Dialog/1DialogWart").FillActivateArray(activates, dialogs.ButtonContinueDialog);
		
		//3DialogWart
		SwapWartToTeach(tutLoader.FindEvent("2Fight1/4Fight1Dialog/3DialogWart"));
		
		SwapTeachToWart(tutLoader.FindEvent("2Fight1/4Fight1Dialog/3DialogWart"));
		
		//4DialogTeach
		SwapWartToTeach(tutLoader.FindEvent("2Fight1/4Fight1Dialog/4DialogTeach"));
		
		//5DialogWart
		SwapTeachToWart(tutLoader.FindEvent("2Fight1/4Fight1Dialog/5DialogWart"));
		
		//6DialogTeach
		SwapWartToTeach(tutLoader.FindEvent("2Fight1/4Fight1Dialog/6DialogTeach"));
		
		//7DialogWart
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonDungeonContinue2.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		// The button here is ButtonDungeonContinue2, which this event activates while turning the
		// normal continue button off.
		tutLoader.FindEvent("2Fight1/4Fight1Dialog/7DialogWart").FillActivateArray(activates, deactivates, dialogs.ButtonDungeonContinue2);
		yield return null;
	}
	
	/// <summary>
	/// Wires the menu tutorial in three parts: inventory, skills and combat. The inventory and
	/// skills parts use tutLoader.Inventory and tutLoader.Skills; the prefight and loot steps use
	/// tempPrefight and tempPostfight.
	/// </summary>
	private IEnumerator Fill3MenuTutorial()
	{
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1Inventory
		//8DialogTeach
		activates = new GameObject[7];
		// Seven of each: four prefight objects swap from their plain versions to their D-prefixed
		// versions, while the teach dialog, continue button and GuiMask come on.
		deactivates = new GameObject[7];
		activates[0] = CheckObjectValidity(dialogs.DialogTeach);
		activates[1] = CheckObjectValidity(dialogs.ButtonContinueDialog.gameObject);
		activates[2] = CheckObjectValidity(dialogs.GuiMask);
		activates[3] = CheckObjectValidity(tempPrefight.DFlucht);
		activates[4] = CheckObjectValidity(tempPrefight.DInventar);
		activates[5] = CheckObjectValidity(tempPrefight.DKampf);
		activates[6] = CheckObjectValidity(tempPrefight.DSkills);
		deactivates[0] = dialogs.DialogWart;
		deactivates[1] = dialogs.TutBackground;
		deactivates[2] = dialogs.ButtonDungeonContinue2.gameObject;
		deactivates[3] = tempPrefight.Flucht.gameObject;
		deactivates[4] = tempPrefight.Inventar.gameObject;
		deactivates[5] = tempPrefight.Kampf.gameObject;
		deactivates[6] = tempPrefight.Skills.gameObject;
		tutLoader.FindEvent("3MenuTutorial/1Inventory/8DialogTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//9CanInventory
		activates = new GameObject[1];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.TutInventar.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DInventar;
		// In these blocks the third argument is either the dialog continue button or the menu
		// button the same step has just enabled; here that is TutInventar, enabled in slot 0.
		tutLoader.FindEvent("3MenuTutorial/1Inventory/9CanInventory").FillActivateArray(activates, deactivates, tempPrefight.TutInventar);
		
		//10InventoryOpen
		activates = new GameObject[3];
		activates[0] = tutLoader.Inventory.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = dialogs.ButtonContinueDialog.gameObject;
		// No deactivate list: the inventory and teach dialog are added on top of what is already
		// showing.
		tutLoader.FindEvent("3MenuTutorial/1Inventory/10InventoryOpen").FillActivateArray(activates, dialogs.ButtonContinueDialog);
		
		//11CanEquip
		activates = new GameObject[1];
		deactivates = new GameObject[4];
		activates[0] = tutLoader.Inventory.ButtonLeft.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = tutLoader.Inventory.DLeft;
		deactivates[2] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[3] = tutLoader.Inventory.ButtonRight.gameObject;
		tutLoader.FindEvent("3MenuTutorial/1Inventory/11CanEquip").FillActivateArray(activates, deactivates, tutLoader.Inventory.ButtonLeft);
		
		//12Teach
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tutLoader.Inventory.DLeft;
		deactivates[0] = tutLoader.Inventory.ButtonLeft.gameObject;
		deactivates[1] = tutLoader.Inventory.DBack;
		tutLoader.FindEvent("3MenuTutorial/1Inventory/12Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13Equipped
		activates = new GameObject[1];
		deactivates = new GameObject[4];
		activates[0] = tutLoader.Inventory.ButtonDebug.gameObject;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tutLoader.Inventory.DBack;
		deactivates[3] = tutLoader.Inventory.ButtonRight.gameObject;
		tutLoader.FindEvent("3MenuTutorial/1Inventory/13Equipped").FillActivateArray(activates, deactivates, tutLoader.Inventory.ButtonDebug);
		
		//2Skills
		//12DialogTeach
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = tempPrefight.DInventar;
		activates[2] = dialogs.DialogTeach;
		deactivates[0] = tutLoader.Inventory.gameObject;
		deactivates[1] = tempPrefight.TutInventar.gameObject;
		tutLoader.FindEvent("3MenuTutorial/2Skills/12DialogTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13CanOpen
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = tempPrefight.DInventar;
		activates[2] = tempPrefight.TutSkills.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		// ButtonContinueDialog appears in both lists of this event; which one wins depends on the
		// order in which SequentialEvent applies them.
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DSkills;
		tutLoader.FindEvent("3MenuTutorial/2Skills/13CanOpen").FillActivateArray(activates, deactivates, tempPrefight.TutSkills);
		
		//14SkillMenu
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tutLoader.Skills.gameObject;
		activates[1] = tempPrefight.DSkills;
		deactivates[0] = tempPrefight.TutSkills.gameObject;
		deactivates[1] = tempPrefight.gameObject;
		// The button is Button1 of tutLoader.Skills, the tutorial's own skill menu, not the temp
		// skill menu clone.
		tutLoader.FindEvent("3MenuTutorial/2Skills/14SkillMenu").FillActivateArray(activates, deactivates, tutLoader.Skills.Button1);
		
		//15Equipped
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tutLoader.Skills.DButton1;
		deactivates[0] = tutLoader.Skills.Button1.gameObject;
		tutLoader.FindEvent("3MenuTutorial/2Skills/15Equipped").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);

		//16CanExit
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tutLoader.Skills.ButtonDebug.gameObject;
		activates[1] = tempPrefight.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tutLoader.Skills.DBack;
		tutLoader.FindEvent("3MenuTutorial/2Skills/16CanExit").FillActivateArray(activates, deactivates, tutLoader.Skills.ButtonDebug);
		
		//3Combat
		//12DialogTeach
		activates = new GameObject[2];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[0] = tutLoader.Skills.gameObject;
		tutLoader.FindEvent("3MenuTutorial/3Combat/12DialogTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//14GoFight
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.Kampf.gameObject;
		activates[1] = tempPrefight.KampfOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = tempPrefight.DKampf;
		deactivates[2] = dialogs.ButtonContinueDialog.gameObject;
		tutLoader.FindEvent("3MenuTutorial/3Combat/14GoFight").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		
		//15SkillFail
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogWart;
		activates[2] = tempPrefight.DKampf;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		tutLoader.FindEvent("3MenuTutorial/3Combat/15SkillFail").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//16SkillFail
		SwapWartToTeach(tutLoader.FindEvent("3MenuTutorial/3Combat/16SkillFail"));
		
		//17AutoFightGo
		activates = new GameObject[1];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.TutKampf.gameObject;
		
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempPrefight.DKampf;
		// No button argument; the next line sets the click target to the same TutKampf object that
		// this event activates.
		tutLoader.FindEvent("3MenuTutorial/3Combat/17AutoFightGo").FillActivateArray(activates, deactivates);
		tutLoader.FindEvent("3MenuTutorial/3Combat/17AutoFightGo").click[0] = tempPrefight.TutKampf.gameObject;
		
		//18SkillSuccess
		activates = new GameObject[2];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[0] = tempPrefight.TutKampf.gameObject;
		tutLoader.FindEvent("3MenuTutorial/3Combat/18SkillSuccess").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//19SkillSuccess
		SwapWartToTeach(tutLoader.FindEvent("3MenuTutorial/3Combat/19SkillSuccess"));
		
		//20TakeLoot
		activates = new GameObject[2];
		deactivates = new GameObject[6];
		activates[0] = tempPostfight.GoldIcon;
		activates[1] = tempPostfight.NehmenOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = tempPostfight.Diamanten.gameObject;
		deactivates[2] = tempPostfight.Inventar.gameObject;
		deactivates[3] = tempPostfight.Wegwerfen.gameObject;
		deactivates[4] = tempPostfight.DWegwerfen;
		deactivates[5] = dialogs.ButtonContinueDialog.gameObject;
		// The activate list shows GoldIcon and NehmenOlli, but the button passed is
		// tempPostfight.Nehmen itself.
		tutLoader.FindEvent("3MenuTutorial/3Combat/20TakeLoot").FillActivateArray(activates, deactivates, tempPostfight.Nehmen);

		yield return null;
	}
	
	/// <summary>
	/// Wires the helmet section: a dungeon continue transition, a teach dialog, then opening the
	/// inventory and equipping through ButtonLeft.
	/// </summary>
	private IEnumerator Fill4Helmet()
	{
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1Transition
		activates = new GameObject[1];
		activates[0] = dialogs.ButtonDungeonContinue3.gameObject;
		tutLoader.FindEvent("4Helmet/1Transition").FillActivateArray(activates);
		// The button this event activates is also its click target, so both refer to
		// ButtonDungeonContinue3.
		tutLoader.FindEvent("4Helmet/1Transition").click[0] = dialogs.ButtonDungeonContinue3.gameObject;
		
		//2dialogteach
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = tempPrefight.DKampf;
		deactivates[0] = dialogs.ButtonDungeonContinue3.gameObject;
		deactivates[1] = tempPrefight.TutKampf.gameObject;
		tutLoader.FindEvent("4Helmet/2dialogteach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//3GoInventory
		activates = new GameObject[2];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.TutInventar.gameObject;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DInventar;
		deactivates[2] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[3] = dialogs.DialogTeach;
		tutLoader.FindEvent("4Helmet/3GoInventory").FillActivateArray(activates, deactivates, tempPrefight.TutInventar);
		
		//4TeachDialg
		activates = new GameObject[4];
		deactivates = new GameObject[2];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tutLoader.Inventory.gameObject;
		activates[3] = tutLoader.Inventory.DBack;
		deactivates[0] = tutLoader.Inventory.ButtonDebug.gameObject;
		deactivates[1] = tempPrefight.gameObject;
		tutLoader.FindEvent("4Helmet/4TeachDialg").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//6EquipNewGear
		activates = new GameObject[1];
		deactivates = new GameObject[3];
		activates[0] = tutLoader.Inventory.ButtonLeft.gameObject;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tutLoader.Inventory.DLeft;
		// No button is passed, unlike the surrounding steps.
		tutLoader.FindEvent("4Helmet/6EquipNewGear").FillActivateArray(activates, deactivates);
		
		//7WaitForPlayer
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tutLoader.Inventory.DLeft;
		activates[1] = tutLoader.Inventory.ButtonDebug.gameObject;
		deactivates[0] = tutLoader.Inventory.ButtonLeft.gameObject;
		deactivates[1] = tutLoader.Inventory.DBack;
		tutLoader.FindEvent("4Helmet/7WaitForPlayer").FillActivateArray(activates, deactivates, tutLoader.Inventory.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// Fills the same step set once per skill menu layout: "4Skills" for tempSkillMenu and
	/// "4SmallSkills" for tempSmallSkillMenu here, then the 3x2 and 16x10 helpers. The
	/// prefight-side objects are the same in every variant; only the skill menu clone changes.
	/// Paths join preName with a sub-path, for example "5MoskitoKampfFix/" plus "4Skills/5Skills".
	/// </summary>
	private IEnumerator Fill5MoskitoKampfFix()
	{
		string preName = "5MoskitoKampfFix/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1StartFight
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.DInventar;
		activates[1] = tempPrefight.Kampf.gameObject;
		deactivates[0] = tempPrefight.DKampf;
		deactivates[1] = tempPrefight.Inventar.gameObject;
		deactivates[2] = tempPrefight.TutInventar.gameObject;
		tutLoader.FindEvent(preName + "1StartFight").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		
		//2Interrupted
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempPrefight.DKampf;
		deactivates[0] = tempPrefight.TutKampf.gameObject;
		deactivates[1] = tempPrefight.Kampf.gameObject;
		tutLoader.FindEvent(preName + "2Interrupted").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//3Interrupted
		SwapWartToTeach(tutLoader.FindEvent(preName + "3Interrupted"));
		
		//4CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.Kampf.gameObject;
		deactivates[3] = tempPrefight.DSkills;
		tutLoader.FindEvent(preName + "4Skills/4CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		
		//5Skills
		activates = new GameObject[7];
		// Seven activations: Button1, the teach dialog, the continue button, DBack, DButton2,
		// SRunde2KreisOlli and the menu itself. The prefight clone is hidden while the skill menu
		// is shown.
		deactivates = new GameObject[3];
		
		activates[0] = tempSkillMenu.Button1.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = dialogs.ButtonContinueDialog.gameObject;
		activates[3] = tempSkillMenu.DBack;
		activates[4] = tempSkillMenu.DButton2;
		activates[5] = tempSkillMenu.SRunde2KreisOlli;
		activates[6] = tempSkillMenu.gameObject;
		deactivates[0] = tempSkillMenu.ButtonDebug.gameObject;
		deactivates[1] = tempSkillMenu.Button2.gameObject;
		deactivates[2] = tempPrefight.gameObject;
		tutLoader.FindEvent(preName + "4Skills/5Skills").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);

		//6CanEquip
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		tutLoader.FindEvent(preName + "4Skills/6CanEquip").FillActivateArray(new GameObject[0], deactivates);
		
		//8BackButton
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu.ButtonDebug.gameObject;
		activates[1] = tempSkillMenu.DButton1;
		activates[2] = tempSkillMenu.DebugOlli;
		deactivates[0] = tempSkillMenu.Button1.gameObject;
		deactivates[1] = tempSkillMenu.DBack;
		deactivates[2] = tempSkillMenu.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "4Skills/8BackButton").FillActivateArray(activates, deactivates);
		
		//9Round2Prefight
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tempPrefight.DSkills;
		activates[1] = tempPrefight.Kampf.gameObject;
		deactivates[0] = tempPrefight.Skills.gameObject;
		deactivates[1] = tempPrefight.DKampf;
		// The button is the skill menu's ButtonDebug, while both arrays only touch prefight
		// objects.
		tutLoader.FindEvent(preName + "4Skills/9Round2Prefight").FillActivateArray(activates, deactivates, tempSkillMenu.ButtonDebug);
		
		//10PrefightGo
		activates = new GameObject[1];
		deactivates = new GameObject[1];
		
		activates[0] = tempPrefight.gameObject;
		deactivates[0] = tempSkillMenu.gameObject;
		// Swaps the prefight clone back in and hides the skill menu, with Kampf as the button.
		tutLoader.FindEvent(preName + "4Skills/10PrefightGo").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		
		//4SmallSkills
		//cansmallskills
		activates = new GameObject[3];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.Kampf.gameObject;
		deactivates[3] = tempPrefight.DSkills;
		// The event name here is "4CanSkillsSmall", while the other layouts use "4CanSkills", so
		// the tutorial hierarchy must contain exactly this name.
		tutLoader.FindEvent(preName + "4SmallSkills/4CanSkillsSmall").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//2skills
		activates = new GameObject[7];
		deactivates = new GameObject[3];
		activates[0] = tempSmallSkillMenu.Button1.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = dialogs.ButtonContinueDialog.gameObject;
		activates[3] = tempSmallSkillMenu.DBack;
		activates[4] = tempSmallSkillMenu.DButton2;
		activates[5] = tempSmallSkillMenu.SRunde2KreisOlli;
		activates[6] = tempSmallSkillMenu.gameObject;
		
		deactivates[0] = tempSmallSkillMenu.ButtonDebug.gameObject;
		deactivates[1] = tempSmallSkillMenu.Button2.gameObject;
		deactivates[2] = tempPrefight.gameObject;
		tutLoader.FindEvent(preName + "4SmallSkills/5Skills").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//3cangoon..do nothing
		
		//5caninventory / caneequip
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		tutLoader.FindEvent(preName + "4SmallSkills/6CanEquip").FillActivateArray(new GameObject[0], deactivates);
		
		//6cleared / back button
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSmallSkillMenu.ButtonDebug.gameObject;
		activates[1] = tempSmallSkillMenu.DButton1;
		activates[2] = tempSmallSkillMenu.DebugOlli;
		deactivates[0] = tempSmallSkillMenu.Button1.gameObject;
		deactivates[1] = tempSmallSkillMenu.DBack;
		deactivates[2] = tempSmallSkillMenu.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "4SmallSkills/8BackButton").FillActivateArray(activates, deactivates);
		
		//7back4 / Round2Prefight
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tempPrefight.DSkills;
		activates[1] = tempPrefight.Kampf.gameObject;
		deactivates[0] = tempPrefight.Skills.gameObject;
		deactivates[1] = tempPrefight.DKampf;
		tutLoader.FindEvent(preName + "4SmallSkills/9Round2Prefight").FillActivateArray(activates, deactivates, tempSmallSkillMenu.ButtonDebug);
		
		//8preagain / PrefightGo
		activates = new GameObject[1];
		deactivates = new GameObject[1];
		activates[0] = tempPrefight.gameObject;
		deactivates[0] = tempSmallSkillMenu.gameObject;
		tutLoader.FindEvent(preName + "4SmallSkills/10PrefightGo").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		// The 3x2 and 16x10 variants are filled after the default and small ones, each awaited.
		yield return StartCoroutine(FillMoskitoKampf4Skills3x2());
		yield return StartCoroutine(FillMoskitoKampf4Skills16x10());
		yield return null;
	}
	
	/// <summary>
	/// Same seven steps as the "4Skills" block, aimed at tempSkillMenu3x2. Because preName ends in
	/// the layout folder, each call adds only the step name.
	/// </summary>
	private IEnumerator FillMoskitoKampf4Skills3x2()
	{
		string preName = "5MoskitoKampfFix/4Skills3x2/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//4CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.Kampf.gameObject;
		deactivates[3] = tempPrefight.DSkills;
		tutLoader.FindEvent(preName + "4CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//5Skills
		activates = new GameObject[7];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu3x2.Button1.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = dialogs.ButtonContinueDialog.gameObject;
		activates[3] = tempSkillMenu3x2.DBack;
		activates[4] = tempSkillMenu3x2.DButton2;
		activates[5] = tempSkillMenu3x2.SRunde2KreisOlli;
		activates[6] = tempSkillMenu3x2.gameObject;
		deactivates[0] = tempSkillMenu3x2.ButtonDebug.gameObject;
		deactivates[1] = tempSkillMenu3x2.Button2.gameObject;
		deactivates[2] = tempPrefight.gameObject;
		tutLoader.FindEvent(preName + "5Skills").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);

		//6CanEquip
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		tutLoader.FindEvent(preName + "6CanEquip").FillActivateArray(new GameObject[0], deactivates);
		
		//8BackButton
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu3x2.ButtonDebug.gameObject;
		activates[1] = tempSkillMenu3x2.DButton1;
		activates[2] = tempSkillMenu3x2.DebugOlli;
		deactivates[0] = tempSkillMenu3x2.Button1.gameObject;
		deactivates[1] = tempSkillMenu3x2.DBack;
		deactivates[2] = tempSkillMenu3x2.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "8BackButton").FillActivateArray(activates, deactivates);
		
		//9Round2Prefight
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tempPrefight.DSkills;
		activates[1] = tempPrefight.Kampf.gameObject;
		deactivates[0] = tempPrefight.Skills.gameObject;
		deactivates[1] = tempPrefight.DKampf;
		tutLoader.FindEvent(preName + "9Round2Prefight").FillActivateArray(activates, deactivates, tempSkillMenu3x2.ButtonDebug);
		
		//10PrefightGo
		activates = new GameObject[1];
		deactivates = new GameObject[1];
		
		activates[0] = tempPrefight.gameObject;
		deactivates[0] = tempSkillMenu3x2.gameObject;
		tutLoader.FindEvent(preName + "10PrefightGo").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		yield return null;
	}
	
	/// <summary>
	/// Same seven steps again, aimed at tempSkillMenu16x10 under its own folder.
	/// </summary>
	private IEnumerator FillMoskitoKampf4Skills16x10()
	{
		string preName = "5MoskitoKampfFix/4Skills16x10/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//4CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.Kampf.gameObject;
		deactivates[3] = tempPrefight.DSkills;
		tutLoader.FindEvent(preName + "4CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//5Skills
		activates = new GameObject[7];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu16x10.Button1.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = dialogs.ButtonContinueDialog.gameObject;
		activates[3] = tempSkillMenu16x10.DBack;
		activates[4] = tempSkillMenu16x10.DButton2;
		activates[5] = tempSkillMenu16x10.SRunde2KreisOlli;
		activates[6] = tempSkillMenu16x10.gameObject;
		deactivates[0] = tempSkillMenu16x10.ButtonDebug.gameObject;
		deactivates[1] = tempSkillMenu16x10.Button2.gameObject;
		deactivates[2] = tempPrefight.gameObject;
		tutLoader.FindEvent(preName + "5Skills").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);

		//6CanEquip
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		tutLoader.FindEvent(preName + "6CanEquip").FillActivateArray(new GameObject[0], deactivates);
		
		//8BackButton
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu16x10.ButtonDebug.gameObject;
		activates[1] = tempSkillMenu16x10.DButton1;
		activates[2] = tempSkillMenu16x10.DebugOlli;
		deactivates[0] = tempSkillMenu16x10.Button1.gameObject;
		deactivates[1] = tempSkillMenu16x10.DBack;
		deactivates[2] = tempSkillMenu16x10.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "8BackButton").FillActivateArray(activates, deactivates);
		
		//9Round2Prefight
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tempPrefight.DSkills;
		activates[1] = tempPrefight.Kampf.gameObject;
		deactivates[0] = tempPrefight.Skills.gameObject;
		deactivates[1] = tempPrefight.DKampf;
		tutLoader.FindEvent(preName + "9Round2Prefight").FillActivateArray(activates, deactivates, tempSkillMenu16x10.ButtonDebug);
		
		//10PrefightGo
		activates = new GameObject[1];
		deactivates = new GameObject[1];
		
		activates[0] = tempPrefight.gameObject;
		deactivates[0] = tempSkillMenu16x10.gameObject;
		tutLoader.FindEvent(preName + "10PrefightGo").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		yield return null;
	}
	
	/// <summary>
	/// preName has no trailing slash. The first call fills the section root event "6NextHelm"
	/// itself, and the later paths add "/" before each child.
	/// </summary>
	private IEnumerator Fill6NextHelm()
	{
		GameObject[] activates;
		GameObject[] deactivates;
		string preName = "6NextHelm";
		
		//to n00b
		activates = new GameObject[1];
		deactivates = new GameObject[2];
		activates[0] = tempPostfight.DNehmen;
		deactivates[0] = tempPostfight.Nehmen.gameObject;
		deactivates[1] = tempPrefight.TutKampf.gameObject;
		tutLoader.FindEvent(preName).FillActivateArray(activates, deactivates);
		
		//1postfight
		activates = new GameObject[2];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		tutLoader.FindEvent(preName + "/1Postfight").FillActivateArray(activates, dialogs.ButtonContinueDialog);
		
		//2Teach
		SwapWartToTeach(tutLoader.FindEvent(preName + "/2Teach"));
		
		//2.5levelup
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		// An empty activate list; the button is the postfight LevelUpAccept.
		tutLoader.FindEvent(preName + "/2Point5LevelUp").FillActivateArray(new GameObject[0], deactivates, tempPostfight.LevelUpAccept);
		
		//3Loot
		activates = new GameObject[1];
		deactivates = new GameObject[1];
		activates[0] = tempPostfight.Nehmen.gameObject;
		deactivates[0] = tempPostfight.DNehmen;
		tutLoader.FindEvent(preName + "/3Loot").FillActivateArray(activates, deactivates, tempPostfight.Nehmen);
		
		//4SpiderPrefight
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.TutInventar.gameObject;
		activates[1] = tempPrefight.DKampf;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.TutKampf.gameObject;
		// Uses tempPostfight.Nehmen as the button, the same button as the 3Loot step before it.
		tutLoader.FindEvent(preName + "/4SpiderPrefight").FillActivateArray(activates, deactivates, tempPostfight.Nehmen);
		
		//2SpawnDungeon4
		activates = new GameObject[1];
		activates[0] = dialogs.ButtonDungeonContinue4.gameObject;
		tutLoader.FindEvent(preName + "/4SpiderPrefight/2SpawnDungeon4").FillActivateArray(activates);
		// The click target is the ButtonDungeonContinue4 that this event activates.
		tutLoader.FindEvent(preName + "/4SpiderPrefight/2SpawnDungeon4").click[0] = dialogs.ButtonDungeonContinue4.gameObject;
		
		//3CanInventory
		activates = new GameObject[2];
		deactivates = new GameObject[4];
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.TutInventar.gameObject;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DInventar;
		deactivates[2] = dialogs.ButtonDungeonContinue4.gameObject;
		deactivates[3] = tempPrefight.TutKampf.gameObject;
		tutLoader.FindEvent(preName + "/4SpiderPrefight/3CanInventory").FillActivateArray(activates, deactivates, tempPrefight.TutInventar);
		
		//4Inventory
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tutLoader.Inventory.gameObject;
		deactivates[0] = tutLoader.Inventory.ButtonDebug.gameObject;
		deactivates[1] = tempPrefight.gameObject;
		deactivates[2] = tutLoader.Inventory.ButtonRight.gameObject;
		tutLoader.FindEvent(preName + "/4SpiderPrefight/4Inventory").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//5HelmSlot
		activates = new GameObject[2];
		deactivates = new GameObject[2];
		activates[0] = tutLoader.Inventory.DBack;
		activates[1] = tutLoader.Inventory.SlotHelmetWelralor;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		// The activate list holds SlotHelmetWelralor, while the button is the inventory's
		// SlotHelmet.
		tutLoader.FindEvent(preName + "/4SpiderPrefight/5HelmSlot").FillActivateArray(activates, deactivates, tutLoader.Inventory.SlotHelmet);
		
		//6Teach
		activates = new GameObject[4];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tutLoader.Inventory.ButtonDebugWelralor;
		activates[3] = tutLoader.Inventory.ButtonLeftWelralor;
		deactivates[0] = tutLoader.Inventory.SlotHelmetWelralor;
		tutLoader.FindEvent(preName + "/4SpiderPrefight/6Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//7FreeInventory
		activates = new GameObject[3];
		deactivates = new GameObject[5];
		activates[0] = tutLoader.Inventory.ButtonDebug.gameObject;
		activates[1] = tutLoader.Inventory.ButtonRight.gameObject;
		activates[2] = tutLoader.Inventory.ButtonLeft.gameObject;
		deactivates[0] = tutLoader.Inventory.DBack;
		deactivates[1] = tutLoader.Inventory.DLeft;
		deactivates[2] = tutLoader.Inventory.ButtonLeftWelralor;
		deactivates[3] = dialogs.DialogTeach;
		deactivates[4] = dialogs.ButtonContinueDialog.gameObject;
		tutLoader.FindEvent(preName + "/4SpiderPrefight/7FreeInventory").FillActivateArray(activates, deactivates, tutLoader.Inventory.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// Interleaves direct fills with nested helpers: 1Teach and 2CanFight, then the 2Komma5
	/// subtree, then 3GetGold, then 3Komma5 and the four 5Skills layout variants, each awaited in
	/// turn.
	/// </summary>
	private IEnumerator Fill7SpiderFight()
	{
		string preName = "7SpiderFight/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1Teach
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempPrefight.gameObject;
		deactivates[0] = tutLoader.Inventory.ButtonDebugWelralor;
		deactivates[1] = tutLoader.Inventory.gameObject;
		tutLoader.FindEvent(preName + "1Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//2CanFight
		activates = new GameObject[2];
		deactivates = new GameObject[4];
		
		activates[0] = tempPrefight.Kampf.gameObject;
		activates[1] = tempPrefight.DInventar;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DKampf;
		deactivates[3] = tempPrefight.TutInventar.gameObject;
		tutLoader.FindEvent(preName + "2CanFight").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		
		yield return StartCoroutine(Fill2Komma5());
		
		// The arrays below belong to the 3GetGold event; its button is tempPostfight.Nehmen.
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		
		activates[0] = tempPrefight.Kampf.gameObject;
		activates[1] = tempPrefight.KampfOlli;
		activates[2] = tempPrefight.DSkills;
		deactivates[0] = tempPrefight.Skills.gameObject;
		deactivates[1] = tempPrefight.SkillButtonOlli;
		deactivates[2] = tempPrefight.DKampf;
		tutLoader.FindEvent(preName + "3GetGold").FillActivateArray(activates, deactivates, tempPostfight.Nehmen);
		
		yield return StartCoroutine(Fill3Komma5());
		
		yield return StartCoroutine(Fill5SkillsBig());
		
		yield return StartCoroutine(Fill5SkillsSmall());
		
		yield return StartCoroutine(Fill5Skills3x2());
		
		yield return StartCoroutine(Fill5Skills16x10());
		yield return null;
		
	}
	
	/// <summary>
	/// Fills one CanSkills event per layout. All four share the prefight and dialog entries and
	/// differ only in which skill menu's DBack, SRunde4Olli, ButtonDebug and SRunde2KreisOlli they
	/// use. The Fix helpers that follow fill each layout's 3Skills and 4CanFight pair.
	/// </summary>
	private IEnumerator Fill2Komma5()
	{
		string preName = "7SpiderFight/2Komma5/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//1Teach
		activates = new GameObject[2];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		tutLoader.FindEvent(preName + "1Teach").FillActivateArray(activates, dialogs.ButtonContinueDialog);
		
		//2CanSkillsBig
		activates = new GameObject[4];
		deactivates = new GameObject[6];
		
		activates[0] = tempPrefight.Skills.gameObject;
		activates[1] = tempPrefight.DKampf;
		activates[2] = tempSkillMenu.DBack;
		activates[3] = tempSkillMenu.SRunde4Olli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DSkills;
		deactivates[3] = tempPrefight.Kampf.gameObject;
		deactivates[4] = tempSkillMenu.ButtonDebug.gameObject;
		deactivates[5] = tempSkillMenu.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "2CanSkillsBig").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//3CanSkillsSmall
		activates = new GameObject[4];
		deactivates = new GameObject[6];
		
		activates[0] = tempPrefight.Skills.gameObject;
		activates[1] = tempPrefight.DKampf;
		activates[2] = tempSmallSkillMenu.DBack;
		activates[3] = tempSmallSkillMenu.SRunde4Olli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DSkills;
		deactivates[3] = tempPrefight.Kampf.gameObject;
		deactivates[4] = tempSmallSkillMenu.ButtonDebug.gameObject;
		deactivates[5] = tempSmallSkillMenu.SRunde2KreisOlli;
		// The path string, "2CanSkillsSmall", is what names the event; the numbered label above it
		// does not.
		tutLoader.FindEvent(preName + "2CanSkillsSmall").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//4CanSkills3x2
		activates = new GameObject[4];
		deactivates = new GameObject[6];
		
		activates[0] = tempPrefight.Skills.gameObject;
		activates[1] = tempPrefight.DKampf;
		activates[2] = tempSkillMenu3x2.DBack;
		activates[3] = tempSkillMenu3x2.SRunde4Olli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DSkills;
		deactivates[3] = tempPrefight.Kampf.gameObject;
		deactivates[4] = tempSkillMenu3x2.ButtonDebug.gameObject;
		deactivates[5] = tempSkillMenu3x2.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "2CanSkills3x2").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//5CanSkills16x10
		activates = new GameObject[4];
		deactivates = new GameObject[6];
		
		activates[0] = tempPrefight.Skills.gameObject;
		activates[1] = tempPrefight.DKampf;
		activates[2] = tempSkillMenu16x10.DBack;
		activates[3] = tempSkillMenu16x10.SRunde4Olli;
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = tempPrefight.DSkills;
		deactivates[3] = tempPrefight.Kampf.gameObject;
		deactivates[4] = tempSkillMenu16x10.ButtonDebug.gameObject;
		deactivates[5] = tempSkillMenu16x10.SRunde2KreisOlli;
		tutLoader.FindEvent(preName + "2CanSkills16x10").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		yield return StartCoroutine(Fill3SkillsBigFix());
		
		yield return StartCoroutine(Fill3SkillsSmallFix());
		
		yield return StartCoroutine(Fill3Skills3x2());
		
		yield return StartCoroutine(Fill3Skills16x10());
		yield return null;
	}
	
	/// <summary>
	/// A two-step pair. 3Skills shows SRunde4Olli, Button1 and DBack and hides DButton1 and
	/// ButtonDebug. 4CanFight reverses exactly those swaps, also shows DebugOlli, and passes
	/// ButtonDebug as the button.
	/// </summary>
	private IEnumerator Fill3SkillsSmallFix()
	{
		string preName = "7SpiderFight/2Komma5/3SkillsSmallFix/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//3skillssmall
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		
		activates[0] = tempSmallSkillMenu.SRunde4Olli;
		activates[1] = tempSmallSkillMenu.Button1.gameObject;
		activates[2] = tempSmallSkillMenu.DBack;
		deactivates[0] = tempSmallSkillMenu.DButton1;
		deactivates[1] = tempSmallSkillMenu.ButtonDebug.gameObject;
		tutLoader.FindEvent(preName + "3Skills").FillActivateArray(activates, deactivates);
		
		//4CanFight
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		
		activates[0] = tempSmallSkillMenu.DButton1;
		activates[1] = tempSmallSkillMenu.ButtonDebug.gameObject;
		activates[2] = tempSmallSkillMenu.DebugOlli;
		deactivates[0] = tempSmallSkillMenu.DBack;
		deactivates[1] = tempSmallSkillMenu.Button1.gameObject;
		deactivates[2] = tempSmallSkillMenu.SRunde4Olli;
		tutLoader.FindEvent(preName + "4CanFight").FillActivateArray(activates, deactivates, tempSmallSkillMenu.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same pair for tempSkillMenu under "3SkillsBigFix".
	/// </summary>
	private IEnumerator Fill3SkillsBigFix()
	{
		string preName = "7SpiderFight/2Komma5/3SkillsBigFix/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//3Skills
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		
		activates[0] = tempSkillMenu.SRunde4Olli;
		activates[1] = tempSkillMenu.Button1.gameObject;
		activates[2] = tempSkillMenu.DBack;
		deactivates[0] = tempSkillMenu.DButton1;
		deactivates[1] = tempSkillMenu.ButtonDebug.gameObject;
		tutLoader.FindEvent(preName + "3Skills").FillActivateArray(activates, deactivates);
		
		//4CanFight
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		
		activates[0] = tempSkillMenu.DButton1;
		activates[1] = tempSkillMenu.ButtonDebug.gameObject;
		activates[2] = tempSkillMenu.DebugOlli;
		deactivates[0] = tempSkillMenu.DBack;
		deactivates[1] = tempSkillMenu.Button1.gameObject;
		deactivates[2] = tempSkillMenu.SRunde4Olli;
		tutLoader.FindEvent(preName + "4CanFight").FillActivateArray(activates, deactivates, tempSkillMenu.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same pair for tempSkillMenu3x2.
	/// </summary>
	private IEnumerator Fill3Skills3x2()
	{
		string preName = "7SpiderFight/2Komma5/3Skills3x2/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//3Skills
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		
		activates[0] = tempSkillMenu3x2.SRunde4Olli;
		activates[1] = tempSkillMenu3x2.Button1.gameObject;
		activates[2] = tempSkillMenu3x2.DBack;
		deactivates[0] = tempSkillMenu3x2.DButton1;
		deactivates[1] = tempSkillMenu3x2.ButtonDebug.gameObject;
		tutLoader.FindEvent(preName + "3Skills").FillActivateArray(activates, deactivates);
		
		//4CanFight
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		
		activates[0] = tempSkillMenu3x2.DButton1;
		activates[1] = tempSkillMenu3x2.ButtonDebug.gameObject;
		activates[2] = tempSkillMenu3x2.DebugOlli;
		deactivates[0] = tempSkillMenu3x2.DBack;
		deactivates[1] = tempSkillMenu3x2.Button1.gameObject;
		deactivates[2] = tempSkillMenu3x2.SRunde4Olli;
		tutLoader.FindEvent(preName + "4CanFight").FillActivateArray(activates, deactivates, tempSkillMenu3x2.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same pair for tempSkillMenu16x10.
	/// </summary>
	private IEnumerator Fill3Skills16x10()
	{
		string preName = "7SpiderFight/2Komma5/3Skills16x10/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//3Skills
		activates = new GameObject[3];
		deactivates = new GameObject[2];
		
		activates[0] = tempSkillMenu16x10.SRunde4Olli;
		activates[1] = tempSkillMenu16x10.Button1.gameObject;
		activates[2] = tempSkillMenu16x10.DBack;
		deactivates[0] = tempSkillMenu16x10.DButton1;
		deactivates[1] = tempSkillMenu16x10.ButtonDebug.gameObject;
		tutLoader.FindEvent(preName + "3Skills").FillActivateArray(activates, deactivates);
		
		//4CanFight
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		
		activates[0] = tempSkillMenu16x10.DButton1;
		activates[1] = tempSkillMenu16x10.ButtonDebug.gameObject;
		activates[2] = tempSkillMenu16x10.DebugOlli;
		deactivates[0] = tempSkillMenu16x10.DBack;
		deactivates[1] = tempSkillMenu16x10.Button1.gameObject;
		deactivates[2] = tempSkillMenu16x10.SRunde4Olli;
		tutLoader.FindEvent(preName + "4CanFight").FillActivateArray(activates, deactivates, tempSkillMenu16x10.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// SpawnDungeon5 shows ButtonDungeonContinue5 and makes it the click target; the next step,
	/// 4Teach, hides it again while opening the teach dialog.
	/// </summary>
	private IEnumerator Fill3Komma5()
	{
		string preName = "7SpiderFight/3Komma5/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//SpawnDungeon5
		activates = new GameObject[1];
		activates[0] = dialogs.ButtonDungeonContinue5.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent(preName + "SpawnDungeon5");
		tEv.FillActivateArray(activates);
		tEv.click[0] = dialogs.ButtonDungeonContinue5.gameObject;
		
		//4Teach
		activates = new GameObject[2];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[0] = dialogs.ButtonDungeonContinue5.gameObject;
		tutLoader.FindEvent(preName + "4Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		yield return null;
	}
	
	/// <summary>
	/// Drives the upgrade sequence on tempSkillMenu. In 7CanUpgrade and 11PickUpgrade, Button2 is
	/// shown and passed as the button; the Teach or NewSkill step after each hides it again and
	/// shows DButton2 in its place.
	/// </summary>
	private IEnumerator Fill5SkillsBig()
	{
		string preName = "7SpiderFight/5SkillsBig/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//5CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[5];
		
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DSkills;
		deactivates[2] = dialogs.DialogTeach;
		deactivates[3] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[4] = tempSkillMenu.DebugOlli;
		tutLoader.FindEvent(preName + "5CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//6SkillsTeach
		activates = new GameObject[6];
		deactivates = new GameObject[3];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = tempSkillMenu.DBack;
		activates[3] = tempSkillMenu.DButton1;
		activates[4] = tempSkillMenu.DButton2;
		activates[5] = tempSkillMenu.gameObject;
		deactivates[0] = tempSkillMenu.Button1.gameObject;
		deactivates[1] = tempSkillMenu.Button2.gameObject;
		deactivates[2] = tempSkillMenu.DebugBackground;
		tutLoader.FindEvent(preName + "6SkillsTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//7CanUpgrade
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu.Button2.gameObject;
		activates[1] = tempSkillMenu.Button2Olli;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu.DButton2;
		tutLoader.FindEvent(preName + "7CanUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu.Button2);
		
		//9Teach
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu.DButton2;
		deactivates[0] = tempSkillMenu.Button2.gameObject;
		tutLoader.FindEvent(preName + "9Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//11PickUpgrade
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu.DButton1;
		activates[1] = tempSkillMenu.Button1Olli;
		activates[2] = tempSkillMenu.Button2.gameObject;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu.DButton2;
		tutLoader.FindEvent(preName + "11PickUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu.Button2);
		
		//12NewSkill
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu.DButton2;
		deactivates[0] = tempSkillMenu.Button2.gameObject;
		tutLoader.FindEvent(preName + "12NewSkill").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13NewSkill
		tutLoader.FindEvent(preName + "13NewSkill").FillActivateArray(dialogs.ButtonContinueDialog);
		
		//14ResetMenu
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		// The 14ResetMenu root gets only deactivations; its children 1CloseMenu and 2OpenMenu are
		// filled separately below.
		tutLoader.FindEvent(preName + "14ResetMenu").FillActivateArray(new GameObject[0], deactivates);
		
		//1CloseMenu
		activates = new GameObject[1];
		activates[0] = tempSkillMenu.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent(preName + "14ResetMenu/1CloseMenu");
		tEv.FillActivateArray(activates);
		// Here the click target is the menu's DebugOlli; the small-layout version sets
		// DebugBackground instead.
		tEv.click[0] = tempSkillMenu.DebugOlli;
		
		//2OpenMenu
		tutLoader.FindEvent(preName + "14ResetMenu/2OpenMenu").click[0] = tempPrefight.Skills.gameObject;
		
		//15FreeSkill
		activates = new GameObject[4];
		deactivates = new GameObject[4];
		activates[0] = tempSkillMenu.DebugBackground;
		activates[1] = tempSkillMenu.Button1.gameObject;
		activates[2] = tempSkillMenu.DButton2;
		activates[3] = tempSkillMenu.DebugOlli;
		deactivates[0] = tempSkillMenu.DBack;
		deactivates[1] = tempSkillMenu.DButton1;
		deactivates[2] = tempSkillMenu.Button2.gameObject;
		deactivates[3] = tempSkillMenu.Button1Olli;
		// 15FreeSkill undoes most of the tutorial restrictions: DebugBackground and Button1 come
		// back, DBack, DButton1 and Button2 go, and ButtonDebug is the button.
		tutLoader.FindEvent(preName + "15FreeSkill").FillActivateArray(activates, deactivates, tempSkillMenu.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same sequence as Fill5SkillsBig, aimed at tempSmallSkillMenu; tEv is reused for the
	/// 14ResetMenu root and its 1CloseMenu child.
	/// </summary>
	private IEnumerator Fill5SkillsSmall()
	{
		string preName = "7SpiderFight/5SkillsSmall/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//5CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[5];
		
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DSkills;
		deactivates[2] = dialogs.DialogTeach;
		deactivates[3] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[4] = tempSmallSkillMenu.DebugOlli;
		tutLoader.FindEvent(preName + "5CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//6SkillsTeach
		activates = new GameObject[6];
		deactivates = new GameObject[3];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = tempSmallSkillMenu.DBack;
		activates[3] = tempSmallSkillMenu.DButton1;
		activates[4] = tempSmallSkillMenu.DButton2;
		activates[5] = tempSmallSkillMenu.gameObject;
		deactivates[0] = tempSmallSkillMenu.Button1.gameObject;
		deactivates[1] = tempSmallSkillMenu.Button2.gameObject;
		deactivates[2] = tempSmallSkillMenu.DebugBackground;
		tutLoader.FindEvent(preName + "6SkillsTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//7CanUpgrade
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempSmallSkillMenu.Button2.gameObject;
		activates[1] = tempSmallSkillMenu.Button2Olli;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSmallSkillMenu.DButton2;
		tutLoader.FindEvent(preName + "7CanUpgrade").FillActivateArray(activates, deactivates, tempSmallSkillMenu.Button2);
		
		//9Teach
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSmallSkillMenu.DButton2;
		deactivates[0] = tempSmallSkillMenu.Button2.gameObject;
		tutLoader.FindEvent(preName + "9Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//11PickUpgrade
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSmallSkillMenu.DButton1;
		activates[1] = tempSmallSkillMenu.Button1Olli;
		activates[2] = tempSmallSkillMenu.Button2.gameObject;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSmallSkillMenu.DButton2;
		tutLoader.FindEvent(preName + "11PickUpgrade").FillActivateArray(activates, deactivates, tempSmallSkillMenu.Button2);
		
		//12NewSkill
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSmallSkillMenu.DButton2;
		deactivates[0] = tempSmallSkillMenu.Button2.gameObject;
		tutLoader.FindEvent(preName + "12NewSkill").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13NewSkill
		tutLoader.FindEvent(preName + "13NewSkill").FillActivateArray(dialogs.ButtonContinueDialog);
		
		//14ResetMenu
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent(preName + "14ResetMenu");
		tEv.FillActivateArray(new GameObject[0], deactivates);
		
		//1CloseMenu
		activates = new GameObject[1];
		activates[0] = tempSmallSkillMenu.gameObject;
		tEv = tutLoader.FindEvent(preName + "14ResetMenu/1CloseMenu");
		tEv.FillActivateArray(activates);
		// The small layout closes on DebugBackground, where the other three layouts use DebugOlli.
		tEv.click[0] = tempSmallSkillMenu.DebugBackground;
		
		//2OpenMenu
		tutLoader.FindEvent(preName + "14ResetMenu/2OpenMenu").click[0] = tempPrefight.Skills.gameObject;
		
		//15FreeSkill
		activates = new GameObject[4];
		deactivates = new GameObject[4];
		activates[0] = tempSmallSkillMenu.DebugBackground;
		activates[1] = tempSmallSkillMenu.Button1.gameObject;
		activates[2] = tempSmallSkillMenu.DButton2;
		activates[3] = tempSmallSkillMenu.DebugOlli;
		deactivates[0] = tempSmallSkillMenu.DBack;
		deactivates[1] = tempSmallSkillMenu.DButton1;
		deactivates[2] = tempSmallSkillMenu.Button2.gameObject;
		deactivates[3] = tempSmallSkillMenu.Button1Olli;
		tutLoader.FindEvent(preName + "15FreeSkill").FillActivateArray(activates, deactivates, tempSmallSkillMenu.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same sequence aimed at tempSkillMenu3x2, closing on DebugOlli.
	/// </summary>
	private IEnumerator Fill5Skills3x2()
	{
		string preName = "7SpiderFight/5Skills3x2/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//5CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[5];
		
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DSkills;
		deactivates[2] = dialogs.DialogTeach;
		deactivates[3] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[4] = tempSkillMenu3x2.DebugOlli;
		tutLoader.FindEvent(preName + "5CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//6SkillsTeach
		activates = new GameObject[6];
		deactivates = new GameObject[3];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = tempSkillMenu3x2.DBack;
		activates[3] = tempSkillMenu3x2.DButton1;
		activates[4] = tempSkillMenu3x2.DButton2;
		activates[5] = tempSkillMenu3x2.gameObject;
		deactivates[0] = tempSkillMenu3x2.Button1.gameObject;
		deactivates[1] = tempSkillMenu3x2.Button2.gameObject;
		deactivates[2] = tempSkillMenu3x2.DebugBackground;
		tutLoader.FindEvent(preName + "6SkillsTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//7CanUpgrade
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu3x2.Button2.gameObject;
		activates[1] = tempSkillMenu3x2.Button2Olli;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu3x2.DButton2;
		tutLoader.FindEvent(preName + "7CanUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu3x2.Button2);
		
		//9Teach
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu3x2.DButton2;
		deactivates[0] = tempSkillMenu3x2.Button2.gameObject;
		tutLoader.FindEvent(preName + "9Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//11PickUpgrade
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu3x2.DButton1;
		activates[1] = tempSkillMenu3x2.Button1Olli;
		activates[2] = tempSkillMenu3x2.Button2.gameObject;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu3x2.DButton2;
		tutLoader.FindEvent(preName + "11PickUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu3x2.Button2);
		
		//12NewSkill
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu3x2.DButton2;
		deactivates[0] = tempSkillMenu3x2.Button2.gameObject;
		tutLoader.FindEvent(preName + "12NewSkill").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13NewSkill
		tutLoader.FindEvent(preName + "13NewSkill").FillActivateArray(dialogs.ButtonContinueDialog);
		
		//14ResetMenu
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent(preName + "14ResetMenu");
		tEv.FillActivateArray(new GameObject[0], deactivates);
		
		//1CloseMenu
		activates = new GameObject[1];
		activates[0] = tempSkillMenu3x2.gameObject;
		tEv = tutLoader.FindEvent(preName + "14ResetMenu/1CloseMenu");
		tEv.FillActivateArray(activates);
		tEv.click[0] = tempSkillMenu3x2.DebugOlli;
		
		//2OpenMenu
		tutLoader.FindEvent(preName + "14ResetMenu/2OpenMenu").click[0] = tempPrefight.Skills.gameObject;
		
		//15FreeSkill
		activates = new GameObject[4];
		deactivates = new GameObject[4];
		activates[0] = tempSkillMenu3x2.DebugBackground;
		activates[1] = tempSkillMenu3x2.Button1.gameObject;
		activates[2] = tempSkillMenu3x2.DButton2;
		activates[3] = tempSkillMenu3x2.DebugOlli;
		deactivates[0] = tempSkillMenu3x2.DBack;
		deactivates[1] = tempSkillMenu3x2.DButton1;
		deactivates[2] = tempSkillMenu3x2.Button2.gameObject;
		deactivates[3] = tempSkillMenu3x2.Button1Olli;
		tutLoader.FindEvent(preName + "15FreeSkill").FillActivateArray(activates, deactivates, tempSkillMenu3x2.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The same sequence aimed at tempSkillMenu16x10, closing on DebugOlli.
	/// </summary>
	private IEnumerator Fill5Skills16x10()
	{
		string preName = "7SpiderFight/5Skills16x10/";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//5CanSkills
		activates = new GameObject[3];
		deactivates = new GameObject[5];
		
		activates[0] = tempPrefight.DKampf;
		activates[1] = tempPrefight.Skills.gameObject;
		activates[2] = tempPrefight.SkillButtonOlli;
		deactivates[0] = tempPrefight.Kampf.gameObject;
		deactivates[1] = tempPrefight.DSkills;
		deactivates[2] = dialogs.DialogTeach;
		deactivates[3] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[4] = tempSkillMenu16x10.DebugOlli;
		tutLoader.FindEvent(preName + "5CanSkills").FillActivateArray(activates, deactivates, tempPrefight.Skills);
		
		//6SkillsTeach
		activates = new GameObject[6];
		deactivates = new GameObject[3];
		activates[0] = dialogs.ButtonContinueDialog.gameObject;
		activates[1] = dialogs.DialogTeach;
		activates[2] = tempSkillMenu16x10.DBack;
		activates[3] = tempSkillMenu16x10.DButton1;
		activates[4] = tempSkillMenu16x10.DButton2;
		activates[5] = tempSkillMenu16x10.gameObject;
		deactivates[0] = tempSkillMenu16x10.Button1.gameObject;
		deactivates[1] = tempSkillMenu16x10.Button2.gameObject;
		deactivates[2] = tempSkillMenu16x10.DebugBackground;
		tutLoader.FindEvent(preName + "6SkillsTeach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//7CanUpgrade
		activates = new GameObject[2];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu16x10.Button2.gameObject;
		activates[1] = tempSkillMenu16x10.Button2Olli;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu16x10.DButton2;
		tutLoader.FindEvent(preName + "7CanUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu16x10.Button2);
		
		//9Teach
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu16x10.DButton2;
		deactivates[0] = tempSkillMenu16x10.Button2.gameObject;
		tutLoader.FindEvent(preName + "9Teach").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//11PickUpgrade
		activates = new GameObject[3];
		deactivates = new GameObject[3];
		activates[0] = tempSkillMenu16x10.DButton1;
		activates[1] = tempSkillMenu16x10.Button1Olli;
		activates[2] = tempSkillMenu16x10.Button2.gameObject;
		deactivates[0] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[1] = dialogs.DialogTeach;
		deactivates[2] = tempSkillMenu16x10.DButton2;
		tutLoader.FindEvent(preName + "11PickUpgrade").FillActivateArray(activates, deactivates, tempSkillMenu16x10.Button2);
		
		//12NewSkill
		activates = new GameObject[3];
		deactivates = new GameObject[1];
		activates[0] = dialogs.DialogTeach;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		activates[2] = tempSkillMenu16x10.DButton2;
		deactivates[0] = tempSkillMenu16x10.Button2.gameObject;
		tutLoader.FindEvent(preName + "12NewSkill").FillActivateArray(activates, deactivates, dialogs.ButtonContinueDialog);
		
		//13NewSkill
		tutLoader.FindEvent(preName + "13NewSkill").FillActivateArray(dialogs.ButtonContinueDialog);
		
		//14ResetMenu
		deactivates = new GameObject[2];
		deactivates[0] = dialogs.DialogTeach;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent(preName + "14ResetMenu");
		tEv.FillActivateArray(new GameObject[0], deactivates);
		
		//1CloseMenu
		activates = new GameObject[1];
		activates[0] = tempSkillMenu16x10.gameObject;
		tEv = tutLoader.FindEvent(preName + "14ResetMenu/1CloseMenu");
		tEv.FillActivateArray(activates);
		tEv.click[0] = tempSkillMenu16x10.DebugOlli;
		
		//2OpenMenu
		tutLoader.FindEvent(preName + "14ResetMenu/2OpenMenu").click[0] = tempPrefight.Skills.gameObject;
		
		//15FreeSkill
		activates = new GameObject[4];
		deactivates = new GameObject[4];
		activates[0] = tempSkillMenu16x10.DebugBackground;
		activates[1] = tempSkillMenu16x10.Button1.gameObject;
		activates[2] = tempSkillMenu16x10.DButton2;
		activates[3] = tempSkillMenu16x10.DebugOlli;
		deactivates[0] = tempSkillMenu16x10.DBack;
		deactivates[1] = tempSkillMenu16x10.DButton1;
		deactivates[2] = tempSkillMenu16x10.Button2.gameObject;
		deactivates[3] = tempSkillMenu16x10.Button1Olli;
		tutLoader.FindEvent(preName + "15FreeSkill").FillActivateArray(activates, deactivates, tempSkillMenu16x10.ButtonDebug);
		yield return null;
	}
	
	/// <summary>
	/// The root "8NextFight" event only turns off SRunde4Olli on the default and small skill menus.
	/// The children then set up a fight and a Wart and Teach dialog exchange through the Swap
	/// helpers.
	/// </summary>
	private IEnumerator Fill8NextFight()
	{
		string preName = "8NextFight";
		GameObject[] activates;
		GameObject[] deactivates;
		
		//0toOn9
		deactivates = new GameObject[2];
		deactivates[0] = tempSkillMenu.SRunde4Olli;
		deactivates[1] = tempSmallSkillMenu.SRunde4Olli;
		tutLoader.FindEvent(preName).FillActivateArray(new GameObject[0], deactivates);
		
		//1CanFight
		activates = new GameObject[1];
		deactivates = new GameObject[3];
		activates[0] = tempPrefight.Kampf.gameObject;
		
		deactivates[0] = tempPrefight.DKampf;
		deactivates[1] = tempPrefight.SkillButtonOlli;
		deactivates[2] = tempPrefight.TutKampf.gameObject;
		tutLoader.FindEvent(preName + "/1CanFight").FillActivateArray(activates, deactivates, tempPrefight.Kampf);
		
		//4WartDiamond
		activates = new GameObject[2];
		activates[0] = dialogs.DialogWart;
		activates[1] = dialogs.ButtonContinueDialog.gameObject;
		tutLoader.FindEvent(preName + "/4WartDiamond").FillActivateArray(activates, dialogs.ButtonContinueDialog);
		
		//5Teach
		SwapWartToTeach(tutLoader.FindEvent(preName + "/5Teach"));
		
		//6Wart
		SwapTeachToWart(tutLoader.FindEvent(preName + "/6Wart"));
		
		//7Teach
		SwapWartToTeach(tutLoader.FindEvent(preName + "/7Teach"));
		yield return null;
	}
	
	/// <summary>
	/// Fills events named at the top level with no section prefix: "8Point5LevelUp", "9Retreat",
	/// "10FadeOut" and "11EndTutorial".
	/// </summary>
	private IEnumerator FillRest()
	{
		GameObject[] activates;
		GameObject[] deactivates;
		
		//Diamond Rain
		
		//10levelup
		activates = new GameObject[1];
		deactivates = new GameObject[3];
		activates[0] = tempPostfight.DNehmen;
		deactivates[0] = tempPostfight.Nehmen.gameObject;
		deactivates[1] = dialogs.ButtonContinueDialog.gameObject;
		deactivates[2] = dialogs.DialogTeach;
		tutLoader.FindEvent("8Point5LevelUp").FillActivateArray(activates, deactivates, tempPostfight.LevelUpAccept);
		
		//9Retreat
		activates = new GameObject[4];
		deactivates = new GameObject[4];
		
		activates[0] = tempPrefight.TutFlucht.gameObject;
		activates[1] = tempPrefight.DKampf;
		activates[2] = tempPrefight.DSkills;
		activates[3] = tempPostfight.Nehmen.gameObject;
		deactivates[0] = tempPrefight.DFlucht;
		deactivates[1] = tempPrefight.Kampf.gameObject;
		deactivates[2] = tempPrefight.Skills.gameObject;
		deactivates[3] = tempPostfight.DNehmen;
		tutLoader.FindEvent("9Retreat").FillActivateArray(activates, deactivates, tempPrefight.TutFlucht);
		
		//to End
		activates = new GameObject[2];
		activates[0] = tempPrefight.Flucht.gameObject;
		// Reads gameManager.MainMenu, which must be non-null here, since FillTutorial runs before
		// GoGoGadgetGameManager in SetupGame.
		activates[1] = gameManager.MainMenu.gameObject;
		tutLoader.FindEvent("10FadeOut").FillActivateArray(activates);
		
		//1endtutorial
		activates = new GameObject[1];
		activates[0] = dialogs.TutorialEnd.gameObject;
		SequentialEvent tEv = tutLoader.FindEvent("11EndTutorial");
		tEv.FillActivateArray(activates, dialogs.TutorialEnd);
		// TutorialEnd is the activated object, the button and the click target of the last event.
		tEv.click[0] = dialogs.TutorialEnd.gameObject;
		
		yield return null;
	}
	
	/// <summary>
	/// Public hook that sets the given buy button as the button of dialogs.Market1OpenGUI; dialogs
	/// must already be loaded.
	/// </summary>
	public void FillMarketEvent(UIButton buyButton)
	{
		dialogs.Market1OpenGUI.theButton = buyButton;
	}
	
	#region BoxColliderAdmins
	/// <summary>
	/// Builds the lists for SkillsBoxColliderAdmin7Slot2: collider index 1 is enabled and indices
	/// 0, 2, 3, 4 and 5 are disabled. SkillBoxColliders therefore needs at least six entries, or
	/// the read throws IndexOutOfRange.
	/// </summary>
	private IEnumerator Fill7Slot2Big()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu.SkillBoxColliders[1];
		bcDeactivate[0] = tempSkillMenu.SkillBoxColliders[0];
		bcDeactivate[1] = tempSkillMenu.SkillBoxColliders[2];
		bcDeactivate[2] = tempSkillMenu.SkillBoxColliders[3];
		bcDeactivate[3] = tempSkillMenu.SkillBoxColliders[4];
		bcDeactivate[4] = tempSkillMenu.SkillBoxColliders[5];
		
		// Replaces the admin's arrays outright, unlike the Swap helpers, which edit slot 0 of
		// existing arrays.
		tutLoader.SkillsBoxColliderAdmin7Slot2.activate = bcActivate;
		tutLoader.SkillsBoxColliderAdmin7Slot2.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same index split as Fill7Slot2Big for the small skill menu's admin.
	/// </summary>
	private IEnumerator Fill7Slot2Small()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[5];
		
		bcActivate[0] = tempSmallSkillMenu.SkillBoxColliders[1];
		bcDeactivate[0] = tempSmallSkillMenu.SkillBoxColliders[0];
		bcDeactivate[1] = tempSmallSkillMenu.SkillBoxColliders[2];
		bcDeactivate[2] = tempSmallSkillMenu.SkillBoxColliders[3];
		bcDeactivate[3] = tempSmallSkillMenu.SkillBoxColliders[4];
		bcDeactivate[4] = tempSmallSkillMenu.SkillBoxColliders[5];
		
		tutLoader.SmallSkillsBoxColliderAdmin7Slot2.activate = bcActivate;
		tutLoader.SmallSkillsBoxColliderAdmin7Slot2.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same split for the 3x2 menu.
	/// </summary>
	private IEnumerator Fill7Slot2_3x2()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu3x2.SkillBoxColliders[1];
		bcDeactivate[0] = tempSkillMenu3x2.SkillBoxColliders[0];
		bcDeactivate[1] = tempSkillMenu3x2.SkillBoxColliders[2];
		bcDeactivate[2] = tempSkillMenu3x2.SkillBoxColliders[3];
		bcDeactivate[3] = tempSkillMenu3x2.SkillBoxColliders[4];
		bcDeactivate[4] = tempSkillMenu3x2.SkillBoxColliders[5];
		
		tutLoader.Skills3x2BoxColliderAdmin7Slot2.activate = bcActivate;
		tutLoader.Skills3x2BoxColliderAdmin7Slot2.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same split for the 16x10 menu.
	/// </summary>
	private IEnumerator Fill7Slot2_16x10()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu16x10.SkillBoxColliders[1];
		bcDeactivate[0] = tempSkillMenu16x10.SkillBoxColliders[0];
		bcDeactivate[1] = tempSkillMenu16x10.SkillBoxColliders[2];
		bcDeactivate[2] = tempSkillMenu16x10.SkillBoxColliders[3];
		bcDeactivate[3] = tempSkillMenu16x10.SkillBoxColliders[4];
		bcDeactivate[4] = tempSkillMenu16x10.SkillBoxColliders[5];
		
		tutLoader.Skills16x10BoxColliderAdmin7Slot2.activate = bcActivate;
		tutLoader.Skills16x10BoxColliderAdmin7Slot2.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Enables collider 3 and disables collider 1 for SkillsBoxColliderAdmin3Skills, so the array
	/// needs at least four entries.
	/// </summary>
	private IEnumerator Fill3SkillsBig()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[1];
		
		bcActivate[0] = tempSkillMenu.SkillBoxColliders[3];
		bcDeactivate[0] = tempSkillMenu.SkillBoxColliders[1];
		
		tutLoader.SkillsBoxColliderAdmin3Skills.activate = bcActivate;
		tutLoader.SkillsBoxColliderAdmin3Skills.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same swap of index 3 in and index 1 out for the small menu's admin.
	/// </summary>
	private IEnumerator Fill3SkillsSmall()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[1];
		
		bcActivate[0] = tempSmallSkillMenu.SkillBoxColliders[3];
		bcDeactivate[0] = tempSmallSkillMenu.SkillBoxColliders[1];
		
		tutLoader.SmallSkillsBoxColliderAdmin3Skills.activate = bcActivate;
		tutLoader.SmallSkillsBoxColliderAdmin3Skills.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same swap for the 3x2 menu.
	/// </summary>
	private IEnumerator Fill3Skills_3x2()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[1];
		
		bcActivate[0] = tempSkillMenu3x2.SkillBoxColliders[3];
		bcDeactivate[0] = tempSkillMenu3x2.SkillBoxColliders[1];
		
		tutLoader.Skills3x2BoxColliderAdmin3Skills.activate = bcActivate;
		tutLoader.Skills3x2BoxColliderAdmin3Skills.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Same swap for the 16x10 menu.
	/// </summary>
	private IEnumerator Fill3Skills_16x10()
	{
		BoxCollider[] bcActivate = new BoxCollider[1];
		BoxCollider[] bcDeactivate = new BoxCollider[1];
		
		bcActivate[0] = tempSkillMenu16x10.SkillBoxColliders[3];
		bcDeactivate[0] = tempSkillMenu16x10.SkillBoxColliders[1];
		
		tutLoader.Skills16x10BoxColliderAdmin3Skills.activate = bcActivate;
		tutLoader.Skills16x10BoxColliderAdmin3Skills.deactivate = bcDeactivate;
		yield return null;
	}
	
	/// <summary>
	/// Enables every index except 3 of a six-entry collider array. Only the activate list is set;
	/// the admin's deactivate list keeps whatever it held.
	/// </summary>
	private IEnumerator Fill15FreeSkillsBig()
	{
		BoxCollider[] bcActivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu.SkillBoxColliders[0];
		bcActivate[1] = tempSkillMenu.SkillBoxColliders[1];
		bcActivate[2] = tempSkillMenu.SkillBoxColliders[2];
		bcActivate[3] = tempSkillMenu.SkillBoxColliders[4];
		bcActivate[4] = tempSkillMenu.SkillBoxColliders[5];
		
		tutLoader.SkillsBoxColliderAdmin15FreeSkills.activate = bcActivate;
		yield return null;
	}
	
	/// <summary>
	/// Same five indices for the small menu.
	/// </summary>
	private IEnumerator Fill15FreeSkillsSmall()
	{
		BoxCollider[] bcActivate = new BoxCollider[5];
		
		bcActivate[0] = tempSmallSkillMenu.SkillBoxColliders[0];
		bcActivate[1] = tempSmallSkillMenu.SkillBoxColliders[1];
		bcActivate[2] = tempSmallSkillMenu.SkillBoxColliders[2];
		bcActivate[3] = tempSmallSkillMenu.SkillBoxColliders[4];
		bcActivate[4] = tempSmallSkillMenu.SkillBoxColliders[5];
		
		tutLoader.SmallSkillsBoxColliderAdmin15FreeSkills.activate = bcActivate;
		yield return null;
	}
	
	/// <summary>
	/// Same five indices for the 3x2 menu.
	/// </summary>
	private IEnumerator Fill15FreeSkills_3x2()
	{
		BoxCollider[] bcActivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu3x2.SkillBoxColliders[0];
		bcActivate[1] = tempSkillMenu3x2.SkillBoxColliders[1];
		bcActivate[2] = tempSkillMenu3x2.SkillBoxColliders[2];
		bcActivate[3] = tempSkillMenu3x2.SkillBoxColliders[4];
		bcActivate[4] = tempSkillMenu3x2.SkillBoxColliders[5];
		
		tutLoader.Skills3x2BoxColliderAdmin15FreeSkills.activate = bcActivate;
		yield return null;
	}
	
	/// <summary>
	/// Same five indices for the 16x10 menu.
	/// </summary>
	private IEnumerator Fill15FreeSkills_16x10()
	{
		BoxCollider[] bcActivate = new BoxCollider[5];
		
		bcActivate[0] = tempSkillMenu16x10.SkillBoxColliders[0];
		bcActivate[1] = tempSkillMenu16x10.SkillBoxColliders[1];
		bcActivate[2] = tempSkillMenu16x10.SkillBoxColliders[2];
		bcActivate[3] = tempSkillMenu16x10.SkillBoxColliders[4];
		bcActivate[4] = tempSkillMenu16x10.SkillBoxColliders[5];
		
		tutLoader.Skills16x10BoxColliderAdmin15FreeSkills.activate = bcActivate;
		yield return null;
	}
	
	
	
	/// <summary>
	/// Runs the twelve admin fillers, grouped by step (7Slot2, 3Skills, 15FreeSkills) and by layout
	/// within each group, each awaited.
	/// </summary>
	private IEnumerator FillBoxColliderAdmins()
	{
		yield return StartCoroutine(Fill7Slot2Big());
		
		yield return StartCoroutine(Fill7Slot2Small());
		
		yield return StartCoroutine(Fill7Slot2_3x2());
		
		yield return StartCoroutine(Fill7Slot2_16x10());
		
		yield return StartCoroutine(Fill3SkillsBig());
		
		yield return StartCoroutine(Fill3SkillsSmall());
		
		yield return StartCoroutine(Fill3Skills_3x2());
		
		yield return StartCoroutine(Fill3Skills_16x10());
		
		yield return StartCoroutine(Fill15FreeSkillsBig());
		
		yield return StartCoroutine(Fill15FreeSkillsSmall());
		
		yield return StartCoroutine(Fill15FreeSkills_3x2());
		
		yield return StartCoroutine(Fill15FreeSkills_16x10());
		yield return null;
	}
	#endregion
	#endregion
	
	/// <summary>
	/// Replaces tutLoader. If this is called after FillTutorial, the events wired earlier belong to
	/// the previous loader, and later fills go to the new one.
	/// </summary>
	public void StartGame(TutorialLoader pTut)
	{
		tutLoader = pTut;
	}
	
	private IEnumerator GoGoGo()
	{
		debugString = "GoGoGo() called!";
		yield return null;
	}
	
	/// <summary>
	/// Debug.Break pauses play mode in the editor right after logging.
	/// </summary>
	private IEnumerator DebugLog(string s)
	{
		Debug.Log(s);
		Debug.Break();
		yield return null;	
	}
	
	private GameObject CheckObjectValidity(GameObject o)
	{
	try
		{
		return o;
		}
		catch{Debug.LogError("There was a problem assigning " + o.name);}
		return null;
	}
	
	/// <summary>
	/// The master sequence; each step is awaited so later steps see earlier results. The manager's
	/// AssignImportantComponents runs first, and LoadEssentials then provides tutLoader, dialogs
	/// and devScaler. The aspect ratio is determined before any menu spawns, and AssignToObject and
	/// FillGameManager need the temps. FillTutorial needs all of the above, and the manager is
	/// started last, before SetGuiGlobal reads its Globals.
	/// </summary>
	private IEnumerator SetupGame()
	{
		showGUI = false;
		if(gameManager != null)
		{
			// An inspector prefab is cloned. When the field is null, the "GameManager" resource is
			// spawned and its component taken; if that object has no GameManager, the next call
			// throws.
			gameManager = Instantiate(gameManager) as GameManager;
		}
		else
		{
			GameObject gm = (GameObject)Instantiate(Resources.Load("GameManager"));
			gameManager = gm.GetComponent<GameManager>();
		}
		debugString = "Raw Manager Spawned";
		// Runs on the manager's own coroutine host, so it stops if the manager is disabled or
		// destroyed.
		yield return gameManager.StartCoroutine(gameManager.AssignImportantComponents());
		yield return StartCoroutine(LoadEssentials());
		// devScaler is the clone just made in LoadEssentials.
		yield return StartCoroutine(devScaler.DetermineAspectRatio());
		yield return StartCoroutine(InstantiatePrefabMenus());
		yield return StartCoroutine(AssignToObject());
		yield return StartCoroutine(ConstructGameManager());
		yield return StartCoroutine(FillGameManager());
		yield return StartCoroutine(FillTutorial());
		yield return gameManager.StartCoroutine(gameManager.GoGoGadgetGameManager());
		
		debugString = "Game Started";
		
		yield return StartCoroutine(SetGuiGlobal());
		
		showGUI = false;
		yield return null;
	}
	
	/// <summary>
	/// Maps the stored "AspectRatio" pref to a SmallGuis global by exact float equality: 0.75f
	/// gives "4x3", 0.85f "3x2", 0.9f "16x10". Anything else gives "16x9", including a missing key,
	/// which GetFloat reads as 0.
	/// </summary>
	private IEnumerator SetGuiGlobal()
	{
		debugString = "SetGuiGlobals()";
		if(PlayerPrefs.GetFloat("AspectRatio") == 0.75f)
		{
			GameManager.Instance.Globals.SetGlobal("SmallGuis","4x3");
		}
		else if(PlayerPrefs.GetFloat("AspectRatio") == 0.85f)
		{
			GameManager.Instance.Globals.SetGlobal("SmallGuis","3x2");
		}
		else if(PlayerPrefs.GetFloat("AspectRatio") == 0.9f)
		{
			GameManager.Instance.Globals.SetGlobal("SmallGuis","16x10");
		}
		else
		{
			GameManager.Instance.Globals.SetGlobal("SmallGuis","16x9");
		}
		debugString = "GuiGlobals set";
		yield return null;
	}
	#endregion
	#region debugging
	/// <summary>
	/// Set true by ShowEssentialsGUI.
	/// </summary>
	private bool showEssentialsLoadGUI = false;
	public void ShowGUI()
	{
		showGUI = true;	
	}
	
	public void ShowEssentialsGUI()
	{
		showEssentialsLoadGUI = true;	
	}
	
	private bool showPrefabInstantiateGUI = false;
	
	#region GuiSettings
	/// <summary>
	/// Static fields are initialised before any instance exists, so each of these starts as
	/// "unloaded" even though s is declared further down.
	/// </summary>
	private string sDevScaler = s;
	private string sFinalObjects = s;
	private string sFO2 = s;
	private string sBlackScreen = s;
	private string sGlobals = s;
	private string sPointLight = s;
	private string sMainMusic = s;
	private string sPrefight = s;
	private string sPostfight = s;
	private string sSkillMenu = s;
	private string sShadows = s;
	private string sSkills4x3 = s;
	private string sSkills3x2 = s;
	private string sSkills16x10 = s;
	private string sSoundManager = s;
	private string sTutLanguage = s;
	#endregion
	private static string s = "unloaded";
	/// <summary>
	/// Holds "loaded", the counterpart of s.
	/// </summary>
	private static string sl = "loaded";
	
	#endregion
	//god mode in da house finally!!!!!!!!!
	private void ActivateGodMode()
	{
		// Sets the player to level 50 and 100000 gold, adds 1000 adventure points, then adds a
		// GodMode component and gives it the player. GetComponent returns the first GodMode found,
		// which is the one just added unless the player already had one.
		gameManager.Player.level = 50;
		gameManager.Player.Gold = 100000;
		gameManager.Player.adventurePoints += 1000;
		gameManager.Player.gameObject.AddComponent<GodMode>();
		gameManager.Player.GetComponent<GodMode>().Player = gameManager.Player;
	}
}
