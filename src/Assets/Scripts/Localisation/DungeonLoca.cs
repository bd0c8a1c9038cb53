/*
 * Maps the dungeon keys Wald, Hoehle, Verlies and Tutorial to a display name for the current
 * language. For other keys, most languages fall back to the inherited BaseLoca. Loca is the public
 * entry: it calls the inherited GetLanguage and then Tier2Loca, which switches first on the
 * inherited language field and then on the key. A language value with no case here gives null
 * after a debug log.
 */
using UnityEngine;

public class DungeonLoca : LocaHandler
{

    /// <summary>
    /// Returns the mapped name; for example, English with "Hoehle" gives "Caverns". Only the German
    /// branch returns unknown keys unchanged instead of passing them to BaseLoca, so "Tutorial"
    /// stays "Tutorial" in Deutsch.
    /// </summary>
    protected string Tier2Loca(string input)
    {
        // Stays null only when the outer switch falls to its default, so callers of Loca can
        // receive null.
        string result = null;
        switch (language)
        {
            case Language.Deutsch:
                switch (input)
                {
                    case "Wald":
                        result = "Reichsforst";
                        break;

                    case "Verlies":
                        result = "Der dunkle Turm";
                        break;

                    case "Hoehle":
                        result = "Kristallhöhle";
                        break;

                    // German has no Tutorial case, so this default returns every other key,
                    // Tutorial included, exactly as given, without calling BaseLoca.
                    default:
                        result = input;
                        break;
                }
                break;

            case Language.English:
                switch (input)
                {
                    case "Wald":
                        result = "Realmswood";
                        break;
                    
                    case "Hoehle":
                        result = "Caverns";
                        break;
                    
                    case "Verlies":
                        result = "Catacombs";
                        break;

                    // English returns Tutorial as it is and skips the BaseLoca fallback that the
                    // other unlisted keys go through.
                    case "Tutorial":
                        result = input;
                        break;

                    default:
                        result = BaseLoca(input);
                        break;
                }
                break;

            case Language.SwedishChef:
                switch (input)
                {
                    case "Wald":
                        result = "Furest";
                        break;

                    case "Hoehle":
                        result = "Deep Derk";
                        break;

                    case "Verlies":
                        result = "Doongeun";
                        break;

                    case "Tutorial":
                        result = "Tootureeel";
                        break;

                    default:
                        result = BaseLoca(input);
                        break;
                }
                break;

            case Language.Dothraki:
                switch (input)
                {
                    case "Wald":
                        result = "Qevir";
                        break;

                    case "Hoehle":
                        result = "Verakasari";
                        break;

                    case "Verlies":
                        result = "Torga Sorfosor";
                        break;

                    case "Tutorial":
                        result = "Athvillar";
                        break;

                    default:
                        result = BaseLoca(input);
                        break;
                }
                break;

            case Language.Germanish:
                switch (input)
                {
                    case "Wald":
                        result = "Treedensfeld";
                        break;

                    case "Hoehle":
                        result = "Holeinderwallen";
                        break;

                    case "Verlies":
                        result = "Darkenderscary";
                        break;

                    case "Tutorial":
                        result = "For Der Learnin";
                        break;
                    default:
                        result = BaseLoca(input);
                        break;
                }
                break;

            // Reached for Language values that have no branch here; result keeps its initial null.
            default:
                Debug.Log("Chosen language not available for this category");
                break;
        }

        return result;
    }

    /// <summary>
    /// GetLanguage runs before every lookup, so the switch in Tier2Loca reads the language field as
    /// GetLanguage has just left it.
    /// </summary>
    public string Loca(string input)
    {
        GetLanguage();
        string result = Tier2Loca(input);

        return result;       
    }

}
