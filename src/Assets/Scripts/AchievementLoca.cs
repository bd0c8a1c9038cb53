/*
 * Turns each achievement text key into a German or English string for the player's chosen
 * language. Awake reads the language name saved for the current profile in PlayerPrefs and stores
 * it in the inherited language field. Localize first calls the inherited GetLanguage. It then
 * picks a branch in two steps: an outer switch on the requested entry, and an inner switch on
 * language. Deutsch and English return text, and any other Language value returns "error". Every
 * LocaEntries member has a case, so the empty starting string is returned only for a value outside
 * the enum.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Declares neither language nor GetLanguage; both come from LocaHandler, so the Language enum and
/// the field's starting value are defined there.
/// </summary>
public class AchievementLoca : LocaHandler
{
	static Dictionary<string, int> dict;
	
	/// <summary>
	/// Each achievement tier has a Title member and a Desc member, and Localize keeps a case for
	/// each one. A new entry needs both an enum member and a matching case, or Localize returns an
	/// empty string for it.
	/// </summary>
	public enum LocaEntries
	{
		/// <summary>
		/// Members take implicit values from their position, starting at 0 here, so
		/// Achievement_10_Wins_Title is 0 and Achievement_10_Wins_Desc is 1. Inserting a member
		/// above another shifts that member's number and every number after it. This matters to any
		/// code that keeps these values as integers.
		/// </summary>
		Achievement_10_Wins_Title,
		Achievement_10_Wins_Desc,
		Achievement_50_Wins_Title,
		Achievement_50_Wins_Desc,
		Achievement_100_Wins_Title,
		Achievement_100_Wins_Desc,
		Achievement_2_Bosses_Title,
		Achievement_2_Bosses_Desc,
		Achievement_5_Bosses_Title,
		Achievement_5_Bosses_Desc,
		Achievement_10_Bosses_Title,
		Achievement_10_Bosses_Desc,
		Achievement_3_Moskitos_Title,
		Achievement_3_Moskitos_Desc,
		Achievement_10_Moskitos_Title,
		Achievement_10_Moskitos_Desc,
		Achievement_3_FrostWolf_Title,
		Achievement_3_FrostWolf_Desc,
		Achievement_10_FrostWolf_Title,
		Achievement_10_FrostWolf_Desc,
		Achievement_3_ForestMushroom_Title,
		Achievement_3_ForestMushroom_Desc,
		Achievement_10_ForestMushroom_Title,
		Achievement_10_ForestMushroom_Desc,
		Achievement_10_Winstreak_Title,
		Achievement_10_Winstreak_Desc,
		Achievement_25_Winstreak_Title,
		Achievement_25_Winstreak_Desc,
		Achievement_50_Winstreak_Title,
		Achievement_50_Winstreak_Desc,
		Achievement_75_Winstreak_Title,
		Achievement_75_Winstreak_Desc,		
		Achievement_250_Golddrop_Title,
		Achievement_250_Golddrop_Desc,
		Achievement_1000_Golddrop_Title,
		Achievement_1000_Golddrop_Desc,
		Achievement_2500_Golddrop_Title,
		Achievement_2500_Golddrop_Desc,
		Achievement_5000_Golddrop_Title,
		Achievement_5000_Golddrop_Desc,
		Achievement_3_Goblin_Title,
		Achievement_3_Goblin_Desc,
		Achievement_10_Goblin_Title,
		Achievement_10_Goblin_Desc,
		Achievement_25_Goblin_Title,
		Achievement_25_Goblin_Desc,
		Achievement_3_Kriegswolf_Title,
		Achievement_3_Kriegswolf_Desc,
		Achievement_10_Kriegswolf_Title,
		Achievement_10_Kriegswolf_Desc,
		Achievement_25_Kriegswolf_Title,
		Achievement_25_Kriegswolf_Desc,
		Achievement_3_Skill_Title,
		Achievement_3_Skill_Desc,
		Achievement_10_Skill_Title,
		Achievement_10_Skill_Desc,
		Achievement_20_Skill_Title,
		Achievement_20_Skill_Desc,
		Achievement_3_Login_Title,
		Achievement_3_Login_Desc,
		Achievement_10_Login_Title,
		Achievement_10_Login_Desc,
		Achievement_20_Login_Title,
		Achievement_20_Login_Desc,
		Achievement_3_OrcSpaeher_Title,
		Achievement_3_OrcSpaeher_Desc,
		Achievement_10_OrcSpaeher_Title,
		Achievement_10_OrcSpaeher_Desc,
		Achievement_25_OrcSpaeher_Title,
		Achievement_25_OrcSpaeher_Desc,
		/// <summary>
		/// The last six members sit after the Orc scout tiers rather than beside their own groups,
		/// and their positions give them the values 70 to 75. Appending further members after
		/// Achievement_25_Bosses_Desc leaves all the existing values unchanged.
		/// </summary>
		Achievement_100_Winstreak_Title,
		Achievement_100_Winstreak_Desc,
		Achievement_200_Wins_Title,
		Achievement_200_Wins_Desc,
		Achievement_25_Bosses_Title,
		Achievement_25_Bosses_Desc
	}
	
	/// <summary>
	/// Picks the starting language from the string saved for the active profile. Only the five
	/// exact spellings below are recognised, and any other stored text, or a missing key, falls
	/// through to Deutsch.
	/// </summary>
	void Awake()
	{
		// The key is built from the profile, so each profile keeps its own language. For example,
		// if GameManager.Profile is 2, the key read is "Profile2Language".
		switch(PlayerPrefs.GetString("Profile" + GameManager.Profile + "Language")) 
		{
			// The matching is exact and case-sensitive. "english" or "English " with a trailing
			// space would not match here and would land on the Deutsch default.
			case "English":{language = Language.English;break;}
			case "Deutsch":{language = Language.Deutsch;break;}
			// The stored text contains a space, "Swedish Chef", while the enum member has none.
			// Code that writes this preference must use the spaced form to reach this case.
			case "Swedish Chef":{language = Language.SwedishChef;break;}
			// Awake can set this language and the two around it, but Localize has text only for
			// Deutsch and English. An achievement string requested under Dothraki therefore comes
			// back as "error".
			case "Dothraki":{language = Language.Dothraki;break;}
			case "Germanish":{language = Language.Germanish;break;}
			// German is the fallback whenever the preference is absent or unrecognised, so a new
			// profile sees German achievement texts.
			default:{language = Language.Deutsch;break;}
		}	
	}
	
	/// <summary>
	/// Returns the text for one achievement title or description in the current language. The
	/// result is chosen entirely by the pair of entry and language, with no formatting or number
	/// substitution. For example, Localize(LocaEntries.Achievement_5_Bosses_Title) gives "Boss
	/// Beater" under English and "Boss Bezwinger" under Deutsch.
	/// </summary>
	public string Localize(LocaEntries pContent)
	{
		// GetLanguage runs before every lookup. The inner switches therefore read whatever value
		// that call leaves in language, which need not be the value Awake stored.
		GetLanguage();
		// Stays empty only if pContent matches no case below, as when an integer outside 0 to 75
		// is cast to LocaEntries. Every named member has a case.
		string callback = string.Empty;
		
		// Each outer case wraps its own inner switch on language, and each inner switch ends with
		// its own break before the outer break. The order of the outer cases does not affect the
		// result, so groups can be listed in any order.
		switch (pContent)
		{
			// Boss tiers at 2, 5, 10 and 25 defeats. The German descriptions end with a period and
			// the English ones do not, so callers that join texts should not rely on trailing
			// punctuation.
			case LocaEntries.Achievement_2_Bosses_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Boss Schläger";break;
					case Language.English: callback = "Boss Basher";break;
					// Any language other than Deutsch or English reaches this default. This
					// includes SwedishChef, Germanish and Dothraki, which Awake can set, so a
					// title under those languages is "error".
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_2_Bosses_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 2 Bosse.";break;
					case Language.English: callback = "Defeat 2 bosses";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_5_Bosses_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Boss Bezwinger";break;
					case Language.English: callback = "Boss Beater";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_5_Bosses_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 5 Bosse.";break;
					case Language.English: callback = "Defeat 5 bosses";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Bosses_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Boss Jäger";break;
					case Language.English: callback = "Boss Hunter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Bosses_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Bosse.";break;
					case Language.English: callback = "Defeat 10 bosses";break;
					default: callback = "error"; break;
				}
				break;
			// The 25-boss tier is listed here beside the other boss cases, although its enum
			// members come at the very end of LocaEntries. Case order and enum order are
			// independent.
			case LocaEntries.Achievement_25_Bosses_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Boss Vernichter";break;
					case Language.English: callback = "Boss Destroyer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Bosses_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 25 Bosse.";break;
					case Language.English: callback = "Defeat 25 bosses";break;
					default: callback = "error"; break;
				}
				break;
				
			// Mosquito tiers at 3 and 10. The enum names keep the German spelling "Moskitos",
			// while the English text uses "Mosquitos". Search by enum name when locating an entry,
			// not by the displayed English word.
			case LocaEntries.Achievement_3_Moskitos_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Moskito Bekämpfer";break;
					case Language.English: callback = "Bug Hunter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_Moskitos_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Moskitos.";break;
					case Language.English: callback = "Defeat 3 Mosquitos";break;
					default: callback = "error"; break;
				}
				break;
			// The English title "Fly Swatter" is not a translation of the German "Moskito
			// Klatscher". The two languages can have their own titles for the same entry.
			case LocaEntries.Achievement_10_Moskitos_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Moskito Klatscher";break;
					case Language.English: callback = "Fly Swatter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Moskitos_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Moskitos.";break;
					case Language.English: callback = "Defeat 10 Mosquitos";break;
					default: callback = "error"; break;
				}
				break;
				
			// Frost wolf tiers at 3 and 10. Titles are free-form per language, for example
			// "Frostwolf Kenner" against "Wolf Tamer". Only the descriptions state the count.
			case LocaEntries.Achievement_3_FrostWolf_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Frostwolf Kenner";break;
					case Language.English: callback = "Wolf Tamer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_FrostWolf_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Frostwölfe.";break;
					case Language.English: callback = "Defeat 3 Frost Wolves";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_FrostWolf_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Frostwolf Töter";break;
					case Language.English: callback = "Frost Wolf Killer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_FrostWolf_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Frostwölfe.";break;
					case Language.English: callback = "Defeat 10 Frost Wolves";break;
					default: callback = "error"; break;
				}
				break;
				
			// Forest mushroom tiers at 3 and 10. The German enum suffix and German text both refer
			// to "Waldpilz", and the English text uses "Forest Mushrooms".
			case LocaEntries.Achievement_3_ForestMushroom_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Waldpilz Sammler";break;
					case Language.English: callback = "Mushroom Gatherer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_ForestMushroom_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Waldpilze.";break;
					case Language.English: callback = "Defeat 3 Forest Mushrooms";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_ForestMushroom_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Waldpilz Vernichter";break;
					case Language.English: callback = "Mushroom Defeater";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_ForestMushroom_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Waldpilze.";break;
					case Language.English: callback = "Defeat 10 Forest Mushrooms";break;
					default: callback = "error"; break;
				}
				break;
			// General victory tiers at 10, 50, 100 and 200 defeated enemies of any kind. The 200
			// tier is placed further down with its own cases.
			case LocaEntries.Achievement_10_Wins_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Novize";break;
					case Language.English: callback = "Novice Fighter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Wins_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Gegner.";break;
					case Language.English: callback = "Defeat 10 enemies";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_50_Wins_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Erprobter Kämpfer";break;
					case Language.English: callback = "Proven Fighter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_50_Wins_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 50 Gegner.";break;
					case Language.English: callback = "Defeat 50 enemies";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_100_Wins_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Krieger";break;
					case Language.English: callback = "Champion";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_100_Wins_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 100 Gegner.";break;
					case Language.English: callback = "Defeat 100 enemies";break;
					default: callback = "error"; break;
				}
				break;
				
			// The 200-win pair belongs to the appended block at the end of LocaEntries, values 72
			// and 73, but follows the other win tiers here.
			case LocaEntries.Achievement_200_Wins_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Legendärer Krieger";break;
					case Language.English: callback = "Legend";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_200_Wins_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 200 Gegner.";break;
					case Language.English: callback = "Defeat 200 enemies";break;
					default: callback = "error"; break;
				}
				break;
			
			
			// Skill tiers at 3, 10 and 20 learned skills. From here on, several groups list the
			// Desc case before the Title case, which is harmless because each case is matched by
			// value.
			case LocaEntries.Achievement_3_Skill_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Erlerne 3 Fähigkeiten.";break;
					case Language.English: callback = "Learn 3 Skills";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_Skill_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Elemementaradept";break;
					case Language.English: callback = "Elemental adept";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Skill_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Erlerne 10 Fähigkeiten.";break;
					case Language.English: callback = "Learn 10 Skills";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Skill_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Elementarritter";break;
					case Language.English: callback = "Elemental knight";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_20_Skill_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Erlerne 20 Fähigkeiten.";break;
					case Language.English: callback = "Learn 20 Skills";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_20_Skill_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Elementarmeister";break;
					case Language.English: callback = "Elemental master";break;
					default: callback = "error"; break;
				}
				break;
			// Login tiers at 3, 10 and 20. Each tier returns the fixed text below, exactly as
			// written, for the selected language.
			case LocaEntries.Achievement_3_Login_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Logge dich zum ersten mal ein.";break;
					case Language.English: callback = "Login 3 times";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_Login_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Neuling";break;
					case Language.English: callback = "Beginner";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Login_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Logge dich 10 mal ein.";break;
					case Language.English: callback = "Login 10 times";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Login_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Besucher";break;
					case Language.English: callback = "Visitor";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_20_Login_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Logge dich 20 mal ein.";break;
					case Language.English: callback = "Login 20 times";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_20_Login_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Alter Hase";break;
					case Language.English: callback = "Trouper";break;
					default: callback = "error"; break;
				}
				break;
				
			// Orc wolf tiers at 3, 10 and 25. The enum keeps the German name "Kriegswolf", while
			// the English strings say "Orc Wolves" or "Orc Wolf". Someone searching for "OrcWolf"
			// in the enum will not find these members.
			case LocaEntries.Achievement_3_Kriegswolf_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Kriegswölfe.";break;
					case Language.English: callback = "Defeat 3 Orc Wolves";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_Kriegswolf_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Kriegswolf Bekämpfer";break;
					case Language.English: callback = "Orc Wolf Killer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Kriegswolf_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Kriegswölfe.";break;
					case Language.English: callback = "Defeat 10 Orc Wolves";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Kriegswolf_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Kriegswolf Aufspürer";break;
					case Language.English: callback = "Orc Wolf Hunter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Kriegswolf_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 25 Kriegswölfe.";break;
					case Language.English: callback = "Defeat 25 Orc Wolves";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Kriegswolf_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Kriegswolf Vernichter";break;
					case Language.English: callback = "Orc Wolf Destroyer";break;
					default: callback = "error"; break;
				}
				break;
			// Goblin scout tiers at 3, 10 and 25. The enum says only "Goblin", while both
			// languages name the enemy as a scout, "Goblinspäher" or "Goblin scouts".
			case LocaEntries.Achievement_3_Goblin_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Goblinspäher.";break;
					case Language.English: callback = "Defeat 3 Goblin scouts";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_Goblin_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Goblinspäher Bekämpfer";break;
					case Language.English: callback = "Goblin scout killer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Goblin_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Goblinspäher.";break;
					case Language.English: callback = "Defeat 10 Goblin scouts";break;
					default: callback = "error"; break;
				}
				break;
			// "Archenemy of the Goblin scouts" is much longer than the other English titles. UI
			// that shows titles must allow for text of this length.
			case LocaEntries.Achievement_10_Goblin_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Goblinspäher Feind";break;
					case Language.English: callback = "Archenemy of the Goblin scouts";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Goblin_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 25 Goblinspäher.";break;
					case Language.English: callback = "Defeat 25 Goblin scouts";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Goblin_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Goblinspäher Schlächter";break;
					case Language.English: callback = "Goblin scout butcher";break;
					default: callback = "error"; break;
				}
				break;
			// Streak tiers at 10, 25, 50, 75 and 100. The descriptions add that the defeats must
			// come without dying or fleeing. The German and English streak descriptions both lack
			// a final period.
			case LocaEntries.Achievement_10_Winstreak_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Angehender Held";break;
					case Language.English: callback = "Hero In Training";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_Winstreak_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Gegner ohne zu sterben und ohne zu flüchten";break;
					case Language.English: callback = "Defeat 10 enemies without dying or fleeing";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Winstreak_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Erprobter Held";break;
					case Language.English: callback = "Proven Hero";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_Winstreak_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 25 Gegner ohne zu sterben und ohne zu flüchten";break;
					case Language.English: callback = "Defeat 25 enemies without dying or fleeing";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_50_Winstreak_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Versierter Held";break;
					case Language.English: callback = "Versed Hero";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_50_Winstreak_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 50 Gegner ohne zu sterben und ohne zu flüchten";break;
					case Language.English: callback = "Defeat 50 enemies without dying or fleeing";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_75_Winstreak_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Erfahrener Held";break;
					case Language.English: callback = "Veteran Hero";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_75_Winstreak_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 75 Gegner ohne zu sterben und ohne zu flüchten";break;
					case Language.English: callback = "Defeat 75 enemies without dying or fleeing";break;
					default: callback = "error"; break;
				}
				break;
			// The 100 streak tier comes from the appended block at the end of LocaEntries, values
			// 70 and 71, but it is kept in sequence with the other streak tiers here.
			case LocaEntries.Achievement_100_Winstreak_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Weiser Held";break;
					case Language.English: callback = "Wise Hero";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_100_Winstreak_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 100 Gegner ohne zu sterben und ohne zu flüchten";break;
					case Language.English: callback = "Defeat 100 enemies without dying or fleeing";break;
					default: callback = "error"; break;
				}
				break;
			// Gold tiers at 250, 1000, 2500 and 5000 ducats taken from defeated enemies.
			case LocaEntries.Achievement_250_Golddrop_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Armer Schlucker";break;
					case Language.English: callback = "Poor Slob";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_250_Golddrop_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Sammle 250 Dukaten von besiegten Gegnern ein";break;
					// The English verb differs between tiers. This one says "Loot" and the larger
					// tiers say "Collect", while German uses "Sammle" throughout.
					case Language.English: callback = "Loot 250 ducats from defeated enemies";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_1000_Golddrop_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Gelegenheitsdieb";break;
					case Language.English: callback = "Opportunist";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_1000_Golddrop_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Sammle 1000 Dukaten von besiegten Gegnern ein";break;
					case Language.English: callback = "Collect 1000 ducats from defeated enemies";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_2500_Golddrop_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Langfinger";break;
					case Language.English: callback = "Sticky Fingers";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_2500_Golddrop_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Sammle 2500 Dukaten von besiegten Gegnern ein";break;
					case Language.English: callback = "Collect 2500 ducats from defeated enemies";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_5000_Golddrop_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Plünderer";break;
					case Language.English: callback = "Plunderer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_5000_Golddrop_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Sammle 5000 Dukaten von besiegten Gegnern ein";break;
					case Language.English: callback = "Collect 5000 ducats from defeated enemies";break;
					default: callback = "error"; break;
				}
				break;
			// Orc scout tiers at 3, 10 and 25. Unlike most English descriptions in this method,
			// these end with a period. The enum suffix keeps the German "Spaeher", written with
			// "ae" in place of "ä".
			case LocaEntries.Achievement_3_OrcSpaeher_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 3 Ork Späher.";break;
					case Language.English: callback = "Defeat 3 Orc Scouts.";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_3_OrcSpaeher_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Ork Jäger";break;
					case Language.English: callback = "Orc hunter";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_OrcSpaeher_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 10 Ork Späher.";break;
					case Language.English: callback = "Defeat 10 Orc Scouts.";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_10_OrcSpaeher_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Ork Töter";break;
					case Language.English: callback = "Orc Killer";break;
					default: callback = "error"; break;
				}
				break;
			case LocaEntries.Achievement_25_OrcSpaeher_Desc:
				switch (language)
				{
					case Language.Deutsch: callback = "Besiege 25 Ork Späher.";break;
					case Language.English: callback = "Defeat 25 Orc Scouts.";break;
					default: callback = "error"; break;
				}
				break;
			// Highest Orc scout tier. Its members, values 68 and 69, are the last ones before the
			// appended block that begins with the 100 streak pair.
			case LocaEntries.Achievement_25_OrcSpaeher_Title:
				switch (language)
				{
					case Language.Deutsch: callback = "Ork Auslöscher";break;
					case Language.English: callback = "Orc Annihilator";break;
					default: callback = "error"; break;
				}
				break;
		}
		// Returns the text picked by the two switches, "error" for an unsupported language, or the
		// empty starting value for an out-of-range entry.
		return callback;
	}
}
