/*
 * Translates fixed German source strings into the display text of the selected game language. Loca
 * first calls GetLanguage to refresh the protected language field from the GameManager instance,
 * falling back to PlayerPrefs or the system language when that read throws. It then looks the
 * input up in BaseLoca's nested switch for that language. Awake sets a starting language from the
 * current profile's PlayerPrefs entry, but every Loca call overwrites it before translating.
 * Unknown keys stay unchanged in Deutsch, while the other languages log them and return a
 * placeholder.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocaHandler : MonoBehaviour
{
    /// <summary>
    /// GetLanguage converts GameManager's language to int and then to this enum, so these numeric
    /// values decide the mapping. An int with no member here still casts without error and ends in
    /// BaseLoca's default branch, which returns null.
    /// </summary>
    protected enum Language 
    { 
        English = 0, 
        Deutsch = 1, 
        Dothraki = 2, 
        SwedishChef = 3, 
        Germanish = 4
    };
    /// <summary>
    /// Starts as Deutsch. Awake and GetLanguage overwrite it, and BaseLoca reads it on every call.
    /// </summary>
    protected Language language = Language.Deutsch;

    private static Dictionary<string, int> englishStrings;
    private static Dictionary<string, int> nationalGermanStrings;
    private static Dictionary<string, int> denglishStrings;
    private static Dictionary<string, int> dothrakiStrings;
    private static Dictionary<string, int> swedishChefStrings;
    private static Dictionary<string, int> muppetKochStrings;
    private static Dictionary<string, int> bowdlerStrings;
    private static Dictionary<string, int> piratenStrings;

    protected void Awake()
    {
		// Reads a per-profile key: if Profile is 2, the key is "Profile2Language". Only the five
		// exact strings below match. A missing key comes back as an empty string and lands on the
		// Deutsch default.
		switch (PlayerPrefs.GetString("Profile" + GameManager.Profile + "Language"))
		{
		case "English": language = Language.English; break;
		case "Deutsch": language = Language.Deutsch; break;
		// Matches the stored value "Swedish Chef" written with a space.
		case "Swedish Chef": language = Language.SwedishChef; break;
		case "Dothraki": language = Language.Dothraki; break;
		case "Germanish": language = Language.Germanish; break;
		default: language = Language.Deutsch; break; // set german as default value
		}
    }

    /// <summary>
    /// Returns the translation of input for the current language. The outer switch picks the
    /// language and the inner switch picks the German source key. A null input matches no case
    /// label and so reaches the inner default of whichever language is active.
    /// </summary>
    protected string BaseLoca(string input)
    {
        // Stays null only when language has no case below.
        string output = null;

        switch (language)
        {
                #region DEUTSCH
            // The Deutsch table only rewrites keys whose displayed wording differs from the key.
            // For example, "Staerke" becomes "Körperkraft" and "Naechster AP in" gains its umlaut.
            case Language.Deutsch:
                switch (input)
                {
					case "Naechster AP in": output = "Nächster AP in"; break;
					case "Staerke": output = "Körperkraft"; break;
					case "Ausdauer": output = "Konstitution"; break;
					case "Intelligenz": output = "Klugheit"; break;
					case "Verteidigung": output = "Rüstung"; break;
					case "Resistenz": output = "Resistenz"; break;
					case "Geschwindigkeit": output = "Mut"; break;
					case "Ausrüstung": output = "Ausrüstung"; break;
					case "Unterbrochen": output = "Unterbrochen"; break;
					case "Ruestung": output = "Rüstung"; break;
					case "Mana": output = "AsP"; break;
					case "WaldEbene": output = "Gegend"; break;
					case "Schaden": output = "Waffenschaden"; break;
                    // Unlisted keys, including null and empty ones, come back unchanged, so
                    // Deutsch never reports a missing entry.
                    default: output = input; break;
                }
                break;
            #endregion DEUTSCH

                #region ENGLISH
            case Language.English:
                switch (input)
                {
                    case "Optionen": output = "Options"; break;
                    case "Sprache:": output = "Language:"; break;
                    case "Diamant": output = "Diamond"; break;
                    case "Diamanten": output = "Diamonds"; break;
                    case "Stufe": output = "Level"; break;
                    // Entries that map to themselves, like "Gold" here and "Sell" and "Equip"
                    // below, keep text that is already correct out of the default branch, so it is
                    // not logged or marked as missing.
                    case "Gold": output = input; break;
                    case "Aktion": output = "Action"; break;
                    case "Aktionpunkte": output = "Action Points"; break;
                    case "Erfahrung": output = "Experience"; break;
                    case "Erfahrungspunkte": output = "Experience Points"; break;
                    case "Ebene": output = "Dungeon Level"; break;
                    case "WaldEbene": output = "Wood Area"; break;
                    case "Keine Action Points": output = "No Action Points"; break;
					case "Naechster AP in": output = "Next AP in"; break;
                    case "Leben": output = "Health"; break;
                    case "Rasse:": output = "Race:"; break;
                    case "Karte": output = "Map"; break;
                    case "Staerke": output = "Strength"; break;
                    case "Intelligenz": output = "Cleverness"; break;
                    case "Geschwindigkeit": output = "Courage"; break;
                    case "Ausdauer": output = "Constitution"; break;
                    case "Verteidigung": output = "Defense"; break;
                    case "Schwert": output = "Blade"; break;
                    case "Resistenz": output = "Resistance"; break;
                    case "Schaden": output = "Weapon Damage"; break;
                    case "Lehrmeister": output = "Mentor"; break;
                    case "Dunkelritter": output = "Dark knight"; break;
                    case "Elementarritter": output = "Elemental Knight"; break;
                    case "Deutsch": output = "German"; break;
                    case "Englisch": output = "English"; break;
                    case "Muppetkoch": output = "Swedish Chef"; break;
                    // "Dothraki" is returned as is in every non-Deutsch table, and Deutsch passes
                    // it through its default, so the language name always shows untranslated.
                    case "Dothraki": output = input; break;
                    case "Denglisch": output = "Germanish"; break;
                    case "Mana": output = "AsP"; break;
                    case "Leer": output = "Empty"; break;
                    case "Astralpunkte": output = "Astral Energy"; break;
                    case "Back to Griffonfjord": output = "Back to Griffinsford"; break;
                    case "Ja": output = "Yes"; break;
                    case "Bestätigen": output = "Confirm"; break;
                    case "Ausrüsten": output = "Equip"; break;
                    case "Totally": output = "Totally"; break;
                    case "Sell": output = input; break;
                    case "Equip": output = input; break;
                    default:
                        // A non-empty unknown key is logged with the GameObject's name and
                        // replaced by a visible marker: "Foo" becomes "No Loca for : Foo". A null
                        // input also passes this test and yields "No Loca for : ", because null
                        // concatenates as empty text.
                        if (input != string.Empty)
                        {
                            Debug.Log (gameObject.name + ": No English translation available for " + input);
                            output = "No Loca for : " + input;
                        }
                        else
                        {
                            // Empty labels stay empty instead of showing the marker.
                            output = input;
                        }
                        break;
                }
                break;
                #endregion ENGLISH

                #region SWEDISH CHEF
            // The Swedish Chef, Dothraki and Germanish tables share the core keys of the English
            // table but have fewer entries. Keys such as "Optionen", "Diamanten" or "Sell"
            // therefore reach their default branch in these languages.
            case Language.SwedishChef:
                switch (input)
                {
                    case "Diamant": output = "Deeemund"; break;
                    case "Stufe": output = "Lefel"; break;
                    case "Gold": output = "Guld"; break;
                    case "Aktion": output = "Ecshun"; break;
                    case "Aktionpunkte": output = "Ecshun Pueents"; break;
                    case "Erfahrung": output = "Ixpereeence-a"; break;
                    case "Erfahrungspunkte": output = "Ixpereeence-a Pueents"; break;
                    case "Ebene": output = "Lefel"; break;
                    case "Keine Action Points": output = "Nu Ecshun Pueents"; break;
					case "Naechster AP in": output = "Moore Ecshun een"; break;
                    case "Leben": output = "Heelt"; break;
                    case "Rasse:": output = "Rece:"; break;
                    case "Karte": output = "Mep"; break;
                    case "Staerke": output = "Strengt"; break;
                    case "Intelligenz": output = "Intelleegence"; break;
                    case "Geschwindigkeit": output = "Ineetietife"; break;
                    case "Ausdauer": output = "Indoorunce"; break;
                    case "Verteidigung": output = "Deffense"; break;
                    case "Resistenz": output = "Reseestunce"; break;
                    case "Schaden": output = "Demege"; break;
                    case "Elementarritter": output = "Elementel Kneeght"; break;
                    case "Deutsch": output = "German"; break;
                    case "Englisch": output = "English"; break;
                    case "Muppetkoch": output = "Bork Bork Bork"; break;
                    case "Dothraki": output = input; break;
                    case "Denglisch": output = "Germaneesh"; break;
                    case "Mana": output = "Muna"; break;
                    case "Leer": output = "Empty"; break;
                    case "Astralpunkte": output = "Estrel Inergy"; break;
                    default:
                        // Unlike English, the placeholder here does not contain the key. Only the
                        // log line names it, so several missing strings all display the same text.
                        if (input != string.Empty)
                        {
                            Debug.Log("Nu Svedeesh Cheff trunsleshun efeeeleble fur " + input);
                            output = "Errur! Bork Bork Bork!";
                        }
                        else
                        {
                            output = input;
                        }
                        break;
                }
                break;
                #endregion SWEDISH CHEF

                #region DOTHRAKI
            case Language.Dothraki:
                switch (input)
                {
                    case "Diamant": output = "Mas Negwin"; break;
                    case "Stufe": output = "Oakah"; break;
                    case "Gold": output = "Mas Tawak"; break;
                    case "Aktion": output = "Tikh"; break;
                    case "Aktionpunkte": output = "Tikh Eleisosakh:"; break;
                    case "Erfahrung": output = "Athvillar:"; break;
                    case "Erfahrungspunkte": output = "Athvillar Eleisosakh"; break;
                    case "Ebene": output = "Oakah"; break;
                    case "Keine Action Points": output = "Vos Tikh Eleisosakh"; break;
					case "Naechster AP in": output = "Ale Tikh Eleisosakh"; break;
                    case "Leben": output = "Sharat"; break;
                    case "Rasse:": output = "Kimisir:"; break;
                    case "Karte": output = "Tihikhziri"; break;
                    case "Staerke": output = "Meso"; break;
                    case "Intelligenz": output = "Dirgat"; break;
                    case "Geschwindigkeit": output = "Athdikar"; break;
                    case "Ausdauer": output = "Nizhat"; break;
                    case "Verteidigung": output = "Shor Tawakof"; break;
                    case "Resistenz": output = "Athniqar"; break;
                    case "Schaden": output = "Annithat"; break;
                    case "Elementarritter": output = "Rhaesheser Lajat"; break;
                    case "Deutsch": output = "German"; break;
                    case "Englisch": output = "English"; break;
                    case "Muppetkoch": output = "Bork Bork Bork"; break;
                    case "Dothraki": output = input; break;
                    case "Denglisch": output = "Germanish"; break;
                    case "Mana": output = "Zhor"; break;
                    case "Leer": output = "Menat"; break;
                    case "Astralpunkte": output = "Sharat Rhaesheser"; break;
                    default:
                        // The same rule as the other defaults applies: non-empty or null keys get
                        // the fixed placeholder "Ojil!", and empty ones stay empty.
                        if (input != string.Empty)
                        {
                            Debug.Log("Ase vos she Dothraki ha " + input);
                            output = "Ojil!";
                        }
                        else
                        {
                            output = input;
                        }
                        break;
                }
                break;
                #endregion DOTHRAKI

                #region GERMANISH
            case Language.Germanish:
                switch (input)
                {
                    case "Diamant": output = "Blingiesteinen"; break;
                    case "Stufe": output = "Das Level!"; break;
                    case "Gold": output = "Das Bling"; break;
                    case "Aktion": output = "Achtung!"; break;
                    case "Aktionpunkte": output = "Das Achtung! Pointen"; break;
                    case "Erfahrung": output = "Derlearnin"; break;
                    case "Erfahrungspunkte": output = "Derlearnin Pointen"; break;
                    case "Ebene": output = "Der Level"; break;
                    case "Keine Action Points": output = "No Havin Das Aktion"; break;
					case "Naechster AP in": output = "Gettin der Aktion in"; break;
                    case "Leben": output = "Das Leifen"; break;
                    case "Rasse:": output = "Das ist:"; break;
                    case "Karte": output = "Der Mappen"; break;
                    case "Staerke": output = "Das Flexen"; break;
                    case "Intelligenz": output = "Der Brainen"; break;
                    case "Geschwindigkeit": output = "Gerspeeden"; break;
                    case "Ausdauer": output = "Golongtime"; break;
                    case "Verteidigung": output = "Ouchen No Matter"; break;
                    case "Resistenz": output = "Laff At Der Magik"; break;
                    case "Schaden": output = "Der Ouch"; break;
                    case "Elementarritter": output = "Bravadoman"; break;
                    case "Deutsch": output = "Das Deutsch!"; break;
                    case "Englisch": output = "Der Foreign"; break;
                    case "Muppetkoch": output = "Bork Bork Bork"; break;
                    case "Dothraki": output = input; break;
                    case "Denglisch": output = "Better Deutsch"; break;
                    case "Mana": output = "Sparklepoken"; break;
                    case "Leer": output = "Farfrumpoopen"; break;
                    case "Astralpunkte": output = "Sternepupsen"; break;
                    default:
                        // Non-empty or null keys become "Duhmkoff!" after logging, and empty ones
                        // pass through.
                        if (input != string.Empty)
                        {
                            Debug.Log("Nein languageworden for die " + input);
                            output = "Duhmkoff!";
                        }
                        else
                        {
                            output = input;
                        }
                        break;
                }
                break;
                #endregion GERMANISH

            // Reached only when language holds a number outside the five named members, for
            // example after GetLanguage casts an out-of-range value. In that case output stays
            // null.
            default: Debug.Log("Chosen language not available!"); break;
        }

        // Null reaches callers only from the branch above, or from Deutsch when the input itself
        // was null.
        return output;
    }

    /// <summary>
    /// Refreshes the language before each lookup, so a change to GameManager's language takes
    /// effect on the next call without re-enabling the component.
    /// </summary>
    public string Loca(string input)
    {
        GetLanguage();
        return BaseLoca(input);
    }

    /// <summary>
    /// Resolves the language in priority order. GameManager's value comes first. If reading it
    /// throws, the stored "GameLanguage" preference is used. Without that key, the device's system
    /// language decides.
    /// </summary>
    protected void GetLanguage()
    {
        try
        {
            // The int round trip converts between the two enum types by number, not by name. A
            // GameManager value of 1 becomes Deutsch here whatever it is called there.
            int lan = (int)GameManager.Instance.Language;
            language = (Language)lan;
        }
        catch
        {
            // Only reached when reading GameManager.Instance.Language throws, for example when
            // Instance is null. The enum cast itself does not throw for any int.
            if (PlayerPrefs.HasKey("GameLanguage"))
            {
                SetLanguage(PlayerPrefs.GetString("GameLanguage"));
            }
            else
            {
                // Application.systemLanguage is compared by its enum name. "German" selects
                // Deutsch, and every other system language selects English.
                switch (Application.systemLanguage.ToString())
                {
                    case "German": SetLanguage("Deutsch"); break;
                    default: SetLanguage("English"); break;
                }
            }
        }
    }

    /// <summary>
    /// Maps a stored language name onto the enum. Anything unrecognised, including "Deutsch" itself
    /// and an empty string, falls to the Deutsch default.
    /// </summary>
    void SetLanguage(string pLanguage)
    {
        switch (pLanguage)
        {
            case "English": language = Language.English; break;
            case "Dothraki": language = Language.Dothraki; break;
            // Matches "SwedishChef" written without a space.
            case "SwedishChef": language = Language.SwedishChef; break;
            case "Germanish": language = Language.Germanish; break;
            default: language = Language.Deutsch; break; // set german as default value
        }
    }

}
