using UnityEngine;

/// <summary>
/// Runs one dungeon. It builds fixed-size areas of random encounters, each closed by a boss, spawns
/// them one at a time and saves progress per profile in PlayerPrefs.
/// </summary>
public class Dungeon : MonoBehaviour {
	public string dungeonName;
	public string dungeonMusic;
	public string subBossTheme;
	public string finalBossTheme;
	public GameObject[] scenarios;
	public int levelRequirement = 1;
	public int areaSize = 10;
	public int chanceOfElite = 20;
	public int chanceOfMerchant = 5;
	public int chanceOfTreasure = 5;
	public int chanceOfFountain = 5;
	public int currentArea = 1;
	/// <summary>
	/// Starts at -1 so the first increment in DoNextEncounter points at slot 0.
	/// </summary>
	private int spawnIndex = -1;
    public int mTravelPrice = 50;

	// To configure new areas in the "Dungeon Prefab" , please configure new level ranges ( is used by GetMonsterLevel() ) 
	// and new "AreaXEncounters"-Encounter[]  (is used by GenerateEncounter() )

	public int area1MinLevel;
	public int area1MaxLevel;
	public Encounter[] area1Encounters;
	public int area2MinLevel;
	public int area2MaxLevel;
	public Encounter[] area2Encounters;
	public int area3MinLevel;
	public int area3MaxLevel;
	public Encounter[] area3Encounters;
	public int area4MinLevel;
	public int area4MaxLevel;
	public Encounter[] area4Encounters;
	public int area5MinLevel;
	public int area5MaxLevel;
	public Encounter[] area5Encounters;
	public int area6MinLevel;
	public int area6MaxLevel;
	public Encounter[] area6Encounters;
	public int area7MinLevel;
	public int area7MaxLevel;
	public Encounter[] area7Encounters;
	public int area8MinLevel;
	public int area8MaxLevel;
	public Encounter[] area8Encounters;
	public int area9MinLevel;
	public int area9MaxLevel;
	public Encounter[] area9Encounters;
	public int area10MinLevel;
	public int area10MaxLevel;
	public Encounter[] area10Encounters;

	public Encounter[] bosses;
	private Encounter encounter;
	private GameObject scenario;

	// This counter tracks overall progress, NOT the current level.
	private int progressCounter;

	public Encounter[] finalArea1;
	public Encounter[] finalArea2;
	public Encounter[] finalArea3;
	public Encounter[] finalArea4;
	public Encounter[] finalArea5;
	public Encounter[] finalArea6;
	public Encounter[] finalArea7;
	public Encounter[] finalArea8;
	public Encounter[] finalArea9;
	public Encounter[] finalArea10;



	// Access these properties
	public Combatant player;
	private GameManager manager;
	private Encounter lastBoss;
	private AudioSource dungeonSong;
	private int lastLevel;

	public GameManager Manager {
		get {
			return manager;
		}
		set {
			manager = value;
		}
	}

	void Start () {
		Debug.Log ("Dungeon is generating");

		// Set up dungeon song audio source and start the song
		dungeonSong = gameObject.AddComponent<AudioSource>();
		// dungeonSong has to exist before PlayDungeonTheme and DoNextEncounter use it.
		dungeonSong.loop = true;
		PlayDungeonTheme();

		// Mainly used to play a special conversation if you reach a new location of Dungeon
		gameObject.AddComponent<DungeonLoca>();

		// Make subarrays for areas with empty fields
		finalArea1 = new Encounter[areaSize];
		// These arrays replace anything set in the inspector. They must exist, areaSize long,
		// before GenerateAreas reads their last slot.
		finalArea2 = new Encounter[areaSize];
		finalArea3 = new Encounter[areaSize];
		finalArea4 = new Encounter[areaSize];
		finalArea5 = new Encounter[areaSize];
		finalArea6 = new Encounter[areaSize];
		finalArea7 = new Encounter[areaSize];
		finalArea8 = new Encounter[areaSize];
		finalArea9 = new Encounter[areaSize];
		finalArea10 = new Encounter[areaSize];

		// Generate areas of fixed size (set in the manager)
		GenerateAreas();
	}

    /// <summary>
    /// Function used when player starts encounter or regenerates after defeat. Ensures that index is at least one and not zero for combat.
    /// </summary>
    /// <returns>Current level of the dungeon.</returns>
    public int GetDungeonLevel()
    {
		if (progressCounter < 1) {
            return 1;
        }
        return progressCounter;
    }

    /// <summary>
    /// Sets Progress of the Dungeon by a saved game.
    /// </summary>
    /// <param name="pLevel">Current Level of encounter.</param>
    /// <param name="pIndex">Index of encounter.</param>
    public void SetDungeonProgress(int pLevel, int pIndex)
    {
        // take a -1 along with it for index
        progressCounter = pLevel - 1;
        // Both values are stored one lower because DoNextEncounter(true) increments them before
        // spawning, which lands back on the saved encounter.
        spawnIndex = pIndex - 1;
        currentArea = DetermineCurrentArea();
        // Restores the level of the last regular monster so GetMonsterLevel continues from it.
        if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "LastEncounterLevel"))
        {
            lastLevel = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "LastEncounterLevel");
        }
    }

    /// <summary>
    /// Returns the smallest n with progressCounter &lt;= n * areaSize, and at least 1. With
    /// areaSize 10, progress 10 gives 1 and 11 gives 2. areaSize must be positive, or a positive
    /// counter never leaves the loop.
    /// </summary>
    public int DetermineCurrentArea() 
    {
        int lAreaCounter = 0;
		while (progressCounter > lAreaCounter * areaSize) 
        {
            lAreaCounter++;
        }
        if(lAreaCounter == 0)
        {
            lAreaCounter = 1;
        }
		return(lAreaCounter);
    }

    /// <summary>
    /// Generates the next encounter and attaches player to it.
    /// </summary>
    Encounter GenerateEncounter(int area) 
	{

		Encounter tmpEncounter = null;

		// An area outside 1..10 leaves tmpEncounter null, and the calls below throw. The chosen
		// array must be non-empty.
		switch (area) {
			case 1:
				tmpEncounter = area1Encounters[Random.Range(0, area1Encounters.Length)];
			break;

			case 2:
				tmpEncounter = area2Encounters[Random.Range(0, area2Encounters.Length)];
				break;

			case 3:
				tmpEncounter = area3Encounters[Random.Range(0, area3Encounters.Length)];
				break;

			case 4:
				tmpEncounter = area4Encounters[Random.Range(0, area4Encounters.Length)];
				break;

			case 5:
				tmpEncounter = area5Encounters[Random.Range(0, area5Encounters.Length)];
				break;

			case 6:
				tmpEncounter = area6Encounters[Random.Range(0, area6Encounters.Length)];
				break;

			case 7:
				tmpEncounter = area7Encounters[Random.Range(0, area7Encounters.Length)];
				break;

			case 8:
				tmpEncounter = area8Encounters[Random.Range(0, area8Encounters.Length)];
				break;

			case 9:
				tmpEncounter = area9Encounters[Random.Range(0, area9Encounters.Length)];
				break;

			case 10:
				tmpEncounter = area10Encounters[Random.Range(0, area10Encounters.Length)];
				break;

		}

		// Attach the player to the fight
		tmpEncounter.GetComponent<Combat>().fighterOne = player;
		// This sets fields on the object held in the area array itself; DoNextEncounter later
		// spawns copies of it.
		tmpEncounter.GetComponent<Combat>().fighterTwo = tmpEncounter.GetComponent<Monster>();

		return tmpEncounter;
	}

	// Move on to the next area if it has encounters defined; ends the dungeon after the last area
	void GoToNextArea() 
	{
		// Advances at most one area, and only when the next area's first entry is set, so that
		// array needs at least one element. Area 10 ends the dungeon instead.
		switch (currentArea) {
			
			case 1:
				if (area2Encounters[0] != null) {
					currentArea = 2;
				}
				break;


			case 2:
				if (area3Encounters[0] != null) {
					currentArea = 3;
				}
				break;

			case 3:
				if (area4Encounters[0] != null) {
					currentArea = 4;
				}
				break;

			case 4:
				if (area5Encounters[0] != null) {
					currentArea = 5;
				}
				break;

			case 5:
				if (area6Encounters[0] != null) {
					currentArea = 6;
				}
				break;

			case 6:
				if (area7Encounters[0] != null) {
					currentArea = 7;
				}
				break;

			case 7:
				if (area8Encounters[0] != null) {
					currentArea = 8;
				}
				break;

			case 8:
				if (area8Encounters[0] != null) {
					currentArea = 9;
				}
				break;
			case 9:
				if (area9Encounters[0] != null) {
					currentArea = 10;
				}
				break;
			case 10:
				EndOfDungeon (false,false);
				break;
		}
	}

    /// <summary>
    /// Ends the dungeon.
    /// </summary>
    /// <param name="pMainMenu">If set to <c>true</c> the game will return to main menu, else it continues the game at game over.</param>
    /// <param name="retreated">If set to <c>true</c> the game is different in a retreat, the player was not beaten</param>
	public void EndOfDungeon(bool pMainMenu, bool retreated) 
	{
		Debug.Log("Reached end of dungeon and schould we go to main menu? " + pMainMenu);
		// Player progresssion State in saveFile delete
		if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "ActiveDungeon")) 
		{
			// The level and spawn-index keys are cleared only when the ActiveDungeon key exists.
			Debug.LogWarning("Deleting Dungeon Progress from Save File");
			PlayerPrefs.DeleteKey ("Profile" + GameManager.Profile + "ActiveDungeon");
			PlayerPrefs.DeleteKey ("Profile" + GameManager.Profile + "ActiveDungeonLevel");
			PlayerPrefs.DeleteKey ("Profile" + GameManager.Profile + "ActiveDungeonSpawnIndex");
		}
		//Victory only if not retreat
		if(retreated)
		{
			// Only a retreat changes PlayerVictorious here.
			manager.PlayerVictorious = false;
		}

		// Destroy dungeon top-level game object and all children along with manager 
		Debug.Log("Dungeon gets now destroyed!");
		// Unity destroys the object at the end of the frame, so the manager calls below still run.
		Destroy(gameObject);


		// True -> Main Menu ; False -> Game Over
		if (pMainMenu) {
			manager.ShowMainMenu(false);
		}
		else if(!manager.TutorialIsActive())
		{
			manager.ShowGameOverScreen();
		}
	}

	/// <summary>
	/// Generates the areas of the dungeon. This occurs only once when the dungeon is created.
	/// </summary>
	void GenerateAreas() {
		// Generate fixed-size (manager-configured) areas
		if ((area1Encounters.Length > 0)&&(finalArea1[areaSize - 1] == null)) {
			// Each non-empty area gets areaSize - 1 random encounters and a boss in the last slot.
			// With areaSize 10, slots 0..8 are random and slot 9 holds bosses[area - 1]. bosses
			// needs an entry for every non-empty area, and areaSize must be at least 1.
			for (int i = 0; i < areaSize - 1; i++) {
				finalArea1[i] = GenerateEncounter(1);
			}

			// This is the last encounter in an area - should be a boss
			finalArea1[areaSize - 1] = bosses[0];
			lastBoss = bosses[0];
		}

		if ((area2Encounters.Length > 0)&&(finalArea2[areaSize - 1] == null)) {
			for (int j = 0; j < areaSize - 1; j++) {
				finalArea2[j] = GenerateEncounter(2);
			}

			// This is the last encounter in an area - should be a boss
			finalArea2[areaSize - 1] = bosses[1];
			lastBoss = bosses [1];
		}

		if ((area3Encounters.Length > 0)&&(finalArea3[areaSize - 1] == null)) {
			for (int k = 0; k < areaSize - 1; k++) {
				finalArea3[k] = GenerateEncounter(3);
			}

			// This is the last encounter in an area - should be a boss
			finalArea3[areaSize - 1] = bosses[2];
			lastBoss = bosses[2];
		}

		if ((area4Encounters.Length > 0)&&(finalArea4[areaSize - 1] == null)) {
			for (int l = 0; l < areaSize - 1; l++) {
				finalArea4[l] = GenerateEncounter(4);
			}

			// This is the last encounter in an area - should be a boss
			finalArea4[areaSize - 1] = bosses[3];
			lastBoss = bosses [3];
		}

		if ((area5Encounters.Length > 0)&&(finalArea5[areaSize - 1] == null)) {
			for (int m = 0; m < areaSize - 1; m++) {
				finalArea5[m] = GenerateEncounter(5);
			}

			// This is the last encounter in an area - should be a boss
			finalArea5[areaSize - 1] = bosses[4];
			lastBoss = bosses[4];
		}

		if ((area6Encounters.Length > 0)&&(finalArea6[areaSize - 1] == null)) {
			for (int n = 0; n < areaSize - 1; n++) {
				finalArea6[n] = GenerateEncounter(6);
			}

			// This is the last encounter in an area - should be a boss
			finalArea6[areaSize - 1] = bosses[5];
			lastBoss = bosses[5];
		}

		if ((area7Encounters.Length > 0)&&(finalArea7[areaSize - 1] == null)) {
			for (int o = 0; o < areaSize - 1; o++) {
				finalArea7[o] = GenerateEncounter(7);
			}

			// This is the last encounter in an area - should be a boss
			finalArea7[areaSize - 1] = bosses[6];
			lastBoss = bosses[6];
		}

		if ((area8Encounters.Length > 0)&&(finalArea8[areaSize - 1] == null)) {
			for (int p = 0; p < areaSize - 1; p++) {
				finalArea8[p] = GenerateEncounter(8);
			}

			// This is the last encounter in an area - should be a boss
			finalArea8[areaSize - 1] = bosses[7];
			lastBoss = bosses[7];
		}

		if ((area9Encounters.Length > 0)&&(finalArea9[areaSize - 1] == null)) {
			for (int q = 0; q < areaSize - 1; q++) {
				finalArea9[q] = GenerateEncounter(9);
			}

			// This is the last encounter in an area - should be a boss
			finalArea9[areaSize - 1] = bosses[8];
			lastBoss = bosses[8];
		}

		if ((area10Encounters.Length > 0)&&(finalArea10[areaSize - 1] == null)) {
			for (int r = 0; r < areaSize - 1; r++) {
				finalArea10[r] = GenerateEncounter(10);
			}

			// This is the last encounter in an area - should be a boss
			finalArea10[areaSize - 1] = bosses[9];
			lastBoss = bosses[9];
		}

		// Whatever was set above, lastBoss ends as the last element of bosses, so bosses must not
		// be empty. The first encounter is spawned right after.
		lastBoss = bosses[bosses.Length - 1];
	
		// Fire off our first encounter in the dungeon
		DoNextEncounter(true);
	}

	GameObject GetRandomScenario() {

		// An empty scenarios array makes this index throw.
		return scenarios[Random.Range(0, scenarios.Length)];
	}

	/// <summary>
	/// Level for a regular monster, stepped from lastLevel. d is the position in the area: with
	/// areaSize 10, levels 1, 11 and 21 give d 1 and reset to minLevel. Otherwise Random.Range(1,
	/// 100) yields 1..99, so 9 of 99 draws drop one level, never below minLevel.
	/// </summary>
	int GetMonsterLevel(int dungeonLevel, int minLevel, int maxLevel) {

		int memberOfStage = (maxLevel - minLevel);
		int d = dungeonLevel % areaSize;
		if (d == 1) {
            Debug.Log("lastLevel is set to: " + minLevel);
			lastLevel = minLevel;
		} else if (Random.Range (1, 100) < 10) {
            Debug.Log("LastLevel decreased!");
			lastLevel--;
            if (lastLevel < minLevel)
            {
                lastLevel = minLevel;
            }
		} 
		else
        {
            // The rise chance grows with the position in the area. For example, min 1 and max 5
            // give lRaise 20; at d 3 the threshold is 40, so draws 1..39 raise the level, capped
            // at maxLevel.
            int lRaise = Mathf.RoundToInt(80f / memberOfStage);
            int calculationRandomRiseInd = ((d - 1) * lRaise);
            if (Random.Range(1, 100) < calculationRandomRiseInd)
            {
                Debug.Log("LastLevel increased!");
                lastLevel++;
                if(lastLevel > maxLevel)
                {
                    lastLevel = maxLevel;
                }
            }
		}
		Debug.Log ("Saving lastLevel: " + lastLevel);
		// Saved per profile so SetDungeonProgress can restore it after a reload.
		PlayerPrefs.SetInt ("Profile" + GameManager.Profile + "LastEncounterLevel", lastLevel);
		return lastLevel;
	}

	/// <summary>
	/// Does the next encounter in the dungeon. Pass true or false as an argument, indicating whether to proceed to the next encounter or not.
	/// </summary>
	public void DoNextEncounter(bool pProceedLevel) {
		try
        {
            // Any exception from the music check is swallowed so spawning still goes ahead.
            if (!dungeonSong.isPlaying)
            {
                PlayDungeonTheme();
            }
        }catch
        {}

		// If we're progressing to the next encounter, increase level counter
		if (pProceedLevel == true) {
			// At progress p the slot is (p - 1) mod areaSize. With areaSize 10, progress 10 is the
			// boss in slot 9, and 11 opens area 2 at slot 0.
			progressCounter++;
			spawnIndex++;
			currentArea = DetermineCurrentArea ();
		}
        // Best levels are kept per dungeon, and only when dungeonName matches one of these
        // literals exactly.
        if (dungeonName == "Wald" && progressCounter > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopWoodLevel"))
        {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopWoodLevel", progressCounter);
        }
        if (dungeonName == "Hoehle" && progressCounter > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCaveLevel"))
        {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCaveLevel", progressCounter);
        }
        if (dungeonName == "Verlies" && progressCounter > PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCatacombsLevel"))
        {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCatacombsLevel", progressCounter);
        }
		// Set dungeon progress in playerprefs
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "ActiveDungeonLevel", progressCounter);
		// This is saved before the wrap below, so the stored index can equal areaSize.
		// SetDungeonProgress subtracts one, and the next increment wraps it back to 0.
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "ActiveDungeonSpawnIndex", spawnIndex);
        if (spawnIndex >= areaSize)
        {
            spawnIndex = 0;
        } 
		Debug.Log ("currentArea: " + currentArea);
		switch (currentArea) {

			// Area 1
			case 1:
				// Area 1 has no empty-area skip. It suppresses elites while FirstRandomActive is
				// true, ignores a missing Boss component, and shows the pre-fight menu only once
				// the GoblinFightDone key exists.
				manager.Encounter = Instantiate (finalArea1 [spawnIndex]) as Encounter;

				// If this is the last encounter in an area, it should be the boss.
				if (spawnIndex < finalArea1.Length - 1) {
					// Only regular slots get a level and an elite roll; the boss in the last slot
					// is not level-adjusted.
					manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area1MinLevel, area1MaxLevel));
					if (Random.Range (0, 100) < chanceOfElite && !manager.FirstRandomActive()) {
						manager.Encounter.GetComponent<Monster> ().MakeElite ();
					}
				}
                else {
                    try
                    {
                        manager.Encounter.GetComponent<Boss>().LikeABoss();
                    }catch{}
				}

				// Make and track the scenario to destroy later
				manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
                if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "GoblinFightDone"))
                {
                    manager.ShowPreFightMenu ();
                }

				break;

			// Area 2
			case 2:
				// An area that was never generated is skipped by recursing with an increment.
				// Skipping a whole area recurses areaSize times, and running past area 10 reaches
				// the default case.
				if (finalArea2[0] != null) {
					manager.Encounter = Instantiate (finalArea2 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea2.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area2MinLevel, area2MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 3
			case 3:
				if (finalArea3[0] != null) {
					manager.Encounter = Instantiate (finalArea3 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea3.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area3MinLevel, area3MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 4
			case 4:
				if (finalArea4[0] != null) {
					manager.Encounter = Instantiate (finalArea4 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea4.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area4MinLevel, area4MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 5
			case 5:
				if (finalArea5[0] != null) {
					manager.Encounter = Instantiate (finalArea5 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea5.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area5MinLevel, area5MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 6
			case 6:
				if (finalArea6[0] != null) {
					manager.Encounter = Instantiate (finalArea6 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea6.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area6MinLevel, area6MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 7
			case 7:
				if (finalArea7[0] != null) {
					manager.Encounter = Instantiate (finalArea7 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea7.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area7MinLevel, area7MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 8
			case 8:
				if (finalArea8[0] != null) {
					manager.Encounter = Instantiate (finalArea8 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea8.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area8MinLevel, area8MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 9
			case 9:
				if (finalArea9[0] != null) {
					manager.Encounter = Instantiate (finalArea9 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea9.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area9MinLevel, area9MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			// Area 10
			case 10:
				if (finalArea10[0] != null) {
					manager.Encounter = Instantiate (finalArea10 [spawnIndex]) as Encounter;

					// If this is the last encounter in an area, it should be the boss.
					if (spawnIndex < finalArea10.Length - 1) {
						manager.Encounter.GetComponent<Monster> ().AdjustByLevel (GetMonsterLevel (progressCounter, area10MinLevel, area10MaxLevel));
						if (Random.Range (0, 100) < chanceOfElite) {
							manager.Encounter.GetComponent<Monster> ().MakeElite ();
						}
					} else {
						manager.Encounter.GetComponent<Boss> ().LikeABoss ();
					}

					// Make and track the scenario to destroy later
					manager.Scenario = Instantiate (GetRandomScenario ()) as GameObject;
				} else {
					DoNextEncounter (true);
					return;
				}

				// Show pre-battle warning
				manager.ShowPreFightMenu ();

				break;

			default:
				Debug.Log ("No more encounters available!");
				// Clears the save and returns to the main menu as a retreat, which sets
				// PlayerVictorious false.
				EndOfDungeon (true, true);
				break;
		}
	}

	// Set up dungeon theme music to play
	public void PlayDungeonTheme() {
		// don't do this for every new encounter that is set after the first one
		if(dungeonSong.clip == null || dungeonSong.clip.name != dungeonMusic || !dungeonSong.isPlaying)
		{
			// The track restarts only when the clip is missing, has another name, or has stopped,
			// so the same track keeps playing across encounters. Without a saved option the volume
			// is 1.
			dungeonSong.Stop ();
			dungeonSong.clip = Resources.Load("Music/" + dungeonMusic,typeof(AudioClip))as AudioClip;

			// Get music volume
			if (PlayerPrefs.HasKey ("OptionMusicVolume")) {
				dungeonSong.volume = PlayerPrefs.GetFloat ("OptionMusicVolume");
			} else {
				dungeonSong.volume = 1f;
			}
			dungeonSong.Play ();
		}
	}

	// Set up sub-boss theme music to play
	public void PlaySubBossTheme() {
		// Boss themes always restart from the beginning.
		dungeonSong.Stop();
		dungeonSong.clip = Resources.Load("Music/" + subBossTheme, typeof(AudioClip)) as AudioClip;

		// Get music volume
		if (PlayerPrefs.HasKey ("OptionMusicVolume")) {
			dungeonSong.volume = PlayerPrefs.GetFloat ("OptionMusicVolume");
		} else {
			dungeonSong.volume = 1f;
		}
		dungeonSong.Play();
	}

	// Set up final boss theme music to play
	public void PlayFinalBossTheme() {
		dungeonSong.Stop();
		dungeonSong.clip = Resources.Load("Music/" + finalBossTheme, typeof(AudioClip)) as AudioClip;

		// Get music volume
		if (PlayerPrefs.HasKey ("OptionMusicVolume")) {
			dungeonSong.volume = PlayerPrefs.GetFloat ("OptionMusicVolume");
		} else {
			dungeonSong.volume = 1f;
		}
		dungeonSong.Play();
	}

    public void StopMusic()
    {
        dungeonSong.Stop();
    }

    public void ResumeMusic(int par)
    {
	    // 0 plays the dungeon theme, 1 the sub-boss theme and 2 the final-boss theme; any other
	    // value does nothing.
	    if (par == 0) {
            PlayDungeonTheme();
	    } else if (par == 1) {
            PlaySubBossTheme();
	    } else if (par == 2) {
            PlayFinalBossTheme();
        }
    }
    
}
