/*
 * Tracks per-profile progress counters and dungeon-completion flags and turns them into
 * achievements along two paths. The property setters save each value in PlayerPrefs under
 * "Profile" + GameManager.Profile + a name, and call GameManager.GiveAchievement when a counter
 * reaches a threshold. Start reloads those keys, so each profile keeps its own values. The
 * Incr/Inc methods instead bump counters held by AchievementManager, then run CheckAchievements,
 * which grants whatever has just completed and queues a PopupEvent on the GameManager. Both paths
 * go through manager, which Start assigns.
 */
using UnityEngine;

public class SkilltreeAchievements : MonoBehaviour {
	
	//The Singleton
    private static SkilltreeAchievements _instance = null;

    /// <summary>
    /// Returns the first registered instance, or null before any Awake has run.
    /// </summary>
    public static SkilltreeAchievements Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        // Only the first component to wake becomes the instance; a later one leaves the existing
        // instance in place and is not destroyed.
        if (_instance == null)
        {
            _instance = this;
        }
    }
	
	/// <summary>
	/// GameManager on the same GameObject, fetched in Start; every setter's GiveAchievement call
	/// and CheckAchievements dereference it.
	/// </summary>
	private GameManager manager;

	/// <summary>
	/// Backing fields start at zero; Start overwrites each one only when its PlayerPrefs key
	/// exists.
	/// </summary>
	private int victories ;
	private int deadBugs ;
	private int deadPixies ;
	private int deadBoners ;
	private int bossKills ;
	
	/// <summary>
	/// Restored as true whenever their key exists, whatever integer the key holds.
	/// </summary>
	private bool dungeon1Win ;
	private bool dungeon2Win ;
	private bool dungeon3Win ;
	
	private int foundMerchants;
	private int foundFountains;
	private int foundTreasures;
	
	/// <summary>
	/// Saves first, then checks the thresholds with ==, so an achievement fires only when the count
	/// lands exactly on 100, 250, 500 or 1000. Going from 99 straight to 101 grants nothing, and
	/// assigning 100 a second time calls GiveAchievement again. This setter is separate from
	/// IncrWins and its AchievementManager counters.
	/// </summary>
	public int Wins {
		get { return victories; }
		set { 
			victories = value; 	
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerVictories",victories);
			if(victories == 100)
			{
				manager.GiveAchievement("100_Wins");
			}else if(victories == 250)
			{
				manager.GiveAchievement("250_Wins");
			}else if(victories == 500)
			{
				manager.GiveAchievement("500_Wins");
			}else if(victories == 1000)
			{
				manager.GiveAchievement("1000_Wins");
			}
		}
	}

	/// <summary>
	/// Same exact-match pattern as Wins, with a single threshold at 10; the two kill counters below
	/// follow it with their own keys.
	/// </summary>
	public int MoskitoKills {
		get { return deadBugs; }
		set { 
			deadBugs = value; 	
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "MoskitoKills",deadBugs);
			if(deadBugs == 10)
			{
				manager.GiveAchievement("10_Moskitos");
			}
		}
	}
	
	public int BrownieKills
	{
		get { return deadPixies; }
		set {
			deadPixies = value;
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "BrownieKills",deadPixies);
			if(deadPixies == 10)
			{
				manager.GiveAchievement("10_Brownies");
			}
		}
	}
	
	public int SkeletonKills 
	{
		get { return deadBoners; }
		set{ 
			deadBoners = value;
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "SkeletonKills",deadBoners);
			if(deadBoners == 10)
			{
				manager.GiveAchievement("10_Skeleton_Warriors");
			}
		}
	}
	
	/// <summary>
	/// Unlike Wins, the thresholds 5 and 10 are checked before the value is saved; each is a
	/// separate if, but a single value can match only one of them.
	/// </summary>
	public int BossKills 
	{
		get { return bossKills; }
		set {
			bossKills = value;
			if(bossKills == 5)
			{
				manager.GiveAchievement("5_Bosses");
			}
			if(bossKills == 10)
			{
				manager.GiveAchievement("10_Bosses");
			}
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "BossKills",bossKills);
		}
	}

    
    
	
	/// <summary>
	/// Grants the achievement only when true is assigned while the profile has no Dungeon1Win key.
	/// The key is written right after, so later true assignments grant nothing, including in later
	/// sessions. Assigning false clears the field but leaves any stored key, so Start restores the
	/// flag as true.
	/// </summary>
	public bool Dungeon1Win
	{
		get { return dungeon1Win; }
		set {
			if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon1Win") && value)
			{
				manager.GiveAchievement("Dungeon1_Complete");
			}
			dungeon1Win = value;
			if(dungeon1Win)
			{
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "Dungeon1Win",1);
			}
		}
	}
	
	/// <summary>
	/// Same once-per-profile rule as Dungeon1Win, using its own key.
	/// </summary>
	public bool Dungeon2Win
	{
		get { return dungeon2Win; }
		set {
			if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon2Win") && value)
			{
				manager.GiveAchievement("Dungeon2_Complete");
			}
			dungeon2Win = value;
			if(dungeon2Win)
			{
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "Dungeon2Win",1);
			}
		}
	}
	
	/// <summary>
	/// Same once-per-profile rule as Dungeon1Win, using its own key.
	/// </summary>
	public bool Dungeon3Win
	{
		get { return dungeon3Win; }
		set {
			if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon3Win") && value)
			{
				manager.GiveAchievement("Dungeon3_Complete");
			}
			dungeon3Win = value;
			if(dungeon3Win)
			{
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "Dungeon3Win",1);
			}
		}
	}
	
	/// <summary>
	/// Grants "50_Merchants" only when the count is exactly 50, checked before saving.
	/// </summary>
	public int FoundMerchants
	{
		get { return foundMerchants; }
		set {
			foundMerchants = value;
			if(foundMerchants == 50)
			{
				manager.GiveAchievement("50_Merchants");
			}
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "FoundMerchants",foundMerchants);
		}
	}
	
	/// <summary>
	/// Saves before checking; grants only at exactly 50.
	/// </summary>
	public int FoundFountains
	{
		get { return foundFountains; }
		set {
			foundFountains = value;
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "FoundFountains",foundFountains);
			if(foundFountains == 50)
			{
				manager.GiveAchievement("50_Fountains");
			}
		}
	}
	
	public int FoundTreasures
	{
		get { return foundTreasures; }
		set {
			foundTreasures = value;
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "FoundTreasures",foundTreasures);
			if(foundTreasures == 50)
			{
				manager.GiveAchievement("50_Treasures");
			}
		}
	}
	
	// Use this for initialization
	void Start () {
        
		// Must run before any setter that grants an achievement and before CheckAchievements. The
		// loads below write the backing fields directly, so restoring saved values never triggers
		// a threshold.
		manager = GetComponent<GameManager>();
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerVictories"))
		{
			victories = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerVictories");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "MoskitoKills"))
		{
			deadBugs = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "MoskitoKills");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "BrownieKills"))
		{
			deadPixies = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "BrownieKills");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "SkeletonKills"))
		{
			deadBoners = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "SkeletonKills");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "BossKills"))
		{
			bossKills = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "BossKills");
		}
		
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon1Win"))
		{
			dungeon1Win = true;
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon2Win"))
		{
			dungeon2Win = true;
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Dungeon3Win"))
		{
			dungeon3Win = true;
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "FoundMerchants"))
		{
			foundMerchants = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "FoundMerchants");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "FoundFountains"))
		{
			foundFountains = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "FoundFountains");
		}
		if(PlayerPrefs.HasKey("Profile" + GameManager.Profile + "FoundTreasures"))
		{
			foundTreasures = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "FoundTreasures");
		}
	}
	
	/// <summary>
	/// Walks every id known to AchievementManager. For each one it reports as recently achieved, it
	/// grants the achievement to the player, logs it and appends a PopupEvent, initialised with
	/// that achievement's number, to GameManager.PopupEventList.
	/// </summary>
	public void CheckAchievements () {
        foreach (string name in AchievementManager.Instance().GetIdList())
        {
            if (AchievementManager.Instance().IsAchievementRecentlyAchieved(name))
            {
                AchievementManager.Instance().GivePlayerAchievement(name);
                Debug.Log("Achievment: " + name + " achieved");
                PopupEvent popping = new PopupEvent();
                popping.Init(AchievementManager.Instance().GetAchievementNumber(name));
                manager.PopupEventList.Add(popping);
            }
        }
	}	
	
	/// <summary>
	/// Adds 1 to each win-count id in AchievementManager, then runs CheckAchievements, so any that
	/// just completed are granted and queued as popups within this call. It does not touch the Wins
	/// property or its PlayerPrefs key.
	/// </summary>
	public void IncrWins(){

        AchievementManager.Instance().IncrementAchievement("200_Wins", 1, -1);
        AchievementManager.Instance().IncrementAchievement("100_Wins", 1, -1);
        AchievementManager.Instance().IncrementAchievement("50_Wins", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_Wins", 1, -1);

		CheckAchievements();
	}

    public void IncrMoskito()
    {

        AchievementManager.Instance().IncrementAchievement("10_Moskitos", 1, -1);
        AchievementManager.Instance().IncrementAchievement("3_Moskitos", 1, -1);


        CheckAchievements();
    }


    /// <summary>
    /// Same increment-then-check pattern as IncrWins; each method below bumps its own set of ids
    /// the same way.
    /// </summary>
    public void IncrBosses()
    {

        AchievementManager.Instance().IncrementAchievement("2_Bosses", 1, -1);
        AchievementManager.Instance().IncrementAchievement("5_Bosses", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_Bosses", 1, -1);
        AchievementManager.Instance().IncrementAchievement("25_Bosses", 1, -1);


        CheckAchievements();
    }

    public void IncFrostWolf()
    {
        AchievementManager.Instance().IncrementAchievement("3_FrostWolf", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_FrostWolf", 1, -1);


        CheckAchievements();
    }

    public void IncMushrooms()
    {
        AchievementManager.Instance().IncrementAchievement("3_ForestMushroom", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_ForestMushroom", 1, -1);


        CheckAchievements();
    }

    public void IncKriegswolf()
    {
        AchievementManager.Instance().IncrementAchievement("3_Kriegswolf", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_Kriegswolf", 1, -1);
        AchievementManager.Instance().IncrementAchievement("25_Kriegswolf", 1, -1);

        CheckAchievements();
    }


    public void IncGoblin()
    {
        AchievementManager.Instance().IncrementAchievement("3_Goblin", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_Goblin", 1, -1);
        AchievementManager.Instance().IncrementAchievement("25_Goblin", 1, -1);


        CheckAchievements();
    }


    /// <summary>
    /// Unlike the other increment methods, passes 0 and amount where they pass 1 and -1, so the
    /// caller decides the size of the step; all three skill ids receive the same arguments.
    /// </summary>
    public void IncLearnedSkills(int amount)
    {
        AchievementManager.Instance().IncrementAchievement("3_Skill", 0, amount);
        AchievementManager.Instance().IncrementAchievement("10_Skill", 0, amount);
        AchievementManager.Instance().IncrementAchievement("20_Skill", 0, amount);


        CheckAchievements();
    }


    public void IncLogins()
    {
        AchievementManager.Instance().IncrementAchievement("3_Login", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_Login", 1, -1);
        AchievementManager.Instance().IncrementAchievement("20_Login", 1, -1);


        CheckAchievements();
    }

    public void IncOrkSpaeher()
    {
        AchievementManager.Instance().IncrementAchievement("3_OrcSpaeher", 1, -1);
        AchievementManager.Instance().IncrementAchievement("10_OrcSpaeher", 1, -1);
        AchievementManager.Instance().IncrementAchievement("25_OrcSpaeher", 1, -1);
        

        CheckAchievements();
    }
}
