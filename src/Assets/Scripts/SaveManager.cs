/*
 * Saves one player profile to Unity's PlayerPrefs and restores it again. Every key has the form
 * "Profile" + slot number + field name, and GameManager.Profile picks the active slot, so the save
 * and load code must use exactly the same key strings. SavePlayer writes stats and flags, and
 * SaveEquipment stores equipped gear by name. SavePlayerSkills and SavePlayerItems each clear the
 * old indexed list before writing a new one. LoadGame reads the data back in a fixed order: stats,
 * flags, popup events, skills, items, and then equipment matched by name. It ends by resuming a
 * dungeon, showing the main menu, or opening the race menu for an empty slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Component that turns the state held by the linked GameManager (its Player, progress flags and
/// popup events) into PlayerPrefs entries and back.
/// </summary>
public class SaveManager : MonoBehaviour {
    /// <summary>
    /// Set in the inspector or through Manager; every save and load method dereferences it without
    /// a null check, so it must be assigned before any of them runs.
    /// </summary>
    [SerializeField]
    private GameManager manager;

    private float gameSpeed = 1.0f;
	
    //Properties
    public GameManager Manager {
        get {
            return this.manager;
        }
        set {
            this.manager = value;
        }
    }

    /// <summary>
    /// Reads the stored race for slot i, so a profile list can show it without loading that
    /// profile; returns string.Empty when the slot has no race key.
    /// </summary>
    public string GetProfileRace(int i) {
        string race = string.Empty;
        if (PlayerPrefs.HasKey("Profile" + i + "CharacterRace")) {
            race = PlayerPrefs.GetString("Profile" + i + "CharacterRace");
        }
        return race;
    }
    /// <summary>
    /// Returns the text SavePlayer wrote for slot i, in its "dd.MM.yyyy - HH:mm" layout, or
    /// string.Empty when the slot was never saved.
    /// </summary>
    public string GetProfileSaveDate(int i) {
        string saveDate = string.Empty;
        if (PlayerPrefs.HasKey("Profile" + i + "SaveDate")) {
            saveDate = PlayerPrefs.GetString("Profile" + i + "SaveDate");
        }
        return saveDate;
    }

    /// <summary>
    /// Returns the saved character level for slot i, or 0 when the key is missing.
    /// </summary>
    public int GetProfileLevel(int i) {
        int level = 0;
        if (PlayerPrefs.HasKey("Profile" + i + "CharacterLevel")) {
            level = PlayerPrefs.GetInt("Profile" + i + "CharacterLevel");
        }
        return level;
    }
    /// <summary>
    /// Writes the scalar stats and flags of the current player into slot GameManager.Profile;
    /// skills, items and equipment are saved by the separate methods below.
    /// </summary>
    public void SavePlayer() {

        // DateTime.Now gives local time, so the stored text reflects the device clock; the text is
        // only shown back through GetProfileSaveDate.
        PlayerPrefs.SetString("Profile" + GameManager.Profile + "SaveDate", String.Format("{0:dd.MM.yyyy - HH:mm}", DateTime.Now));

        // The race is stored as its ToString() name because LoadGame passes this exact string to
        // Resources.Load to find the player prefab; renaming a race value means a matching prefab
        // must exist under the new name.
        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", this.manager.Player.race.ToString());
        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterName", this.manager.Player.name);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "CharacterLevel", this.manager.Player.level);
        
        // A player at 0 HP or below is saved with full totalHitPoints(), so reloading after a
        // death starts at full health rather than dead; LoadGame applies only positive stored
        // values.
        if (this.manager.Player.HPNow > 0) {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerHealth", this.manager.Player.HPNow);
        } else {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerHealth", this.manager.Player.totalHitPoints());
        }
        
        // Same rule as health: an empty mana pool is saved as the full totalManaPoints() value.
        if (this.manager.Player.ManaNow > 0) {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMana", this.manager.Player.ManaNow);
        } else {
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMana", this.manager.Player.totalManaPoints());
        }

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerAdventurePoints", this.manager.Player.adventurePoints);

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGold", this.manager.Player.Gold);

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerDiamonds", this.manager.Player.Diamond);

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerExperience", this.manager.Player.PlayerXP);
        
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerLootedGold", this.manager.Player.mLootedGold);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerCompletedLevels", this.manager.Player.mCompletedLevels);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerDefeatedBosses", this.manager.Player.mDefeatedBosses);

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerBestLootedGold", this.manager.Player.mBestLootedGold);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerBestCompletedLevels", this.manager.Player.mBestCompletedLevels);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerBestDefeatedBosses", this.manager.Player.mBestDefeatedBosses);

        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMaxInvSlots", this.manager.Player.mMaxInvSlots);
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMaxSkillSlots", this.manager.Player.mMaxSkillSlots);

        // PlayerPrefs has no bool type, so each flag is written as 1 or 0; LoadGame treats exactly
        // 1 as true and anything else, or a missing key, as false.
        int bool_asInt = 0;
        if (this.manager.PlayerLowHPOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerLowHpOnce", bool_asInt);
        if (this.manager.PlayerLowMPOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerLowMpOnce", bool_asInt);

        if (this.manager.PlayerDiedOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerDiedOnce", bool_asInt);

        if (this.manager.PlayerMetMerchantOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMetMerchantOnce", bool_asInt);
        if (this.manager.PlayerMetFountainOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        // The key is spelled "PlayerMetFontainOnce" here and in LoadGame; both must change
        // together, or flags in existing saves stop loading.
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMetFontainOnce", bool_asInt);
        if (this.manager.PlayerMetTreasureOnce) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMetTreasureOnce", bool_asInt);

        if (this.manager.PlayerCaveActive) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerCaveActive", bool_asInt);
        if (this.manager.PlayerCatacombsActive) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerCatacombsActive", bool_asInt);

        if (this.manager.Player.goblinEnsurance) { bool_asInt = 1; } else { bool_asInt = 0; }
        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGoblinInsurance", bool_asInt);

        // Popup events are written at contiguous indexes starting at 0, because LoadGame reads
        // "PopupEventList0", "PopupEventList1", … and stops at the first missing index.
        int i = 0;


        foreach (PopupEvent pelIndex in this.manager.PopupEventList) {
            // The post-increment uses the current i for the key, then advances it; for three
            // events the keys end in 0, 1 and 2.
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PopupEventList" + i++, pelIndex.GetValue());
        }

        // Achievements are saved as part of every player save, through the AchievementManager
        // singleton.
        AchievementManager.Instance().SaveAchievements();
    }
    /// <summary>
    /// Rewrites the skill list for the active slot. The old name keys are deleted first, so a
    /// shorter list cannot leave higher indexes that LoadGame's contiguous read would still pick
    /// up.
    /// </summary>
    public void SavePlayerSkills() {
        Debug.Log("SavePlayerSkills() called");
        //clear all values in the profile
        int i = 0;
        bool deletedAllSkills = false;
        // Deletes PlayerSkill0, PlayerSkill1, … until the first missing index. For example, with
        // three old skills it deletes 0, 1 and 2 and stops at 3. Only the name keys are removed;
        // the XP, Equipped and Learned keys stay, but LoadGame never reaches them without a name
        // key.
        while (deletedAllSkills == false) {
            // The flag is reset on every pass and cleared only when a key was actually deleted, so
            // the loop ends at the first gap in the indexes.
            deletedAllSkills = true;
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerSkill" + i)) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerSkill" + i);
                deletedAllSkills = false;
                i++;
            }
        }
        // Any exception while reading or writing skills is logged as "no skills" and swallowed. A
        // failure partway through keeps the skills written before it, and the old keys are already
        // gone.
        try {
            SkillMin[] playerSkills = manager.Player.ShowSkillInventory();
            for (int skillIndex = 0; skillIndex < playerSkills.Length; skillIndex++) {
                Debug.Log("Saving " + playerSkills[skillIndex].name + " as PlayerSkill" + skillIndex);
                Debug.Log(playerSkills[skillIndex].gameObject.name + " has " + playerSkills[skillIndex].mSkillXp + " XP");
                Debug.Log("Saving Skill XP in PlayerSkill" + skillIndex + "XP");
                // The GameObject name is stored because LoadGame loads the skill again as
                // Resources "PlayerSkills/" + this name.
                PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex, playerSkills[skillIndex].gameObject.name);
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "XP", playerSkills[skillIndex].mSkillXp);
                // Holds the SkillSet slot index (0–5) the skill is equipped in, or -1 when it is
                // not equipped; LoadGame equips the skill only for values of 0 or more.
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "Equipped", SaveEquippedSkill(playerSkills[skillIndex]));
                int learned = 0;
                // Learned is stored as 1/0; LoadGame treats any positive value as learned.
                if (playerSkills[skillIndex].mlearned) {
                    learned = 1;
                }
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "Learned", learned);
            }
        } catch (Exception e) {
            Debug.Log("Player has no skills to save");
        }
    }

    /// <summary>
    /// Scans SkillSet slots 0 to 5 and compares each by reference with the given skill. It returns
    /// the first matching slot, or -1 if none matches; a skill in slot 2, for example, yields 2.
    /// SkillSet must have at least six entries.
    /// </summary>
    private int SaveEquippedSkill(SkillMin skill) {
        int equipped = -1;
        for (int slotindex = 0; slotindex < 6; slotindex++) {
            // Empty slots are skipped before comparing, so a null entry never counts as a match.
            if (this.manager.Player.SkillSet[slotindex] != null) {
                if (this.manager.Player.SkillSet[slotindex] == skill) {
                    return slotindex;
                }
            }
        }
        return equipped;
    }

    /// <summary>
    /// Rewrites the inventory list for the active slot, using the same clear-then-write pattern as
    /// SavePlayerSkills.
    /// </summary>
    public void SavePlayerItems() {
        Debug.Log("Saving Player Items");
        int i = 0;
        bool deletedAlItems = false;
        // Deletes PlayerItem0, PlayerItem1, … up to the first missing index, so an inventory that
        // has shrunk leaves no stale entries for LoadGame to read; the per-item subkeys are left
        // in place.
        while (deletedAlItems == false) {
            deletedAlItems = true;
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerItem" + i)) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerItem" + i);
                deletedAlItems = false;
                i++;
            }
        }
        try {
            Item[] items = manager.Player.ShowInventory();
            for (int itemIndex = 0; itemIndex < items.Length; itemIndex++) {
                // The item type is stored as an int. LoadGame sorts on this number: below 9 is
                // gear, 7 becomes a Weapon, and 9 is a potion.
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex, (int)items[itemIndex].mItemType);
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Level", items[itemIndex].mItemLevel);
                // Save Gear
                if ((int)items[itemIndex].mItemType < 9) {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib1", (int)items[itemIndex].GetComponent<Gear>().mAttrib1);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib2", (int)items[itemIndex].GetComponent<Gear>().mAttrib2);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib3", (int)items[itemIndex].GetComponent<Gear>().mAttrib3);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib4", (int)items[itemIndex].GetComponent<Gear>().mAttrib4);
                } else if (items[itemIndex].mItemType == GuiList.ItemType.potion) {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "PercentAmount", items[itemIndex].GetComponent<Consumable>().mAmountInPercent);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "KindOfPotion", (int)items[itemIndex].GetComponent<Consumable>().mKindOfPotion);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "UseEffect", (int)items[itemIndex].GetComponent<Consumable>().mUseEffect);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Amount", items[itemIndex].GetComponent<Consumable>().mAmountofConsumables);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "UnsafeAmount", items[itemIndex].GetComponent<Consumable>().mAmountofLoseableConsumables);
                }
                // Pending is written for every item, including types that match neither branch, as
                // 1 or 0.
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Pending", (items[itemIndex].pending ? 1 : 0));
            }
        } catch (Exception e) {
            Debug.Log("No items in inventory to save");
        }
    }     

    /// <summary>
    /// Stores the name of the item in each of the eight equipment slots. When a slot is empty its
    /// key is deleted, so a piece the player took off is not re-equipped on the next load.
    /// </summary>
    public void SaveEquipment() {
        // The player's Equipment is used without a null check.
        Equipment eq = manager.Player.equipment;

        if (eq.WeaponSlot != null) {
            // The stored text is what getName() returns; LoadGame's EquipGear finds the loaded
            // gear again by comparing this same getName() result.
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedWeapon", eq.WeaponSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedWeapon")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedWeapon");
            }
        }

        if (eq.ChestSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedChest", eq.ChestSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedChest")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedChest");
            }
        }

        if (eq.FootSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedFoot", eq.FootSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedFoot")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedFoot");
            }
        }


        if (eq.HeadSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedHead", eq.HeadSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedHead")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedHead");
            }
        }
        if (eq.LegsSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedLegs", eq.LegsSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedLegs")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedLegs");
            }
        }
        if (eq.ShoulderSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedShoulder", eq.ShoulderSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedShoulder")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedShoulder");
            }
        }
        if (eq.HandsSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedHands", eq.HandsSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedHands")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedHands");
            }
        }
        if (eq.PetSlot != null) {
            PlayerPrefs.SetString("Profile" + GameManager.Profile + "PlayerEquippedPet", eq.PetSlot.getName());
        } else {
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerEquippedPet")) {
                PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PlayerEquippedPet");
            }
        }
    }

    /// <summary>
    /// Coroutine that rebuilds the session from slot GameManager.Profile. All the work runs before
    /// its single yield, so one step of StartCoroutine performs the whole load.
    /// </summary>
    public IEnumerator LoadGame() {
        // Achievements are loaded first, whether or not the slot holds a character.
        AchievementManager.Instance().LoadAchievements();

        // The race key marks a slot as holding a character; without it everything below is skipped
        // and the race menu opens instead.
        if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "CharacterRace")) {
            // A player object that already exists is reused; otherwise one is made from the
            // Resources prefab named by the stored race string.
            if (this.manager.Player == null) {
                this.manager.Player = Instantiate(Resources.Load(PlayerPrefs.GetString("Profile" + GameManager.Profile + "CharacterRace"), typeof(Player))) as Player;
            }
            // The player gets its manager reference before any stats are applied to it.
            this.manager.Player.GiveManager(this.manager);
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "CharacterName")) {
                this.manager.Player.name = PlayerPrefs.GetString("Profile" + GameManager.Profile + "CharacterName");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "CharacterLevel")) {
                this.manager.Player.level = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "CharacterLevel");
            }
            // A stored health of 0 or less is ignored and HPNow keeps its current value. A missing
            // key starts the hit points fresh and writes them back at once, so the next load finds
            // the key.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerHealth")) {
                if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerHealth") > 0) {
                    this.manager.Player.HPNow = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerHealth");
                }
            } else {
                this.manager.Player.InitializeHitPoints();
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerHealth", this.manager.Player.HPNow);
            }
            // Stored mana is applied as it is, with no positive check, and alreadyLoaded is set
            // true only on this branch; a missing key initialises mana and saves it like health.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMana")) {
                this.manager.Player.ManaNow = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMana");
                this.manager.Player.alreadyLoaded = true;
            } else {
                Debug.Log("Oh i should init the mana points now?!");
                this.manager.Player.InitializeManaPoints();
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerMana", this.manager.Player.ManaNow);
            }

            // Each of the following stats is copied only when its key exists; otherwise the player
            // keeps whatever value it already had.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerExperience")) {
                this.manager.Player.PlayerXP = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerExperience");
            }

            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerAdventurePoints")) {
                this.manager.Player.adventurePoints = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerAdventurePoints");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerGold")) {
                this.manager.Player.Gold = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerGold");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerDiamonds")) {
                this.manager.Player.Diamond = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerDiamonds");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerLootedGold")) {
                this.manager.Player.mLootedGold = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerLootedGold");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerCompletedLevels")) {
                this.manager.Player.mCompletedLevels = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerCompletedLevels");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerDefeatedBosses")) {
                this.manager.Player.mDefeatedBosses = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerDefeatedBosses");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerBestLootedGold")) {
                this.manager.Player.mBestLootedGold = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerBestLootedGold");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerBestCompletedLevels")) {
                this.manager.Player.mBestCompletedLevels = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerBestCompletedLevels");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerBestDefeatedBosses")) {
                this.manager.Player.mBestDefeatedBosses = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerBestDefeatedBosses");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMaxInvSlots")) {
                this.manager.Player.mMaxInvSlots = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMaxInvSlots");
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMaxSkillSlots")) {
                this.manager.Player.mMaxSkillSlots = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMaxSkillSlots");
            }
            // Only a stored 1 turns the insurance on; 0, any other number, or a missing key all
            // give false.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerGoblinInsurance")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerGoblinInsurance");
                if (resultAsInt == 1) {
                    this.manager.Player.goblinEnsurance = true;
                } else {
                    this.manager.Player.goblinEnsurance = false;
                }
            } else {
                this.manager.Player.goblinEnsurance = false;
            }

            // The flags below follow the same rule: exactly 1 means true, and anything else or a
            // missing key means false, so an older save without a flag starts with it off.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerDiedOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerDiedOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerDiedOnce = true;
                } else {
                    this.manager.PlayerDiedOnce = false;
                }
            } else {
                this.manager.PlayerDiedOnce = false;
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerLowHpOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerLowHpOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerLowHPOnce = true;
                } else {
                    this.manager.PlayerLowHPOnce = false;
                }
            } else {
                this.manager.PlayerLowHPOnce = false;
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerLowMpOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerLowMpOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerLowMPOnce = true;
                } else {
                    this.manager.PlayerLowMPOnce = false;
                }
            } else {
                this.manager.PlayerLowMPOnce = false;
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMetMerchantOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMetMerchantOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerMetMerchantOnce = true;
                } else {
                    this.manager.PlayerMetMerchantOnce = false;
                }
            } else {
                this.manager.PlayerMetMerchantOnce = false;
            }

            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMetFontainOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMetFontainOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerMetFountainOnce = true;
                } else {
                    this.manager.PlayerMetFountainOnce = false;
                }
            } else {
                this.manager.PlayerMetFountainOnce = false;
            }

            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerCaveActive")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerCaveActive");
                if (resultAsInt == 1) {
                    this.manager.PlayerCaveActive = true;
                } else {
                    this.manager.PlayerCaveActive = false;
                }
            } else {
                this.manager.PlayerCaveActive = false;
            }
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerCatacombsActive")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerCatacombsActive");
                if (resultAsInt == 1) {
                    this.manager.PlayerCatacombsActive = true;
                } else {
                    this.manager.PlayerCatacombsActive = false;
                }
            } else {
                this.manager.PlayerCatacombsActive = false;
            }

            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerMetTreasureOnce")) {
                int resultAsInt = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerMetTreasureOnce");
                if (resultAsInt == 1) {
                    this.manager.PlayerMetTreasureOnce = true;
                } else {
                    this.manager.PlayerMetTreasureOnce = false;
                }
            } else {
                this.manager.PlayerMetTreasureOnce = false;
            }
            // Popup events are rebuilt from contiguous indexes and appended to whatever
            // PopupEventList already holds; the list is not cleared here.
            int pelIndex = 0;
            while (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PopupEventList" + pelIndex)) {
                int value = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PopupEventList" + pelIndex);
                PopupEvent newPopupEvent = new PopupEvent();
                newPopupEvent.Init(value);
                this.manager.PopupEventList.Add(newPopupEvent);
                pelIndex++;
            }
            int skillIndex = 0;
            // Reads skills from index 0 up to the first missing name key. Each skill is
            // instantiated from the Resources "PlayerSkills" folder and placed under the player's
            // mSkills transform.
            while (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex)) {
                SkillMin lSkill = Instantiate(Resources.Load("PlayerSkills/" + PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex), typeof(SkillMin))) as SkillMin;
                lSkill.mSkillXp = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "XP");
                bool learned = false;
                // Any positive value counts as learned; a missing key reads as 0, so the skill
                // loads as not learned.
                if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "Learned") > 0) {
                    learned = true;
                }
                lSkill.mlearned = learned;

                lSkill.transform.parent = this.manager.Player.mSkills;

                // A stored -1 leaves the skill unequipped. A missing Equipped key reads as 0 with
                // PlayerPrefs.GetInt, and the skill then goes into slot 0.
                if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "Equipped") >= 0) {
                    this.manager.Player.EquipSkill(lSkill, PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerSkill" + skillIndex + "Equipped"));
                }

                skillIndex++;
            }
            // When not even PlayerSkill0 exists, the player gets the default "Elementargeschoss"
            // skill, equipped in slot 0.
            if (skillIndex == 0) {
                SkillMin lSkill = Instantiate(Resources.Load("PlayerSkills/Elementargeschoss", typeof(SkillMin))) as SkillMin;
                lSkill.transform.parent = this.manager.Player.mSkills;
                this.manager.Player.EquipSkill(lSkill, 0);
            }
            int itemIndex = 0;
            // Gathers every gear piece restored below, so that equipment can be matched by name
            // once the whole inventory exists.
            ArrayList ausgeruestet = new ArrayList();
            // Items are read from index 0 up to the first missing type key. Types above 9 match
            // neither branch and are skipped, but the index still advances.
            while (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PlayerItem" + itemIndex)) {
                if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex) < 9) {
                    // Each saved item is rebuilt as a new empty GameObject with the right
                    // component added, not from a prefab; all its data comes from the stored keys.
                    GameObject lItemGO = new GameObject();
                    Gear newGear;
                    if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex) == 7) { // 7 is the numeric value for a weapon
                        newGear = lItemGO.AddComponent<Weapon>();
                    } else {
                        newGear = lItemGO.AddComponent<Gear>();
                    }
                    newGear.mItemType = (GuiList.ItemType)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex);



                    newGear.mItemLevel = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Level");
                    newGear.mAttrib1 = (GuiList.Attrib)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib1");
                    newGear.mAttrib2 = (GuiList.Attrib)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib2");
                    newGear.mAttrib3 = (GuiList.Attrib)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib3");
                    newGear.mAttrib4 = (GuiList.Attrib)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Attrib4");
                    // Pending is set only for a stored 1; otherwise the component keeps its
                    // default.
                    if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Pending") == 1) {
                        newGear.pending = true;
                    }
                    // Only gear is collected for re-equipping, so consumables are never equipped
                    // from a save.
                    ausgeruestet.Add(newGear);

                    // The rebuilt gear goes under mInventory, so it shows up in the player's
                    // inventory whether or not it is equipped later.
                    newGear.transform.parent = this.manager.Player.mInventory;
                } else if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex) == 9) {//9 is the numeric value for a potion
                    GameObject lItemGO = new GameObject();
                    Consumable newConsumable = lItemGO.AddComponent<Consumable>();
                    newConsumable.mItemType = (GuiList.ItemType)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex);
                    newConsumable.mItemLevel = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Level");
                    newConsumable.mAmountInPercent = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "PercentAmount");
                    newConsumable.mKindOfPotion = (GUILoca.GuiContent)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "KindOfPotion");
                    newConsumable.mUseEffect = (Consumable.UseEffect)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "UseEffect");
                    newConsumable.mAmountofConsumables = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Amount");
                    newConsumable.mAmountofLoseableConsumables = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "UnsafeAmount");
                    if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "PlayerItem" + itemIndex + "Pending") == 1) {
                        newConsumable.pending = true;
                    }
                    newConsumable.transform.parent = this.manager.Player.mInventory;
                }
                itemIndex++;
            }
            // EquipGear runs after the loop so that every gear piece exists before the stored slot
            // names are compared against them.
            EquipGear(ausgeruestet);
            // itemIndex stays 0 only when PlayerItem0 is missing. In that case a starter weapon
            // from Resources is placed in the inventory and equipped directly through the player,
            // not through the stored names.
            if (itemIndex == 0) {
                Weapon starterWeapon = Instantiate(Resources.Load("StarterWeapon", typeof(Weapon))) as Weapon;
                starterWeapon.transform.parent = this.manager.Player.mInventory;
                this.manager.Player.EquipGear(starterWeapon);
            }

            // Every load of an existing character sets the profile's NewShopItems flag to 1.
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
            // A dungeon is resumed only when ActiveDungeon exists and its progress is not exactly
            // 1; if the progress key is missing it reads as 0, so the dungeon still resumes. In
            // every other case the main menu is shown.
            if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "ActiveDungeon") && PlayerPrefs.GetInt("Profile" + GameManager.Profile + "ActiveDungeonProgress") != 1) {
                Debug.Log("Loading dungeon " + PlayerPrefs.GetString("Profile" + GameManager.Profile + "ActiveDungeon") + " at playerProgress " + PlayerPrefs.GetInt("Profile" + GameManager.Profile + "ActiveDungeonProgress"));
                manager.StartDungeon(PlayerPrefs.GetString("Profile" + GameManager.Profile + "ActiveDungeon"), false);
                // Progress, area and area progress are passed in after StartDungeon, into the
                // object reached through manager.NewDungeon; missing keys read as 0.
                manager.NewDungeon.SetDungeonProgress(PlayerPrefs.GetInt("Profile" + GameManager.Profile + "ActiveDungeonProgress"), PlayerPrefs.GetInt("Profile" + GameManager.Profile + "ActiveDungeonArea"),
                    PlayerPrefs.GetInt("Profile" + GameManager.Profile + "ActiveDungeonAreaProgress"));
            } else {
                manager.ShowMainMenu(true);
            }

        } else {//This is where the Race-menu will be opened
            // An empty slot skips all player loading and opens race selection, but the language
            // step below still runs.
            this.manager.ShowRaceMenu();
        }

        // The language key has no profile prefix, so it is shared by all slots and is applied on
        // every load.
        if (PlayerPrefs.HasKey("GameLanguage")) {
            manager.SetLanguage(PlayerPrefs.GetString("GameLanguage"));
        }
        yield return null;
    }
    //sets the equipment
    private void EquipGear(ArrayList pGear) {
        Equipment lEquipment = manager.Player.equipment;

        foreach (Gear lGear in pGear) {
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedWeapon")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedChest")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedFoot")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedHead")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedLegs")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedShoulder")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedHands")) {
                lEquipment.EquipGear(lGear);
            }
            if (lGear.getName() == PlayerPrefs.GetString("Profile" + GameManager.Profile + "PlayerEquippedPet")) {
                lEquipment.EquipGear(lGear);
            }
        }
    }
}
