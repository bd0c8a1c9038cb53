/*
 * Gear-name lookup at the top of a chain: Loca reads the current language, Tier3Loca matches gear
 * words for that language, and any miss drops to ItemLoca.Tier2Loca, which in turn may fall
 * through to BaseLoca. Entries are fragments rather than full names: material prefixes carry a
 * trailing space and "des ..." suffixes a leading space, so pieces concatenate into names such as
 * "Iron " + "Helm" + " of the Bear". Matching is exact and case-sensitive, so each language table
 * only hits the spellings it lists.
 */
using UnityEngine;

public class GearLoca : ItemLoca
{
	/// <summary>
	/// Returns the translation of input for this.language; each language has its own table whose
	/// default hands the input down to Tier2Loca, so only words absent from every tier reach
	/// BaseLoca.
	/// </summary>
	protected string Tier3Loca(string input)
	{
        // Stays null when this.language has no case below, so the method then returns null after
        // logging.
        string value = null;

		switch(this.language)
		{
			// German output for German keys: slot names are normalized to lowercase, and
			// "Brust"/"brust" become "panzer", "Schuh"/"schuh" become "stiefel".
			case LocaHandler.Language.Deutsch:

                        value = input;

				switch(input)
				{
					case "helm": value = "helm"; break;
					case "handschuh": value = "handschuh"; break;
					case "schulter": value = "schulter"; break;
					case "brust": value = "panzer"; break;
					case "hose": value = "hose"; break;
					case "schuh": value = "stiefel"; break;
					case "Helm": value = "helm"; break;
					case "Handschuh": value = "handschuh"; break;
					case "Schulter": value = "schulter"; break;
					case "Brust": value = "panzer"; break;
					case "Hose": value = "hose"; break;
					case "Schuh": value = "stiefel"; break;
					case "Kappe": value = "kappe"; break;
					case "Schwert": value = "schwert"; break;
					// Suffix keys are written with ae, so the German table restores the umlaut,
					// e.g. " des Baeren" gives " des Bären".
					case " des Loewen": value = " des Löwen"; break;
					case " des Baeren": value = " des Bären"; break;
                    // There is no "" case here; an empty or unknown input goes to Tier2Loca, whose
                    // Deutsch branch returns it unchanged, so German misses never reach BaseLoca.
                    default: value = this.Tier2Loca(input); break;
				}
			break;

			// English keys use capitalized slot names ("Helm", "Handschuh", "Schuh"); the
			// lowercase forms listed for other languages do not match here and fall through to
			// Tier2Loca.
			case LocaHandler.Language.English:

                        value = input;

				switch (input)
				{
					case "Waffe": value = "Weapon"; break;
					case "Rüstung": value = "Armor"; break;
					case "Kopf": value = "Head"; break;
					case "Schulter": value = "Shoulder"; break;
					case "Beine": value = "Legs"; break;
					case "Füße": value = "Feet"; break;
					case "Holzschwert": value = "Wooden Sword"; break;
					case "Schwert": value = "Sword"; break;
					case "Hose": value = "Trousers"; break;
					// Material words map to prefixes ending in a space, so "Eisen" → "Iron " can
					// be followed directly by a slot word.
					case "Zwergen": value = "Dwarven "; break;
					case "Elfen": value = "Elven "; break;
					case "Alte": value = "Old "; break;
					case "Platten": value = "Plate "; break;
					case "Seiden": value = "Silk "; break;
					case "Runen": value = "Runed "; break;
					case "Leder": value = "Leather "; break;
					case "Ketten": value = "Chain "; break;
					case "Schuppen": value = "Scale "; break;
					case "Mithril": value = "Mythril "; break;
					case "Silber": value = "Silver "; break;
					case "Eisen": value = "Iron "; break;
					case "Kappe": value = "Cap"; break;
					case "Helm": value = "Helm"; break;
					case "Handschuh": value = "Gloves"; break;
					case "Brust": value = "Chest"; break;
					case "Brustpanzer": value = "Chest"; break;
					case "Schuh": value = "Boots"; break;
					// Suffixes keep their leading space: " des Loewen" → " of the Lion", ready to
					// append after a name.
					case " des Loewen": value = " of the Lion"; break;
					case " des Raben": value = " of the Crow"; break;
					case " des Gorillas": value = " of the Gorilla"; break;
					case " des Ochsen": value = " of the Ox"; break;
					case " des Baeren": value = " of the Bear"; break;
					case " des Tigers": value = " of the Tiger"; break;
					case " des Drachen": value = " of the Dragon"; break;
                    // An empty string is returned as is without consulting Tier2Loca or BaseLoca.
                    case "": value = input; break;
                    // Example: "Qualität" is not in this table, so it reaches Tier2Loca and comes
                    // back as "Quality".
                    default: value = this.Tier2Loca(input); break;
				}
			break;

            // Unlike English, this table lists slot words in lowercase ("helm", "schuh") and the
            // sword as "schwert"; "Schultern" and "schulter" are separate keys with different
            // outputs.
            case LocaHandler.Language.SwedishChef:

                value = input;

                switch (input)
                {
                    case "Waffe": value = "Veepun"; break;
                    case "Rüstung": value = "Ermur"; break;
                    case "Kopf": value = "Heed"; break;
                    case "Schultern": value = "Shuoolder"; break;
                    case "Brust": value = "Chist"; break;
                    case "Beine": value = "Ligs"; break;
                    case "Füße": value = "Veet"; break;
                    case "Holzschwert": value = "Vuudee Svurd"; break;
                    case "schwert": value = "Svurd"; break;
                    case "Alte": value = "Mondeen "; break;
                    case "Platten": value = "Plete "; break;
                    case "Seiden": value = "Seelk "; break;
                    case "Runen": value = "Rooned "; break;
                    case "Leder": value = "Leezeer "; break;
                    case "Ketten": value = "Cheeen "; break;
                    case "Schuppen": value = "Scele "; break;
                    case "Mithril": value = "Mythreel "; break;
                    case "Eisen": value = "Irun "; break;
                    case "kappe": value = "Kaap"; break;
                    case "helm": value = "Heelm";break;
                    case "handschuh": value = "Glufs"; break;
                    case "schulter": value = "Shuoolders"; break;
                    case "brust": value = "Cheest"; break;
                    case "hose": value = "Leggeengs"; break;
                    case "schuh": value = "Buuts"; break;
                    case " des Loewen": value = " off zee Leeun"; break;
                    case " des Raben": value = " off zee Croo"; break;
                    // This table's key is " des Gorilla" without the trailing s used by the
                    // English table, so " des Gorillas" falls through to Tier2Loca here.
                    case " des Gorilla": value = " off zee Gureella"; break;
                    case " des Ochsen": value = " off zee Oox"; break;
                    case " des Baeren": value = " off zee Beer"; break;
                    case " des Tigers": value = " off zee Teeger"; break;
                    case " des Drachen": value = " off zee Dregun"; break;
                    case "": value = input; break;
                    default: value = this.Tier2Loca(input); break;
                }
            break;
            // Same key set as the SwedishChef table; several keys share an output, e.g. "kappe",
            // "helm" and "Kopf" all give "Nhare".
            case LocaHandler.Language.Dothraki:

                value = input;

                switch (input)
                {
                    case "Waffe": value = "Kolverikh"; break;
                    case "Rüstung": value = "Shor Tawakof"; break;
                    case "Kopf": value = "Nhare"; break;
                    case "Schultern": value = "Elmi"; break;
                    case "Brust": value = "Odaya"; break;
                    case "Beine": value = "Rhaei"; break;
                    case "Füße": value = "Orzi"; break;
                    case "Holzschwert": value = "Ido Kolverikh"; break;
                    case "schwert": value = "Kolverikh"; break;
                    case "Alte": value = "Ei "; break;
                    case "Platten": value = "Chongat "; break;
                    case "Seiden": value = "Thash "; break;
                    case "Runen": value = "Havolat "; break;
                    case "Leder": value = "Qemmesor "; break;
                    case "Ketten": value = "Tawak "; break;
                    case "Schuppen": value = "Kher "; break;
                    case "Mithril": value = "Sekke Haj "; break;
                    case "Eisen": value = "Shiqethi "; break;
                    case "kappe": value = "Nhare"; break;
                    case "helm": value = "Nhare"; break;
                    case "handschuh": value = "Hlakai"; break;
                    case "schulter": value = "Elmei"; break;
                    case "brust": value = "Odaya"; break;
                    case "hose": value = "Rhaei"; break;
                    case "schuh": value = "Timi"; break;
                    case " des Loewen": value = " Hrakkar"; break;
                    case " des Raben": value = " Zir"; break;
                    case " des Gorilla": value = " Mahrazh Roha"; break;
                    case " des Ochsen": value = " Vishaferat"; break;
                    case " des Baeren": value = " Hlizif"; break;
                    case " des Tigers": value = " Rachel"; break;
                    case " des Drachen": value = " Zhavorsa"; break;
                    case "": value = input; break;
                    default: value = this.Tier2Loca(input); break;
                }
                break;

            // Germanish uses the same keys as the SwedishChef and Dothraki tables; English-only
            // keys such as "Zwergen", "Elfen" and "Silber" fall through to Tier2Loca here.
            case LocaHandler.Language.Germanish:

                value = input;

                switch (input)
                {
                    case "Waffe": value = "Hitenderstuff"; break;
                    case "Rüstung": value = "For Der Hits"; break;
                    case "Kopf": value = "Koff"; break;
                    case "Schultern": value = "Shouldengers"; break;
                    case "Brust": value = "Nippelgerfront"; break;
                    case "Beine": value = "Pantsengerfillers"; break;
                    case "Füße": value = "Stinkendogs"; break;
                    case "Holzschwert": value = "Swordenstock"; break;
                    case "schwert": value = "Stabberpoken"; break;
                    case "Alte": value = "Nein Special "; break;
                    case "Platten": value = "Der Platten "; break;
                    case "Seiden": value = "Das Wurmbutt "; break;
                    case "Runen": value = "Die Sparkly "; break;
                    case "Leder": value = "Das S&M "; break;
                    case "Ketten": value = "Metallinken "; break;
                    case "Schuppen": value = "Fishliken "; break;
                    case "Mithril": value = "Das Mondo "; break;
                    case "Eisen": value = "Cheepen "; break;
                    case "helm": value = "Noggin"; break;
                    case "kappe": value = "Cabb"; break;
                    case "handschuh": value = "Handenwarmen"; break;
                    case "schulter": value = "OnderSchulter"; break;
                    case "brust": value = "Nippelverhiding"; break;
                    case "hose": value = "Sackencover"; break;
                    case "schuh": value = "Footgerpullins"; break;
                    case " des Loewen": value = " von der Fuzzenkitty"; break;
                    case " des Raben": value = " von der Darkenflappen"; break;
                    case " des Gorilla": value = " von der Poo Flingen"; break;
                    case " des Ochsen": value = " von der Not Milken"; break;
                    case " des Baeren": value = " von der Smokey"; break;
                    case " des Tigers": value = " von der Stripenkitty"; break;
                    case " des Drachen": value = " von der Crispymaken"; break;
                    case "": value = input; break;
                    default: value = this.Tier2Loca(input); break;
                }
                break;
            // Any language without a table logs and leaves value null; Tier2Loca is not consulted.
            default: Debug.Log("Chosen language not available for this category"); break;
        }

		return value;
	}
    /// <summary>
    /// Refreshes the language via GetLanguage before the lookup, since every tier branches on
    /// this.language. It has the same signature as ItemLoca.Loca but no override, so it hides that
    /// method: a call through an ItemLoca-typed reference runs ItemLoca.Loca and skips the gear
    /// table.
    /// </summary>
    public string Loca(string input)
    {
        this.GetLanguage();
        return this.Tier3Loca(input);
    }
}
