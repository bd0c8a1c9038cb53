/*
 * Adds map names, map descriptions and other menu strings in front of the lower translation tiers.
 * Loca calls the inherited GetLanguage and then Tier3Loca, which checks this menu table for the
 * current language and hands every unmatched key to Tier2Loca. A key matched here therefore never
 * reaches Tier2Loca, even if that tier also defines it. Awake picks a starting language from the
 * current profile's PlayerPrefs entry, using the same string matching as LocaHandler's Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuLoca : GUILoca
{
    private static Dictionary<string, int> bowdlerStrings;
    private static Dictionary<string, int> piratenStrings;
    private static Dictionary<string, int> denglishStrings;
    private static Dictionary<string, int> dothrakiStrings;
    private static Dictionary<string, int> swedishChefStrings;
    private static Dictionary<string, int> muppetKochStrings;

    public void Awake()
    {
		// The key is "Profile" + GameManager.Profile + "Language". A missing key reads as an empty
		// string and selects Deutsch, and "Swedish Chef" is matched with its space.
		switch (PlayerPrefs.GetString("Profile"+GameManager.Profile+"Language"))
		{
		case "English": language = Language.English; break;
		case "Deutsch": language = Language.Deutsch; break;
		case "Swedish Chef": language = Language.SwedishChef; break;
		case "Dothraki": language = Language.Dothraki; break;
		case "Germanish": language = Language.Germanish; break;
		default: language = Language.Deutsch; break; // set german as default value
		}
    }

    /// <summary>
    /// Returns the menu translation for input in the current language, or delegates to Tier2Loca
    /// when this table has no entry. Unknown keys therefore get whatever result that method
    /// produces. The MapName and MapDesc keys are identifiers rather than display text, and every
    /// language lists all eight of them.
    /// </summary>
    protected string Tier3Loca(string input)
    {
        // Stays null only when language has no case below, because every table's default assigns
        // Tier2Loca's result.
        string output = null;

        switch (language)
        {
                #region DEUTSCH
            // Deutsch needs the MapName and MapDesc entries too, because those keys are not
            // readable German. "Errungenschaften" maps to itself, so it is settled here rather
            // than passed down.
            case Language.Deutsch:
                switch (input)
                {
                    case "MapNameCity": output = "Greifenfurt"; break;
                    case "MapNameWood": output = "Reichsforst"; break;
                    case "MapNameCave": output = "Kristallhöhle"; break;
					case "MapNameCata": output = "Der Dunkle Turm"; break;
                    case "MapDescCity": output = "Greifenfurt wurde von finsteren Mächten angegriffen und befindet sich gerade wieder im Neuaufbau. Auch wenn die Handelsrouten zusammengebrochen und die Tochter des Barons entführt wurde, besitzt die Stadt noch genügend Vorräte, um den wackeren Kriegern der Markgrafschaft, genügend Ausrüstung und Tränke anzubieten."; break;
                    case "MapDescWood": output = "Der Reichsforst in Greifenfurt ist bekannt für seine gefährlichen Tiere, die sich durch das Gehölz schleichen, immer auf der Suche nach ahnunglosen Reisenden, die als Futter dienen. Euer Meister hat diese Stelle auserkoren, um Euch eine gefährliche Prüfung zu unterziehen. Ihr werdet 30 Ebenen des Forstes erforschen müssen, um die Stelle der Prüfung zu erreichen."; break;
					case "MapDescCave": output = "Hinter den Wäldern von Greifenfurt taucht im fahlen Licht das mächtige Gebirge der Finsterkamm auf. Am Fuß der Berge befindet sich der Eingang zu einer geheimnisvollen Höhle, zu der schon viele gruselige Geschichten erzählt wurden. Die Kristallhöhle ist 50 Ebenen tief. Was sich in den dunkelsten Tiefen verbirgt, vermögen nur die mutigsten Helden Aventuriens zu berichten."; break;
                    case "MapDescCata": output = "Zwischen den gewaltigen Bergen der Finsterkamm liegt ein vermeintlich verlassener Turm. Stummes Stöhnen dringt aus seinem mysteriösen Inneren hervor. Die Legenden über diesen gewaltigen Turm sind zahlreich und einzigartig. Ganze 100 Ebenen soll er beherbergen. Der perfekte Platz für die mächtigsten Kreaturen, die die Dunkelheit hervorbringen vermag."; break;
                    case "Errungenschaften": output = "Errungenschaften"; break;
                    // "Höchstes Level:" is shown as "Erreichte Ebene:" here and as "Highest Level
                    // Reached:" in English. Swedish Chef, Dothraki and Germanish have no entry for
                    // it and pass it on to Tier2Loca.
                    case "Höchstes Level:": output = "Erreichte Ebene:"; break;
                    // Any other key goes down the chain, and Tier2Loca's result is returned
                    // unchanged.
                    default: output = Tier2Loca(input); break;
                }
                break;
            #endregion DEUTSCH

                #region ENGLISH
            // English has the largest menu table, sixteen entries. Beyond the map texts it adds
            // item and achievement labels such as "Typ", "Errungenschaften" and "Abenteuer
            // Komplett".
            case Language.English:
                switch (input)
                {
					case "MapNameCity": output = "Griffinsford"; break;
					case "MapNameWood": output = "Realmswood"; break;
					case "MapNameCave": output = "Crystal Cavern"; break;
					case "MapNameCata": output = "The Dark Tower"; break;
					case "MapDescCity": output = "Griffinsford was savagely attacked by dark forces and is currently in a state of repair. Although trade routes have been disrupted and the daughter of the Baron has been abducted, there are enough supplies left in the city for heroes and adventurers to purchase."; break;
					case "MapDescWood": output = "Realmswood has always been known for its dangerous wildlife, sneaking through the brush and presenting a detriment to many an unwary traveler. Your Master has chosen this as your training ground, and the first step in your journey towards the Dark Tower and Emily."; break;
					case "MapDescCave": output = "Beyond Realmswood, shrouded in pale light, stands a mighty mountain range, the Shadowspires. At the foot of the nearest mountain nestles a mysterious cave. A place filling much of local lore and myth. Fifty caverns lie within, each with its own dangers. What lies in its darkest depths, only the bravest of heroes could say, had ever one returned."; break;
					case "MapDescCata": output = "There, hidden from view by mountains, stands a seemingly abandoned tower. Muffled moans that may or may not be wind rise from its interior. Legends of the tower are as numerous as they are terrifying. It is said that 100 levels are contained within, home to the mightiest creatures the darkness can spew forth."; break;
                    case "Typ": output = "Type"; break;
                    case "Itemlevel": output = "Item Level"; break;
                    case "Standardschwert": output = "Standard Blade"; break;
                    case "Errungenschaften": output = "Achievements"; break;
                    // "Lehrmeister" also appears in LocaHandler's English table. On this path the
                    // entry here is the one used, because a match stops the lookup before
                    // Tier2Loca.
                    case "Lehrmeister": output = "Mentor"; break;
                    case "Elementarkrieger": output = "Elemental Knight"; break;
                    case "Höchstes Level:": output = "Highest Level Reached:"; break;
                    case "Abenteuer Komplett": output = "Adventure Complete"; break;
                    default: output = Tier2Loca(input); break;
                }
                break;
            #endregion ENGLISH

                #region SWEDISH CHEF
            // Swedish Chef, Dothraki and Germanish each cover the eight map keys plus "Typ",
            // "Itemlevel" and "Standardschwert", eleven keys in all. Achievement and adventure
            // strings go to Tier2Loca.
            case Language.SwedishChef:
				switch (input)
                {
                    case "MapNameCity": output = "Leeght Ceety"; break;
                    case "MapNameWood": output = "Derk Trees"; break;
					case "MapNameCave": output = "Crystel Cefern"; break;
					case "MapNameCata": output = "Zee Derk Tooer"; break;
					case "MapDescCity": output = "Thees oonce-a peeceffool ceety ves recently beseeeged by derkness und is steell recufereeng frum zeem etteck. Elthuoogh trede-a ruootes ere-a brukee und zee preencess meessing, Leeght Ceety steell hulds inuoogh in reshun und edfentooreeng geer tu be-a a hoob fur edfentoorers und herues."; break;
					case "MapDescWood": output = "Dooskvuud hes elveys beee knoon fur its dungeruoos veeldliffe-a, sneekeeng thruoogh zee broosh und presenteeng a detreement tu muny un unvery trefeler. Yuoor Mester hes chusee thees es yuoor treeening gruoond, und zee furst step in yuoor juoorney tooerds zee Derk Tooer und zee preencess veethin."; break;
					case "MapDescCave": output = "Beyund Dooskvuud, shruooded in pele-a leeght, stunds a meeghty muoonteeen runge-a. Et zee fuut ooff zee neerest muoonteeen nestles a mystereeuoos cefe-a. A plece-a feelling mooch ooff lucel lure-a und myt. Seexty ceferns leee-a veethin, iech veet its oovn dungers. Vhet leees in its derkest depths, oonly zee brefest ooff herues cuoold sey, hed ifer oone-a retoorned."; break;
					case "MapDescCata": output = "Zeere-a, heeddee frum feeoo by muoonteeens, stunds a seemeengly ebunduned tooer. Mooffffled muuns thet mey oor mey nut be-a veend reese-a frum its intereeur. Legends ooff zee tooer ere-a es noomeruoos es zeey ere-a terreeffying. It is seeed thet 100 lefels ere-a cunteeened veethin, hume-a tu zee meeghtiest creetoores zee derkness cun spoo furt."; break;
                    // "Typ" gives "Type", the same text as English.
                    case "Typ": output = "Type"; break;
                    case "Itemlevel": output = "Item Lefel"; break;
                    case "Standardschwert": output = "Stunderd Blede"; break;
                    default: output = Tier2Loca(input); break;
                }
                break;
            #endregion SWEDISH CHEF

                #region DOTHRAKI
                // Dothraki keeps the same eleven keys. Its "Itemlevel" text reuses "Oakah", the
                // word LocaHandler's Dothraki table gives for "Stufe".
                case Language.Dothraki:
                    switch (input)
                    {
                        case "MapNameCity": output = "Vaes Shekhikh"; break;
                        case "MapNameWood": output = "Ao Qevir"; break;
                        case "MapNameCave": output = "Dan Renrenoh"; break;
                        case "MapNameCata": output = "Zhokwa Okrenegwin"; break;
                        case "MapDescCity": output = "Ao hrakkarikh vos athvilajeerar vas. Vas kolat. Jerat samva,  khalakki som, Vas Shekhikh ray san vovi ma shor tawakofi ha lajaki."; break;
                        case "MapDescWood": output = "Ao Qevir ray zhowak rhoai. Rhoai aresat mra athaozar qevir, ma ildat tokik verak. Yeri akkelenak okkat Ao Qevir ha lajilat. Mae ataki ifat she yeri verat."; break;
                        case "MapDescCave": output = "Irge Ao Qevir, hatif naqis shekhik, krazaaji kovarat. Torga ataki krazaaj, at renrenoh. San astolat ray Dan Renrenoh. Mae ray chizhinda gache."; break;
                        case "MapDescCata": output = "Rekke, Zhokwa Okrenegwin aresat irge krazaaji.   Haf laqat yatholat. Zhokwa Okrenegwin ray ken gache. Gachei ray haj ao ivezho."; break;
                        case "Typ": output = "Saccheya"; break;
                        case "Itemlevel": output = "Vekhikh Oakah"; break;
                        case "Standardschwert": output = "Arakh"; break;
                        default: output = Tier2Loca(input); break;
                    }
                    break;
                #endregion DOTHRAKI

                #region GERMANISH
            // Germanish keeps the same eleven keys. Its "Itemlevel" result "Der Level" matches the
            // "Ebene" text in LocaHandler's Germanish table.
            case Language.Germanish:
                switch (input)
                {
					case "MapNameCity": output = "Glowinderplace"; break;
					case "MapNameWood": output = "Darkinscary"; break;
					case "MapNameCave": output = "Shiney Holindirt"; break;
					case "MapNameCata": output = "Der Pooperhaus"; break;
					case "MapDescCity": output = "Houseinplace wasen der happysingy, den ouchymaken von das darken. Hausinplace ist getting das besser now. Der buy and das sell ist kaputt, but Glowinderplace ist haven much shineyforhittin and shineyforwearin das haudegen can haven for das price."; break;
					case "MapDescWood": output = "Darkinscary ist haven many pointenteether ouchythings. Der ist sneakin in der twig und leaf und ist ouchmakin on das walkinderstupid. You haven bossyfuerer makes du goin to das place for learnin to swing das sword like ein pro."; break;
					case "MapDescCave": output = "Ist makin you squinty with der stupidfog, ist der being ein giant many rocksteins. Ist der understeinen ein holen in der boden. Glowinderplacefolk ist gerspeakin many scaries offen das holen. Holen ist having sixty moreholen."; break;
					case "MapDescCata": output = "Das stoney stickinfromderground! Ist being dark, ist being bad, ist havin der missin girlygirl."; break;
                    case "Typ": output = "Typen"; break;
                    case "Itemlevel": output = "Der Level"; break;
                    case "Standardschwert": output = "Normal Stickenpoker"; break;
                    default: output = Tier2Loca(input); break;
                }
                break;
            #endregion GERMANISH

            // Reached only if language holds a number outside the five named members. Output then
            // stays null, and Tier2Loca is not consulted.
            default: Debug.Log("Chosen language not available for this category"); break;
        }

        // Null comes back only from the branch above or from whatever Tier2Loca returns.
        return output;
    }

    /// <summary>
    /// Calls GetLanguage before Tier3Loca, so each translation uses the language current at call
    /// time. MenuTranslator calls this right after adding the component.
    /// </summary>
    public string Loca(string input)
    {
        GetLanguage();
        return Tier3Loca(input);
    }
}
