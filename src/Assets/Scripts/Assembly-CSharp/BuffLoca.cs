/*
 * Maps internal German buff keys to a display name and a description text for the current
 * language. Loca and LocaBuffDesc are the public entry points. Each calls GetLanguage first, then
 * the matching protected lookup, which branches on the inherited language value and does an exact,
 * case-sensitive string switch on the key. Deutsch lookups that find no match return the key
 * unchanged. English, SwedishChef, Dothraki and Germanish lookups that find no match hand the key
 * to Tier2Loca. Any other language logs a message and yields null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Derives from SkillLoca. language, GetLanguage and Tier2Loca are used here without being declared
/// in this class, so they come through that base chain. BuffLoca adds buff-specific names and
/// descriptions on top of those lookups.
/// </summary>
public class BuffLoca : SkillLoca
{
	static Dictionary<string, int> language_will;
	static Dictionary<string, int> language_cheetah;
	static Dictionary<string, int> language_barney;
	static Dictionary<string, int> language_operator;
	static Dictionary<string, int> language_homer;
	static Dictionary<string, int> language_stephen;
	static Dictionary<string, int> language_loopy;
	static Dictionary<string, int> language_hodor;
	static Dictionary<string, int> language_arnold;
	static Dictionary<string, int> language_shirley;

	/// <summary>
	/// Resolves a buff key to its display name for the current language value. The key selects a
	/// case in that language's switch. Keys with no case fall back to the input itself for Deutsch
	/// and to Tier2Loca for the other four languages. Example: with English, "Staerke_Debuff_Stark"
	/// returns "Decimated Strength". With Deutsch, an unknown key "Foo" returns "Foo". An unlisted
	/// language returns null, because locaName keeps its initial value.
	/// </summary>
	protected string Tier3Loca(string input) {
		// Starts as null. Only the final else branch leaves it that way, so a null result means
		// the language matched none of the five handled values.
		string locaName = null;
		// Unlike the other languages, the German table never calls Tier2Loca. Its default hands
		// back the raw key, which here is already the German identifier.
		if (language == LocaHandler.Language.Deutsch){
			// C# string switches compare ordinally and case-sensitively, so "staerke" would not
			// match "Staerke". A null input matches no case label and takes the default branch.
			switch (input) {
				case "Aufgeladen": locaName = "Aufgeladen"; break;
				// The six stat families (Ausdauer, Initiative, Intelligenz, Ruestung, Resistenz,
				// Staerke) each use the same suffix scheme: plain, _Attributsraub,
				// _Attributsraub_Debuff, _Debuff, _Debuff_Stark and _Stark. Each suffix gets a
				// parallel display name.
				case "Ausdauer": locaName = "Gesteigerte Ausdauer"; break;
				case "Ausdauer_Attributsraub": locaName = "Ausdauerdieb"; break;
				case "Ausdauer_Attributsraub_Debuff": locaName = "Gestohlene Ausdauer"; break;
				case "Ausdauer_Debuff": locaName = "Verminderte Ausdauer"; break;
				case "Ausdauer_Debuff_Stark": locaName = "Ausdauer Vernichtung"; break;
				case "Ausdauer_Stark": locaName = "Riesige Ausdauer"; break;
				case "Betäuben": locaName = "Betäubt"; break;
				case "Blutung": locaName = "Blutung"; break;
				case "BrutaleHiebe": locaName = "Brutale Hiebe"; break;
				case "Brennen": locaName = "Brennen"; break;
				case "Egelsamen": locaName = "Egelsamen"; break;
				case "Eiszapfen": locaName = "Eiszapfen"; break;
				// The _dummy variant gets the same display name as its base key. The two variants
				// differ only in their BuffDesc texts (70 versus 30 percent chance).
				case "Eiszapfen_dummy": locaName = "Eiszapfen"; break;
				case "Erdschild": locaName = "Erdschild"; break;
				case "Ersticken": locaName = "Erstickt"; break;
				case "Festfrieren": locaName = "Festgefroren"; break;
				case "Festgenagelt": locaName = "Festgenagelt"; break;
				case "Feuerbombe": locaName = "Feuerbombe"; break;
				case "Flammentornado": locaName = "Flammentornado"; break;
				case "Gefrierbrand": locaName = "Gefrierbrand"; break;
				case "Initiative": locaName = "Gesteigerte Initiative"; break;
				case "Initiative_Attributsraub":locaName = "Initiativedieb"; break;
				case "Initiative_Attributsraub_Debuff": locaName = "Gestohlene Initiative"; break;
				case "Initiative_Debuff": locaName = "Verminderte Initiative"; break;
				case "Initiative_Debuff_Stark":locaName = "Initiative Vernichtung"; break;
				case "Initiative_Stark": locaName = "Riesige Initiative"; break;
				case "Intelligenz": locaName = "Gesteigerte Intelligenz"; break;
				case "Intelligenz_Attributsraub": locaName = "Intelligenzdieb"; break;
				case "Intelligenz_Attributsraub_Debuff": locaName = "Gestohlene Intelligenz"; break;
				case "Intelligenz_Debuff": locaName = "Verminderte Intelligenz"; break;
				case "Intelligenz_Debuff_Stark": locaName = "Intelligenz Vernichtung"; break;
				case "Intelligenz_Stark": locaName = "Riesige Intelligenz"; break;
				case "Kampfbereitschaft": locaName = "Kampfbereitschaft"; break;
				case "Lavaschwert": locaName = "Lavaschwert"; break;
				case "Luftspiegelung": locaName = "Luftspiegelung"; break;
				case "Meteorregen": locaName = "Meteorregen"; break;
				case "Meteorregen_dummy": locaName = "Meteorregen"; break;
				case "Pfeilregen": locaName = "Pfeilregen"; break;
				case "Pfeilregen_dummy": locaName = "Pfeilregen"; break;
				case "Ruestung": locaName = "Gesteigerte Rüstung"; break;
				case "Ruestung_Attributsraub": locaName = "Rüstungsdieb"; break;
				case "Ruestung_Attributsraub_Debuff": locaName = "Gestohlene Rüstung"; break;
				case "Ruestung_Debuff": locaName = "Verminderte Rüstung"; break;
				case "Ruestung_Debuff_Stark": locaName = "Rüstung Vernichtung"; break;
				case "Ruestung_Stark": locaName = "Riesige Rüstung"; break;
				case "Regeneration": locaName = "Regeneration"; break;
				case "Resistenz": locaName = "Gesteigerte Resistenz"; break;
				case "Resistenz_Attributsraub": locaName = "Resistenzdieb"; break;
				case "Resistenz_Attributsraub_Debuff": locaName = "Gestohlene Resistenz"; break;
				case "Resistenz_Debuff": locaName = "Verminderte Resistenz"; break;
				case "Resistenz_Debuff_Stark": locaName = "Resistenz Vernichtung"; break;
				case "Resistenz_Stark": locaName = "Riesige Resistenz"; break;
				case "Schattenklon": locaName = "Schattenklon"; break;
				// SoulsDot2 has a case only in this German block. Under English and the other
				// languages it reaches Tier2Loca through their defaults.
				case "SoulsDot2": locaName = "Geteiltes Leid"; break;
				case "Staerke": locaName = "Gesteigerte Stärke"; break;
				case "Staerke_Attributsraub": locaName = "Stärkedieb"; break;
				case "Staerke_Attributsraub_Debuff": locaName = "Gestohlene Stärke"; break;
				case "Staerke_Debuff": locaName = "Verminderte Stärke"; break;
				case "Staerke_Debuff_Stark": locaName = "Stärke Vernichtung"; break;
				case "Staerke_Stark": locaName = "Riesige Stärke"; break;
				case "Steinschlagbuff": locaName = "Steinschlag"; break;
				// Steinschlagbuff and Steinschlagbuff2 share one display name. Their BuffDesc
				// texts differ.
				case "Steinschlagbuff2": locaName = "Steinschlag"; break;
				case "Stille": locaName = "Stille"; break;
				case "Vakuum": locaName = "Vakuum"; break;
				case "Verderben": locaName = "Verderben"; break;
				case "Vergiftet": locaName = "Vergiftet"; break;
				case "VergiftetWachsend": locaName = "Wachsende Vergiftung"; break;
				case "Vorbereitet": locaName = "Vorbereitet"; break;
				case "Wasserklon": locaName = "Wasserklon"; break;
				case "Zorn": locaName = "Zorn"; break;
				case "ZVirus": locaName = "ZVirus"; break;
				// A key with no German entry returns unchanged. For example, "Blizzard" has no
				// case here and comes back as "Blizzard".
				default: locaName = input; break;
			}
		} else if (language == LocaHandler.Language.English) {
			// English has a case for most keys. Any key without one, for example "SoulsDot2" or
			// "Vakuum", goes through the default to Tier2Loca.
			switch (input) {
				case "Aufgeladen": locaName = "Charged"; break;
				case "Ausdauer": locaName = "Endurance"; break;
				case "Ausdauer_Attributsraub": locaName = "Lost Endurance"; break;
				case "Ausdauer_Attributsraub_Debuff": locaName = "Stolen Endurance"; break;
				case "Ausdauer_Debuff": locaName = "Reduced Endurance"; break;
				case "Ausdauer_Debuff_Stark": locaName = "Destroyed Endurance"; break; 
				case "Ausdauer_Stark": locaName = "Amazing Endurance"; break;
				// "Blizzard" is returned as-is directly, so for English it never reaches
				// Tier2Loca. Removing this case would route it through the fallback instead.
				case "Blizzard": locaName = input; break;
				// Blutung maps to its English name here. The non-English joke languages below have
				// no Blutung case, so for them it goes to Tier2Loca.
				case "Blutung": locaName = "Bleeding"; break; 
				case "Brennen": locaName = "Burning"; break;
				case "Betäuben": locaName = "Stunned"; break;
				case "BrutaleHiebe": locaName = "Brutal Strikes"; break;
				case "Egelsamen": locaName = "Spores"; break;
				case "Eiszapfen": locaName = "Icicle"; break;
				case "Eiszapfen_dummy": locaName = "Icicle"; break;
				case "Erdschild": locaName = "Earthshield"; break;
				case "Ersticken": locaName = "Suffocation"; break;
				case "Festgefroren": locaName = "Frozen Solid"; break; 
				case "Feuerbombe": locaName = "Fire Bomb"; break;
				case "Flammentornado": locaName = "Flame Tornado"; break;
				case "Festgenagelt": locaName = "nailed down"; break; 
				case "Gefrierbrand": locaName = "Freezer Burn"; break;
				case "Initiative": locaName = "Initiative"; break;
				case "Initiative_Attributsraub": locaName = "Lost Initiative"; break;
				case "Initiative_Attributsraub_Debuff": locaName = "Stolen Initiative"; break;
				case "Initiative_Debuff": locaName = "Reduced Initiative"; break;
				case "Initiative_Debuff_Stark": locaName = "Decimated Initiative"; break; 
				case "Initiative_Stark": locaName = "Amazing Initiative"; break;
				case "Intelligenz": locaName = "Intelligence"; break;
				case "Intelligenz_Attributsraub": locaName = "Lost Intelligence"; break;
				case "Intelligenz_Attributsraub_Debuff": locaName = "Stolen Intelligence"; break;
				case "Intelligenz_Debuff": locaName = "Reduced Intelligence"; break;
				case "Intelligenz_Debuff_Stark": locaName = "Decimated Intelligence"; break; 
				case "Intelligenz_Stark": locaName = "Amazing Intelligence"; break;
				// Kampfbereitschaft and Zorn get different names, although BuffDesc gives both the
				// same reflection text.
				case "Kampfbereitschaft": locaName = "Battle Ready"; break;
				case "Lavaschwert": locaName = "Lava Sword"; break;
				case "Luftspiegelung": locaName = "Mirage"; break;
				case "Meteorregen": locaName = "Meteor Shower"; break;
				case "Meteorregen_dummy": locaName = "Meteor Shower"; break; 
				case "Pfeilregen": locaName = "Rain of Arrows"; break;
				case "Pfeilregen_dummy": locaName = "Rain of Arrows"; break; 
				case "Ruestung": locaName = "Armor"; break;
				case "Ruestung_Attributsraub": locaName = "Lost Armor"; break;
				case "Ruestung_Attributsraub_Debuff": locaName = "Stolen Armor"; break;
				case "Ruestung_Debuff": locaName = "Reduced Armor"; break;
				case "Ruestung_Debuff_Stark": locaName = "Decimated Armor"; break; 
				case "Ruestung_Stark": locaName = "Amazing Armor"; break;
				case "Regeneration": locaName = "Regeneration"; break;
				case "Resistenz": locaName = "Resistance"; break;
				case "Resistenz_Attributsraub": locaName = "Lost Resistance"; break;
				case "Resistenz_Attributsraub_Debuff": locaName = "Stolen Resistance"; break;
				case "Resistenz_Debuff": locaName = "Reduced Resistance"; break;
				case "Resistenz_Debuff_Stark": locaName = "Destroyed Resistance"; break; 
				case "Resistenz_Stark": locaName = "Amazing Resistance"; break;
				case "Schattenklon": locaName = "Shadow Double"; break;
				case "Staerke": locaName = "Strength"; break;
				case "Staerke_Attributsraub": locaName = "Lost Strength"; break;
				case "Staerke_Attributsraub_Debuff": locaName = "Stolen Strength"; break;
				case "Staerke_Debuff": locaName = "Reduced Strength"; break;
				case "Staerke_Debuff_Stark": locaName = "Decimated Strength"; break; 
				case "Staerke_Stark": locaName = "Amazing Strength"; break;
				case "Steinschlagbuff": locaName = "Stone Strike"; break;
				case "Stille": locaName = "Silence"; break;
				// Order inside a switch has no effect on matching. Steinschlagbuff2 sits after
				// Stille but still resolves to the same name as Steinschlagbuff.
				case "Steinschlagbuff2": locaName = "Stone Strike"; break; 
				case "Verderben": locaName = "Corruption"; break;
				case "Vergiftet": locaName = "Poisoned"; break;
				case "Vorbereitet": locaName = "Threatened"; break;
				case "Wasserklon": locaName = "Water Clone"; break;
				case "Zorn": locaName = "Rage"; break;
				case "ZVirus": locaName = "Z-Virus"; break;
				// if the category has no specific match, fall back to other categories
				default: locaName = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.SwedishChef) {
			// The SwedishChef table covers the stat families and a subset of effects. Keys it
			// lacks, such as Eiszapfen, Blutung or Schattenklon, go to Tier2Loca through the
			// default.
			switch (input) {
				// Here "Blizzard" has its own entry, whereas English passes the key through
				// unchanged.
				case "Blizzard": locaName = "Bleezzerd"; break;
				case "Gefrierbrand": locaName = "Freezer Boorn"; break;
				case "Brennen": locaName = "Boorneeng"; break;
				case "Aufgeladen": locaName = "Cherged"; break;
				case "Ausdauer": locaName = "Indoorunce"; break;
				case "Ausdauer_Attributsraub": locaName = "Lust Indoorunce"; break;
				case "Ausdauer_Attributsraub_Debuff": locaName = "Stulee Indoorunce"; break;
				case "Ausdauer_Debuff": locaName = "Redooced Indoorunce"; break;
				case "Ausdauer_Debuff_Stark": locaName = "Deceemeted Indoorunce"; break; 
				case "Ausdauer_Stark": locaName = "Emezeeng Indoorunce"; break;
				case "Betäuben": locaName = "Stoonned"; break;
				case "BrutaleHiebe": locaName = "Brootel Strikes"; break;
				case "Erdschild": locaName = "Iert Sheeeld"; break;
				case "Festgefroren": locaName = "Fruzee Suleed"; break; 
				case "Feuerbombe": locaName = "Fure Bumb"; break;
				case "Flammentornado": locaName = "Fleme Turnedu"; break;
				case "Initiative": locaName = "Ineetietife"; break;
				case "Initiative_Attributsraub": locaName = "Lust Ineetietife"; break;
				case "Initiative_Attributsraub_Debuff": locaName = "Stulee Ineetietife"; break;
				case "Initiative_Debuff": locaName = "Redooced Ineetietife"; break;
				case "Initiative_Debuff_Stark": locaName = "Deceemeted Ineetietife"; break; 
				case "Initiative_Stark": locaName = "Emezeeng Ineetietife"; break;
				case "Intelligenz": locaName = "Intelleegence"; break;
				case "Intelligenz_Attributsraub": locaName = "Lust Intelleegence"; break;
				case "Intelligenz_Attributsraub_Debuff": locaName = "Stulee Intelleegence"; break;
				case "Intelligenz_Debuff": locaName = "Redooced Intelleegence"; break;
				case "Intelligenz_Debuff_Stark": locaName = "Deceemeted Intelleegence"; break; 
				case "Intelligenz_Stark": locaName = "Emezeeng Intelleegence"; break;
				case "Lavaschwert": locaName = "Lefa Svurd"; break;
				case "Luftspiegelung": locaName = "Murege"; break;
				case "Meteorregen": locaName = "Meteur Shooer"; break;
				case "Ruestung": locaName = "Ermur"; break;
				case "Ruestung_Attributsraub": locaName = "Lust Ermur"; break;
				case "Ruestung_Attributsraub_Debuff": locaName = "Stulee Ermur"; break;
				case "Ruestung_Debuff": locaName = "Redooced Ermur"; break;
				// Only Ruestung_Debuff_Stark uses "Demeeneted" in this table; the other
				// _Debuff_Stark keys use "Deceemeted".
				case "Ruestung_Debuff_Stark": locaName = "Demeeneted Ermur"; break; 
				case "Ruestung_Stark": locaName = "Emezeeng Ermur"; break;
				case "Regeneration": locaName = "Regenereshun"; break;
				case "Resistenz": locaName = "Reseestunce"; break;
				case "Resistenz_Attributsraub": locaName = "Lust Reseestunce"; break;
				case "Resistenz_Attributsraub_Debuff": locaName = "Stulee Reseestunce"; break;
				case "Resistenz_Debuff": locaName = "Redooced Reseestunce"; break;
				case "Resistenz_Debuff_Stark": locaName = "Deceemeted Reseestunce"; break; 
				case "Resistenz_Stark": locaName = "Emezeeng Reseestunce"; break;
				case "Staerke": locaName = "Strengt"; break;
				case "Staerke_Attributsraub": locaName = "Lust Strengt"; break;
				case "Staerke_Attributsraub_Debuff": locaName = "Stulee Strengt"; break;
				case "Staerke_Debuff": locaName = "Redooced Strengt"; break;
				case "Staerke_Debuff_Stark": locaName = "Deceemeted Strengt"; break; 
				case "Staerke_Stark": locaName = "Emezeeng Strengt"; break;
				case "Verderben": locaName = "Curroopshun"; break;
				case "Vergiftet": locaName = "Pueesuned"; break;
				case "Wasserklon": locaName = "Veter Clune"; break;
				// Zorn gives the same text here as in the English table.
				case "Zorn": locaName = "Rage"; break;
				case "ZVirus": locaName = "Z-Furoos"; break;
				// if the category has no specific match, fall back to other categories
				default: locaName = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.Dothraki) {
			// The Dothraki table follows the same key set as SwedishChef, including all six
			// suffixes of each stat family. Anything unlisted goes to Tier2Loca.
			switch (input) {
				case "Blizzard": locaName = "Ahesh Vaz"; break;
				case "Gefrierbrand": locaName = "Jesholat"; break;
				case "Brennen": locaName = "Virsalat"; break;
				case "Ausdauer": locaName = "Nizhat"; break;
				// The suffix becomes a trailing word in this table. _Attributsraub adds "Lei",
				// _Attributsraub_Debuff "Som", _Debuff "Naqis", _Debuff_Stark "Driv" and _Stark
				// "Vezhven".
				case "Ausdauer_Attributsraub": locaName = "Nizhat Lei"; break;
				case "Ausdauer_Attributsraub_Debuff": locaName = "Nizhat Som"; break;
				case "Ausdauer_Debuff": locaName = "Nizhat Naqis"; break;
				case "Ausdauer_Debuff_Stark": locaName = "Nizhat Driv"; break; 
				case "Ausdauer_Stark": locaName = "Nizhat Vezhven"; break;
				case "Betäuben": locaName = "Vichiterat"; break;
				case "BrutaleHiebe": locaName = "Hlizifikh Verven"; break;
				case "Erdschild": locaName = "Sorfosor Savidosalat"; break;
				case "Festgefroren": locaName = "Chongolae ma Jesh"; break; 
				case "Feuerbombe": locaName = "Ring Dik"; break;
				case "Flammentornado": locaName = "Ring Chaf Dik"; break;
				case "Initiative": locaName = "Athdikar"; break;
				case "Initiative_Attributsraub": locaName = "Athdikar Lei"; break;
				case "Initiative_Attributsraub_Debuff": locaName = "Athdikar Som"; break;
				case "Initiative_Debuff": locaName = "Athdikar Naqis"; break;
				case "Initiative_Debuff_Stark": locaName = "Athdikar Driv"; break; 
				case "Initiative_Stark": locaName = "Athdikar Vezhven"; break;
				case "Intelligenz": locaName = "Dirgat"; break;
				case "Intelligenz_Attributsraub": locaName = "Dirgat Lei"; break;
				case "Intelligenz_Attributsraub_Debuff": locaName = "Dirgat Som"; break;
				case "Intelligenz_Debuff": locaName = "Dirgat Naqis"; break;
				case "Intelligenz_Debuff_Stark": locaName = "Dirgat Driv"; break; 
				case "Intelligenz_Stark": locaName = "Dirgat Vezhven"; break;
				case "Lavaschwert": locaName = "Ring Negwin Az"; break;
				case "Luftspiegelung": locaName = "Akat mra At"; break;
				case "Meteorregen": locaName = "Eyel mra Negwin"; break;
				case "Ruestung": locaName = "Shor Tawakof"; break;
				case "Ruestung_Attributsraub": locaName = "Shor Tawakof Lei"; break;
				case "Ruestung_Attributsraub_Debuff": locaName = "Shor Tawakof Som"; break;
				case "Ruestung_Debuff": locaName = "Shor Tawakof Naqis"; break;
				case "Ruestung_Debuff_Stark": locaName = "Shor Tawakof Driv"; break; 
				case "Ruestung_Stark": locaName = "Shor Tawakof Vezhven"; break;
				case "Regeneration": locaName = "Vroz Kolar"; break;
				case "Resistenz": locaName = "Athniqar"; break;
				case "Resistenz_Attributsraub": locaName = "Athniqar Lei"; break;
				case "Resistenz_Attributsraub_Debuff": locaName = "Athniqar Som"; break;
				case "Resistenz_Debuff": locaName = "Athniqar Naqis"; break;
				case "Resistenz_Debuff_Stark": locaName = "Athniqar Driv"; break; 
				case "Resistenz_Stark": locaName = "Athniqar Vezhven"; break;
				case "Staerke": locaName = "Meso"; break;
				case "Staerke_Attributsraub": locaName = "Meso Lei"; break;
				case "Staerke_Attributsraub_Debuff": locaName = "Meso Som"; break;
				case "Staerke_Debuff": locaName = "Meso Naqis"; break;
				case "Staerke_Debuff_Stark": locaName = "Meso Driv"; break; 
				case "Staerke_Stark": locaName = "Meso Vezhven"; break;
				case "Verderben": locaName = "Atthasat"; break;
				case "Vergiftet": locaName = "Iz"; break;
				case "Wasserklon": locaName = "Eveth Vitisherat"; break;
				case "Zorn": locaName = "Najaheya Virsalatoon"; break;
				case "ZVirus": locaName = "Driv Athzhikhar"; break;
				// if the category has no specific match, fall back to other categories
				default: locaName = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.Germanish) {
			// The Germanish table is partial. The plain "Initiative", "Intelligenz" and "Ruestung"
			// keys have no case here, so they go to Tier2Loca, while their suffixed variants are
			// handled in this switch.
			switch (input) {
				case "Blizzard": locaName = "Whippengerwinden Brrr"; break;
				case "Gefrierbrand": locaName = "Derfrozen Ouch"; break;
				case "Brennen": locaName = "Roastengerfire"; break;
				case "Ausdauer": locaName = "Golongtime"; break;
				case "Ausdauer_Attributsraub": locaName = "Stickenfinger Golongtime"; break;
				case "Ausdauer_Attributsraub_Debuff": locaName = "Losenstealin Golongtime"; break;
				case "Ausdauer_Debuff": locaName = "Tinythingen Golongtime"; break;
				case "Ausdauer_Debuff_Stark": locaName = "Deadanstinken Golongtime"; break; 
				case "Ausdauer_Stark": locaName = "Superpimpin Golongtime"; break;
				case "Betäuben": locaName = "Dizzycirclen"; break;
				case "BrutaleHiebe": locaName = "Verven Hlizifikh"; break;
				// The text matches the Dothraki entry for the same key.
				case "Erdschild": locaName = "Sorfosor Savidosalat"; break;
				case "Festgefroren": locaName = "Freezenballen Stuckensucken"; break; 
				case "Initiative_Attributsraub": locaName = "Stickenfinger Gerspeeden"; break;
				case "Initiative_Attributsraub_Debuff": locaName = "Losenstealin Gerspeeden"; break;
				case "Initiative_Debuff": locaName = "Tinythingen Gerspeeden"; break;
				case "Initiative_Debuff_Stark": locaName = "Deadanstinken Gerspeeden"; break; 
				case "Initiative_Stark": locaName = "Superpimpin Gerspeeden"; break;
				case "Intelligenz_Attributsraub": locaName = "Stickenfinger der Brainen"; break;
				case "Intelligenz_Attributsraub_Debuff": locaName = "Losenstealin der Brainen"; break;
				case "Intelligenz_Debuff": locaName = "Tinythingen der Brainen"; break;
				case "Intelligenz_Debuff_Stark": locaName = "Deadanstinken der Brainen"; break; 
				case "Intelligenz_Stark": locaName = "Superpimpin der Brainen"; break;
				// From here on, the Ruestung, Resistenz and Staerke entries and the remaining
				// effects return the same strings as the English table.
				case "Ruestung_Attributsraub": locaName = "Lost Armor"; break;
				case "Ruestung_Attributsraub_Debuff": locaName = "Stolen Armor"; break;
				case "Ruestung_Debuff": locaName = "Reduced Armor"; break;
				case "Ruestung_Debuff_Stark": locaName = "Decimated Armor"; break; 
				case "Ruestung_Stark": locaName = "Amazing Armor"; break;
				case "Regeneration": locaName = "Regeneration"; break;
				case "Resistenz": locaName = "Resistance"; break;
				case "Resistenz_Attributsraub": locaName = "Lost Resistance"; break;
				case "Resistenz_Attributsraub_Debuff": locaName = "Stolen Resistance"; break;
				case "Resistenz_Debuff": locaName = "Reduced Resistance"; break;
				case "Resistenz_Debuff_Stark": locaName = "Destroyed Resistance"; break; 
				case "Resistenz_Stark": locaName = "Amazing Resistance"; break;
				case "Schattenklon": locaName = "Shadow Double"; break;
				case "Staerke": locaName = "Strength"; break;
				case "Staerke_Attributsraub": locaName = "Lost Strength"; break;
				case "Staerke_Attributsraub_Debuff": locaName = "Stolen Strength"; break;
				case "Staerke_Debuff": locaName = "Reduced Strength"; break;
				case "Staerke_Debuff_Stark": locaName = "Decimated Strength"; break; 
				case "Staerke_Stark": locaName = "Amazing Strength"; break;
				case "Verderben": locaName = "Corruption"; break;
				case "Vergiftet": locaName = "Poisoned"; break;
				case "Wasserklon": locaName = "Water Clone"; break;
				case "Zorn": locaName = "Rage"; break;
				case "ZVirus": locaName = "Z-Virus"; break;
				// if the category has no specific match, fall back to other categories
				default: locaName = Tier2Loca(input); break;
			}
		}
		else {
			// Reached when language is none of the five handled values. Nothing assigns locaName
			// in this branch, so callers receive null and must handle it.
			Debug.Log("Chosen language not available for this category");
		}
		// The only exit. Every branch above only assigns locaName, so the method has a single
		// return point.
		return locaName;
	}

	/// <summary>
	/// Public name lookup. It runs GetLanguage before Tier3Loca, so whatever that call does to the
	/// inherited state happens before the switch reads language.
	/// </summary>
	public string Loca(string input) {
		GetLanguage();
		// The result can be null for an unhandled language, or the unchanged key from the German
		// default.
		return Tier3Loca(input);
	}

	/// <summary>
	/// Public description lookup, mirroring Loca. GetLanguage runs first, then BuffDesc.
	/// </summary>
	public string LocaBuffDesc(string input) {
		GetLanguage();
		return BuffDesc(input);
	}

	/// <summary>
	/// Resolves a buff key to its description text. It uses the same branching as Tier3Loca, but
	/// only the German and English tables are full. The other three languages define just three
	/// descriptions each and send all other keys to Tier2Loca.
	/// </summary>
	protected string BuffDesc(string input) {
		// Logs "Kein Deutsch" on every call whose language is not Deutsch. The log happens even
		// when a description is found afterwards, so each English lookup also writes this log
		// line.
		if (language != LocaHandler.Language.Deutsch) {
			Debug.Log("Kein Deutsch");
		} 
		// Stays null only when the language matches none of the branches below.
		string buffDesc = null;
		if (language == LocaHandler.Language.Deutsch){
			// The German switch is the widest set of descriptions. It also holds keys that
			// Tier3Loca's German table lacks, such as RegenerationWachsend.
			switch (input) {
				case "Aufgeladen": buffDesc = "Lädt sich auf, um anschließend starken physischen Schaden zuzufügen."; break;
				// These texts only state the percentages; nothing in this class applies them. Base
				// stat keys read 25 percent and _Stark keys 50 percent. The _Attributsraub pair
				// reads as a raise on one side and a cut on the other.
				case "Ausdauer": buffDesc = "Erhöht die Konstitution um 25 Prozent."; break;
				case "Ausdauer_Attributsraub": buffDesc = "Raub: Erhöht die Konstitution um 25 Prozent."; break;
				case "Ausdauer_Attributsraub_Debuff": buffDesc = "Raub: Senkt die Konstitution um 25 Prozent."; break;
				case "Ausdauer_Debuff": buffDesc = "Senkt die Konstitution um 25 Prozent."; break;
				case "Ausdauer_Debuff_Stark": buffDesc = "Senkt die Konstitution um 50 Prozent."; break;
				case "Ausdauer_Stark": buffDesc = "Erhöht die Konstitution um 50 Prozent."; break;
				case "Betäuben": buffDesc = "Nahkampfattacken sind nicht möglich."; break;
				case "BrutaleHiebe": buffDesc = "Erhöht die Körperkraft um 25 Prozent."; break;
				case "Blutung": buffDesc = "Erleidet 3 Runden lang hohen Schaden."; break;
				case "Brennen": buffDesc = "Erleidet 3 Runden lang Feuerschaden."; break;
				case "Egelsamen": buffDesc = "Stiehlt 3 Runden lang Gesundheit."; break;
				// The plain key text states a 70 percent chance of hitting the victim. The _dummy
				// text on the next line states a 30 percent chance of hitting the caster. The same
				// pairing recurs for Meteorregen and Pfeilregen.
				case "Eiszapfen": buffDesc = "Es schlagen Eiszapfen ein, die mit 70 Prozent Wahrscheinlichkeit das Opfer treffen und hohen Schaden verursachen."; break;
				case "Eiszapfen_dummy": buffDesc = "Es schlagen Eiszapfen ein, die mit 30 Prozent Wahrscheinlichkeit den Erschaffer treffen und hohen Schaden verursachen."; break;
				case "Erdschild": buffDesc = "Immun gegen physischen Schaden."; break;
				case "Ersticken": buffDesc = "Erleidet 3 Runden lang um 50 Prozent wachsenden Magieschaden."; break;
				case "Festfrieren": buffDesc = "Eingefroren und kann keine physischen Attacken ausführen."; break;
				case "Festgenagelt": buffDesc = "3 Runden lang keine Nahkampfattacken möglich."; break;
				case "Feuerbombe": buffDesc = "Erleidet massiven physischen Schaden, wenn die Bombe explodiert."; break;
				case "Flammentornado": buffDesc = "Erleidet wachsenden Feuerschaden."; break;
				case "Gefrierbrand": buffDesc = "Erleidet 3 Runden lang Eisschaden."; break;
				case "Initiative": buffDesc = "Erhöht den Mut um 25 Prozent."; break;
				case "Initiative_Attributsraub": buffDesc = "Raub: Erhöht den Mut um 25 Prozent."; break;
				case "Initiative_Attributsraub_Debuff": buffDesc = "Raub: Senkt den Mut um 25 Prozent."; break;
				case "Initiative_Debuff": buffDesc = "Senkt den Mut um 25 Prozent."; break;
				case "Initiative_Debuff_Stark": buffDesc = "Senkt den Mut um 50 Prozent."; break;
				case "Initiative_Stark": buffDesc = "Erhöht den Mut um 50 Prozent."; break;
				case "Intelligenz": buffDesc = "Erhöht die Klugheit um 25 Prozent."; break;
				case "Intelligenz_Attributsraub": buffDesc = "Raub: Erhöht die Klugheit um 25 Prozent."; break;
				case "Intelligenz_Attributsraub_Debuff": buffDesc = "Raub: Senkt die Klugheit um 25 Prozent."; break;
				case "Intelligenz_Debuff": buffDesc = "Senkt die Klugheit um 25 Prozent."; break;
				case "Intelligenz_Debuff_Stark": buffDesc = "Senkt die Klugheit um 50 Prozent."; break;
				case "Intelligenz_Stark": buffDesc = "Erhöht die Klugheit um 50 Prozent."; break;
				// Kampfbereitschaft and Zorn share the same description, although their display
				// names differ.
				case "Kampfbereitschaft": buffDesc = "Reflektiert 75% des Nahkampfschadens als Magieschaden."; break;
				case "Lavaschwert": buffDesc = "33 Prozent zusätzlicher Feuerschaden."; break;
				case "Luftspiegelung": buffDesc = "Reflektiert magische Attacken."; break;
				case "Meteorregen": buffDesc = "Es schlagen Meteroiden ein, die mit 70 Prozent Wahrscheinlichkeit das Opfer treffen und hohen Schaden verursachen."; break;
				case "Meteorregen_dummy": buffDesc = "Es schlagen Meteroiden ein, die mit 30 Prozent Wahrscheinlichkeit den Erschaffer treffen und hohen Schaden verursachen."; break;
				case "Pfeilregen": buffDesc = "Es schlagen Pfeile ein, die mit 70 Prozent Wahrscheinlichkeit das Opfer treffen und hohen Schaden verursachen."; break;
				case "Pfeilregen_dummy": buffDesc = "Es schlagen Pfeile ein, die mit 30 Prozent Wahrscheinlichkeit den Erschaffer treffen und hohen Schaden verursachen."; break;
				// Ruestung and Resistenz use a higher tier than the other stats. Their buff reads
				// 50 percent and their _Stark reads 75 percent, while their debuffs stay at 25 and
				// 50 percent.
				case "Ruestung": buffDesc = "Erhöht die Rüstung um 50 Prozent."; break;
				case "Ruestung_Attributsraub": buffDesc = "Raub: Erhöht die Rüstung um 50 Prozent."; break;
				case "Ruestung_Attributsraub_Debuff": buffDesc = "Raub: Senkt die Rüstung um 25 Prozent."; break;
				case "Ruestung_Debuff": buffDesc = "Senkt die Rüstung um 25 Prozent."; break;
				case "Ruestung_Debuff_Stark": buffDesc = "Senkt die Rüstung um 50 Prozent."; break;
				case "Ruestung_Stark": buffDesc = "Erhöht die Rüstung um 75 Prozent."; break;
				case "Regeneration": buffDesc = "Regeneriert jede Runde Lebenspunkte."; break;
				// Tier3Loca has no RegenerationWachsend case. Loca in German therefore returns the
				// raw key, while this method returns a full sentence.
				case "RegenerationWachsend": buffDesc = "Regeneriert jede Runde Lebenspunkte. Regeneration steigert sich pro Runde."; break;
				case "Resistenz": buffDesc = "Erhöht die Resistenz um 50 Prozent."; break;
				case "Resistenz_Attributsraub": buffDesc = "Raub: Erhöht die Resistenz um 50 Prozent."; break;
				case "Resistenz_Attributsraub_Debuff": buffDesc = "Raub: Senkt die Resistenz um 25 Prozent."; break;
				case "Resistenz_Debuff": buffDesc = "Senkt die Resistenz um 25 Prozent."; break;
				case "Resistenz_Debuff_Stark": buffDesc = "Senkt die Resistenz um 50 Prozent."; break;
				case "Resistenz_Stark": buffDesc = "Erhöht die Resistenz um 75 Prozent."; break;
				// Schattenklon and Wasserklon have identical descriptions.
				case "Schattenklon": buffDesc = "Die Kopie lenkt die Angriffe des Gegners auf sich."; break;
				case "SoulsDot2": buffDesc = "Beide Kontrahenten erleiden 3 Runden hohen Schaden."; break;
				case "Staerke": buffDesc = "Erhöht die Stärke um 25 Prozent."; break;
				case "Staerke_Attributsraub": buffDesc = "Raub: Erhöht die Stärke um 25 Prozent."; break;
				case "Staerke_Attributsraub_Debuff": buffDesc = "Raub: Senkt die Stärke um 25 Prozent."; break;
				case "Staerke_Debuff": buffDesc = "Senkt die Stärke um 25 Prozent."; break;
				case "Staerke_Debuff_Stark": buffDesc = "Senkt die Stärke um 50 Prozent."; break;
				case "Staerke_Stark": buffDesc = "Erhöht die Stärke um 50 Prozent."; break;
				// Steinschlagbuff is the 70 percent victim variant and Steinschlagbuff2 the 30
				// percent caster variant. Both are worded as lasting 3 rounds.
				case "Steinschlagbuff": buffDesc = "Es schlagen 3 Runden lang Steine ein, die mit 70 % Chance das Opfer treffen und 150 % physischen Schaden verursachen."; break;
				case "Steinschlagbuff2": buffDesc = "Es schlagen 3 Runden lang Steine ein, die mit 30 % Chance den Erschaffer treffen und 150 % physischen Schaden verursachen."; break;
				case "Stille": buffDesc = "Für 2 Runden keine Magie- und Fernattacken möglich."; break;
				case "Vakuum": buffDesc = "Erleidet 3 Runden lang um 50 Prozent wachsenden Magieschaden."; break;
				case "Verderben": buffDesc = "Heilung wird in Schaden umgewandelt."; break;
				case "Vergiftet": buffDesc = "Erleidet 4 Runden lang Giftschaden."; break;
				case "VergiftetWachsend": buffDesc = "Erleidet 3 Runden lang wachsenden Giftschaden."; break;
				case "Vorbereitet": buffDesc = "Kontert bei physischen Attacken."; break;
				case "Wasserklon": buffDesc = "Die Kopie lenkt die Angriffe des Gegners auf sich."; break;
				case "Zorn": buffDesc = "Reflektiert 75% des Nahkampfschadens als Magieschaden."; break;
				case "ZVirus": buffDesc = "Erleidet 3 Runden lang um 50 Prozent wachsenden Giftschaden."; break;
				default: buffDesc = input; break; // if nothing is found, returns the original string
			}
		} else if (language == LocaHandler.Language.English) {
			// English descriptions cover most keys from the German table. Keys without an English
			// case, such as SoulsDot2 or RegenerationWachsend, reach Tier2Loca through the
			// default.
			switch (input) {
				// As in Tier3Loca, "Blizzard" returns the raw key rather than going to Tier2Loca.
				case "Blizzard": buffDesc = input; break;
				case "Aufgeladen": buffDesc = "Charges itself to deal massive physical damage soon."; break;
				case "Ausdauer": buffDesc = "Raises the constitution by 25 percent."; break;
				case "Ausdauer_Attributsraub": buffDesc = "Robbery: Raises the constitution by 25 percent."; break;
				case "Ausdauer_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the constitution by 25 percent."; break;
				case "Ausdauer_Debuff": buffDesc = "Reduces the constitution by 25 percent."; break;
				case "Ausdauer_Debuff_Stark": buffDesc = "Reduces the constitution by 50 percent."; break;
				case "Ausdauer_Stark": buffDesc = "Raises the constitution by 50 percent."; break;
				case "Betäuben": buffDesc = "Melee attacks are not possible."; break;
				case "Blutung": buffDesc = "Deals bleeding damage three rounds."; break;
				case "BrutaleHiebe": buffDesc = "Raises the strength by 25 percent."; break;
				case "Brennen": buffDesc = "Deals fire damage three rounds."; break;
				case "Eiszapfen": buffDesc = "Icicles rain down with a 70% chance to hit and do great damage."; break;
				case "Eiszapfen_dummy": buffDesc = " Icicles rain down with a 30% chance to hit the caster and do great damage."; break;
				case "Egelsamen": buffDesc = "Steals health from the victim for 3 rounds."; break;
				case "Erdschild": buffDesc = "Immune against physical damage."; break;
				case "Festfrieren": buffDesc = "Frozen and can not use physical attacks."; break;
				case "Festgenagelt": buffDesc = "No melee attacks possible for 3 rounds."; break;
				case "Feuerbombe": buffDesc = "After the bomb explodes it deals massive physical damage."; break;
				case "Flammentornado": buffDesc = "Deals growing fire damage every round."; break;
				case "Gefrierbrand": buffDesc = "Deals ice damage every round."; break;
				case "Initiative": buffDesc = "Raises the courage by 25 percent."; break;
				case "Initiative_Attributsraub": buffDesc = "Robbery: Raises the courage by 25 percent."; break;
				case "Initiative_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the courage by 25 percent."; break;
				case "Initiative_Debuff": buffDesc = "Reduces the courage by 25 percent."; break;
				case "Initiative_Debuff_Stark": buffDesc = "Reduces the courage by 50 percent."; break;
				case "Initiative_Stark": buffDesc = "Raises the courage by 50 percent."; break;
				case "Intelligenz": buffDesc = "Raises the cleverness by 25 percent."; break;
				case "Intelligenz_Attributsraub": buffDesc = "Robbery: Raises the cleverness by 25 percent."; break;
				case "Intelligenz_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the cleverness by 25 percent."; break;
				case "Intelligenz_Debuff": buffDesc = "Reduces the cleverness by 25 percent."; break;
				case "Intelligenz_Debuff_Stark": buffDesc = "Reduces the cleverness by 50 percent."; break;
				case "Intelligenz_Stark": buffDesc = "Raises the cleverness by 50 percent."; break;
				case "Kampfbereitschaft": buffDesc = "Reflects 75 percent melee damage as magic damage."; break;
				case "Lavaschwert": buffDesc = "Deals additionally 33 percent firedamage on every standard attack."; break;
				case "Luftspiegelung": buffDesc = "Reflects every magical attack."; break;
				case "Meteorregen": buffDesc = "Meteroids crash down and hit with 70 percent probability, if they hit they deal massive damage."; break;
				case "Meteorregen_dummy": buffDesc = "Meteroids crash down and hit with 30 percent the caster, if they hit they deal massive damage."; break;
				case "Pfeilregen": buffDesc = "Arrows rain down with a 70% chance to hit and do great damage."; break;
				case "Pfeilregen_dummy": buffDesc = "Arrows rain down with a 30% chance to hit the caster and do great damage."; break;
				case "Ruestung": buffDesc = "Raises armor by 50 percent."; break;
				case "Ruestung_Attributsraub": buffDesc = "Robbery: Raises armor by 50 percent."; break;
				case "Ruestung_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the armor by 25 percent."; break;
				case "Ruestung_Debuff": buffDesc = "Reduces the armor by 25 percent."; break;
				case "Ruestung_Debuff_Stark": buffDesc = "Reduces the armor by 50 percent."; break;
				case "Ruestung_Stark": buffDesc = "Raises armor by 75 percent."; break;
				case "Regeneration": buffDesc = "Regains health every round."; break;
				case "Resistenz": buffDesc = "Raises the resistance by 50 percent."; break;
				case "Resistenz_Attributsraub": buffDesc = "Robbery: Raises the resistance by 50 percent."; break;
				case "Resistenz_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the resistance by 25 percent."; break;
				case "Resistenz_Debuff": buffDesc = "Reduces the resistance by 25 percent."; break;
				case "Resistenz_Debuff_Stark": buffDesc = "Reduces the resistance by 50 percent."; break;
				case "Resistenz_Stark": buffDesc = "Raises the resistance by 75 percent."; break;
				case "Schattenklon": buffDesc = "The clone redirects attacks from the opponent on itself."; break;
				case "Staerke": buffDesc = "Raises the strength by 25 percent."; break;
				case "Staerke_Attributsraub": buffDesc = "Robbery: Raises the strength by 25 percent."; break;
				case "Staerke_Attributsraub_Debuff": buffDesc = "Robbery: Reduces the strength by 25 percent."; break;
				case "Staerke_Debuff": buffDesc = "Reduces the strength by 25 percent."; break;
				case "Staerke_Debuff_Stark": buffDesc = "Reduces the strength by 50 percent."; break;
				case "Staerke_Stark": buffDesc = "Raises the strength by 50 percent."; break;
				// Steinschlagbuff2 on the next line differs only in the chance and in naming the
				// caster as the one hit.
				case "Steinschlagbuff": buffDesc = "Boulders rain down around the target for 3 rounds with a 70% chance to hit each time. Anyone hit takes 200% physical damage."; break;
				case "Steinschlagbuff2": buffDesc = "Boulders rain down around the target for 3 rounds with a 30% chance to hit the caster. Anyone hit takes 200% physical damage."; break;
				case "Stille": buffDesc = "No magic and ranged attacks possible for the next 2 rounds."; break;
				case "Vakuum": buffDesc = "Suffers cumulative magic damage for 3 rounds."; break;
				case "Verderben": buffDesc = "Every healing is converted to damage."; break;
				case "Vergiftet": buffDesc = "Deals poison damage every round."; break;
				case "VergiftetWachsend": buffDesc = "Suffers cumulative poison damage for 3 rounds."; break;
				case "Vorbereitet": buffDesc = "Counters physical attacks."; break;
				case "Wasserklon": buffDesc = "The clone redirects attacks from the opponent on itself."; break;
				case "Zorn": buffDesc = "Reflects 75 percent melee damage as magic damage."; break;
				case "ZVirus": buffDesc = "Deals growing poison damage3 rounds."; break;
				// The fallback here is Tier2Loca, the same lookup Tier3Loca falls back to for
				// names. Unlisted description keys therefore get whatever Tier2Loca returns for
				// that key.
				default: buffDesc = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.SwedishChef) {
			// Only three keys have SwedishChef descriptions. Any other key, for example
			// "Ausdauer", goes to Tier2Loca; the "Indoorunce" entry in Tier3Loca is not consulted
			// from here.
			switch (input) {
				// The description text equals the display-name text used elsewhere for this
				// language. This holds for Blizzard and Brennen; Gefrierbrand is written
				// "Freezerboorn" here, one word, against "Freezer Boorn" in the name table.
				case "Blizzard": buffDesc = "Bleezzerd"; break;
				case "Gefrierbrand": buffDesc = "Freezerboorn"; break;
				case "Brennen": buffDesc = "Boorneeng"; break;
				default: buffDesc = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.Dothraki) {
			// Same three-key shape as SwedishChef. Each description repeats the Dothraki display
			// name, and everything else goes to Tier2Loca.
			switch (input) {
				case "Blizzard": buffDesc = "Ahesh Vaz"; break;
				case "Gefrierbrand": buffDesc = "Jesholat"; break;
				case "Brennen":	buffDesc = "Virsalat"; break;
				default: buffDesc = Tier2Loca(input); break;
			}
		} else if (language == LocaHandler.Language.Germanish) {
			// Same three-key shape again, with texts copied from the Germanish name table, and the
			// same Tier2Loca fallback.
			switch (input) {
				case "Blizzard": buffDesc = "Whippengerwinden Brrr"; break;
				case "Gefrierbrand": buffDesc = "Derfrozen Ouch"; break;
				case "Brennen": buffDesc = "Roastengerfire"; break;
				default: buffDesc = Tier2Loca(input); break;
			}
		}
		else {
			// An unhandled language produces two log lines, "Kein Deutsch" from the top check and
			// this one, and the method returns null.
			Debug.Log("Chosen language not available for this category");
		}
		// Returns the selected description, the raw key from the German default, the Tier2Loca
		// result, or null for an unhandled language.
		return buffDesc;
	}
}
