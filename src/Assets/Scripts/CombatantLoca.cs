/*
 * Turns combatant stat names and status keys, mostly written in German, into display text for the
 * current language. Loca refreshes the inherited language setting and then hands the key to
 * Tier2Loca, which picks a lookup table for that language. A key with no match in a table falls
 * back to BaseLoca in every language except Deutsch.
 */
using System.Collections.Generic;

public class CombatantLoca:
LocaHandler{
	static Dictionary<string,int>germanToInt;
	static Dictionary<string,int>englishToInt;
	static Dictionary<string,int>swedishChefToInt;
	static Dictionary<string,int>dothrakiToInt;
	static Dictionary<string,int>germanishToInt;
	public
	CombatantLoca(){}
	/// <summary>
	/// Reads the inherited language field, so callers should go through Loca, which sets it first.
	/// Returns null when the language has no case here.
	/// </summary>
	protected
	string
	Tier2Loca(
	string
	input){
		string
		ret=null;
		switch(
		language){
		// German text is already the source, so only "Geschwindigkeit" is relabelled. Every other
		// key comes back unchanged, with no BaseLoca fallback.
		case
		Language.Deutsch:switch(
		input){
		case"Geschwindigkeit":
		ret="Mut";
		break;
		default:
		ret=input;
		break;}
		break;
		case
		Language.English:switch(
		input){
		// "Hit Points" is already English, so it is returned as is rather than passed to BaseLoca.
		case"Hit Points":
		ret=input;
		break;
		case"Nicht Genug AsP":
		ret="not enough astral energy";
		break;
		case"Stärke":
		ret="Strength";
		break;
		case"Ausdauer":
		ret="Endurance";
		break;
		case"Intelligenz":
		ret="Intelligence";
		break;
		case"Verteidigung":
		ret="Defense";
		break;
		case"Resistenz":
		ret="Resistance";
		break;
		case"Geschwindigkeit":
		ret="Courage";
		break;
		case"Ausrüstung":
		ret="Equipment";
		break;
		case"Unterbrochen":
		ret="Interrupted";
		break;
		// Both failure keys give the same text, so either spelling works.
		case"Skill Fehlgeschlagen":
		ret="skill failed";
		break;
		case"Fehlgeschlagen":
		ret="skill failed";
		break;
		default:
		ret=BaseLoca(input);
		break;}
		break;
		case
		Language.SwedishChef:switch(
		input){
		case"Hit Points":
		ret="Heet Pueents";
		break;
		case"Stärke":
		ret="Strengt";
		break;
		case"Ausdauer":
		ret="Indoorunce-a";
		break;
		case"Intelligenz":
		ret="Intelleegence-a";
		break;
		case"Verteidigung":
		ret="Deffense-a";
		break;
		case"Resistenz":
		ret="Reseestunce-a";
		break;
		case"Geschwindigkeit":
		ret="Ineetietife-a";
		break;
		case"Ausrüstung":
		ret="Iquueepment";
		break;
		case"Unterbrochen":
		ret="Interroopted";
		break;
		// The failure keys have no case here, so they resolve through BaseLoca.
		default:
		ret=BaseLoca(input);
		break;
		}
		break;
		case
		Language.Dothraki:
		switch(input){
		case"Hit Points":
		ret="Atthirar";
		break;
		case"Stärke":
		ret="Meso";
		break;
		case"Ausdauer":
		ret="Nizhat";
		break;
		case"Intelligenz":
		ret="Dirgat";
		break;
		case"Verteidigung":
		ret="Shor Tawakof";
		break;
		case"Resistenz":
		ret="Athniqar";
		break;
		case"Geschwindigkeit":
		ret="Athdikar";
		break;
		case"Ausrüstung":
		ret="Marriyai";
		break;
		case"Unterbrochen":
		ret="Me Annakhat Anna";
		break;
		default:
		ret=BaseLoca(input);
		break;}
		break;
		case
		Language.Germanish:
		switch(input){
		case"Hit Points":
		ret="Hitenderpointen";
		break;
		case"Stärke":
		ret="Muscle Das Flexen";
		break;
		case"Ausdauer":
		ret="Golongtimen";
		break;
		case"Intelligenz":
		ret="Its Der Gerbrainen";
		break;
		case"Verteidigung":
		ret="Ouchen Kein Matter";
		break;
		case"Resistenz":
		ret="Laff At Der Magik";
		break;
		case"Geschwindigkeit":
		ret="Gerspeeden";
		break;
		case"Ausrüstung":
		ret="Das Gear";
		break;
		case"Unterbrochen":
		ret="Stunin-gerrupted";
		break;
		default:
		ret=BaseLoca(input);
		break;}
		break;
		// ret stays null, so Loca returns null for this language.
		default:
		UnityEngine.Debug.Log("Chosen language not available for this category");
		break;
	}
	return
	ret;}
	public
	string
	Loca(
	string
	input){
	// Must run before the lookup so the switch sees the current language.
	GetLanguage();
	return Tier2Loca(input);
	}
}
