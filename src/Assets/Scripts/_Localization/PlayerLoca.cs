/*
 * Translates the player-facing German terms "Elementarritter", "Mensch", "Zwerg" and "Elf" for the
 * current language, passing anything else to the inherited Tier2Loca. Loca calls GetLanguage and
 * then Tier3Loca, following the same pattern as MonsterLoca but with its own four-key tables.
 */
using UnityEngine;

public class PlayerLoca : CombatantLoca
{
    protected string Tier3Loca(string input)
    {
        string returnString = null;

        switch (language)
        {
            // German input is returned as-is without reaching Tier2Loca, so a Tier2Loca entry
            // never affects Deutsch here.
            case LocaHandler.Language.Deutsch:
                returnString = input;
                break;
            case LocaHandler.Language.English:
                switch (input)
                {
                    case "Elementarritter": returnString = "Elemental Knight"; break;
                    case "Mensch": returnString = "Human"; break;
                    case "Zwerg": returnString = "Dwarf"; break;
                    // The explicit case keeps "Elf" unchanged in English instead of letting it
                    // fall through to Tier2Loca.
                    case "Elf": returnString = input; break;
                    default: returnString = Tier2Loca(input); break;
                }
                break;

            case LocaHandler.Language.SwedishChef:
                switch (input)
                {
                    case "Elementarritter": returnString = "Elementeleest"; break;
                    case "Mensch": returnString = "Hoomun"; break;
                    case "Zwerg": returnString = "Dworf"; break;
                    case "Elf": returnString = "Ilff"; break;
                    default: returnString = Tier2Loca(input); break;
                }
                break;
            // Unlike MonsterLoca, Dothraki has a real table here and falls back to Tier2Loca.
            case LocaHandler.Language.Dothraki:
                switch (input)
                {
                    case "Elementarritter": returnString = "Athmovezarok"; break;
                    case "Mensch": returnString = "Mahrazh"; break;
                    case "Zwerg": returnString = "Nos Driv"; break;
                    case "Elf": returnString = "Chiori"; break;
                    default: returnString = Tier2Loca(input); break;
                }
                break;
            case LocaHandler.Language.Germanish:
                switch (input)
                {
                    case "Elementarritter": returnString = "Magikderp"; break;
                    case "Mensch": returnString = "Humangerdude"; break;
                    case "Zwerg": returnString = "Stinkenshuffle"; break;
                    case "Elf": returnString = "Skinnyderdude"; break;
                    default: returnString = Tier2Loca(input); break;
                }
                break;
            // An unhandled language logs and returns null.
            default:
                Debug.Log("Chosen language not available for this category");
                break;
        }
        return returnString;
    }

    /// <summary>
    /// GetLanguage must run before Tier3Loca, which only reads language.
    /// </summary>
    public string Loca(string input)
    {
        GetLanguage();
        return Tier3Loca(input);
    }
}
