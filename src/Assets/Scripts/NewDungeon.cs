/*
 * Runs a dungeon as a chain of coroutines. It loads area assets in order, plays the dungeon music,
 * advances the progress counters and saves them to PlayerPrefs per profile. It then builds a
 * random scenario, spawns a monster (or the area's boss at the end of an area) and hands the
 * encounter to GameManager. Progress is tracked as an overall counter and as a counter within the
 * current area; an area holds areaSize encounters, and its last Encounter entry serves as the
 * boss. Before most steps the nextStep text is written to the CrashState key, and EndOfDungeon
 * tears everything down once the last area is finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class NewDungeon : MonoBehaviour {
	



	[SerializeField] private string dungeonName;
	[SerializeField] AudioSource dungeonSong;
    [SerializeField] AudioSource subBossTheme;
    [SerializeField] AudioSource finalBossTheme;
	[SerializeField] private int requiredLevel;
    [SerializeField] private int currentPlayerProgress;
    [SerializeField] private int currentAreaProgress;
    [SerializeField] private string[] dungeonAreas;
    /// <summary>
    /// Number of encounters per area; reaching it makes the next spawn the area's boss, and the
    /// following DoProceed moves to the next area.
    /// </summary>
    private int areaSize=10;
    /// <summary>
    /// One-based index into dungeonAreas: area n is loaded from dungeonAreas[n - 1].
    /// </summary>
    private int currentArea;
    /// <summary>
    /// Instantiated copy of the current area; it is destroyed when moving on, when ending the
    /// dungeon, or when this component is destroyed.
    /// </summary>
    private DungeonArea activeArea;
    /// <summary>
    /// Percent chance, compared against Random.Range(0, 100), that a spawned regular monster is
    /// made elite.
    /// </summary>
    [SerializeField] private int chanceOfElite;
    [SerializeField] private int chanceOfMerchant;
    [SerializeField] private int chanceOfFountain;
    [SerializeField] private int chanceOfTreasure;
    [SerializeField] private GameObject[] scenarios;
    private int lastBossIndex;
    /// <summary>
    /// Level of the previous regular monster; GetMonsterLevel moves it up or down and saves it per
    /// profile, so SetDungeonProgress can restore it.
    /// </summary>
    private int lastLevel;
    [SerializeField] private int travelPrice;
    Encounter lastBoss;
	[SerializeField] string lastBossName;
    private bool showLoadingGUI;

    
    
    string sAreaLoaded="unloaded";
    string sDungeonSong="unloaded";
    string sEncounter="unloaded";
    string sProceed="unloaded";
    string sPlayerPrefs="unloaded";
    string sScenario="unloaded";
    string sLastArea="unloaded";
    string sLastBoss="unloaded";
    private static string l="loaded";
    private static string ul="unloaded";
    public string nextStep;
    public bool stopAndGo = true;
    private static Dictionary<string,int> akc;
    
    
    
	public int PlayerProgression { 
		get{ return currentPlayerProgress; } 
		set{ currentPlayerProgress= value; } 
	}
	public int AreaProgress {
		get { return currentAreaProgress; }
	}

	public string DungeonName { 
		get{ return dungeonName; } 
		set{ dungeonName= value; } 
	}
	public int RequiredLevel { 
		get{ return requiredLevel; } 
	}
    public int TravelPrice {
        get{ return travelPrice; }
    }
    public int ChanceOfMerchant {
        get{ return chanceOfMerchant; }
    }
    public int ChanceOfFountain {
        get{ return chanceOfFountain; }
    }
    public int ChanceOfTreasure {
        get{ return chanceOfTreasure; }
    }
    public int AreaSize {
        get{ return areaSize; }
    }
	void Start () {
        
		StartCoroutine(StartDungeonSequentially());

        


    }
    /// <summary>
    /// Runs a full encounter step: load area, music, proceed, save, scenario, spawn, hand over.
    /// GoNextArea must come first because DoProceed and the spawn read activeArea, and saving
    /// follows DoProceed so the stored counters already include this step.
    /// </summary>
    public IEnumerator StartDungeonSequentially()
    {
        
        
            /*******************
             **** Load the next Dungeon Area and keep it in memory*/
            yield return StartCoroutine(GoNextArea());
            /*******************
             **** Start Music**/
            yield return StartCoroutine(StartDungeonSong());
            yield return StartCoroutine(DoNextEncounter());
            /*******************
             **** Proceed on player progress and if one area has been finished generate new area*/
            yield return StartCoroutine(DoProceed());
		
            /*******************
             **** Update PlayerPrefs**/
            yield return StartCoroutine(UpdatePlayerPrefs());
            /*******************
             **** Create Scenario**/
            yield return StartCoroutine (LoadScenario());
            /*******************
             **** Create Monster**/
            if (currentAreaProgress >= areaSize)
            {
                
                // Area progress has reached areaSize, for example 10 of 10, so the area's last
                // Encounter entry is spawned as the boss.
                yield return StartCoroutine(SpawnBoss(activeArea.Encounters[activeArea.Encounters.Length - 1]));
            }
            else
            {
                // The int overload of Random.Range excludes its upper bound, so the last entry
                // (the boss) is not drawn here; with 5 entries the index is 0 to 3.
                int encounterIndex = Random.Range(0, activeArea.Encounters.Length - 1);
                yield return StartCoroutine(SpawnMonster(activeArea.Encounters[encounterIndex]));
            }
            /*******************
             **** Give GameManager Information to process
             */
            yield return StartCoroutine(GiveGameManagerInfo());
            
            
        
        yield return null;
    }

    private IEnumerator GiveGameManagerInfo()
    {
        // Like the other steps here, stores the current nextStep under CrashState before doing its
        // work.
        PlayerPrefs.SetString("CrashState",nextStep);
        // Loads the last area's asset without instantiating it, only to read its final Encounter
        // as the dungeon's last boss.
        DungeonArea lastArea = Resources.Load("Areas/" + dungeonAreas[dungeonAreas.Length - 1], typeof(DungeonArea)) as DungeonArea;

        
        lastBoss = lastArea.Encounters[lastArea.Encounters.Length - 1];
        lastBossName = lastBoss.gameObject.name;
        GameManager.Instance.LastBoss = lastBoss;
        GameManager.Instance.ShowPreFightMenu();
        yield return null;
    }
    private IEnumerator StartDungeonSong()
    {
        PlayerPrefs.SetString("CrashState",nextStep);
        PlayDungeonSong();

        yield return null;
    }

    private IEnumerator DoProceed()
    {
        PlayerPrefs.SetString("CrashState", nextStep);
        // Area finished: either the dungeon is over, or the next area is loaded, which resets
        // currentAreaProgress to 0.
        if (currentAreaProgress >= areaSize)
        {
            // currentArea is one-based, so a value equal to dungeonAreas.Length means the last
            // area is done.
            if (currentArea >= dungeonAreas.Length)
            {
                Debug.Log("currentArea(" + currentArea + ") is greated than areas.Length(" + dungeonAreas.Length + ")");

                GameManager.Instance.PlayerVictorious = true;
                yield return StartCoroutine(EndOfDungeon(false, false));
            }
            else
            {
                yield return StartCoroutine(GoNextArea());
            }

        }
        // The counters increase after any area switch, so the first encounter of a new area has
        // area progress 1; after 9 it becomes 10 and the boss spawns.
        currentPlayerProgress++;
        currentAreaProgress++;
        yield return null;
    }
    private IEnumerator UpdatePlayerPrefs()
    {
        PlayerPrefs.SetString("CrashState", nextStep);
        // Keys are built from "Profile" plus GameManager.Profile plus the setting name, keeping
        // each profile's data apart.
        PlayerPrefs.SetInt("Profile"+GameManager.Profile+"ActiveDungeonProgress", currentPlayerProgress);
        Debug.Log("Saving profile area progress to be " + currentAreaProgress);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "ActiveDungeonAreaProgress", currentAreaProgress);
        PlayerPrefs.SetInt("Profile"+GameManager.Profile+"ActiveDungeonArea", currentArea);
        // For the three named dungeons, keeps the best overall progress per profile; a missing key
        // reads as 0, so any positive progress is stored on the first save.
        switch (dungeonName)
        {
            case "Wald":
                if (currentPlayerProgress > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopWoodLevel"))
                {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopWoodLevel", currentPlayerProgress);
                }
                break;
            case "Hoehle":
                if (currentPlayerProgress > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCaveLevel"))
                {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCaveLevel", currentPlayerProgress);
                }
                break;
            case "Verlies":
                if (currentPlayerProgress > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCatacombsLevel"))
                {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCatacombsLevel", currentPlayerProgress);
                }
                break;


        }
        yield return null;
    }
    public IEnumerator DoNextEncounter()
    {
        PlayerPrefs.SetString("CrashState", nextStep);
        yield return null;
    }
    /// <summary>
    /// Starts a run: GoNextArea loads the first area, a full encounter step with proceeding
    /// follows, then the final boss is recorded on GameManager.
    /// </summary>
    public IEnumerator StartDungeon()
	{
        Debug.Log("Dungeon " + dungeonName + " is starting");
		yield return StartCoroutine(GoNextArea());
        yield return StartCoroutine(DoNextEncounter(true));
		DungeonArea lastArea = Resources.Load("Areas/" + dungeonAreas[dungeonAreas.Length - 1], typeof(DungeonArea)) as DungeonArea;
		lastBoss = lastArea.Encounters[lastArea.Encounters.Length - 1];
		lastBossName = lastBoss.gameObject.name;
		GameManager.Instance.LastBoss = lastBoss;
		yield return null;
	}
	/// <summary>
	/// Restores saved values minus one each, because GoNextArea and DoProceed increment currentArea
	/// and the progress counters before use; a saved area 2 becomes 1, then GoNextArea makes it 2
	/// and loads dungeonAreas[1].
	/// </summary>
	public void SetDungeonProgress(int pProgress, int pAreaIndex, int aProgress){
		currentPlayerProgress = pProgress - 1;
		currentArea = pAreaIndex - 1 ;
		currentAreaProgress = aProgress - 1;
		// lastLevel is only restored when the key exists; otherwise it keeps its current value.
		if(PlayerPrefs.HasKey("Profile"+GameManager.Profile+"LastEncounterLevel")){
			lastLevel = PlayerPrefs.GetInt("Profile"+GameManager.Profile+"LastEncounterLevel");
		}
	}

	/// <summary>
	/// Stops either boss theme and starts the dungeon song only if it is not already playing, so
	/// repeated calls don't restart it.
	/// </summary>
	public void PlayDungeonSong()
	{
		if(subBossTheme.isPlaying)
        {
            subBossTheme.Stop();
        }
        if (finalBossTheme.isPlaying)
        {
            finalBossTheme.Stop();
        }
        if (!dungeonSong.isPlaying)
        {
            dungeonSong.Play();
        }
	}

    public void PlaySubBossTheme()
    {
        // Stopping all tracks first leaves only the sub-boss theme playing.
        StopMusic();
        subBossTheme.Play();
    }
    public void PlayFinalBossTheme()
    {
        // Stopping all tracks first leaves only the final boss theme playing.
        StopMusic();
        finalBossTheme.Play();
    }

    public void StopMusic()
    {
        if (dungeonSong.isPlaying)
            dungeonSong.Stop();

        if (subBossTheme.isPlaying)
            subBossTheme.Stop();

        if (finalBossTheme.isPlaying)
            finalBossTheme.Stop();
    }

    /// <summary>
    /// Same sequence as StartDungeonSequentially but without loading an area first; with proceed
    /// false the counters stay unchanged and no area switch happens.
    /// </summary>
    public IEnumerator DoNextEncounter(bool proceed)
	{
        
		Debug.Log("DoNextEncounter() called");
		yield return StartCoroutine(StartDungeonSong());
        if (proceed)
        {
            yield return StartCoroutine(DoProceed());
        }
		yield return StartCoroutine(UpdatePlayerPrefs());
		yield return StartCoroutine(LoadScenario());
        if (currentAreaProgress >= areaSize)
        {
            yield return StartCoroutine(SpawnBoss(activeArea.Encounters[activeArea.Encounters.Length - 1]));
        }
        else
        {
            int encounterIndex = Random.Range(0, activeArea.Encounters.Length - 1);
            yield return StartCoroutine(SpawnMonster(activeArea.Encounters[encounterIndex]));
        }
        yield return StartCoroutine(GiveGameManagerInfo());
        yield return null;
    }
	
	private IEnumerator StartEncounter()
	{
		// Scenario and regular monster only, with no music, progress or saving.
		Debug.Log(dungeonName + " says: StartEncounter()");
		yield return StartCoroutine(LoadScenario());
		Debug.Log("Spawning a random encounter from area-array spot 0 to " + (activeArea.Encounters.Length - 1));
		int encounterIndex = Random.Range(0, activeArea.Encounters.Length - 1);
		yield return StartCoroutine(SpawnMonster(activeArea.Encounters[encounterIndex]));
		yield return null;
	}

	private IEnumerator SpawnMonster(Encounter spawn)
	{
        PlayerPrefs.SetString("CrashState",nextStep);
        // The parameter is replaced by an instantiated copy, so the level and elite changes apply
        // to the copy, not the prefab.
        spawn = Instantiate(spawn) as Encounter;
        // The level comes from overall progress via GetMonsterLevel, which also saves it.
        spawn.GetComponent<Monster>().AdjustByLevel(GetMonsterLevel(currentPlayerProgress));
		GameManager.Instance.Encounter = spawn;
        // Random.Range(0, 100) yields 0 to 99, so a chanceOfElite of 15 makes 15 of 100 values
        // elite; there is no elite roll while FirstRandomActive returns true.
        if(Random.Range(0,100) < chanceOfElite  && !GameManager.Instance.FirstRandomActive())
		{
            GameManager.Instance.Encounter.GetComponent<Monster>().MakeElite();
		}
            yield return null;
        GameManager.Instance.Globals.SetGlobal("Monster","spawned");
        yield return null;
	}
    /*Special Encounters*/
    private IEnumerator SpawnMonster(string monsterName)
    {
        Encounter spawn=new Encounter();    
        
        // Loads the monster by name from Resources/Monsters and, unlike the other overload, shows
        // the pre-fight menu itself.
        spawn = Instantiate(Resources.Load("Monsters/" + monsterName, typeof(Encounter))) as Encounter;
        spawn.GetComponent<Monster>().AdjustByLevel(GetMonsterLevel(currentPlayerProgress));
        GameManager.Instance.Encounter = spawn;
        if (Random.Range(0, 100) < chanceOfElite && !GameManager.Instance.FirstRandomActive())
        {
            GameManager.Instance.Encounter.GetComponent<Monster>().MakeElite();
        }
       
       
        GameManager.Instance.ShowPreFightMenu();
        // Sets the GoblinSpawned global only for this one monster name.
        if (monsterName == "Goblin Spaeher")
        {
            GameManager.Instance.Globals.SetGlobal("GoblinSpawned", "true");
        }
        yield return null;
    }
    private IEnumerator StartBossEncounter()
    {
        nextStep="Start Boss Encounter";
        Debug.Log(dungeonName + " says: StartBossEncounter()");
		yield return StartCoroutine(LoadScenario());
		yield return StartCoroutine(SpawnBoss(activeArea.Encounters[activeArea.Encounters.Length - 1]));
        stopAndGo=true;
        yield return null;
    }
	
    private IEnumerator SpawnBoss(Encounter spawn)
    {
        PlayerPrefs.SetString("CrashState",nextStep);
        // Bosses get no level adjustment or elite roll; only LikeABoss is called on their Boss
        // component.
        spawn = Instantiate(spawn) as Encounter;
        GameManager.Instance.Encounter = spawn;
        
        spawn.GetComponent<Boss>().LikeABoss();
        yield return null;
    }
	
    private IEnumerator LoadScenario()
	{
        PlayerPrefs.SetString("CrashState",nextStep);
		// Random.Range(0, Length) can pick any scenario, since the upper bound is excluded.
		GameObject scenario = Instantiate(scenarios[Random.Range(0, scenarios.Length)]) as GameObject;
		// Runs FillScenario on GameManager and waits for it to finish before the caller spawns a
		// monster.
		yield return GameManager.Instance.StartCoroutine(GameManager.Instance.FillScenario(scenario));
		yield return null;
	}

    public IEnumerator EndOfDungeon(bool pMainMenu, bool retreated)
    {
        // Removes this profile's saved active dungeon keys when they are present.
        if(PlayerPrefs.HasKey("Profile"+GameManager.Profile+"ActiveDungeon"))
        {
            PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeon");
            PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeonLevel");
            PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeonSpawnIndex");
        }
        

        // A retreat sets victory to false and raises the retreat flag, overriding a victory set
        // earlier.
        if(retreated)
        {
            Debug.Log("Ending Dungeon with player retreated");
            GameManager.Instance.PlayerVictorious = false;
            GameManager.Instance.PlayerRetreated = true;
        }
		// Goes to the main menu, or else shows the game over screen unless the tutorial is active.
		if(pMainMenu)
		{
			GameManager.Instance.ShowMainMenu(false);
		}
		else 
		{
            if(!GameManager.Instance.TutorialIsActive())
			    GameManager.Instance.ShowGameOverScreen();
		}
		// Destroys the area copy and this dungeon; OnDestroy then also clears GameManager's
		// scenario.
		Destroy(activeArea.gameObject); 
		Destroy(gameObject);
        yield return null;
    }

	/// <summary>
	/// Returns a level between the area's minimum and maximum that moves from lastLevel: it resets
	/// to the minimum at area position 1, otherwise it may drop by one or, with a chance that grows
	/// with the position in the area, rise by one.
	/// </summary>
	private int GetMonsterLevel(int progress)
	{
		int minLevel = activeArea.MinMonsterLevel;
		int maxLevel = activeArea.MaxMonsterLevel;
		int levelDif = maxLevel - minLevel;
		// The position uses overall progress modulo areaSize; for example, progress 13 gives 3.
		int progressInArea = progress % areaSize;
		if(progressInArea == 1)
		{
			lastLevel = minLevel;
		}
		else if(Random.Range(1, 100) < 10)
		{
			// Random.Range(1, 100) yields 1 to 99, so values 1 to 9 lower the level, clamped at
			// minLevel.
			lastLevel--;
			if(lastLevel < minLevel)
			{
				lastLevel = minLevel;
			}
		}
		else
		{
			// Example: min 3 and max 7 give a difference of 4 and a weight of 20; at position 3
			// the chance is 40, so 39 of 99 rolls raise the level, clamped at maxLevel.
			int levelWeight = Mathf.RoundToInt(80f / levelDif);
			int levelChance = (progressInArea - 1 )* levelWeight;

			if(Random.Range(1, 100) < levelChance)
			{
				lastLevel++;
				if(lastLevel > maxLevel)
				{
					lastLevel = maxLevel;
				}
			}
		}
		PlayerPrefs.SetInt("Profile"+GameManager.Profile+"LastEncounterLevel", lastLevel);
		return lastLevel;
	}
   
	private IEnumerator GoNextArea()
	{
        PlayerPrefs.SetString("CrashState",nextStep);
        // Advances before loading, so callers set currentArea one below the area they want.
        currentArea++;
        
        /*******************
         **** Check the progress / Area Size if the area is finished*/
		if(currentAreaProgress >= areaSize)
		{
			currentAreaProgress = 0;
		}
        /*******************
         **** Destroy the created DungeonArea if one exists*/
		if(activeArea != null)
		{
			Destroy(activeArea.gameObject);
		}
        /*******************
         **** Make sure at least the first area is loaded*/
        if (currentArea <= 0)
            currentArea = 1;
        /*******************
         **** print for debugging what is actually happening*/
		
		Debug.Log("Loading area index "  + currentArea + " -1");
        // Instantiates a copy of the area asset; currentArea below 1 was clamped to 1 above, so at
        // least index 0 is loaded.
        activeArea = Instantiate(Resources.Load("Areas/" + dungeonAreas[currentArea - 1], typeof(DungeonArea))) as DungeonArea;
        yield return null;
	}
	void OnDestroy()
	{
		// Removes the area copy and GameManager's scenario whenever this component is destroyed.
		if(activeArea != null)
            Destroy(activeArea.gameObject);
		GameManager.Instance.ClearScenario();
	}

}
