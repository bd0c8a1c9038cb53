/*
 * Player is the single Combatant for the player: it holds currency, experience, level, action
 * points and inventory and skill slots, and it stores gold, diamonds, experience and level in
 * PlayerPrefs under keys prefixed by the current profile. Awake makes the first instance the
 * static Instance and destroys any later copies. Start then runs InitPlayer, which sets manager.
 * Methods that award achievements or check the dungeon state need manager, so they rely on
 * InitPlayer or GiveManager having run first. Inventory and skills are read from child Item and
 * SkillMin components. Items flagged pending are lost on death unless goblinEnsurance is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Player : Combatant
{
	private static Player instance;
	public string characterClass;
	public int actionPoints;
	public int experiencePoints; 
	public int adventurePoints;
	public int lastXpInc;
	public int maxActionPoints = 30;

	public enum Race
	{
		Mensch,
		Elf,
		Zwerg
	}
	/// <summary>
	/// Backing value for mGold. Whenever a link instance exists, each write through mGold also
	/// uploads the new value as the "Gold" leaderboard score.
	/// </summary>
	int mGold2 = 100;

	int mGold
	{
		get{
			return mGold2;
		}
		set{
			if(SteamLink.Instance != null)
			{
				SteamLink.LeaderBoard.UploadScore(value, "Gold");
			}
			mGold2 = value;
		}
	}
	/// <summary>
	/// Writing Gold goes through mGold, so it also uploads the score, and it grants Earn_50k at
	/// 50000 or more. Unlike IncreaseGold, it does not write PlayerPrefs.
	/// </summary>
	public int Gold
	{
		get{
			return mGold;
		}
		set
		{
			mGold = value;
			if(mGold >= 50000)
			{
				manager.GiveAchievement("Earn_50k");
			}
		}
	}

	int mDiamond;
	/// <summary>
	/// The thresholds are checked one by one, so setting 20 grants the 5, 10 and 20 achievements in
	/// a single write. IncreaseDiamonds and Purchase change mDiamond directly and skip these
	/// checks.
	/// </summary>
	public int Diamond
	{
		get{
			return mDiamond;
		}
		set
		{
			mDiamond = value;
			if(mDiamond >= 5)
			{
				manager.GiveAchievement("Earn_5Diamonds");
			}
			if(mDiamond >= 10)
			{
				manager.GiveAchievement("Earn_10Diamonds");
			}
			if(mDiamond >= 20)
			{
				manager.GiveAchievement("Earn_20Diamonds");
			}
			if(mDiamond >= 50)
			{
				manager.GiveAchievement("Earn_50Diamonds");
			}

		}
	}

	private bool leveled = false;

	public static Player Instance
	{
		get
		{
			return instance;
		}
		set
		{
			instance = value;
		}
	}

	public Transform mInventory;
	public Transform mSkills;

	public Race race;

	public int mLootedGold = 0;
	public int mCompletedLevels = 0;
	public int mDefeatedBosses = 0;
	public int mBestLootedGold = 0;
	public int mBestCompletedLevels = 0;
	public int mBestDefeatedBosses = 0;


	public int mMaxInvSlots = 10;
	public int mMaxSkillSlots = 7;

	public bool goblinEnsurance = false;

	public bool alreadyLoaded = false;
    
    void Awake()
	{
		// Only the first Player survives. That one sets Instance, runs the shared Combatant setup
		// and renames its GameObject to the localized characterClass.
		if (Instance)
			Destroy (gameObject);
		else
		{
			Instance = this;
			CombatantAwake();
			PlayerLoca loca = gameObject.AddComponent<PlayerLoca>();
			name = loca.Loca(characterClass);

		}
	}
	void Start()
	{
		InitPlayer ();
	}

	/// <summary>
	/// Adds the race bonus of one point, then applies level scaling and sets the HP and mana
	/// totals. Each call adds the race bonus again.
	/// </summary>
	public void InitPlayer()
	{
		manager = GameManager.Instance;
		manager.Player = this;
		switch(race)
		{
		case Race.Mensch:
			strength ++;
			break;
		case Race.Elf:
			intelligence ++;
			break;
		case Race.Zwerg:
			endurance ++;
			break;
		}
		AdjustByLevel();
		// Base HP comes first. For example, endurance 4 gives 5*4+30 = 50, and totalHitPoints then
		// replaces this value.
		hitPoints = 5 * totalEndurance() + 30;
		hitPoints = totalHitPoints();
		manaPoints = totalManaPoints ();
		UpdateTotalManaPoints (false);
	}
	public void GiveManager(GameManager pManager)
	{
		manager = pManager;
	}

    public bool Leveled
    {
        get
        {
            return leveled;
        }
        set
        {
            leveled = value;
        }
    }
    public int PlayerXP
    {
        get
        {
            return this.experiencePoints;
        }

        set
        {
            this.experiencePoints = value;
        }
    }

	public Item[] ShowInventory()
	{

		Item[] items = GetComponentsInChildren<Item>();
		return items;
	}

	public Gear[] ShowGearInventory()
	{
		Debug.Log ("Getting player inventory");
		Gear[] items = GetComponentsInChildren<Gear>();
		return items;
	}

	/// <summary>
	/// The result array is one shorter than all SkillMin children, so exactly one child must be
	/// autoHit. The remaining skills are sorted by SkillMin's own ordering.
	/// </summary>
	public SkillMin[] ShowSkillInventory()
	{
		Debug.Log ("ShowSkillInventory() called");
		SkillMin[] skills = GetComponentsInChildren<SkillMin>();
		SkillMin[] fskills = new SkillMin[skills.Length - 1];
		int i = 0;
		foreach (SkillMin s in skills)
		{
			if(s != autoHit)
			{
				fskills[i] = s;
				i++;
			}
		}
		List<SkillMin> displayskills = new List<SkillMin>(fskills);
		displayskills.Sort();
		fskills = displayskills.ToArray();
		return fskills;
	}

	public int CountSkills()
	{
		int count = ShowSkillInventory().Length;
		return count;
	}

	/// <summary>
	/// Counts the skills flagged mlearned, leaving out autoHit.
	/// </summary>
	public int CountLearnedSkills()
	{
		int count = 0;
		SkillMin[] skills = GetComponentsInChildren<SkillMin>();
		foreach (SkillMin s in skills)
		{
			if(s != autoHit)
			{
				if(s.mlearned) count++;
			}
		}
		return count;
	}

	public bool HasInvSpace()
	{
		return ShowInventory().Length < mMaxInvSlots;
	}

	/// <summary>
	/// The comparison is strict. With 10 slots and 8 items, pAdd 1 gives true and pAdd 2 gives
	/// false.
	/// </summary>
	public bool HasInvSpace(int pAdd)
	{

		return ShowInventory().Length + pAdd < mMaxInvSlots;
	}

	public bool HasSkillSpace()
	{
		return ShowSkillInventory().Length < mMaxSkillSlots;
	}

	/// <summary>
	/// Uses the same base-then-total HP steps as InitPlayer and also fills current HP to the
	/// maximum.
	/// </summary>
	public void InitializeHitPoints()
	{
		hitPoints = 5 * totalEndurance() + 30;
		hitPoints = totalHitPoints();
		HPNow = hitPoints;
	}
	public void InitializeManaPoints()
	{
		UpdateTotalManaPoints (true);
		manaPoints = totalManaPoints();
		currentMana = manaPoints;
	}
	
	/// <summary>
	/// When manager.NewDungeon is null, UpdateTotalManaPoints(true) runs before the false variant.
	/// The false variant always runs. UnEquipGear and RecalcStats follow the same order.
	/// </summary>
	public void EquipGear(Gear pGear)
	{
		GetComponent<Equipment>().EquipGear(pGear);
		UpdateHitPointsRelative();
		if(manager.NewDungeon == null)
		{
			UpdateTotalManaPoints(true);
		}
		UpdateTotalManaPoints(false);
	}
	
	public void UnEquipGear(Gear pGear)
	{
		GetComponent<Equipment>().UnEquipSlot(pGear.mItemType);
		UpdateHitPointsRelative();
		if(manager.NewDungeon == null)
		{
			UpdateTotalManaPoints(true);
		}
		UpdateTotalManaPoints(false);
	}

	public void RecalcStats()
	{
		UpdateHitPointsRelative();
		if(manager.NewDungeon == null)
		{
			UpdateTotalManaPoints(true);
		}
		UpdateTotalManaPoints(false);
	}
	
	/// <summary>
	/// Removing the skill first keeps it in only one slot. Any skill already in pSlot is replaced.
	/// </summary>
	public void EquipSkill(SkillMin pSkill, int pSlot)
	{
		UnEquipSkill(pSkill);
		SkillSet[pSlot] = pSkill;
	}
	
	public void UnEquipSkill(SkillMin pSkill)
	{
		for(int i = 0; i < SkillSet.Length; i++)
		{
			if(pSkill == SkillSet[i])
			{
				SkillSet[i] = null;
			}
		}
	}
	
	/// <summary>
	/// Stores the new total and levels up at most once per call. For example, if 100 is needed and
	/// the player has 90, gaining 30 gives 120, and LevelUp leaves 20.
	/// </summary>
	public void GetExperience(int newXP)
	{
		Debug.Log ("Player gets " + newXP + " XP");
        lastXpInc = newXP;

		experiencePoints += newXP;
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerExperience", experiencePoints);
		if(experiencePoints >= NeededXP())
		{
			LevelUp(true);
		}
	}

	public int NeededXP()
	{
		// Reads the threshold for the current level, so its result changes once level is
		// incremented.
		PlayerGlobalInfo globalInfo = GameManager.Instance.GetComponent<PlayerGlobalInfo>();
		return globalInfo.NeededXpForLevel(level);
	}

	/// <summary>
	/// The threshold is subtracted before level++ so that NeededXP still uses the old level.
	/// </summary>
	public void LevelUp( bool adjustXp)
	{

		Vector3 showpos;
		showpos.x = transform.position.x;
		showpos.y = 100;
		showpos.z = transform.position.z - 40;

		Debug.Log ("Huzzah! Player is now level " + (level + 1));
		if(SteamLink.Instance != null)
		{
			SteamLink.LeaderBoard.UploadScore(level+1, "Level");
		}
		if(adjustXp)
		{
			experiencePoints -= NeededXP();
		}

		// Outside prefight the level-up popup shows at once. Otherwise a PopupEvent with code -2
		// is queued to be shown after the fight.
		if (!GameManager.Instance.PrefightIsActive ()) 
		{
			// Level up after a fight
			GameManager.Instance.PostfightMenu.GetComponent <LevelUpWorker> ().ShowPopup ();
		} 
		else 
		{
			// Level up before a fight
			// This means we have to save the event for when the fight is over and then show it.
			PopupEvent pEvent = new PopupEvent();
			pEvent.Init (-2);
			GameManager.Instance.PopupEventList.Add (pEvent);
		}
		
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerExperience", experiencePoints);


		level++;
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "CharacterLevel", level);
		Leveled = true;
		AdjustByLevel();
		// Each level grants 10 adventure points. The achievements below fire only when the new
		// level is exactly 5, 25 or 50.
		adventurePoints += 10;
		switch(level)
		{
		case 5:
			manager.GiveAchievement("Reach_Level5");
			break;
		case 25:
			manager.GiveAchievement("Reach_Level25");
			break;
		case 50:
			manager.GiveAchievement("Reach_Level50");
			break;
		}
		Dictionary<string, string> parameters  = new Dictionary<string, string>();
		parameters.Add("Level", level.ToString());



	}

	/// <summary>
	/// Recomputes the totals and refills HP and mana, then clears Leveled.
	/// </summary>
	public void LevelUpReward()
	{
		Debug.Log ("Healing because of Level up");
		UpdateHitPointsRelative();
		UpdateTotalManaPoints(false);
		ManaNow = manaPoints;
		HPNow = hitPoints;
		Leveled = false;
	}

	public void HealMe()
	{
		currentHP = hitPoints;
	}

	public bool IsEquipped(SkillMin pSkill)
	{
		bool isEquipped = false;
		for(int i = 0; i < SkillSet.Length; i++)
		{
			if(pSkill == SkillSet[i])
			{
				isEquipped = true;
			}
		}
		return isEquipped;
	}
	
	public bool IsEpuipped(Item pItem)
	{
		return GetComponent<Equipment>().IsEquipped(pItem);
	}

	/// <summary>
	/// Bypasses the Diamond setter, so no diamond achievements are checked here.
	/// </summary>
	public void IncreaseDiamonds(int pDiamonds)
	{
		mDiamond += pDiamonds;
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerDiamonds", mDiamond);
	}

	/// <summary>
	/// Looted gold also counts toward the per-run total and the gold-drop achievements. Every
	/// change is written to PlayerPrefs.
	/// </summary>
	public void IncreaseGold(int pGold, bool pLoot)
	{
		if(pLoot)
		{
			mLootedGold += pGold;
			AchievementManager aching = AchievementManager.Instance();
			aching.IncrementAchievement("250_Golddrop", pGold, -1);

			aching.IncrementAchievement("1000_Golddrop", pGold, -1);
			aching.IncrementAchievement("2500_Golddrop", pGold, -1);
			aching.IncrementAchievement("5000_Golddrop", pGold, -1);


		}


		mGold += pGold;
		PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGold", mGold);
		if(mGold >= 50000)
		{
			manager.GiveAchievement("Earn_50k");
		}
	}


	/// <summary>
	/// Only acts when i beats this run's deepest level. Each achievement is then incremented by 1,
	/// with i passed as the third argument.
	/// </summary>
	public void CompletedDungeonLevel(int i)
	{
		if(i > mCompletedLevels)
		{
			mCompletedLevels = i;
			AchievementManager aching = AchievementManager.Instance();
			
			aching.IncrementAchievement("10_Winstreak", 1, i);
			aching.IncrementAchievement("25_Winstreak", 1, i);
			aching.IncrementAchievement("50_Winstreak", 1, i);
			aching.IncrementAchievement("75_Winstreak", 1, i);
			aching.IncrementAchievement("100_Winstreak", 1, i);

		}
	}

	public void BossDefeated()
	{
		mDefeatedBosses ++;

	}

	/// <summary>
	/// If the balance is too low, the method returns false and changes nothing. Otherwise it
	/// deducts and saves the matching currency.
	/// </summary>
	public bool Purchase(int pAmount, bool pDiamond)
	{
		bool success = false;
		if(pDiamond)
		{
			if(mDiamond >= pAmount)
			{
				mDiamond -= pAmount;
				success = true;
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerDiamonds", mDiamond);
			}
		}
		else
		{
			if(mGold >= pAmount)
			{
				mGold -= pAmount;
				success = true;
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGold", mGold);
			}
		}
		return success;
	}

	public void PutInInventory(Item pItem, bool pending = true)
	{
		// The inventory transform is found lazily as the "Gear" child.
		if(mInventory == null) mInventory = GetInventoryChild();
		if(pItem is Consumable)
		{
			Consumable[] consumables = mInventory.GetComponentsInChildren<Consumable>();
			Consumable con2 = (Consumable)pItem;
			for(int i = 0; i < consumables.Length; i++)
			{
				// A consumable of a kind already held merges into that stack. The incoming object
				// is destroyed, and pending adds to the count that can be lost.
				if(con2.mKindOfPotion == consumables[i].mKindOfPotion)
				{
					consumables[i].mAmountofConsumables ++;
					if(pending)consumables[i].mAmountofLoseableConsumables++;
					Destroy(pItem.gameObject);
					return;
				}
			}
			
			pItem.transform.parent = mInventory;
			pItem.pending = false;
		}
		pItem.transform.parent = mInventory;
		pItem.pending = pending;
	}

	public Transform GetInventoryChild()
	{
		return transform.Find("Gear");
	}

	/// <summary>
	/// Only the upper limit is enforced.
	/// </summary>
	public void AddActionPoints(int pIncrease)
	{
        actionPoints += pIncrease;
        if(actionPoints > maxActionPoints)
        {
            actionPoints = maxActionPoints;
        }
	}

	public void LosePendingItems() // Only called when the player died in this adventure
	{
		Debug.Log ("Player died in a dungeon. All pending items in inventory are destroyed! except he had an ensurance");
		// Without insurance, consumables drop their pending part and every pending item is
		// destroyed. With insurance, the loot is secured and the insurance is used up.
		if(!goblinEnsurance)
		{
			Item[] inventory = GetComponentsInChildren<Item>();
			foreach(Item i in inventory)
			{
				if(i is Consumable)
				{
					Consumable mConsu = (Consumable)i;
					mConsu.LosePendingConsumables();
				}
				if(i.pending)
				{
					// Detaching before Destroy removes the item from the hierarchy at once,
					// because Destroy only takes effect at the end of the frame.
					i.transform.parent = null;
					Destroy(i.gameObject);
				}
			}
		}
		else
		{
			SecurePendingItems();
			goblinEnsurance = false;
		}
	}


	/// <summary>
	/// Makes all loot permanent by clearing pending flags and loseable consumable counts, then
	/// saves if a Saver exists.
	/// </summary>
	public void SecurePendingItems()
	{
		Item[] inventory = GetComponentsInChildren<Item>();
		foreach(Item i in inventory)
		{
			if(i is Consumable)
			{
				Consumable mConsu = (Consumable)i;
				mConsu.mAmountofLoseableConsumables = 0;
			}
			if(i.pending)
			{
				i.pending = false;
			}


		}
		if(manager.Saver != null)manager.Saver.SavePlayerItems();
		Debug.Log ("Player has left a dungeon alive and gets to keep all his loot!");


	}

	public int GetNumPendingItems()
	{
		
		int numPending = 0;
		Item[] inventory = GetComponentsInChildren<Item>();
		foreach(Item i in inventory)
		{
			if(i.pending)
			{
				numPending ++;
			}
		}
		return numPending;
	}

	/// <summary>
	/// Refills HP and mana and resets the per-run counters. The best values are left unchanged.
	/// </summary>
	public void RenewStats()
	{
		HPNow = GetMaxHP();
		ManaNow = totalManaPoints();
		mDefeatedBosses = 0;
		mCompletedLevels = 0;
		mLootedGold = 0;
	}
}
