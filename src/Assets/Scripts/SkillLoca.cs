/*
 * Turns internal skill keys into display text for the selected language, both for skill names and
 * for skill descriptions. The public methods Loca and LocaSkillDesc each call the inherited
 * GetLanguage before they read the inherited language field, so the language used is whatever that
 * field holds after the call. Loca hands the key to Tier2Loca. Tier2Loca switches first on the key
 * and then on the language, and it sends keys it does not list to BaseLoca. LocaSkillDesc nests
 * the other way round, language first and key second, and has no BaseLoca fallback. Both can
 * return null when a key is listed but the chosen language has no entry for it.
 */
using UnityEngine;
using System;

/// <summary>
/// Holds no state of its own: every lookup reads the language field, and calls GetLanguage and
/// BaseLoca, all inherited from LocaHandler. The tables are literal strings in switch statements,
/// so adding a skill or a language means adding cases here rather than editing data.
/// </summary>
public class SkillLoca : LocaHandler {

	/// <summary>
	/// Looks up a skill name for the current value of language. It does not call GetLanguage
	/// itself, so a caller that reaches it directly, such as a subclass, gets whatever language was
	/// last set; Loca is the path that calls GetLanguage first. The outer switch matches the key by
	/// exact, case-sensitive ordinal comparison, which is why spelling variants such as
	/// "BrutaleHiebe" and "Brutalehiebe" each have their own case. A null or unlisted key goes to
	/// the default branch and BaseLoca. A listed key whose inner switch has no case for the
	/// language leaves output null, and BaseLoca is not tried for it.
	/// </summary>
	protected string Tier2Loca(string input){
		// Starts as null so that any key and language pair with no assignment below comes back as
		// null. For example, "Antimaterienstrahl" with SwedishChef matches the outer case, finds
		// no inner case and returns null.
		string output = null;
		switch (input) {

		// Has no inner language switch, so the key itself is returned for every language value,
		// including ones that get null for most other keys; with SwedishChef the result is
		// "Attack".
		case "Attack":
		output = input;
		break;

			// The key spells the umlaut as "ae"; only the Deutsch branch writes it back as "ä".
			// SwedishChef and Germanish have no inner case here, so they receive null, even though
			// LocaSkillDesc does hold descriptions for this key in both of those languages.
			case "Atmosphaerentausch":
			switch (language)
			{
				case Language.Deutsch:
				output = "Atmosphärentausch";
				break;
				case Language.English:
				output = "Bait and Switch";
				break;
				case Language.Dothraki:
				output = "Nith Jerat";
				break;
		}
			// Each inner break only leaves the inner language switch; this outer break is what
			// ends the skill case. C# does not allow control to fall through from one case section
			// to the next, so leaving it out is a compile error rather than a silent run into the
			// next skill.
			break;

			// "Blitzangriff2" and "Blitzangriff" give the same Deutsch and Dothraki text but
			// differ in English ("Blitz Attack" against "Surprise Attack"), so the caller must
			// pass the exact key to get the right English label. LocaSkillDesc also splits on
			// this: its Deutsch and English branches list only "Blitzangriff2", and the other
			// three only "Blitzangriff".
			case "Blitzangriff2":
			switch (language)
			{
				case Language.Deutsch:
				output = "Blitzangriff";
				break;
				case Language.English:
				output = "Blitz Attack";
				break;
				case Language.Dothraki:
				output = "Hrakkarikh";
				break;
		}
			break;

			case "Blitzangriff":
			switch (language)
			{
				case Language.Deutsch:
				output = "Blitzangriff";
				break;
				case Language.English:
				output = "Surprise Attack";
				break;
				case Language.Dothraki:
				output = "Hrakkarikh";
				break;
		}
			break;

	// Deutsch and English both echo the key, so the same word appears in both languages; only
	// Dothraki has its own literal. There is no SwedishChef name here even though LocaSkillDesc
	// has a SwedishChef description for "Blizzard", so for that language the name comes back null
	// while the description does not.
	case "Blizzard":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = input;
				break;
				case Language.Dothraki:
				output = "Ahesh Vaz";
				break;
		}
			break;

			// A separate key, containing a space, from "BrennenderZorn" below. Both produce the
			// same text in each language, including the Deutsch result without a space. Because of
			// the ordinal match, a caller passing either spelling gets the same name, and any
			// other spacing or casing goes to BaseLoca.
			case "Brennender Zorn":
			switch (language)
			{
				case Language.Deutsch:
				output = "BrennenderZorn";
				break;
				case Language.English:
				output = "Burning Rage";
				break;
				case Language.Dothraki:
				output = "Najaheya Virsalatoon";
				break;
		}
			break;

			case "BrennenderZorn":
			switch (language)
			{
				case Language.Deutsch:
				output = "BrennenderZorn";
				break;
				case Language.English:
				output = "Burning Rage";
				break;
				case Language.Dothraki:
				output = "Najaheya Virsalatoon";
				break;
		}
			break;

			// Deutsch inserts a space, "Brut Ablegen", instead of echoing the key. The Dothraki
			// literal is identical to the one for both Brennender Zorn keys above, so in Dothraki
			// the displayed name alone does not show which of these keys produced it; the mapping
			// is not reversible.
			case "BrutAblegen":
			switch (language)
			{
				case Language.Deutsch:
				output = "Brut Ablegen";
				break;
				case Language.English:
				output = "Spawn";
				break;
				case Language.Dothraki:
				output = "Najaheya Virsalatoon";
				break;
		}
			break;

	// Follows the most common pattern in this table: the key already is the German display name,
	// so Deutsch returns input, while English and Dothraki have their own literals and any other
	// language gets null.
	case "Diamantklinge":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Diamond Blade";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Az";
				break;
		}
			break;

	// This key also has a description in LocaSkillDesc, but only in the Deutsch and English
	// branches there. In Dothraki, this method returns a name for it while the description lookup
	// returns null.
	case "Gewittersturm":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Thunderstorm";
				break;
				case Language.Dothraki:
				output = "Thun duhn stom";
				break;
		}
			break;

	// Case labels must be unique across the whole outer switch, and the C# compiler rejects a
	// duplicate constant. A key added to this long and only partly alphabetical list that already
	// exists elsewhere therefore breaks the build instead of shadowing the earlier entry.
	// Near-duplicates that differ only in case or spacing are distinct constants, so they compile.
	case "Elementargeschoss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Elemental Strike";
				break;
				case Language.Dothraki:
				output = "Rhaesheser Ildat";
				break;
		}
			break;

			// Returns "Burning Jab" in English. The matching description in LocaSkillDesc is a
			// separate set of literals, so renaming the skill here leaves its description text
			// untouched.
			case "Flammenhieb":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Burning Jab";
				break;
				case Language.Dothraki:
				output = "Ring Ildo";
				break;
		}
			break;

			// Only the three languages Deutsch, English and Dothraki are covered; SwedishChef and
			// Germanish fall through the inner switch and leave output null.
			case "Erdschild":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Earth Shield";
				break;
				case Language.Dothraki:
				output = "Sorfosor Savidosalat";
				break;
		}
			break;

	case "Festfrieren":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Frozen Shackles";
				break;
				case Language.Dothraki:
				output = "Jesho Athniqar";
				break;
		}
			break;

			// One of the first entries with a Germanish case; SwedishChef is still missing, so
			// "Feuerbombe" returns "Scorchengrillen" for Germanish but null for SwedishChef.
			case "Feuerbombe":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Fire Bomb";
				break;
				case Language.Dothraki:
				output = "Vorsa Vazyol";
				break;
				case Language.Germanish:
				output = "Scorchengrillen";
				break;
		}
			break;

			// Same coverage as Feuerbombe: four languages, with SwedishChef absent. With Germanish
			// the result is "Wooschenflamen".
			case "Flammentornado":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Fire Tornado";
				break;
				case Language.Dothraki:
				output = "Vorsa Vaz";
				break;
				case Language.Germanish:
				output = "Wooschenflamen";
				break;
		}
			break;

	// Covers three languages; with Deutsch it echoes "Granitfaust", with English it returns
	// "Granite Fist".
	case "Granitfaust":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Granite Fist";
				break;
				case Language.Dothraki:
				output = "Negwin Himo";
				break;
		}
			break;

			// One of the entries that cover all five languages named in this file, so no language
			// value among them yields null. For example, SwedishChef gets "Megma Blede" and
			// Germanish gets "Feuersmacken".
			case "Lavaschwert":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Magma Blade";
				break;
				case Language.Dothraki:
				output = "Ring Negwin Az";
				break;
				case Language.SwedishChef:
				output = "Megma Blede";
				break;
				case Language.Germanish:
				output = "Feuersmacken";
				break;
		}
			break;
	// Germanish gets "Dubbletaken", but SwedishChef has no case and gets null, unlike Lavaschwert
	// just above.
	case "Luftspiegelung":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output ="Mirage";
				break;
				case Language.Dothraki:
				output = "Akat mra At";
				break;
				case Language.Germanish:
				output = "Dubbletaken";
				break;
		}
			break;
	// Four-language entry; Germanish returns "Himmelthumpins", SwedishChef gets null.
	case "Meteorregen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Meteor Shower";
				break;
				case Language.Dothraki:
				output = "Eyel mra Negwin";
				break;
				case Language.Germanish:
				output = "Himmelthumpins";
				break;
		}
			break;
	// Like Blizzard, Deutsch and English both echo the key "Regeneration"; only Dothraki differs.
	case "Regeneration":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = input;
				break;
				case Language.Dothraki:
				output = "Vroz Kolar";
				break;
		}
			break;

		// Returns the key for Deutsch, so the German display keeps the "ae" spelling,
		// "Saeurespritzer". The separate key "Saurespritzer" further down returns "Säurespritzer"
		// for Deutsch and has a different Dothraki literal, so which key the caller uses changes
		// the German and Dothraki text but not the English "Acid Spray".
		case "Saeurespritzer":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Acid Spray";
				break;
				case Language.Dothraki:
				output = "Zhokwa Oshat";
				break;
		}
			break;

	// English is "Vacuum Sphere". The Dothraki literal is the same as the one for Saeurespritzer
	// above, another case where one Dothraki string serves two keys.
	case "Vakuum":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Vacuum Sphere";
				break;
				case Language.Dothraki:
				output = "Zhokwa Oshat";
				break;
		}
			break;

	// Three-language entry; with English the result is "Desolation".
	case "Verderben":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Desolation";
				break;
				case Language.Dothraki:
				output = "Atthasat";
				break;
		}
			break;

			// Full five-language entry, with literals for SwedishChef ("Veter Duooble") and
			// Germanish ("Klonen der Wetstuff").
			case "Wasserklon":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Water Double";
				break;
				case Language.Dothraki:
				output = "Eveth Vitisherat";
				break;
				case Language.SwedishChef:
				output = "Veter Duooble";
				break;
				case Language.Germanish:
				output = "Klonen der Wetstuff";
				break;
		}
			break;
	// English is "Windbreaker"; SwedishChef and Germanish have no case here and get null, while
	// LocaSkillDesc does hold descriptions for them.
	case "Windschlag":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Windbreaker";
				break;
				case Language.Dothraki:
				output = "Chaf Dik";
				break;
		}
			break;

			// Three-language entry; English is "Obliterate". That word is also quoted inside the
			// English description of Festfrieren in LocaSkillDesc, as a separate literal that does
			// not read this table.
			case "Zermalmen":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Obliterate";
				break;
				case Language.Dothraki:
				output = "Kaffat";
				break;
		}
			break;

			// Five-language entry. Its Dothraki, SwedishChef and Germanish literals are reused by
			// the next key.
			case "Abstechen":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Sudden Stab";
				break;
				case Language.Dothraki:
				output = "Vindee";
				break;
				case Language.SwedishChef:
				output = "Sooddee Steb";
				break;
				case Language.Germanish:
				output = "Pokensacken";
				break;
		}
			break;
	// Deutsch builds the umlauts "Ätzende Säure" from an "ae"-spelled key. The Dothraki,
	// SwedishChef and Germanish strings are the same literals as for Abstechen directly above, so
	// in those three languages both keys display the same name; only Deutsch and English tell them
	// apart.
	case "AetzendeSaeure":
		switch (language)
			{
				case Language.Deutsch:
				output = "Ätzende Säure";
				break;
				case Language.English:
				output = "Potend Acid";
				break;
				case Language.Dothraki:
				output = "Vindee";
				break;
				case Language.SwedishChef:
				output = "Sooddee Steb";
				break;
				case Language.Germanish:
				output = "Pokensacken";
				break;
		}
			break;

	// Five-language entry whose last three literals are reused by the next key.
	case "Anfallen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Pounce";
				break;
				case Language.Dothraki:
				output = "Gezrikh";
				break;
				case Language.SwedishChef:
				output = "Puoonce";
				break;
				case Language.Germanish:
				output = "Springen Derface";
				break;
		}
			break;

	// Shares its Dothraki, SwedishChef and Germanish text with Anfallen; only Deutsch (echo of
	// "AnmutigerAnblick", without a space) and English ("Graceful Sight") differ.
	case "AnmutigerAnblick":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Graceful Sight";
				break;
				case Language.Dothraki:
				output = "Gezrikh";
				break;
				case Language.SwedishChef:
				output = "Puoonce";
				break;
				case Language.Germanish:
				output = "Springen Derface";
				break;
		}
			break;
	// Five-language entry; with SwedishChef the result is "Essoolt".
	case "Ansturm":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Stormride";
				break;
				case Language.Dothraki:
				output = "Hlizifikh";
				break;
				case Language.SwedishChef:
				output = "Essoolt";
				break;
				case Language.Germanish:
				output = "Swingenflailen";
				break;
		}
			break;

	// Three languages only, with a Dothraki literal that is also used by Ansturm above.
	case "Antimaterienstrahl":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Anti-matter Beam";
				break;
				case Language.Dothraki:
				output = "Hlizifikh";
				break;
		}
			break;

			// Deutsch splits the key into "Auf Ex" instead of echoing it. The next key copies this
			// entry's Dothraki, SwedishChef and Germanish text.
			case "AufEx":
		switch (language)
			{
				case Language.Deutsch:
				output = "Auf Ex";
				break;
				case Language.English:
				output = "Chuggalug";
				break;
				case Language.Dothraki:
				output = "Indee";
				break;
				case Language.SwedishChef:
				output = "Chooggeloog";
				break;
				case Language.Germanish:
				output = "Chugin der Gullet";
				break;
		}
			break;
	// Deutsch inserts a space, "Aufgeladene Energie"; the other three non-English languages reuse
	// AufEx's literals.
	case "AufgeladeneEnergie":
				switch (language)
			{
				case Language.Deutsch:
				output = "Aufgeladene Energie";
				break;
				case Language.English:
				output = "Charging Energy";
				break;
				case Language.Dothraki:
				output = "Indee";
				break;
				case Language.SwedishChef:
				output = "Chooggeloog";
				break;
				case Language.Germanish:
				output = "Chugin der Gullet";
				break;
		}
			break;

			// Three-language entry whose Dothraki literal is shared by the next two keys.
			case "Aufladen":
		switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Focus";
				break;
				case Language.Dothraki:
				output = "Hethke";
				break;
		}
			break;

	// English is "Slit Open"; Dothraki matches Aufladen.
	case "Aufschlitzen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Slit Open";
				break;
				case Language.Dothraki:
				output = "Hethke";
				break;
		}
			break;
	// The key writes "ss" where the German display uses "ß", so Deutsch returns the literal "Außer
	// Kontrolle" instead of the key.
	case "AusserKontrolle":
		switch (language)
			{
				case Language.Deutsch:
				output = "Außer Kontrolle";
				break;
				case Language.English:
				output = "Out of Control";
				break;
				case Language.Dothraki:
				output = "Hethke";
				break;
		}
			break;

	// Five-language entry; Germanish gets "Choppinflingen".
	case "Axtwurf":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Axe Toss";
				break;
				case Language.Dothraki:
				output = "Az Ovvethe";
				break;
				case Language.SwedishChef:
				output = "Exe Tuss";
				break;
				case Language.Germanish:
				output = "Choppinflingen";
				break;
		}
			break;

	// "BeineWegziehen" and "Beinewegziehen" differ only in the case of one letter. Because switch
	// matching on strings is case-sensitive, both are listed with identical outputs. A third
	// casing such as "beinewegziehen" matches neither and goes to BaseLoca.
	case "BeineWegziehen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Beine Wegziehen";
				break;
				case Language.English:
				output = "Leg Sweep";
				break;
				case Language.Dothraki:
				output = "Jese Rhaei";
				break;
				case Language.SwedishChef:
				output = "Leg Sveep";
				break;
				case Language.Germanish:
				output = "Yoinken das Leggin";
				break;
		}
			break;

	// Lower-case twin of the entry above; every branch returns the same literal as there, so
	// either key gives the same name in all five languages.
	case "Beinewegziehen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Beine Wegziehen";
				break;
				case Language.English:
				output = "Leg Sweep";
				break;
				case Language.Dothraki:
				output = "Jese Rhaei";
				break;
				case Language.SwedishChef:
				output = "Leg Sveep";
				break;
				case Language.Germanish:
				output = "Yoinken das Leggin";
				break;
		}
			break;

		// Deutsch inserts a space, "Beste Mischung". The Dothraki, SwedishChef and Germanish
		// literals are those of the Beinewegziehen pair.
		case "BesteMischung":
		switch (language)
			{
				case Language.Deutsch:
				output = "Beste Mischung";
				break;
				case Language.English:
				output = "Best Mix";
				break;
				case Language.Dothraki:
				output = "Jese Rhaei";
				break;
				case Language.SwedishChef:
				output = "Leg Sveep";
				break;
				case Language.Germanish:
				output = "Yoinken das Leggin";
				break;
		}
			break;

		// Deutsch returns a literal equal to the key, which has the same effect as returning
		// input. English "Bottle Toss" is also the English result for Flaschenwurf, so that label
		// alone does not separate the two keys.
		case "Bierflaschenwurf":
		switch (language)
			{
				case Language.Deutsch:
				output = "Bierflaschenwurf";
				break;
				case Language.English:
				output = "Bottle Toss";
				break;
				case Language.Dothraki:
				output = "Jese Rhaei";
				break;
				case Language.SwedishChef:
				output = "Leg Sveep";
				break;
				case Language.Germanish:
				output = "Yoinken das Leggin";
				break;
		}
			break;

		// A key of its own: the switch compares whole strings, so "Blitz" does not match
		// "Blitzangriff" or "Blitzangriff2", and neither of those matches this entry. English is
		// "Thunderbolt".
		case "Blitz":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Thunderbolt";
				break;
				case Language.Dothraki:
				output = "Dik Loje";
				break;
				case Language.SwedishChef:
				output = "Bleez";
				break;
				case Language.Germanish:
				output = "Suddensmacken";
				break;
		}
			break;
	// Deutsch adds the space, "Blinde Wut"; the other three non-English languages reuse Blitz's
	// literals.
	case "BlindeWut":
		switch (language)
			{
				case Language.Deutsch:
				output = "Blinde Wut";
				break;
				case Language.English:
				output = "Blind Rage";
				break;
				case Language.Dothraki:
				output = "Dik Loje";
				break;
				case Language.SwedishChef:
				output = "Bleez";
				break;
				case Language.Germanish:
				output = "Suddensmacken";
				break;
		}
			break;

	// Both "ue" sequences in the key become "ü" in the Deutsch literal "Blutrünstiges Gebrüll";
	// the English label "Scream Therapy" is not a literal translation of the key.
	case "BlutruenstigesGebruell":
		switch (language)
			{
				case Language.Deutsch:
				output = "Blutrünstiges Gebrüll";
				break;
				case Language.English:
				output = "Scream Therapy";
				break;
				case Language.Dothraki:
				output = "Dik Loje";
				break;
				case Language.SwedishChef:
				output = "Bleez";
				break;
				case Language.Germanish:
				output = "Suddensmacken";
				break;
		}
			break;

		// Deutsch echoes "Bodyslam" while English splits it into "Body Slam". The Dothraki literal
		// contains two spaces in a row, and callers receive it exactly as written.
		case "Bodyslam":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Body Slam";
				break;
				case Language.Dothraki:
				output = "Khado  Ovvethe";
				break;
				case Language.SwedishChef:
				output = "Budy Slem";
				break;
				case Language.Germanish:
				output = "Flailensmacken";
				break;
		}
			break;
		// Five-language entry; English is "Bola Toss".
		case "Boolawurf":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Bola Toss";
				break;
				case Language.Dothraki:
				output = "Vov Firi Ovvethe";
				break;
				case Language.SwedishChef:
				output = "Bula Tuss";
				break;
				case Language.Germanish:
				output = "Ballenwingen";
				break;
		}
			break;

			// Counterpart of "BrutaleHiebe" below with a lower-case "h"; both give identical text
			// in all five languages, so callers may pass either spelling.
			case "Brutalehiebe":
		switch (language)
			{
				case Language.Deutsch:
				output = "Brutale Hiebe";
				break;
				case Language.English:
				output = "Brutal Swing";
				break;
				case Language.Dothraki:
				output = "Verven Hlizifikh";
				break;
				case Language.SwedishChef:
				output = "Brootel Sveeng";
				break;
				case Language.Germanish:
				output = "Whackenpummel";
				break;
		}
			break;

	// Same outputs as "Brutalehiebe" above.
	case "BrutaleHiebe":
				switch (language)
			{
				case Language.Deutsch:
				output = "Brutale Hiebe";
				break;
				case Language.English:
				output = "Brutal Swing";
				break;
				case Language.Dothraki:
				output = "Verven Hlizifikh";
				break;
				case Language.SwedishChef:
				output = "Brootel Sveeng";
				break;
				case Language.Germanish:
				output = "Whackenpummel";
				break;
		}
			break;

		// Deutsch splits the key into words, "Das Harte Zeug"; English "Hair of the Dog" is not
		// derived from the key.
		case "DasHarteZeug":
				switch (language)
			{
				case Language.Deutsch:
				output = "Das Harte Zeug";
				break;
				case Language.English:
				output = "Hair of the Dog";
				break;
				case Language.Dothraki:
				output = "Haj Indelo";
				break;
				case Language.SwedishChef:
				output = "Heur ooff zee Dug";
				break;
				case Language.Germanish:
				output = "Burnin der Belly";
				break;
		}
			break;
		// Five-language entry. Its Dothraki, SwedishChef and Germanish literals are reused by the
		// four keys that follow.
		case "Diamanthaut":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Diamond Skin";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Ilak";
				break;
				case Language.SwedishChef:
				output = "Deeemund Skeen";
				break;
				case Language.Germanish:
				output = "Harden der Cheekin";
				break;
		}
			break;

	// Deutsch "Dickes Fell", English "Thick Skin"; the other three languages show Diamanthaut's
	// text.
	case "DickesFell":
				switch (language)
			{
				case Language.Deutsch:
				output = "Dickes Fell";
				break;
				case Language.English:
				output = "Thick Skin";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Ilak";
				break;
				case Language.SwedishChef:
				output = "Deeemund Skeen";
				break;
				case Language.Germanish:
				output = "Harden der Cheekin";
				break;
		}
			break;
	// Deutsch inserts a space, "Dunkles Spalten"; the remaining three literals again come from
	// Diamanthaut.
	case "DunklesSpalten":
				switch (language)
			{
				case Language.Deutsch:
				output = "Dunkles Spalten";
				break;
				case Language.English:
				output = "Split Black";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Ilak";
				break;
				case Language.SwedishChef:
				output = "Deeemund Skeen";
				break;
				case Language.Germanish:
				output = "Harden der Cheekin";
				break;
		}
			break;
	// Same layout as DunklesSpalten: its own Deutsch and English text, with Diamanthaut's literals
	// for the rest.
	case "DunklerZorn":
				switch (language)
			{
				case Language.Deutsch:
				output = "Dunkler Zorn";
				break;
				case Language.English:
				output = "Dark Anger";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Ilak";
				break;
				case Language.SwedishChef:
				output = "Deeemund Skeen";
				break;
				case Language.Germanish:
				output = "Harden der Cheekin";
				break;
		}
			break;
	// Deutsch "Durchdringender Pfeil", English "Penetrating Arrow"; the last of the keys reusing
	// Diamanthaut's three literals.
	case "DurchdringenderPfeil":
				switch (language)
			{
				case Language.Deutsch:
				output = "Durchdringender Pfeil";
				break;
				case Language.English:
				output = "Penetrating Arrow";
				break;
				case Language.Dothraki:
				output = "Mas Negwin Ilak";
				break;
				case Language.SwedishChef:
				output = "Deeemund Skeen";
				break;
				case Language.Germanish:
				output = "Harden der Cheekin";
				break;
		}
			break;

	// Five-language entry with its own text in each language.
	case "Egelranken":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Strangling Vines";
				break;
				case Language.Dothraki:
				output = "Arrage Halah";
				break;
				case Language.SwedishChef:
				output = "Strungleeng Feenes";
				break;
				case Language.Germanish:
				output = "Creepensticken";
				break;
		}
			break;

	// Five-language entry; English is "Spores".
	case "Egelsamen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Spores";
				break;
				case Language.Dothraki:
				output = "Aragge Elain";
				break;
				case Language.SwedishChef:
				output = "Spures";
				break;
				case Language.Germanish:
				output = "Flowerspunken";
				break;
		}
			break;
	// Three languages only; SwedishChef and Germanish get null.
	case "Einspinnen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Webbing";
				break;
				case Language.Dothraki:
				output = "Kadat";
				break;
		}
			break;
	// Five-language entry; Germanish gets "Soppenwetten".
	case "Einweichen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Soak";
				break;
				case Language.Dothraki:
				output = "Diwe Dozgo";
				break;
				case Language.SwedishChef:
				output = "Suek";
				break;
				case Language.Germanish:
				output = "Soppenwetten";
				break;
		}
			break;
	// Three-language entry; English is "Block of Ice".
	case "Eisblock":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Block of Ice";
				break;
				case Language.Dothraki:
				output = "Zhokwa Jesh Saccheya";
				break;
		}
			break;
	// Deutsch inserts a space, "Eiskalte Gischt". Compare GefrierendeGischt below, whose Deutsch
	// branch echoes the key and so keeps the joined spelling.
	case "EiskalteGischt":
				switch (language)
			{
				case Language.Deutsch:
				output = "Eiskalte Gischt";
				break;
				case Language.English:
				output = "Icy Spray";
				break;
				case Language.Dothraki:
				output = "Jesh Eyelke";
				break;
		}
			break;
	case "Eisnadel":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Ice Needle";
				break;
				case Language.Dothraki:
				output = "Jesh Vindee";
				break;
		}
			break;
	// The key has a capital "S" but the Deutsch literal is "Eisspiegel". Echoing input here would
	// show "EisSpiegel", which is why this branch spells the name out.
	case "EisSpiegel":
				switch (language)
			{
				case Language.Deutsch:
				output = "Eisspiegel";
				break;
				case Language.English:
				output = "Frozen Mirror";
				break;
				case Language.Dothraki:
				output = "Jesho Akataki";
				break;
		}
			break;

	// Three-language entry; English "Icicle".
	case "Eiszapfen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Icicle";
				break;
				case Language.Dothraki:
				output = "Jesho Saccheya";
				break;
		}
			break;

	// The Dothraki literal is the same as for Wuergen near the end of the table.
	case "Ersticken":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Choke";
				break;
				case Language.Dothraki:
				output = "Arragge";
				break;
		}
			break;

	// Three-language entry; English "Fireball". LocaSkillDesc has no description for this key, so
	// in Deutsch the description lookup reaches its default sentence.
	case "Feuerball":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Fireball";
				break;
				case Language.Dothraki:
				output = "Firi mra Ring";
				break;
		}
			break;
	case "Festmahl":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Feast";
				break;
				case Language.Dothraki:
				output = "Vitteya";
				break;
		}
			break;

	case "Festnageln":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Pin Down";
				break;
				case Language.Dothraki:
				output = "Avvitishere Garfoth";
				break;
		}
			break;
	// English "Fire Breath"; the Dothraki literal is shared with Flammenbarriere below.
	case "Flammenatem":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Fire Breath";
				break;
				case Language.Dothraki:
				output = "Gref Vorsa";
				break;
		}
			break;
	case "Flammenbarriere":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Wall of Flame";
				break;
				case Language.Dothraki:
				output = "Gref Vorsa";
				break;
		}
			break;
	// Deutsch echoes "Flaschenwurf"; English gives the same "Bottle Toss" as Bierflaschenwurf.
	case "Flaschenwurf":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Bottle Toss";
				break;
				case Language.Dothraki:
				output = "Ovvethat Lojat";
				break;
		}
			break;
	case "Fleischregeneration":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Mend the Flesh";
				break;
				case Language.Dothraki:
				output = "Khado Kole";
				break;
		}
			break;

	// Three-language entry; English "Flight".
	case "Flucht":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Flight";
				break;
				case Language.Dothraki:
				output = "Lane";
				break;
		}
			break;

	case "Frostbarriere":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Wall of Frost";
				break;
				case Language.Dothraki:
				output = "Gref Jesho";
				break;
		}
			break;
	case "Frostscherben":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Frost Shard";
				break;
				case Language.Dothraki:
				output = "Fish Saccheya";
				break;
		}
			break;
	// Deutsch echoes the key; Dothraki is reused by the next entry.
	case "Gefrierbrand":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Freezer Burn";
				break;
				case Language.Dothraki:
				output = "Jesho Virsale";
				break;
		}
			break;
	// Deutsch returns input, so the German display is the joined "GefrierendeGischt". The Dothraki
	// literal equals Gefrierbrand's.
	case "GefrierendeGischt":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Freezing Spray";
				break;
				case Language.Dothraki:
				output = "Jesho Virsale";
				break;
		}
			break;

	// The "ae" in the key becomes "ä" in the Deutsch literal "Giftfänge"; all five languages are
	// covered.
	case "Giftfaenge":
				switch (language)
			{
				case Language.Deutsch:
				output = "Giftfänge";
				break;
				case Language.English:
				output = "Poison Fangs";
				break;
				case Language.Dothraki:
				output = "Iz Vorto";
				break;
				case Language.SwedishChef:
				output = "Pueesun Fengs";
				break;
				case Language.Germanish:
				output = "Suckstuff Biten";
				break;
		}
			break;

	// Joined spelling of "Geladener Angriff", which has its own case below; both give the same
	// text in every covered language.
	case "GeladenerAngriff":
				switch (language)
			{
				case Language.Deutsch:
				output = "Geladener Angriff";
				break;
				case Language.English:
				output = "Focused Strike";
				break;
				case Language.Dothraki:
				output = "Hethke Ildo";
				break;
		}
			break;
	// The spaced key variant; it returns the same results as "GeladenerAngriff".
	case "Geladener Angriff":
				switch (language)
			{
				case Language.Deutsch:
				output = "Geladener Angriff";
				break;
				case Language.English:
				output = "Focused Strike";
				break;
				case Language.Dothraki:
				output = "Hethke Ildo";
				break;
		}
			break;

	// Deutsch "Geteiltes Leid"; the Dothraki literal is the same as for the Geladener Angriff
	// pair.
	case "GeteiltesLeid":
				switch (language)
			{
				case Language.Deutsch:
				output = "Geteiltes Leid";
				break;
				case Language.English:
				output = "Shared Pain";
				break;
				case Language.Dothraki:
				output = "Hethke Ildo";
				break;
		}
			break;
		// Deutsch returns input, so the displayed German name is the joined "GezielterSchuss", not
		// a spaced form.
		case "GezielterSchuss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Aimed Shot";
				break;
				case Language.Dothraki:
				output = "Hethke Ovvethe";
				break;
		}
			break;
	case "Giftbiss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Poison Bite";
				break;
				case Language.Dothraki:
				output = "Iz Osto";
				break;
		}
			break;
	case "Giftpfeil":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Poison Arrow";
				break;
				case Language.Dothraki:
				output = "Iz Loqam";
				break;
		}
			break;
	// English is "Poison Speer"; the Dothraki literal is shared with Giftpfeil above and
	// GutesKarma below.
	case "Giftspeer":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Poison Speer";
				break;
				case Language.Dothraki:
				output = "Iz Loqam";
				break;
		}
			break;

	case "GutesKarma":
				switch (language)
			{
				case Language.Deutsch:
				output = "Gutes Karma";
				break;
				case Language.English:
				output = "Good Karma";
				break;
				case Language.Dothraki:
				output = "Iz Loqam";
				break;
		}
			break;

	// Deutsch "Herz Verschlingen"; Hinterhalt below reuses the Dothraki literal.
	case "HerzVerschlingen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Herz Verschlingen";
				break;
				case Language.English:
				output = "Heart Eater";
				break;
				case Language.Dothraki:
				output = "Qosarvenikh Gorat";
				break;
		}
			break;

	case "Hinterhalt":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Ambush";
				break;
				case Language.Dothraki:
				output = "Qosarvenikh Gorat";
				break;
		}
			break;
	case "Hochziehen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Withdraw";
				break;
				case Language.Dothraki:
				output = "Aresat";
				break;
		}
			break;
	// Deutsch echoes the key, giving the joined "InfizierterBiss".
	case "InfizierterBiss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Infectious Bite";
				break;
				case Language.Dothraki:
				output = "Athzhikhar Osto";
				break;
		}
			break;
	case "Kampfbereitschaft":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Battle Ready";
				break;
				case Language.Dothraki:
				output = "Vilajero Hethke";
				break;
		}
			break;

	case "Kannibalismus":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Cannibalism";
				break;
				case Language.Dothraki:
				output = "Mahrazh Adakho";
				break;
		}
			break;
	case "Kanonenkugel":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Cannonball";
				break;
				case Language.Dothraki:
				output = "Ovvthe Firi";
				break;
		}
			break;
	// Three-language entry; English "Cocoon".
	case "Kokon":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Cocoon";
				break;
				case Language.Dothraki:
				output = "Fire";
				break;
		}
			break;
	case "Konter":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Counterattack";
				break;
				case Language.Dothraki:
				output = "Vish Lojo";
				break;
		}
			break;

	// Deutsch inserts a space; English "Quagmire" is not a literal rendering of the key.
	case "KonzentrierterSchleim":
				switch (language)
			{
				case Language.Deutsch:
				output = "Konzentrierter Schleim";
				break;
				case Language.English:
				output = "Quagmire";
				break;
				case Language.Dothraki:
				output = "Diwe Fatat";
				break;
		}
			break;
	case "Kopfnuss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Headbutt";
				break;
				case Language.Dothraki:
				output = "Vish Lojo";
				break;
		}
			break;

	// Deutsch "Kraft Entziehen", English "Drain Strength".
	case "KraftEntziehen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Kraft Entziehen";
				break;
				case Language.English:
				output = "Drain Strength";
				break;
				case Language.Dothraki:
				output = "Qorasole Meso";
				break;
		}
			break;
	// Five-language entry; SwedishChef "Shreeek", Germanish "Wailin das Earholen".
	case "Kreischen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Shriek";
				break;
				case Language.Dothraki:
				output = "Awazat";
				break;
				case Language.SwedishChef:
				output = "Shreeek";
				break;
				case Language.Germanish:
				output = "Wailin das Earholen";
				break;
		}
			break;
	case "Lavageschoss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Lava Missile";
				break;
				case Language.Dothraki:
				output = "Ivise Negwin";
				break;
		}
			break;
	case "Lawine":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Avalanche";
				break;
				case Language.Dothraki:
				output = "San Negwin Arthase";
				break;
		}
			break;

	// Deutsch returns a literal equal to the key. English "Sap Life"; the Dothraki literal is
	// Lawine's.
	case "Lebensraub":
				switch (language)
			{
				case Language.Deutsch:
				output = "Lebensraub";
				break;
				case Language.English:
				output = "Sap Life";
				break;
				case Language.Dothraki:
				output = "San Negwin Arthase";
				break;
		}
			break;

	// The "ae" in the key becomes "ä" in "Lebensverlängerung"; Dothraki again reuses Lawine's
	// literal.
	case "Lebensverlaengerung":
				switch (language)
			{
				case Language.Deutsch:
				output = "Lebensverlängerung";
				break;
				case Language.English:
				output = "Extend Life";
				break;
				case Language.Dothraki:
				output = "San Negwin Arthase";
				break;
		}
			break;
		// Deutsch writes "Leichenexplosion" with a lower-case "e". The Dothraki literal ends with
		// a trailing space, and callers receive it as written.
		case "LeichenExplosion":
					switch (language)
			{
				case Language.Deutsch:
				output = "Leichenexplosion";
				break;
				case Language.English:
				output = "Exploding Corpse";
				break;
				case Language.Dothraki:
				output = "Zhowak Khadokh ";
				break;
		}
			break;
	// "Lebensentzug" and "LebensEntzug" both return input for Deutsch, so the German display
	// follows the caller's casing, while English "Life Drain" and the Dothraki text are the same
	// for both.
	case "Lebensentzug":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Life Drain";
				break;
				case Language.Dothraki:
				output = "Dik Notat";
				break;
		}
			break;
	// Capitalised twin of the entry above.
	case "LebensEntzug":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Life Drain";
				break;
				case Language.Dothraki:
				output = "Dik Notat";
				break;
		}
			break;
	case "Loswirbeln":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Whirling Blow";
				break;
				case Language.Dothraki:
				output = "Dik Notat";
				break;
		}
			break;

	// Deutsch "Masochistischer Schlag"; the next two keys reuse this Dothraki literal.
	case "MasochistischerSchlag":
				switch (language)
			{
				case Language.Deutsch:
				output = "Masochistischer Schlag";
				break;
				case Language.English:
				output = "Masochist Punch";
				break;
				case Language.Dothraki:
				output = "Athmovezar Hoyale";
				break;
		}
			break;
	// Deutsch and English both return the literal "Motivation".
	case "Motivation":
				switch (language)
			{
				case Language.Deutsch:
				output = "Motivation";
				break;
				case Language.English:
				output = "Motivation";
				break;
				case Language.Dothraki:
				output = "Athmovezar Hoyale";
				break;
		}
			break;
	// The "oe" in the key becomes "ö" in "Mysteriöser Gesang"; English is "Siren Call".
	case "MysterioserGesang":
				switch (language)
			{
				case Language.Deutsch:
				output = "Mysteriöser Gesang";
				break;
				case Language.English:
				output = "Siren Call";
				break;
				case Language.Dothraki:
				output = "Athmovezar Hoyale";
				break;
		}
			break;
	case "Nadelgeschoss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Needle Bolt";
				break;
				case Language.Dothraki:
				output = "Redda Ovvetho";
				break;
		}
			break;
	case "Natternblick":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Snake Eyes";
				break;
				case Language.Dothraki:
				output = "Redda Ovvetho";
				break;
		}
			break;
	case "Narkotisieren":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Knock Out";
				break;
				case Language.Dothraki:
				output = "Dozgo Remeke";
				break;
		}
			break;

	// Three-language entry; the next two keys reuse its Dothraki literal.
	case "Phasenverschiebung":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Phase Shift";
				break;
				case Language.Dothraki:
				output = "Thash Shor Tawakof";
				break;
		}
			break;
	case "Pfeilregen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Rain of Arrows";
				break;
				case Language.Dothraki:
				output = "Thash Shor Tawakof";
				break;
		}
			break;
	case "Puschelpanzer":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Armor of Fluff";
				break;
				case Language.Dothraki:
				output = "Thash Shor Tawakof";
				break;
		}
			break;
	// English "Suffering"; Rankenschild below reuses the Dothraki literal.
	case "Qual":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Suffering";
				break;
				case Language.Dothraki:
				output = "Halah Jazo";
				break;
		}
			break;
	case "Rankenschild":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Shield of Vines";
				break;
				case Language.Dothraki:
				output = "Halah Jazo";
				break;
		}
			break;
	case "Rindenhaut":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Barkskin";
				break;
				case Language.Dothraki:
				output = "Feshith Ilek";
				break;
		}
			break;
	// "ue" in the key becomes "ü" in "Rückhand".
	case "Rueckhand":
				switch (language)
			{
				case Language.Deutsch:
				output = "Rückhand";
				break;
				case Language.English:
				output = "Backhand";
				break;
				case Language.Dothraki:
				output = "Feshith Ilek";
				break;
		}
			break;
	// Deutsch "Rülpser", English "Vile Belch"; the Dothraki literal is Rindenhaut's.
	case "Ruelpser":
				switch (language)
			{
				case Language.Deutsch:
				output = "Rülpser";
				break;
				case Language.English:
				output = "Vile Belch";
				break;
				case Language.Dothraki:
				output = "Feshith Ilek";
				break;
		}
			break;
	// Deutsch "Rüstung Zerschmettern" both restores the umlaut and inserts a space.
	case "RuestungZerschmettern":
				switch (language)
			{
				case Language.Deutsch:
				output = "Rüstung Zerschmettern";
				break;
				case Language.English:
				output = "Break Armor";
				break;
				case Language.Dothraki:
				output = "Feshith Ilek";
				break;
		}
			break;
	case "Sandsturm":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Sand Storm";
				break;
				case Language.Dothraki:
				output = "Ize Ovvethe";
				break;
		}
			break;
	// Unlike "Saeurespritzer" earlier, this key's Deutsch branch returns "Säurespritzer" and its
	// Dothraki text is Sandsturm's; English is "Acid Spray" for both keys.
	case "Saurespritzer":
				switch (language)
			{
				case Language.Deutsch:
				output = "Säurespritzer";
				break;
				case Language.English:
				output = "Acid Spray";
				break;
				case Language.Dothraki:
				output = "Ize Ovvethe";
				break;
		}
			break;

	// Deutsch restores "ä" in "Schattendoppelgänger".
	case "Schattendoppelgaenger":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schattendoppelgänger";
				break;
				case Language.English:
				output = "Shadow Double";
				break;
				case Language.Dothraki:
				output = "Ao Akat";
				break;
		}
			break;
	// A different key that returns the same three literals as Schattendoppelgaenger, so callers
	// using either get an identical name.
	case "Schattenklon":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schattendoppelgänger";
				break;
				case Language.English:
				output = "Shadow Double";
				break;
				case Language.Dothraki:
				output = "Ao Akat";
				break;
		}
			break;
	case "Schattengeschoss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Shadow Bolt";
				break;
				case Language.Dothraki:
				output = "Ao Ovvethe";
				break;
		}
			break;
	case "Schattenschritt":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Shadow Step";
				break;
				case Language.Dothraki:
				output = "Ao Ovvethe";
				break;
		}
			break;
	case "SchleichenderTod":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schleichender Tod";
				break;
				case Language.English:
				output = "Creeping Death";
				break;
				case Language.Dothraki:
				output = "Vroz Athdrivar";
				break;
		}
			break;
	// Deutsch "Schleim Verhärten", English "Dry Slime".
	case "SchleimVerhaerten":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schleim Verhärten";
				break;
				case Language.English:
				output = "Dry Slime";
				break;
				case Language.Dothraki:
				output = "Ath Nroj Eveth";
				break;
		}
			break;
	case "Schneeball":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Snowball";
				break;
				case Language.Dothraki:
				output = "Ahesh Firi";
				break;
		}
			break;
	case "SchneidendeWinde":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schneidende Winde";
				break;
				case Language.English:
				output = "Wind Edge";
				break;
				case Language.Dothraki:
				output = "Chaf Az";
				break;
		}
			break;
	case "Schwachpunkt":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Weak Spot";
				break;
				case Language.Dothraki:
				output = "Thash Ovrakh";
				break;
		}
			break;
	// Deutsch "Schwäche Finden"; English "Expose Weakness".
	case "SchwaecheFinden":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schwäche Finden";
				break;
				case Language.English:
				output = "Expose Weakness";
				break;
				case Language.Dothraki:
				output = "Eze Thash Ovrakh";
				break;
		}
			break;
	// Deutsch "Schwächendes Gift".
	case "SchwaechendesGift":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schwächendes Gift";
				break;
				case Language.English:
				output = "Weakening Poison";
				break;
				case Language.Dothraki:
				output = "Assile Iz";
				break;
		}
			break;
	// Shortened key spelling that returns the same text as SchwaechendesGift in all three covered
	// languages.
	case "SchwaechenGift":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schwächendes Gift";
				break;
				case Language.English:
				output = "Weakening Poison";
				break;
				case Language.Dothraki:
				output = "Assile Iz";
				break;
		}
			break;
	case "Schweben":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Levitate";
				break;
				case Language.Dothraki:
				output = "Ovethe";
				break;
		}
			break;
	// The key's lower-case "gehabt" is written "Gehabt" in the Deutsch literal "Schwein Gehabt".
	case "Schweingehabt":
				switch (language)
			{
				case Language.Deutsch:
				output = "Schwein Gehabt";
				break;
				case Language.English:
				output = "Luck Out";
				break;
				case Language.Dothraki:
				output = "Davra Vekhikh";
				break;
		}
			break;
	// "oe" becomes "ö" in "Seele Durchlöchern"; the next four keys reuse this Dothraki literal.
	case "SeeleDurchloechern":
				switch (language)
			{
				case Language.Deutsch:
				output = "Seele Durchlöchern";
				break;
				case Language.English:
				output = "Pierce the Soul";
				break;
				case Language.Dothraki:
				output = "Oakah Zifichele";
				break;
		}
			break;
	case "SeeleEntziehen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Seele Entziehen";
				break;
				case Language.English:
				output = "Drain Soul";
				break;
				case Language.Dothraki:
				output = "Oakah Zifichele";
				break;
		}
			break;
	case "Seelenlanze":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Soul lance";
				break;
				case Language.Dothraki:
				output = "Oakah Zifichele";
				break;
		}
			break;
	case "Seelenraub":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Soulstealer";
				break;
				case Language.Dothraki:
				output = "Oakah Zifichele";
				break;
		}
			break;

	case "SehnenRiss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Hamstring";
				break;
				case Language.Dothraki:
				output = "Oakah Zifichele";
				break;
		}
			break;
	case "SengendeWinde":
				switch (language)
			{
				case Language.Deutsch:
				output = "Sengende Winde";
				break;
				case Language.English:
				output = "Blazing Wind";
				break;
				case Language.Dothraki:
				output = "Virsele Chaf";
				break;
		}
			break;
	// A status text rather than a skill name, looked up through the same table. Deutsch
	// capitalises it as "Skill Fehlgeschlagen" and English returns the lower-case "skill failed".
	case "Skill fehlgeschlagen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Skill Fehlgeschlagen";
				break;
				case Language.English:
				output = "skill failed";
				break;
				case Language.Dothraki:
				output = "Virsele Chaf";
				break;
		}
			break;
	// Only Deutsch and English are covered, so Dothraki, SwedishChef and Germanish all get null
	// for "Immun".
	case "Immun":
				switch (language)
			{
				case Language.Deutsch:
				output = "Immun";
				break;
				case Language.English:
				output = "Immune";
				break;
		}
			break;

	case "Sog":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Drain";
				break;
				case Language.Dothraki:
				output = "Zifichele";
				break;
		}
			break;
	case "SpitzeStacheln":
				switch (language)
			{
				case Language.Deutsch:
				output = "Spitze Stacheln";
				break;
				case Language.English:
				output = "Stabbing Barbs";
				break;
				case Language.Dothraki:
				output = "Zifichele";
				break;
		}
			break;

	// Deutsch returns a literal equal to the key; English "Stomper".
	case "Stampfer":
				switch (language)
			{
				case Language.Deutsch:
				output = "Stampfer";
				break;
				case Language.English:
				output = "Stomper";
				break;
				case Language.Dothraki:
				output = "Athostar Indelo";
				break;
		}
			break;
	// Both "ae" sequences become "ä" in "Stärkendes Gebräu".
	case "StaerkendesGebraeu":
				switch (language)
			{
				case Language.Deutsch:
				output = "Stärkendes Gebräu";
				break;
				case Language.English:
				output = "Bolstering Brew";
				break;
				case Language.Dothraki:
				output = "Athostar Indelo";
				break;
		}
			break;
	case "StatischeAufladung":
				switch (language)
			{
				case Language.Deutsch:
				output = "Statische Aufladung";
				break;
				case Language.English:
				output = "Static Charge";
				break;
				case Language.Dothraki:
				output = "Chak Chaf";
				break;
		}
			break;
	case "Steinhaut":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Stoneskin";
				break;
				case Language.Dothraki:
				output = "Negwin Ilek";
				break;
		}
			break;
	case "Steinschlag":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Stone Strike";
				break;
				case Language.Dothraki:
				output = "Negwin Ilek";
				break;
		}
			break;
	case "Sturzflug":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Divebomb";
				break;
				case Language.Dothraki:
				output = "Dik Ovvethe";
				break;
		}
			break;
	case "Teer":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Tar";
				break;
				case Language.Dothraki:
				output = "Orzo";
				break;
		}
			break;
	case "TieferBiss":
				switch (language)
			{
				case Language.Deutsch:
				output = "Tiefer Biss";
				break;
				case Language.English:
				output = "Vicious Bite";
				break;
				case Language.Dothraki:
				output = "Orzo";
				break;
		}
			break;
	case "Toben":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Tantrum";
				break;
				case Language.Dothraki:
				output = "Ivezh";
				break;
		}
			break;
	// "oe" becomes "ö" in "Tödliches Gift"; Todesgeschoss below reuses the Dothraki literal.
	case "ToedlichesGift":
				switch (language)
			{
				case Language.Deutsch:
				output = "Tödliches Gift";
				break;
				case Language.English:
				output = "Deadly Poison";
				break;
				case Language.Dothraki:
				output = "Loqam Athrdivar";
				break;
		}
			break;
	case "Todesgeschoss":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Death Bolt";
				break;
				case Language.Dothraki:
				output = "Loqam Athrdivar";
				break;
		}
			break;
	case "TorkelnderSchlag":
				switch (language)
			{
				case Language.Deutsch:
				output = "Torkelnder Schlag";
				break;
				case Language.English:
				output = "Staggering Lunge";
				break;
				case Language.Dothraki:
				output = "Vos Nris Khado";
				break;
		}
			break;
	case "Toxizitaet":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Toxicity";
				break;
				case Language.Dothraki:
				output = "Ize";
				break;
		}
			break;
	// A leading "Ue" in the key becomes "Ü" in "Überraschungsangriff".
	case "Ueberraschungsangriff":
				switch (language)
			{
				case Language.Deutsch:
				output = "Überraschungsangriff";
				break;
				case Language.English:
				output = "Sudden Strike";
				break;
				case Language.Dothraki:
				output = "Dozgo Idirole";
				break;
		}
			break;
	case "Ueberspannen":
				switch (language)
			{
				case Language.Deutsch:
				output = "Überspannen";
				break;
				case Language.English:
				output = "Power Draw";
				break;
				case Language.Dothraki:
				output = "Haj Jese";
				break;
		}
			break;
	case "Umrennen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Barrel";
				break;
				case Language.Dothraki:
				output = "Lane Ildo";
				break;
		}
			break;
	case "Umschlingen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Entwine";
				break;
				case Language.Dothraki:
				output = "Imo Ildo";
				break;
		}
			break;

	// Listed twice, once with "ae" and once with the real "ä" in the key; both spellings reach the
	// same outputs.
	case "UnertraeglicheHitze":
				switch (language)
			{
				case Language.Deutsch:
				output = "Unerträgliche Hitze";
				break;
				case Language.English:
				output = "Unbearable Heat";
				break;
				case Language.Dothraki:
				output = "Vezhven Afazh";
				break;
		}
			break;
	// Same outputs as UnertraeglicheHitze; the key itself contains "ä", and ordinal matching
	// treats it as a different string from the "ae" form.
	case "UnerträglicheHitze":
				switch (language)
			{
				case Language.Deutsch:
				output = "Unerträgliche Hitze";
				break;
				case Language.English:
				output = "Unbearable Heat";
				break;
				case Language.Dothraki:
				output = "Vezhven Afazh";
				break;
		}
			break;
	// "ae" becomes "ä" in "Unerträglicher Gestank".
	case "UnertraeglicherGestank":
				switch (language)
			{
				case Language.Deutsch:
				output = "Unerträglicher Gestank";
				break;
				case Language.English:
				output = "Unbearable Stink";
				break;
				case Language.Dothraki:
				output = "Vezhven Achrakh";
				break;
		}
			break;
	case "Vampirgift":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Vampiric Venom";
				break;
				case Language.Dothraki:
				output = "Ozhe Iz";
				break;
		}
			break;

	// Deutsch returns "Vampir Angriff", which is not built from the key "Vampirschlag".
	case "Vampirschlag":
				switch (language)
			{
				case Language.Deutsch:
				output = "Vampir Angriff";
				break;
				case Language.English:
				output = "Vampiric Attack";
				break;
				case Language.Dothraki:
				output = "Ozhe Ildo";
				break;
		}
			break;
	// Five-language entry; Germanish "Makin der Woosy".
	case "Vergiften":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Poison";
				break;
				case Language.Dothraki:
				output = "Iz";
				break;
				case Language.SwedishChef:
				output = "Pueesun";
				break;
				case Language.Germanish:
				output = "Makin der Woosy";
				break;
		}
			break;

		// The key contains a space and the Deutsch literal is identical to it.
		case "Vergiftete Axt":
				switch (language)
			{
				case Language.Deutsch:
				output = "Vergiftete Axt";
				break;
				case Language.English:
				output = "Poison Axe";
				break;
				case Language.Dothraki:
				output = "Iz Az";
				break;
		}
			break;

	// Deutsch "Vergiftete Klinge"; the Dothraki literal is the same as for "Vergiftete Axt".
	case "VergifteteKlinge":
				switch (language)
			{
				case Language.Deutsch:
				output = "Vergiftete Klinge";
				break;
				case Language.English:
				output = "Venom Blade";
				break;
				case Language.Dothraki:
				output = "Iz Az";
				break;
		}
			break;

	// "ue" becomes "ü" in "Verhüllender Nebel"; English "Thick Fog".
	case "VerhuellenderNebel":
				switch (language)
			{
				case Language.Deutsch:
				output = "Verhüllender Nebel";
				break;
				case Language.English:
				output = "Thick Fog";
				break;
				case Language.Dothraki:
				output = "Nroj Devezh";
				break;
		}
			break;
	case "Verkleben":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Slime";
				break;
				case Language.Dothraki:
				output = "Fene Nroj Eveth";
				break;
		}
			break;
	case "Verschanzen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Barricade";
				break;
				case Language.Dothraki:
				output = "Alikh Haj";
				break;
		}
			break;

	// English is "Swalling Earth" as written.
	case "VerschlingendeErde":
				switch (language)
			{
				case Language.Deutsch:
				output = "Verschlingende Erde";
				break;
				case Language.English:
				output = "Swalling Earth";
				break;
				case Language.Dothraki:
				output = "Vash Hrazefmen";
				break;
		}
			break;

	case "Versinken":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Sink";
				break;
				case Language.Dothraki:
				output = "Vroz Arthaze";
				break;
		}
			break;
	case "Vipernblick":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Viper's Gaze";
				break;
				case Language.Dothraki:
				output = "Vroz Arthaze";
				break;
		}
			break;

	// Deutsch "Wachsende Verderbnis"; WahnsinnigerRausch below reuses the Dothraki literal.
	case "WachsendeVerderbnis":
				switch (language)
			{
				case Language.Deutsch:
				output = "Wachsende Verderbnis";
				break;
				case Language.English:
				output = "Impending Doom";
				break;
				case Language.Dothraki:
				output = "Vitishere Athdrivar";
				break;
		}
			break;
	case "WahnsinnigerRausch":
				switch (language)
			{
				case Language.Deutsch:
				output = "Wahnsinniger Rausch";
				break;
				case Language.English:
				output = "Insane Rage";
				break;
				case Language.Dothraki:
				output = "Vitishere Athdrivar";
				break;
		}
			break;
	// Three-language entry; English "Flatlands".
	case "Watt":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Flatlands";
				break;
				case Language.Dothraki:
				output = "Khizra";
				break;
		}
			break;
	case "WirbelndeRaserei":
				switch (language)
			{
				case Language.Deutsch:
				output = "Wirbelnde Raserei";
				break;
				case Language.English:
				output = "Spinning Rage";
				break;
				case Language.Dothraki:
				output = "Ivezh Ildo";
				break;
		}
			break;
	case "WilderAngriff":
				switch (language)
			{
				case Language.Deutsch:
				output = "Wilder Angriff";
				break;
				case Language.English:
				output = "Haymaker";
				break;
				case Language.Dothraki:
				output = "Ivezh Ildo";
				break;
		}
			break;
	// "ue" is left as written because Deutsch returns input, so the German display is "Wuergen";
	// the Dothraki text matches Ersticken's.
	case "Wuergen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Stranglehold";
				break;
				case Language.Dothraki:
				output = "Arragge";
				break;
		}
			break;
	case "ZehrendeKeule":
				switch (language)
			{
				case Language.Deutsch:
				output = "Zehrende Keule";
				break;
				case Language.English:
				output = "Devouring Club";
				break;
				case Language.Dothraki:
				output = "Chorke";
				break;
		}
			break;
	// English "Ball Up"; the Dothraki literal is shared with ZehrendeKeule above and the two keys
	// below.
	case "Zusammenrollen":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Ball Up";
				break;
				case Language.Dothraki:
				output = "Chorke";
				break;
		}
			break;
	case "Zwillingsschlag":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = "Twin Attack";
				break;
				case Language.Dothraki:
				output = "Chorke";
				break;
		}
			break;
	// Deutsch and English both return "Z Virus" with a space.
	case "ZVirus":
				switch (language)
			{
				case Language.Deutsch:
				output = "Z Virus";
				break;
				case Language.English:
				output = "Z Virus";
				break;
				case Language.Dothraki:
				output = "Chorke";
				break;
		}
			break;

		// Deutsch echoes the key while the other four languages return string.Empty, not the null
		// left by missing cases elsewhere.
		case "Template":
				switch (language)
			{
				case Language.Deutsch:
				output = input;
				break;
				case Language.English:
				output = string.Empty;
				break;
				case Language.Dothraki:
				output = string.Empty;
				break;
				case Language.SwedishChef:
				output = string.Empty;
				break;
				case Language.Germanish:
				output = string.Empty;
				break;
		}
			break;


// Reached for any key not listed above, including null and the empty string, since a string switch
// sends null to default when there is no null case. The result of the inherited BaseLoca is
// returned unchanged; this is the only path through Tier2Loca that calls it.
default: output = BaseLoca(input);
        break;
    }
		// May be null: either BaseLoca returned it or a listed key had no case for the current
		// language.
		return output;
	}
	/// <summary>
	/// Returns a skill's description for the language set by GetLanguage. The nesting is the
	/// reverse of Tier2Loca: language first, then key, so each language keeps its own key list and
	/// the lists differ. For instance, Deutsch and English list "Blitzangriff2" and
	/// "Gewittersturm", while the other three list "Blitzangriff". There is no BaseLoca fallback:
	/// an unlisted key gives a fixed error sentence in Deutsch and null in the other languages.
	/// Example: "Gewittersturm" with Dothraki returns null.
	/// </summary>
	public string LocaSkillDesc(string input){
		// LocaSkillDesc does not go through Loca, so it calls GetLanguage itself before the switch
		// reads language.
		GetLanguage();
		string output = null;
	// Any language value without a case here, if the enum has one, reaches the default at the
	// bottom, which only logs.
	switch (language) {

		case Language.Deutsch:
			// This branch lists "Blitzangriff2" but not "Blitzangriff", so the unsuffixed key
			// reaches this branch's default sentence in Deutsch.
			switch(input) {

			case "Atmosphaerentausch":
				output = "Der Atmosphärentausch sorgt dafür, dass alle auf den Ritter wirkenden Debuffs auf den Gegner übertragen werden.";
				break;

			case "Blitzangriff2":
				// The percentages and turn counts in these strings are literal text; nothing here
				// reads them from skill data, so a balance change has to be written into each
				// language branch by hand.
				output = "Verursacht 100% physischen, sowie 70% magischen Schaden und wird mit doppelter Geschwindigkeit ausgeführt. Der Krieger erhält so in der Regel einen Erstschlag.";
				break;

			case "Blizzard":
				output = "Ein eiskalter Sturm zieht auf, der 100% Magieschaden bewirkt. Anschließend erzeugt der Blizzard drei Runden lang 70% Magieschaden und verringert gleichzeitig die Geschwindigkeit des Gegners.";
				break;

			case "BrennenderZorn":
				output = "Der Ritter umgibt sich 3 Runden lang mit Flammen.  Der Gegner erleidet nach jeden Nahkampfangriff 50% Magieschaden. Die Höhe des Schadens richtet sich nach der Angriffskraft des Gegners.";
				break;

			case "Diamantklinge":
				output = "Verstärkt die Klinge des Schwertes mit Diamanten und schlägt mit Präzision zu. Verursacht 200% physischen Schaden und senkt anschließend für eine Runde die Stärke um 25%.";
				break;

			case "Elementargeschoss":
				output = "Dieser magische Angriff verstärkt den Waffenschaden mit dem Attribut Klugheit. Der Angriff wird mit 133% Magieschaden durchgeführt.";
				break;

			case "Erdschild":
				output = "Der Ritter wird mit einem Erdschild umhüllt. Der Schild blockt eine Runde jeglichen physischen Schaden ab.";
				break;

			case "Festfrieren":
				output = "Friert den Gegner am Boden fest mit 133 % Magieschaden und verhindert 3 Runden lang Nahkampf Aktionen. Die Trefferchance des Angriffsskills „Zermalmen“ wird auf 100 % erhöht.";
				break;

			case "Feuerbombe":
				output = "Pflanzt dem Gegner eine Bombe ein, die nach 3 Runden massiven Magieschaden von 200 % verursacht.";
				break;

			case "Flammenhieb":
				// Each language's copy of a description is independent. This Deutsch text and the
				// English one say 70% magic damage, while the SwedishChef and Germanish texts for
				// Flammenhieb say 50%, so the branches need not agree.
				output = "Verursacht 100 % physischen Schaden und anschliessendem Buff über 3 Runden mit 70 % Magieschaden.";
				break;

			case "Flammentornado":
				output = "Erzeugt einen Flammentornado mit 133 % Magieschaden, der zusätzlich 3 Runden lang wachsenden Magieschaden um den Gegner macht. ";
				break;

			case "Gewittersturm":
				output = "Ein gewaltiges Gewitter zieht auf, welches 200% Magieschaden bewirkt. Der Sturm senkt anschließend für eine Runde die Resistenz gegen Magie um 25%.";
				break;

			case "Granitfaust":
				output = "Der Ritter legt all seine Kraft in einen einzelnen Faustschlag mit 80 % physischen Schaden. Er durchbricht dabei die Verteidigung des Gegners und senkt anschließend für eine Runde die Rüstung um 25 %.";
				break;

			case "Lavaschwert":
				output = "Wandelt die Klinge des Ritters in flüssige Lava um, so dass sie Magie anstelle von physischem Schaden verursacht und für die nächsten 2 Runden zusätzliche 50 % Magieschaden bei jedem Angriff macht.";
				break;

			case "Luftspiegelung":
				output = "Eine Luftspiegelung verursacht 3 Runden lang, dass Zauber und Geschosse auf den Gegner zurückgeworfen werden und Schaden machen.";
				break;

			case "Meteorregen":
				output = "Beschwört einen Meteorregen herauf, der 3 Runden anhält. Es schlagen Meteoriden ein, die mit 70 % Chance den Gegner treffen und 200 % physischen Schaden verursachen. Der Meteor kann auch den Ritter selbst treffen.";
				break;

			case "Regeneration":
				output = "Heilendes Wasser fließt in die Wunden des Ritters und regeneriert eine geringe Menge Lebenspunkte 3 Runden lang.";
				break;

			case "Vakuum":
				output = "Entleert den Raum um den Gegner herum, verursacht 3 Runden steigenden Magieschaden von 50 Prozent und stiehlt nützliche Buffs vom Gegner.";
				break;

			case "Verderben":
				output = "Pflanzt dem Gegner verdorbenes Wasser mit 100 % Magieschaden ein, welches 3 Runden lang jegliche eintreffende Heilung in Schaden umwandelt.";
				break;

			case "Wasserklon":
				// States 10% of maximum health, as does the English text; the SwedishChef and
				// Germanish copies state 5%, another place where the language texts hold separate
				// figures.
				output = "Erzeugt eine Kopie des Ritters aus lebendem Wasser mit 10% der maximalen Lebenspunkte, die Angriffe des Gegners auf sich lenkt. Sollte die Kopie am Ende des Kampfes noch leben, werden ihre verbleibenden Lebenspunkte dem Ritter hinzugefügt.";
				break;
			case "Windschlag":
				output = "Unterbricht Zauber und Fernkampfangriffe des Gegners für 1 Runde und verursacht 150 % Magieschaden.";
				break;

			case "Zermalmen":
				output = "Umgibt das Schwert des Ritters mit massivem Stein und verursacht 250 % Schaden. Aufgrund des langsamen Schlags verringert sich die Zielgenauigkeit um 50%. Festgefrorene Gegner werden jedoch immer getroffen. ";
				break;

			// Only the Deutsch branch has a default, so an unlisted or null key gets this fixed
			// sentence instead of null. For example, "Blizzard" gets its text, while "Feuerball",
			// which has a name in Tier2Loca but no entry here, gets this sentence.
			default:
				output = "Diese Beschreibung kommt nur, wenn Obvenor einen Fehler gemacht hat. ER IST SCHULDIG!!!";
				break;

				}
			// Leaves the outer language switch; C# forbids falling from the Deutsch section into
			// the English one, so this break is required.
			break;

		// Same key list as Deutsch, but with no default: an unlisted key such as "Blitzangriff"
		// leaves output null.
		case Language.English:
			switch(input)
			{
				case "Atmosphaerentausch":
					output = "Bait and Switch removes all active negative status effects and gives them to your opponent.";
					break;

			case "Blitzangriff2":
				output = "This fast 'First Strike' attack goes before an opponent's normal attack. It does 100% physical damage and 70% magic damage.";
					break;

			case "Blizzard":
				output = "A cold storm rages on your opponent for 100% magic damage. For the next 3 turns the effects of the cold will continue to do 70% magic damage and reduce the target's courage.";
					break;

			case "BrennenderZorn":
				output = "Wrap yourself in flames for 3 turns. Anyone who strikes you in melee receives magic damage proportional to the strength of the attacker.";
					break;

			case "Diamantklinge":
				output = "Enhance your blade with a diamond edge for a more precise strike. Does 200% physical damage and lowers the target's strength by 25% for the following turn.";
					break;

			case "Elementargeschoss":
				output = "The Elemental Strike is the first magical skill elemental knights learn. It enhances weapon damage with the cleverness attribute, is a ranged magic type and does 133% magic damage.";
					break;

			case "Erdschild":
				output = "Protect yourself with a shield of stone that blocks all incoming physical damage for the following turn.";
					break;

			case "Festfrieren":
				output = "Blasts your opponent for 133% magic damage and freezes him to the ground. Target will be unable to perform melee attacks for the following 3 turns. The hit chance of 'Obliterate' is increased 100%.";
					break;

			case "Feuerbombe":
				output = "Sticks a bomb to your opponent that explodes for 200% magic damage 3 turns later.";
					break;

			case "Flammenhieb":
				output = "Does 100% physical damage immediately and 70% magic damage per turn for the next 3 turns.";
					break;

			case "Flammentornado":
				output = "Burns your opponent for 133% magic damage and more cumulative damage over the next 3 turns.";
					break;

			case "Granitfaust":
				output = "Put all your focus into a single punch for an 80% physical damage attack that breaks through any defense and lowers the target's defense by 25% for the following turn.";
					break;

			case "Lavaschwert":
				output = "Turns your blade into molten rock to convert physical to magic damage for the next 3 turns. Successive attacks do an additional 50% magic damage.";
					break;

			case "Luftspiegelung":
				output = "Hardens the air in front of you, causing spells and projectiles to bounce back at your attacker for 3 turns.";
					break;

			case "Meteorregen":
				output = "Calls down a series of meteors. For the next 3 turns, there is a 70% chance a meteor will strike your opponent for 200% physical damage, and a 30% chance it will hit you instead.";
					break;

			case "Regeneration":
				output = "Healing waters flow around you. Regenerate a small portion of your health each turn for 3 turns.";
					break;

			case "Vakuum":
				output = "Does 50% magic damage for 3 turns and steals your opponent's buffs.";
					break;

			case "Verderben":
				output = "Fills your opponent with rot for 100% magic damage. For the next 3 turns, the target is unable to benefit from any healing effects, and will be damaged instead.";
					break;

			case "Wasserklon":
					output = "Creates a copy of the caster with 10% of his maximum health, that intercepts all damage. Should the clone still be alive at the end of the round, it's remaining health is transferred back to you as a healing effect.";
					break;
			case "Windschlag":
					output = "Interrupts magic and ranged attacks for 1 turn and does 150% magic damage.";
					break;

			case "Zermalmen":
					output = "Wraps your blade in solid rock for a 250% physical damage increase. This attack is easier to evade and lowers your ability to hit by 50%. Frozen opponents are unable to dodge and will be hit 100% of the time.";
					break;

			// Placed after Zermalmen rather than in key order; order has no effect because every
			// label in one switch must be distinct.
			case "Gewittersturm":
					output = "A mighty thunderstorm apears and does 200% magic damage and reduces the enemies resistance by 25% for the following turn.";
					break;


			}
			break;

		// Uses "Blitzangriff" rather than "Blitzangriff2" and has no "Gewittersturm"; both missing
		// keys return null here. A key with no Dothraki name in Tier2Loca can still have a
		// description here and the other way round, since the two tables are kept separately.
		case Language.Dothraki:
			switch(input)
			{
			case "Atmosphaerentausch":
				output = "Zirissee ei athzhikhari majin azhe athzhikhari she dozgo.";
				break;

			case "Blitzangriff":
				output = "Dik hrakkarikh. Ildat hatif dozgo. Annithat 133% athnithar.";
				break;

			case "Blizzard":
				output = "Fish vaz oleth dozgo ha 100% athmovezar. Ha 3 tikh, Ahesh Vaz tat 50% athmovezar mae vroz dozgo.";
				break;

			case "BrennenderZorn":
				output = "Khogorat she vorsakhi ha 3 tikh. Ildo avvirsae dozgo ki dozgo meso.";
				break;

			case "Diamantklinge":
				output = "Vov alihk haj ma mas negwin. Ildat tat 200% khado athnithar ha 3 tikh, mae annithat dozgo athnigar ma 50%.";
				break;

			case "Elementargeschoss":
				output = "Jin atak athmovezar oakah lajak nesoe. Jin ovvethat athmovezar ha 133% annithat.";
				break;

			case "Erdschild":
				output = "Loshak shafka ma athmovezar negwin, mae nakhat ei khado annithat ha 3 tikh.";
				break;

			case "Festfrieren":
				output = "Annithat dozgo ha 133% majin jeshoe mae she sorfosor ha 3 tikh.";
				break;

			case "Feuerbombe":
				output = "Fenat ring she dozgo majin affazhat mae irge 3 tikh ha 200% athmozehar athnithar.";
				break;

			case "Flammenhieb":
				output = "Tat 100% khado athnithar ajjin, majin 50% athmovezar athnitharei tikh ha 3 tikh.";
				break;

			case "Flammentornado":
				output = "Avvirsae dozgo ha 133% athmovezar athnithar majin alikh annithar ha 3 tikh.";
				break;

			case "Granitfaust":
				output = "Tat 150% khado athnitar ma himo negwin. Assamvat vi ei loshaki. Annithar dozgo show tawakof 50%.";
				break;

			case "Lavaschwert":
				output = "Esinasoe vov mra ivisat negwin. Esinasoe khado athnithar mra athmovezar athnithar ha 3 tikh. Ildo irge jin tat 33% alikh athnithar.";
				break;

			case "Luftspiegelung":
				output = "Gache hatif shafka chongat. Athmovezar majin loqami essae she dozgo ha 3 tikh.";
				break;

			case "Meteorregen":
				output = "Jese asavva she dozgo ha 200% khado athnithar ha 3 tikh. Asavva ish arthase she shafka.";
				break;

			case "Regeneration":
				output = "Koe eveth vithae she shafka. Kok naqis atthirar ha 3 tikh.";
				break;

			case "Vakuum":
				output = "Tat 33% athmovezar athnithar ha 3 tikh, majin zifichee hatif dozgo loshak.";
				break;

			case "Verderben":
				output = "Nirrat dozgo ma evethiz ha 100% athmovezar athnithar. Ha 3 tikh, dozgo koe esinasolate mra athnithar.";
				break;

			case "Wasserklon":
					output = "Movee eshna shafka ha eveth haz jaze ei athnithar.";
					break;
			case "Windschlag":
					output = "Zimemek athmovezar majin ovvethat ildati ha 3 tikh majin tat 100% athmovezar athnithar.";
					break;

			case "Zermalmen":
					output = "Esinasoe yeri vov mra negwin ha 250% khoda athnithar. Dozgo ish jaze ildo torga 50%. Jin ayyey loje jesho dozgo.";
					break;
			}
			break;

		// Lists the same keys as the Dothraki branch, even though Tier2Loca has no SwedishChef
		// name for many of them, such as "Blizzard"; in that case the name lookup returns null
		// while this lookup returns text.
		case Language.SwedishChef:
			switch(input)
			{
			case "Atmosphaerentausch":
				output = "Beeet und Sveetch remufes ell ecteefe negeteefe stetoos iffects und geefes zeem tu yuoor ooppunent.";
				break;

			case "Blitzangriff":
				output = "Thees fest 'Furst Streeke' etteck gues beffure un ooppunent's nurmel etteck, und dues 133% physeecel demege.";
				break;

			case "Blizzard":
				output = "A culd sturm reges oon yuoor ooppunent fur 100% megeec demege. Fur zee next 3 toorns zee iffffects ooff zee culd veell cunteenooe tu du 50% megeec demege und redooce zee terget's ineetietife.";
				break;

			case "BrennenderZorn":
				output = "Vrep yuoorselff in flemes fur 3 toorns. Unyune vhu streekes yuoo in melee receeefes megeec demege prupurshunel tu zee strengt ooff zee ettecker.";
				break;

			case "Diamantklinge":
				output = "Enhunce yuoor blede veet a deeemund idge fur a mure preceese streeke. Dues 200% physeecel demege und looers zee terget's reseestunce egeeenst by 50% fur zee fullooeeng toorn.";
				break;

			case "Elementargeschoss":
				output = "Zee Ilementel Streeke is zee furst megeecel skeell ilementel kneeghts leern. It inhunces veepun demege veet zee intelleegence ettreeboote, is runged megeec tye und dues 133% megeec demege.";
				break;

			case "Erdschild":
				output = "Prutect yuoorselff veet a sheeeld ooff stune thet blucks ell physeecel demege fur zee fullooeeng toorn.";
				break;

			case "Festfrieren":
				output = "Blests yuoor ooppunent fur 133% megeec demege und freezes heem tu zee gruoond. Terget veell be uneble tu perffurm melee ettecks fur zee fullooeeng 3 toorns. Zee heet chunce ooff 'Oobleeterete' is increesed 100%.";
				break;

			case "Feuerbombe":
				output = "Steecks a bumb tu yuoor ooppunent thet ixpludes fur 200% megeec demege 3 toorns leter.";
				break;

			case "Flammenhieb":
				output = "Dues 100% physeecel demege immedeeetely und 50% megeec demege per toorn fur zee next 3 toorns.";
				break;

			case "Flammentornado":
				output = "Boorns yuoor ooppunent fur 133% megeec demege und mure coomooleteefe demege oofer zee next 3 toorns.";
				break;

			case "Granitfaust":
				output = "Poot ell yuoor fucoos intu a seengle poonch fur a 150% physeecel demege etteck thet breeks thruoogh uny deffenseefe booffffs und looers zee terget's deffense by 50% fur zee fullooeeng toorn.";
				break;

			case "Lavaschwert":
				output = "Toorns yuoor blede intu multee ruck tu cunfert physeecel tu megeec demege fur zee next 3 toorns. Sooccesseefe ettecks du un eddeeshunel 33% megeec demege.";
				break;

			case "Luftspiegelung":
				output = "Herdens zee eur in frunt ooff yuoo, cooseeng spells und prujecteeles tu buoonce beck et yuoor ettecker fur 3 toorns..";
				break;

			case "Meteorregen":
				output = "Cells doon a sereees ooff meteurs. Fur zee next 3 toorns, zeere is a 70% chunce a meteur veell streeke yuoor ooppunent fur 200% physeecel demege, und a 30% chunce it veell heet yuoo insteed.";
				break;

			case "Regeneration":
				output = "Heeleeng veters floo eruoond yuoo. Regenerete a smell purshun ooff yuoor heelt iech toorn fur 3 toorns.";
				break;

			case "Vakuum":
				output = "Dues 33% megeec demege fur 3 toorns und steels yuoor ooppunent's booffffs.";
				break;

			case "Verderben":
				output = "Feells yuoor ooppunent veet rut fur 100% megeec demege. Fur zee next 3 toorns, zee terget is uneble tu beneffeet frum uny heeleeng iffffects, und veell be demeged insteed.";
				break;

			case "Wasserklon":
					output = "Creetes a cupy ooff zee cester veet 5% ooff hees heelt, thet intercepts ell demege. Shuoold zee clune steell be eleefe et zee ind ooff zee ruoond, it's remeeening heelt is trunsfferred beck tu yuoo es a heeleeng iffect.";
					break;
			case "Windschlag":
					output = "Interroopts megeec und runged ettecks fur 3 toorns und dues 100% megeec demege.";
					break;

			case "Zermalmen":
					output = "Vreps yuoor blede in suleed ruck fur a 250% physeecel demege increese. Thees etteck is ieseeer tu ifede und looers yuoor ebeelity tu heet by 50%. Fruzee ooppunents ere uneble tu dudge und veell be heet 100% ooff zee teeme.";
					break;
			}
			break;

		// Same key list as Dothraki and SwedishChef. Several of these texts are English sentences
		// matching or close to the English branch, kept as separate copies, so editing the English
		// branch does not change them.
		case Language.Germanish:
			switch(input)
			{
			case "Atmosphaerentausch":
				output = "Allen der badsuckstuff du ist haven gets der puttin on das badguy.";
				break;

			case "Blitzangriff":
				output = "Maken der SWOOSH und ist der superfast swiftenpoken. Hitten das baddie und dann only der baddie hitten du. Doin ist 133% hurten to der face.";
				break;

			case "Blizzard":
				output = "Baddie ist gerfrozensacken when du makin der freezenwinden das ist doin 100% hurten to der ballen. During das 3 turnensmacken der freezen ist doin 50% more hurten to der ballen and ist gerslowin der baddie.";
				break;

			case "BrennenderZorn":
				// An independent copy of the English BrennenderZorn sentence; the two must be
				// edited separately.
				output = "Wrap yourself in flames for 3 turns. Anyone who strikes you in melee receives magic damage proportional to the strength of the attacker.";
				break;

			case "Diamantklinge":
				output = "Enhance your blade with a diamond edge for a more precise strike. Does 200% physical damage and lowers the target's resistance against by 50% for the following turn.";
				break;

			case "Elementargeschoss":
				output = "The Elemental Strike is the first magical skill elemental knights learn. It enhances weapon damage with the cleverness attribute, is ranged magic tye and does 133% magic damage.";
				break;

			case "Erdschild":
				output = "Protect yourself with a shield of stone that blocks all physical damage for the following turn.";
				break;

			case "Festfrieren":
				output = "Blasts your opponent for 133% magic damage and freezes him to the ground. Target will be unable to perform melee attacks for the following 3 turns. The hit chance of 'Obliterate' is increased 100%.";
				break;

			case "Feuerbombe":
				output = "Sticks a bomb to your opponent that explodes for 200% magic damage 3 turns later.";
				break;

			case "Flammenhieb":
				output = "Does 100% physical damage immediately and 50% magic damage per turn for the next 3 turns.";
				break;

			case "Flammentornado":
				output = "Burns your opponent for 133% magic damage and more cumulative damage over the next 3 turns.";
				break;

			case "Granitfaust":
				output = "Put all your focus into a single punch for a 150% physical damage attack that breaks through any defensive buffs and lowers the target's defense by 50% for the following turn.";
				break;

			case "Lavaschwert":
				output = "Turns your blade into molten rock to convert physical to magic damage for the next 3 turns. Successive attacks do an additional 33% magic damage.";
				break;

			case "Luftspiegelung":
				output = "Hardens the air in front of you, causing spells and projectiles to bounce back at your attacker for 3 turns.";
				break;

			case "Meteorregen":
				output = "Calls down a series of meteors. For the next 3 turns, there is a 70% chance a meteor will strike your opponent for 200% physical damage, and a 30% chance it will hit you instead.";
				break;

			case "Regeneration":
				output = "Healing waters flow around you. Regenerate a small portion of your health each turn for 3 turns.";
				break;

			case "Vakuum":
				output = "Does 33% magic damage for 3 turns and steals your opponent's buffs.";
				break;

			case "Verderben":
				output = "Fills your opponent with rot for 100% magic damage. For the next 3 turns, the target is unable to benefit from any healing effects, and will be damaged instead.";
				break;

			case "Wasserklon":
					output = "Creates a copy of the caster with 5% of his health, that intercepts all damage. Should the clone still be alive at the end of the round, it's remaining health is transferred back to you as a healing effect.";
					break;
			case "Windschlag":
					output = "Interrupts magic and ranged attacks for 1 turn and does 150% magic damage.";
					break;

			case "Zermalmen":
					output = "Wraps your blade in solid rock for a 250% physical damage increase. This attack is easier to evade and lowers your ability to hit by 50%. Frozen opponents are unable to dodge and will be hit 100% of the time.";
					break;
			}
			break;

		// None of the five languages handled above reaches this branch. For any other value it
		// writes a message to the Unity console with Debug.Log and leaves output null.
		default:
			Debug.Log("Chosen language not available for this category");
			break;
		}

		// Null for any key or language without a case, except that Deutsch turns unknown keys into
		// its fixed sentence.
		return output;
	}

	/// <summary>
	/// Public entry point for skill names: it calls GetLanguage and then uses Tier2Loca, so
	/// unlisted keys still go to BaseLoca. Example: "Lavaschwert" with English yields "Magma
	/// Blade", while "Immun" with Dothraki yields null.
	/// </summary>
	public string Loca(string input){
		// Must run before Tier2Loca, which reads language but never calls GetLanguage itself.
		GetLanguage();
		return Tier2Loca(input);
	}
}
