using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is global, as in a Unity player: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Gives each test an empty engine and its own PlayerPrefs file; keeps the log and its errors (Debug.LogError, exceptions
// of messages and coroutines), and builds the objects that the boot and the race prefab provide.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// A file name unique to this test instance keeps parallel or leftover runs apart; Restart
	/// reuses the same path, so prefs saved before a restart are read back after it.
	/// </summary>
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	/// <summary>
	/// Taken before the constructor redirects Console, so Dispose can put the real writer back.
	/// </summary>
	readonly TextWriter console = Console.Out;
	readonly LogWriter log = new LogWriter();

	protected GameTest()
	{
		Restart();
		// Profile 0: every PlayerPrefs key asserted in the tests starts with "Profile0".
		GameManager.Profile = 0;
		// Only output written after this line reaches the log; anything logged during Restart is
		// not captured.
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Engine.Reset();
		Console.SetOut(console);
		// File.Delete does not throw when the file was never written.
		File.Delete(prefs);
	}

	// the player is started again: an empty engine on the same PlayerPrefs file
	protected void Restart()
	{
		Engine.Reset();
		PlayerPrefs.path = prefs;
	}

	protected string Log { get { return log.ToString(); } }
	protected List<string> errors { get { return log.errors; } }
	protected void AssertNoErrors() { Assert.True(errors.Count == 0, string.Join("\n", errors)); }

	sealed class LogWriter : StringWriter
	{
		public readonly List<string> errors = new List<string>();
		public override void WriteLine(string value)
		{
			// Only lines starting with "Error: " count as errors. A null line is written to the
			// log but never counted.
			if (value != null && value.StartsWith("Error: ")) errors.Add(value);
			base.WriteLine(value);
		}
	}

	// A prefab in Resources under path: an object out of the scene with these components (set their fields, then
	// Instantiate it or let the game load it).
	protected static GameObject Prefab(string path, params Type[] components)
	{
		// The object is named after the last path segment, e.g. "Areas/Wald1" becomes "Wald1".
		// With no '/', LastIndexOf gives -1, so the whole path is used.
		GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		// Components are added while the object is inactive, so none of them wakes before all of
		// them are present and the prefab is registered.
		go.SetActive(false);
		foreach (Type t in components) go.AddComponent(t);
		Resources.Register(path, go);
		go.SetActive(true);
		return go;
	}

	protected static T Add<T>(GameObject parent, string name) where T : Component { return Child(parent, name).AddComponent<T>(); }

	// a tap on a ButtonEventCall button with its event and value
	protected static void Tap(ButtonEventCall.ButtonEvent e, int value = -1)
	{
		ButtonEventCall button = new GameObject("Button").AddComponent<ButtonEventCall>();
		button.buttonEvent = e;
		button.affectedValue = value;
		button.gameObject.SendMessage("OnClick");
	}

	protected static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	protected static void Set(object target, string field, object value)
	{
		// Walks up the base types because GetField does not return private fields declared on a
		// base class. The field must exist somewhere in the chain; otherwise t becomes null after
		// object and the next GetField call throws.
		for (Type t = target.GetType(); ; t = t.BaseType)
		{
			FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) { f.SetValue(target, value); return; }
		}
	}

	protected static T Get<T>(object target, string field)
	{
		// Looks only at the runtime type, so unlike Set it cannot reach a private field declared
		// on a base class.
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	// Runs a coroutine of owner (a private one by name too) through the frame loop to its end.
	protected static void RunToEnd(MonoBehaviour owner, IEnumerator routine)
	{
		bool done = false;
		// Then sets done only after the wrapped routine, including its nested yields, has
		// finished.
		owner.StartCoroutine(Then(routine, () => done = true));
		// Capped at 1000 frames, so a routine that never ends fails the assert below instead of
		// hanging the test.
		for (int i = 0; !done && i < 1000; i++) Engine.Frame();
		Assert.True(done, "coroutine did not end");
	}

	protected static void RunToEnd(MonoBehaviour owner, string method)
	{
		// The method must take no parameters and return an IEnumerator.
		RunToEnd(owner, (IEnumerator)owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, null));
	}

	static IEnumerator Then(IEnumerator routine, Action done) { yield return routine; done(); }

	static readonly string[] menus = { "NewMain", "NewDungeonChoice", "GUI CombatHUD", "GUI Death", "GUI Death Small", "GUI Death3x2",
		"Gui Death16x10", "GUI Inv", "GUI Inv Small", "Gui Inv3x2", "GUI Inv16x10", "Gui Rassenwahl", "Gui Fountain", "Gui Merchant",
		"Gui Treasure", "GUI Shop", "GUI Shop Small", "GUI Shop3x2", "GUI Shop16x10", "GUI Achievements", "GUI Achievements Small",
		"GUI Achievements3x2", "GUI Achievements16x10", "GUI Settings", "GUI Settings Small", "GUI Settings3x2", "GUI Settings16x10", "Tut GUI Shop" };

	// A blank menu prefab (UIRoot) unless the test registered its own; a loader's myUIRoot is its own UIRoot.
	static void Menu(string path, params Type[] components)
	{
		// A test that registered its own prefab at this path keeps it. A missing resource converts
		// to false.
		if (Resources.Load(path)) return;
		GameObject go = Prefab(path, typeof(UIRoot));
		foreach (Type t in components)
			if (t.GetField("myUIRoot", BindingFlags.Instance | BindingFlags.NonPublic) != null) Set(go.AddComponent(t), "myUIRoot", go.GetComponent<UIRoot>());
			else go.AddComponent(t);
	}

	// The GameManager as LoadManager.SetupGame leaves it before GoGoGadgetGameManager, the tutorial done (the temp menus
	// replaced by the Resources menus as ShowMainMenu does first): menus, DevGuiScale, BlackScreen, Globals, main music,
	// GuiSoundManager and the components of ConstructGameManager. Achievements: the AchievementManager prefab's entries.
	protected GameManager BuildGameManager(params Achievement[] achievements)
	{
		LoadManager lm = new GameObject("LoadManager").AddComponent<LoadManager>();
		// While disabled, the engine never calls the LoadManager's Start or Update, so only the
		// steps called below run.
		lm.enabled = false;
		foreach (string m in menus) Menu(m);
		Menu("ProfileTake2", typeof(ProfileSelectionReset));
		Menu("GUI Prefight", typeof(PrefightLoader));
		Menu("GUI Postfight", typeof(PostfightLoader), typeof(UIPostfightState));
		foreach (string m in new[] { "GUI Skills", "GUI Skills Small", "GUI Skills3x2", "GUI Skills16x10" }) Menu(m, typeof(SkillsLoader));
		if (!Resources.Load("AchievementManager"))
			Prefab("AchievementManager", typeof(AchievementManager)).GetComponent<AchievementManager>().achievements = achievements.Length > 0
				? achievements : new[] { new Achievement { id = "10_Login", maxValue = 10 }, new Achievement { id = "100_Wins", maxValue = 100 } };
		if (!Resources.Load("GuiSoundManager"))
		{
			GameObject sm = Prefab("GuiSoundManager", typeof(GuiSoundManager));
			// One AudioSource for each GuiList.GUISound value.
			AudioSource[] sounds = new AudioSource[Enum.GetValues(typeof(GuiList.GUISound)).Length];
			for (int i = 0; i < sounds.Length; i++) sounds[i] = sm.AddComponent<AudioSource>();
			sm.GetComponent<GuiSoundManager>().sounds = sounds;
		}

		GameManager gm = new GameObject("GameManager").AddComponent<GameManager>();
		// The LoadManager's gameManager must point at this instance before any of its steps run.
		Set(lm, "gameManager", gm);
		RunToEnd(gm, gm.AssignImportantComponents());
		new GameObject("DevScaleGUI").AddComponent<DevGuiScale>();
		GameObject black = new GameObject("BlackScreen");
		// FadeTexture gets its texture before the object wakes.
		black.SetActive(false);
		black.AddComponent<FadeTexture>().texture = black.AddComponent<UITexture>();
		black.SetActive(true);
		gm.BlackScreen = black.GetComponent<FadeTexture>();
		GlobalVariables globals = new GameObject("Globals").AddComponent<GlobalVariables>();
		globals.GlobalName = new string[100];
		globals.GlobalValue = new string[100];
		gm.Globals = globals;
		AudioSource music = new GameObject("MainMenuMusic").AddComponent<AudioSource>();
		music.clip = Resources.Load<AudioClip>("MainMenuMusic");
		music.loop = true;
		Set(lm, "mainMusic", music);
		// The spawn steps run before ConstructGameManager, and the menu roots below are read from
		// the temp loaders they leave.
		foreach (string spawn in new[] { "SpawnPrefight", "SpawnPostfight", "SpawnSkills", "SpawnSmallSkills", "Spawn3x2Skills", "Spawn16x10Skills", "SpawnSoundManager" })
			RunToEnd(lm, spawn);
		RunToEnd(lm, "ConstructGameManager");
		gm.PrefightMenu = Get<PrefightLoader>(lm, "tempPrefight").MyUIRoot;
		gm.PostfightMenu = Get<PostfightLoader>(lm, "tempPostfight").MyUIRoot;
		gm.SkillsMenu = Get<SkillsLoader>(lm, "tempSkillMenu").MyUIRoot;
		gm.SmallSkillsMenu = Get<SkillsLoader>(lm, "tempSmallSkillMenu").MyUIRoot;
		gm.SkillsMenu3x2 = Get<SkillsLoader>(lm, "tempSkillMenu3x2").MyUIRoot;
		gm.SkillsMenu16x10 = Get<SkillsLoader>(lm, "tempSkillMenu16x10").MyUIRoot;
		lm.FillManagerAfterTutorial();
		// One frame lets the new components run Start before the test continues.
		Engine.Frame();
		return gm;
	}

	// The race prefab ("Mensch", "Elf", "Zwerg") as ButtonEventCall.PickRace loads it, registered unless the test did.
	protected static void RacePrefab(Player.Race race = Player.Race.Mensch, int level = 1)
	{
		if (Resources.Load(race.ToString())) return;
		GameObject go = Prefab(race.ToString(), typeof(Equipment), typeof(Animation), typeof(Player));
		Player p = go.GetComponent<Player>();
		p.race = race;
		p.characterClass = "Elementarritter";
		p.level = level;
		p.strength = p.endurance = p.intelligence = p.initiative = 10;
		p.defense = p.resistance = 5;
		p.mInventory = Child(go, "Gear").transform;
		p.mSkills = Child(go, "Skills").transform;
		// Six empty skill slots.
		p.SkillSet = new SkillMin[6];
		p.autoHit = Child(go, "Attack").AddComponent<SkillMin>();
		p.autoHit.mAnimation = "Attack";
		p.autoHit.mHitSound = "";
		foreach (string clip in new[] { "Idle", "Attack", "Hit1", "Hit2", "Die", "Dead", "Konter", "Oben", "Versteckt" })
			go.GetComponent<Animation>().AddClip(new AnimationClip { name = clip, length = 1f }, clip);
	}

	// The player as PickRace instantiates the race prefab and hands it to the GameManager, after its Start (InitPlayer).
	protected Player BuildPlayer(Player.Race race = Player.Race.Mensch, int level = 1)
	{
		RacePrefab(race, level);
		// The instantiated copy becomes the player. The registered prefab stays out of play.
		Player player = Object.Instantiate(Resources.Load(race.ToString(), typeof(Player))) as Player;
		GameManager.Instance.Player = player;
		// One frame runs the copy's Start.
		Engine.Frame();
		return player;
	}
}
