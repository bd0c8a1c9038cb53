/*
 * Translates monster names, keyed by their German spellings, into the display text for the current
 * language. Loca first calls the inherited GetLanguage and then Tier3Loca, which picks a
 * per-language table from the inherited language field and matches the input by exact string
 * equality. A name missing from the Deutsch, English, SwedishChef or Germanish table is handed on
 * to the inherited Tier2Loca, so this class holds only the monster-specific tier of a chained
 * lookup. Dothraki returns the input unchanged, and any other language value logs a message and
 * yields null.
 */
using UnityEngine;

public class MonsterLoca : CombatantLoca
{
    /// <summary>
    /// Returns the localized name for input, or whatever Tier2Loca gives when the active language's
    /// table has no entry. Matching is an ordinal, case-sensitive string comparison, so spelling
    /// variants such as "Späher" and "Spaeher" are separate keys.
    /// </summary>
    protected string Tier3Loca(string input)
    {
        // Only the outer default branch leaves this unassigned; every other branch sets it.
        string returnString = null;

        // language comes from the base class and is only read here; Loca calls GetLanguage before
        // this method runs, so calling Tier3Loca directly uses whatever value language already
        // holds.
        switch (language)
        {
            // The German table respells rather than translates: internal keys such as the
            // "Brutaler" names and ASCII spellings with "ae"/"oe" become their display forms, e.g.
            // "Hoehlenblob" becomes "Höhlenblob".
            case LocaHandler.Language.Deutsch:
                switch (input)
                {
                    case "Brutaler Höhlenpilz": returnString = "Höhlenpilz"; break;
                    case "Brutalerer Höhlenpilz": returnString = "Großer Höhlenpilz"; break;
                    case "Brutaler Pilz": returnString = "Waldpilz"; break;
                    case "Brutalerer Pilz": returnString = "Großer Waldpilz"; break;
                    // Renames rather than respells: the key "Dunkler Ritter" is shown as
                    // "Schwarzer Ritter"; the English table accepts both forms and maps each to
                    // "Black Knight".
                    case "Dunkler Ritter": returnString = "Schwarzer Ritter"; break;
                    case "Ghoul": returnString = "Ghul"; break;
                    case "Ghoul Jungfrau": returnString = "Ghul Jungfrau"; break;
                    case "Goblin Spaeher": returnString = "Goblin Späher"; break;
                    case "Hoehlenblob": returnString = "Höhlenblob"; break;
                    case "Hoehlenpilzmagier": returnString = "Höhlenpilzmagier"; break;
                    case "Hoehlenspinne": returnString = "Höhlenspinne"; break;
                    case "Ork Spaeher": returnString = "Ork Späher"; break;
                    // German names with no respelling are passed to Tier2Loca instead of being
                    // returned directly, so a name already in proper German still goes through the
                    // lower tier.
                    default: returnString = Tier2Loca(input); break;
                }
                break;
            // The largest table, mapping each German key to an English name. Only the listed
            // spelling matches: "Ork Spaeher" yields "Orc Scout", while "Ork Späher" has no case
            // here and falls through to Tier2Loca.
            case LocaHandler.Language.English:
                switch (input)
                {
                    case "Alpha Kriegswolf": returnString = "Worg Alpha"; break;
                    case "Angetrunkener Goblin": returnString = "Tipsy Goblin"; break;
                    case "Anomalie": returnString = "Anomaly"; break;
                    case "Assassine": returnString = "Assassin"; break;
                    case "Betrunkener Goblin": returnString = "Drunken Goblin"; break;
                    case "Blauer Golem": returnString = "Blue Golem"; break;
                    // The four "Brutaler"/"Brutalerer" keys are the same internal names the
                    // Deutsch table respells; each maps to its own English name.
                    case "Brutaler Höhlenpilz": returnString = "Fungus"; break;
                    case "Brutalerer Höhlenpilz": returnString = "Corrupted Fungus"; break;
                    case "Brutaler Pilz": returnString = "Forest Mushroom"; break;
                    case "Brutalerer Pilz": returnString = "Corrupted Mushroom"; break;
                    case "Dunkelwolf": returnString = "Duskwolf"; break;
                    case "Dunkler Ritter": returnString = "Black Knight"; break;
                    case "Dunkler Elementarritter": returnString = "Dark Elemental Knight"; break;
                    case "Eisanomalie": returnString = "Ice Anomaly"; break;
                    case "Elementarritter": returnString = "Elemental Knight"; break;
                    case "Elementarmeister": returnString = "Elemental Master"; break;
                    case "Felsling": returnString = "Boulderling"; break;
                    case "Fetter Blob": returnString = "Fat Blob"; break;
                    case "Feueranomalie": returnString = "Fire Anomaly"; break;
                    case "Frostwolf": returnString = "Frost Wolf"; break;
                    // Identity entries like this one, and "Humarilla", "Medusa", "Rockie", "Sir
                    // Ratzel" and "Zombie", return the input unchanged without consulting
                    // Tier2Loca; removing one would send that name to the lower tier.
                    case "Ghoul": returnString = "Ghoul"; break;
                    case "Ghoul Jungfrau": returnString = "Ghoul Maiden"; break;
                    case "Giftspinne": returnString = "Poison Spider"; break;
                    case "Goblin Schamane": returnString = "Goblin Shaman"; break;
                    case "Goblin Gauner": returnString = "Goblin Thief"; break;
                    case "Goblin Landstreicher": returnString = "Goblin Vagabond"; break;
                    case "Goblin Ritter": returnString = "Goblin Knight"; break;
                    case "Goblinreiter": returnString = "Goblin Rider"; break;
                    case "Goblin Spaeher": returnString = "Goblin Scout"; break;
                    case "Goblin Windschamane": returnString = "Goblin Wind Shaman"; break;
                    case "Gushrok der Verderber": returnString = "Grushok the Defiler"; break;
                    case "Haipflanze": returnString = "Jaw Plant"; break;
                    case "Humarilla": returnString = "Humarilla"; break;
                    case "Höhlen Haipflanze": returnString = "Cave Shark Plant"; break;
                    // ASCII keys ("Hoehlenblob") and umlaut keys ("Höhlenblob Krieger",
                    // "Höhlenspinne") sit side by side; each spelling is its own key, so the ASCII
                    // "Hoehlenspinne" that the Deutsch table accepts is not matched here and goes
                    // to Tier2Loca.
                    case "Hoehlenblob": returnString = "Cave Blob"; break;
                    case "Höhlenblob Krieger": returnString = "Cave Blob Warrior"; break;
                    case "Hoehlenpilzmagier": returnString = "Cave Mushroom Mage"; break;
                    case "Höhlenspinne": returnString = "Cave Spider"; break;
                    case "Kristallgolem": returnString = "Crystal Golem"; break;
                    case "Medusa": returnString = "Medusa"; break;
                    case "Morkash Seelenfresser": returnString = "Morkash Soul-eater"; break;
                    case "Moskito": returnString = "Mosquito"; break;
                    case "Naturgeist": returnString = "Nature Spirit"; break;
                    case "Netherwirbel": returnString = "Nether Flurry"; break;
                    case "Ork Flammenschamane": returnString = "Orc Fire Shaman"; break;
                    case "Ork Krieger": returnString = "Orc Warrior"; break;
                    case "Orkischer Kriegswolf": returnString = "Worg"; break;
                    case "Ork Spaeher": returnString = "Orc Scout"; break;
                    case "Ork Windschamane": returnString = "Orc Wind Shaman"; break;
                    case "Pestspinne": returnString = "Plague Spider"; break;
                    case "Pilzmagier": returnString = "Fungus Mage"; break;
                    case "Prismagolem": returnString = "Prism Golem"; break;
                    case "Quartiermeister": returnString = "Quartermaster"; break;
                    case "Randal der Goblinboss": returnString = "Randal the Goblin Chief"; break;
                    case "Rasender Moskito": returnString = "Raging Mosquito"; break;
                    case "Rekrutin": returnString = "Recruit"; break;
                    case "Riesen Haifischpflanze": returnString = "Giant Shark Plant"; break;
                    case "Riesiger Pilz": returnString = "Giant Mushroom"; break;
                    case "Riesenskelett": returnString = "Giant Skeleton"; break;
                    case "Rockie": returnString = "Rockie"; break;
                    case "Rockie Schamane": returnString = "Rockie Shaman"; break;
                    case "Rockie Späher": returnString = "Rockie Scout"; break;
                    case "Rubingolem": returnString = "Ruby Golem"; break;
                    // Both this key and "Dunkler Ritter" yield "Black Knight", so either German
                    // form displays the same in English.
                    case "Schwarzer Ritter": returnString = "Black Knight"; break;
                    case "Skelett": returnString = "Skeleton"; break;
                    case "Skelett Jungfrau": returnString = "Skeletal Maiden"; break;
                    case "Skelett Bogenschützin": returnString = "Skeletal Archer"; break;
                    case "Skelett Krieger": returnString = "Skeletal Warrior"; break;
                    case "Smaragdgolem": returnString = "Emerald Golem"; break;
                    case "Sir Ratzel": returnString = "Sir Ratzel"; break;
                    case "Sirene": returnString = "Siren"; break;
                    case "Spinne": returnString = "Spider"; break;
                    case "Söldner": returnString = "Mercenary"; break;
                    case "Untoter Ritter": returnString = "Undead Knight"; break;
                    case "Voodoopriesterin": returnString = "Voodoo Priestess"; break;
                    case "Waldblob": returnString = "Forest Blob"; break;
                    case "Waldblob Krieger": returnString = "Forest Blob Warrior"; break;
                    case "Wasseranomalie": returnString = "Water Anomaly"; break;
                    case "Weibliche Wasserleiche": returnString = "Female River Corpse"; break;
                    case "Männliche Wasserleiche": returnString = "Male River Corpse"; break;
                    case "Reichsforst Wolf": returnString = "Realmswood Wolf"; break;
                    case "Zombie": returnString = "Zombie"; break;
                    case "Zombie Jungfrau": returnString = "Zombie Maiden"; break;
                    case "Naturverderber": returnString = "Abominist"; break;
                    // An unknown name in English is passed on without logging, unlike the
                    // SwedishChef and Germanish defaults.
                    default: returnString = Tier2Loca(input); break;
                }
                break;
            // Handles the same sixteen keys as the Germanish table. "Dunkler Puschel", "Rosa
            // Puschel", "Blauer Puschel" and "Brownie" appear in these two tables but not in the
            // English one, so in English they reach Tier2Loca.
            case LocaHandler.Language.SwedishChef:
                switch (input)
                {
                    case "Brutaler Höhlenpilz": returnString = "Brootel Foongoos"; break;
                    case "Brutalerer Höhlenpilz": returnString = "Brooteler Foongoos"; break;
                    case "Brutaler Pilz": returnString = "Brootal Mooshruum"; break;
                    case "Brutalerer Pilz": returnString = "Brooteler Mooshruum"; break;
                    case "Dunkler Puschel": returnString = "Derk Plooshy"; break;
                    case "Rosa Puschel": returnString = "Peenk Plooshy"; break;
                    case "Blauer Golem": returnString = "Blooe-a Gulem"; break;
                    case "Brownie": returnString = "Brooneee-a"; break;
                    case "Blauer Puschel": returnString = "Blooe-a Plooshy"; break;
                    case "Angetrunkener Goblin": returnString = "Teepsy Gubleen"; break;
                    case "Spinne": returnString = "Speeder"; break;
                    case "Betrunkener Goblin": returnString = "Droonkee Gubleen"; break;
                    case "Assassine": returnString = "Esseseen"; break;
                    case "Anomalie": returnString = "Unumely"; break;
                    case "Goblin Spaeher": returnString = "Gubleen Scoot"; break;
                    case "Naturverderber": returnString = "Ebuumeeneest"; break;

                    // Each miss writes a Debug.Log line naming the input before falling back to
                    // Tier2Loca, so untranslated names show up in the Unity console while this
                    // language is active.
                    default:
                        Debug.Log("No English translation exists for " + input);
                        returnString = Tier2Loca(input);
                        break;
                }
                break;
            // No lookup at all: the input is returned unchanged and Tier2Loca is never called, so
            // lower-tier translations do not apply to monster names in this language.
            case LocaHandler.Language.Dothraki:
                returnString = input;
                break;
            // Same sixteen keys as the SwedishChef table, with the same logging fallback.
            case LocaHandler.Language.Germanish:
                switch (input)
                {
                    case "Brutaler Höhlenpilz": returnString = "Somean Shroomen"; break;
                    case "Brutalerer Höhlenpilz": returnString = "So-somean Shroomen"; break;
                    case "Brutaler Pilz": returnString = "Somean Das Shroom"; break;
                    case "Brutalerer Pilz": returnString = "So-somean Das Shroom"; break;
                    case "Dunkler Puschel": returnString = "Dunkelploosh"; break;
                    case "Rosa Puschel": returnString = "Pooshelderpinken"; break;
                    case "Blauer Golem": returnString = "Derblue Steindude"; break;
                    case "Brownie": returnString = "Shrunkenderp"; break;
                    case "Blauer Puschel": returnString = "Derbluenploosh"; break;
                    case "Angetrunkener Goblin": returnString = "Tipsenderdoofus"; break;
                    case "Spinne": returnString = "Crawlendercreepin"; break;
                    case "Betrunkener Goblin": returnString = "Sloshtendoofus"; break;
                    case "Assassine": returnString = "Killgersneaken"; break;
                    case "Anomalie": returnString = "Oddenderthingy"; break;
                    case "Goblin Spaeher": returnString = "Sneakendoofus"; break;
                    case "Naturverderber": returnString = "Manindressen"; break;

                    default:
                        Debug.Log("No English translation exists for " + input);
                        returnString = Tier2Loca(input);
                        break;
                }
                break;

            // Any other Language value only logs and leaves returnString null, so callers of Loca
            // receive null rather than the input.
            default:
                Debug.Log("Chosen language not available for this category");
                break;
        }


        return returnString;
    }

    /// <summary>
    /// Public entry point: calls the inherited GetLanguage and then runs the tiered lookup. That
    /// call comes first because Tier3Loca reads language but never calls GetLanguage itself.
    /// </summary>
    public string Loca(string input)
    {
        GetLanguage();
        return Tier3Loca(input);
    }
}
