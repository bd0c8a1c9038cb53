/*
 * Supplies the game's interface text in the language chosen for the current profile. Each lookup
 * picks a text by a key and the language field that this class inherits. Awake reads the profile's
 * stored language name from PlayerPrefs into that field and falls back to Deutsch. Loca takes a
 * German string key and hands it to Tier2Loca, which switches first on the language and then on
 * the exact key, passing any unmatched key on to BaseLoca. LocaGui does the same for a GuiContent
 * value, with one inner language switch per value and a fixed fallback text when either switch has
 * no match; both public lookups call GetLanguage before the language is read.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Text;

public class GUILoca : LocaHandler
{
    /// <summary>
    /// Every member has an explicit int value, so a member keeps its number when others are
    /// reordered or inserted around it. Values run from 0 to 127 and resume at 201, leaving 128 to
    /// 200 unnamed. A cast such as (GuiContent)150 is still legal C#, but it names no member, so
    /// LocaGui returns its outer default text for it. A new member given a number already in use
    /// becomes an alias of the older name, and a LocaGui case for both names would then fail to
    /// compile as a duplicate label.
    /// </summary>
    public enum GuiContent : int
    {
        /// <summary>
        /// The three race members each have a LocaGui case with text for all five listed languages.
        /// RasseElf gives Elf in both Deutsch and English through a shared pair of case labels.
        /// RasseMensch gives Mensch or Human. RasseUntot's case returns Zwerg in Deutsch and Dwarf
        /// in English, so callers asking for that race label must pass RasseUntot, whatever word
        /// they expect to see.
        /// </summary>
        RasseElf = 0,
        RasseMensch = 1,
        RasseUntot = 2,
        /// <summary>
        /// The three bonus members have LocaGui cases whose Deutsch and English texts are identical
        /// to the BonusUntot, BonusMensch and BonusElf keys in Tier2Loca. For example, BonusMensch
        /// gives "Bonus: Körperkraft" in Deutsch on either path. The two paths keep separate
        /// copies, though, so editing the wording in one place leaves the other unchanged.
        /// </summary>
        BonusUntot = 3,
        BonusMensch = 4,
        BonusElf = 5,
        /// <summary>
        /// SpielerTodMsg gives "Ihr seid gestorben!" in Deutsch and "You are dead!" in English.
        /// YouAreDead gives the same Deutsch text but "You are dead" without the exclamation mark.
        /// The Tier2Loca key "Du bist tot" gives a third variant ending in a full stop. Each of the
        /// three is stored on its own, so a wording change has to be made in each place that should
        /// follow it.
        /// </summary>
        SpielerTodMsg = 6,
        SpielerTodBtn = 7,
        /// <summary>
        /// MapHeadline, MapButton and MapLevelReq have a language switch in LocaGui. The four
        /// MapName members and the four MapDesc members return a literal equal to their own member
        /// name, whatever the language.
        /// </summary>
        MapHeadline = 8,
        MapButton = 9,
        MapNameCity = 10,
        MapNameWood = 11,
        MapNameCave = 12,
        MapNameCata = 13,
        MapLevelReq = 14,
        MapDescCity = 15,
        MapDescWood = 16,
        MapDescCave = 17,
        MapDescCata = 18,

        /// <summary>
        /// Map1, Map2 and Map3 have no case in LocaGui, so a lookup of any of them falls to the
        /// outer default and returns "-missing translation?-".
        /// </summary>
        Map1 = 19,
        Map2 = 20,
        Map3 = 21,

        /// <summary>
        /// The seven attribute names, 22 to 28, are paired with description members numbered 246 to
        /// 252 further down. The pairs are not adjacent numbers, so name + 224 happens to give the
        /// matching Desc member (22 + 224 = 246). Every name and description has its own LocaGui
        /// case with a branch for each of the five listed languages.
        /// </summary>
        AttributeStrength = 22,
        AttributeIntelligence = 23,
        AttributeInitiative = 24,
        AttributeEndurance = 25,
        AttributeArmor = 26,
        AttributeResistance = 27,
        AttributeDamage = 28,

        /// <summary>
        /// Level is switched on language and ends with a colon in every branch ("Stufe:",
        /// "Level:"). Action and Life return one fixed literal each, whatever the language, because
        /// their LocaGui cases contain no inner switch.
        /// </summary>
        Level = 29,
        Action = 30,
        Life = 31,
        /// <summary>
        /// Experiance, with this spelling, is the name the code must use. Its LocaGui case gives
        /// "Erfahrung" in Deutsch and "Experience" in English, and "Erfahrung" again for any
        /// language value not listed.
        /// </summary>
        Experiance = 32,
        /// <summary>
        /// InventoryTyp and InventoryItemLevel have language-switched cases in LocaGui.
        /// InventoryButton1 to InventoryButton5 have none, so they come back as "-missing
        /// translation?-".
        /// </summary>
        InventoryTyp = 33,
        InventoryItemLevel = 34,
        InventoryButton1 = 35,
        InventoryButton2 = 36,
        InventoryButton3 = 37,
        InventoryButton4 = 38,
        InventoryButton5 = 39,
        /// <summary>
        /// MainDungeon through MainRace, the three Dungeon members and PostfightLevelDepth each map
        /// to a fixed literal in LocaGui with no language switch, so every language gets the same
        /// text.
        /// </summary>
        MainDungeon = 40,
        MainInventory = 41,
        MainSkills = 42,
        MainMarket = 43,
        MainRace = 44,
        DungeonWoods = 45,
        DungeonCave = 46,
        DungeonDungeon = 47,
        PostfightLevelDepth = 48,
        /// <summary>
        /// PostfightPickup and PostfightDiscard are switched on language. PostfightDiscard's
        /// Deutsch and English texts ("Wegwerfen", "Discard") are the same as GeneralDiscard's, but
        /// the two are stored separately.
        /// </summary>
        PostfightPickup = 49,
        PostfightDiscard = 50,
        /// <summary>
        /// PrefightBtnFight and PrefightBtnRetreat return fixed literals without a language switch.
        /// The two PrefightPlaceholder members have no case and return "-missing translation?-".
        /// </summary>
        PrefightBtnFight = 51,
        PrefightBtnRetreat = 52,
        PrefightPlaceholder1 = 53,
        PrefightPlaceholder2 = 54,
        /// <summary>
        /// SkillTyp, SkillQuali and SkillButton1 to SkillButton4 have no case in LocaGui. Any
        /// lookup of them returns the outer default "-missing translation?-".
        /// </summary>
        SkillTyp = 55,
        SkillQuali = 56,
        SkillButton1 = 57,
        SkillButton2 = 58,
        SkillButton3 = 59,
        SkillButton4 = 60,
        /// <summary>
        /// All nine equipment members have a LocaGui case covering the five listed languages.
        /// Tier2Loca has its own equipment keys such as "Helm" and "Schulter", with English texts
        /// that are not always the same as these: EquipmentHead gives "Helm" in English while the
        /// Tier2Loca key "Helm" gives "Helmet". The path a caller uses therefore decides the
        /// wording.
        /// </summary>
        EquipmentHead = 61,
        EquipmentShoulder = 62,
        EquipmentBreast = 63,
        EquipmentHands = 64,
        EquipmentLegs = 65,
        EquipmentFeet = 66,
        EquipmentPet = 67,
        EquipmentPotion = 68,
        EquipmentWeapon = 69,
        /// <summary>
        /// PurchaseTooLessDiamonds, its Headline and its GetMoreButton have cases in LocaGui. The
        /// GetMoreButton texts for Deutsch and English contain "\n", so they render on two lines.
        /// The two Placeholder members have no case and return "-missing translation?-".
        /// </summary>
        PurchaseTooLessDiamonds = 70,
        PurchaseTooLessDiamondsHeadline = 71,
        PurchaseTooLessDiamondsGetMoreButton = 72,
        PurchaseTooLessDiamondsPlaceholder = 73,
        PurchaseTooLessDiamondsPlaceholder2 = 74,
        /// <summary>
        /// GeneralCancel, Continue, Tier, One to Five, Blank, Ok, Sell and Discard have LocaGui
        /// cases. GeneralBlank returns a single space in every branch, not an empty string.
        /// GeneralPlaceholder12 to GeneralPlaceholder20 have no case and return "-missing
        /// translation?-".
        /// </summary>
        GeneralCancel = 75,
        GeneralContinue = 76,
        GeneralTier = 77,
        GeneralOne = 78,
        GeneralTwo = 79,
        GeneralThree = 80,
        GeneralFour = 81,
        GeneralFive = 82,
        GeneralBlank = 83,
        GeneralOk = 84,
        GeneralSell = 85,
        GeneralDiscard = 86,
        GeneralPlaceholder12 = 87,
        GeneralPlaceholder13 = 88,
        GeneralPlaceholder14 = 89,
        GeneralPlaceholder15 = 90,
        GeneralPlaceholder16 = 91,
        GeneralPlaceholder17 = 92,
        GeneralPlaceholder18 = 93,
        GeneralPlaceholder19 = 94,
        GeneralPlaceholder20 = 95,
        /// <summary>
        /// HeadlineDiamondsUnkown is written with a lower-case l and this spelling, while the
        /// numbered members use HeadLineDiamondsQ; names must be typed exactly as declared.
        /// HeadlineDiamondsUnkown and Q7 to Q9 have no LocaGui case. Q1 to Q6 each return a
        /// headline for a larger amount of diamonds.
        /// </summary>
        HeadlineDiamondsUnkown = 96,
        HeadLineDiamondsQ1 = 97,
        HeadLineDiamondsQ2 = 98,
        HeadLineDiamondsQ3 = 99,
        HeadLineDiamondsQ4 = 100,
        HeadLineDiamondsQ5 = 101,
        HeadLineDiamondsQ6 = 102,
        HeadLineDiamondsQ7 = 103,
        HeadLineDiamondsQ8 = 104,
        HeadLineDiamondsQ9 = 105,
        /// <summary>
        /// DescDiamondsUnknown and DescDiamondsQ1 to Q6 have LocaGui cases. Q7 to Q9 do not, so
        /// they return "-missing translation?-". For English, every one of these cases returns the
        /// same sentence, while the Deutsch texts differ per tier.
        /// </summary>
        DescDiamondsUnknown= 106,
        DescDiamondsQ1 = 107,
        DescDiamondsQ2 = 108,
        DescDiamondsQ3 = 109,
        DescDiamondsQ4 = 110,
        DescDiamondsQ5 = 111,
        DescDiamondsQ6 = 112,
        DescDiamondsQ7 = 113,
        DescDiamondsQ8 = 114,
        DescDiamondsQ9 = 115,
        /// <summary>
        /// GoldMemberAtDiamondbuy has a full five-language case describing the gold member status
        /// given by a purchase.
        /// </summary>
        GoldMemberAtDiamondbuy = 116,
        /// <summary>
        /// SkillFound has a five-language case; English reads "You found a new skill!".
        /// </summary>
        SkillFound = 117,
        /// <summary>
        /// SkillBonus1 and SkillBonus2 have five-language cases. SkillBonus3 to SkillBonus5 have
        /// none and return "-missing translation?-".
        /// </summary>
        SkillBonus1 = 118,
        SkillBonus2 = 119,
        SkillBonus3 = 120,
        SkillBonus4 = 121,
        SkillBonus5 = 122,
        /// <summary>
        /// SkillSkill has a case returning "Skill" in both Deutsch and English. SkillPH2 to
        /// SkillPH5 have no case.
        /// </summary>
        SkillSkill = 123,
        SkillPH2 = 124,
        SkillPH3 = 125,
        SkillPH4 = 126,
        SkillPH5 = 127,
        
        //Potions
        PotionHeal1 = 201,
        PotionHeal2 = 202,
        PotionHeal3 = 203,
        PotionEnergy1 = 204,
        PotionEnergy2 = 205,
        PotionEnergy3 = 206,
        PotionGod = 207,
        PotionXP1 = 208,
        PotionXP2 = 209,
        PotionxP3 = 210,
        /// <summary>
        /// The Desc members sit ten above their potion name, e.g. PotionHeal1 201 and
        /// PotionHeal1Desc 211. This spacing holds for the ten names at 201 to 210, but the mana
        /// potions added later do not follow it.
        /// </summary>
        PotionHeal1Desc = 211,
        PotionHeal2Desc = 212,
        PotionHeal3Desc = 213,
        PotionEnergy1Desc = 214,
        PotionEnergy2Desc = 215,
        PotionEnergy3Desc = 216,
        PotionGodDesc = 217,
        PotionXP1Desc = 218,
        PotionXP2Desc = 219,
        PotionxP3Desc = 220,
        /// <summary>
        /// PotionPH1 to PotionPH4 have no LocaGui case, so they return "-missing translation?-".
        /// </summary>
        PotionPH1 = 221,
        PotionPH2 = 222,
        PotionPH3 = 223,
        PotionPH4 = 224,

        /// <summary>
        /// SkillInventarSlot's English text is "Buy more skill slots", and its Deutsch text is
        /// "Zusätzlicher Inventarslot". Its case has branches only for Deutsch, English and
        /// Dothraki, so Germanish and SwedishChef get the inner default "mnsch".
        /// SkillInventarSlotDesc covers all five languages.
        /// </summary>
        SkillInventarSlot = 225,
        SkillInventarSlotDesc = 226,

        /// <summary>
        /// The five Stats members, LeaveDungeon, the victory, death and retreat texts and the three
        /// Items members all have LocaGui cases. The StatsGold, StatsBosses and StatsLevels texts
        /// end in a colon and a space, so appending a count such as 120 to the English StatsGold
        /// text gives "Looted Ducats: 120".
        /// </summary>
        StatsGold = 227,
        StatsBosses = 228,
        StatsLevels = 229,
        StatsHeadline = 230,
        StatsBestHeadLine = 231,
        LeaveDungeon = 232,
        YouAreVictorious = 233,
        YouAreDead = 234,
        ItemsGot = 235,
        ItemsLost = 236,
        ItemsSecured = 237,

        /// <summary>
        /// The two not-enough-diamonds and the two not-enough-gold members each have a
        /// five-language case. The Desc members hold the longer explanatory sentence shown with the
        /// short headline.
        /// </summary>
        ShopNotEnoughDiamonds = 238,
        ShopNotEnoughDiamondsDesc = 239,
        ShopNotEnoughGold = 240,
        ShopNotEnoughGoldDesc = 241,

        /// <summary>
        /// ItemEquipped and ItemThrow hold confirmation questions; their Deutsch and English texts
        /// contain "\n", so each renders over two lines.
        /// </summary>
        ItemEquipped = 242,
        ItemThrow = 243,

        /// <summary>
        /// NotEnoughAP and NotEnoughAPDesc have five-language cases. The Deutsch description
        /// mentions learning or upgrading a skill; the English one mentions only upgrading.
        /// </summary>
        NotEnoughAP = 244,
        NotEnoughAPDesc = 245,

        //Attributes
        AttributeStrengthDesc = 246,
        AttributeIntelligenceDesc = 247,
        AttributeInitiativeDesc = 248,
        AttributeEnduranceDesc = 249,
        AttributeArmorDesc = 250,
        AttributeResistanceDesc = 251,
        AttributeDamageDesc = 252,
        
        /// <summary>
        /// NotEnoughLevel and NotEnoughLevelDesc have five-language cases. The description refers
        /// to entering a dungeon.
        /// </summary>
        NotEnoughLevel  = 253,
        NotEnoughLevelDesc = 254,

        /// <summary>
        /// BonusAP has only Deutsch and English branches; any other language gets "mnsch".
        /// </summary>
        BonusAP  = 255,

        //Potion2
        PotionMana1 = 256,
        PotionMana2 = 257,
        PotionMana3 = 258,
        PotionMana1Desc = 259,
        PotionMana2Desc = 260,
        PotionMana3Desc = 261,

        /// <summary>
        /// SkipTut and BonusAPTitle each have only Deutsch and English branches. Other languages
        /// get "skip?" and "boss down!?" respectively.
        /// </summary>
        SkipTut = 262,
        BonusAPTitle = 263,
        /// <summary>
        /// The four Achievement members, Treasure and Victorious each have only Deutsch and English
        /// branches in LocaGui, and each has its own fallback literal for the other languages.
        /// </summary>
        AchievementPopupTitle = 264,
        AchievementPopupButton = 265,
        AchievementOpen = 266,
        AchievementAccomplished = 267,
        Treasure = 268,
        Victorious = 269,

        /// <summary>
        /// LevelUpPopupTitle and LevelUpPopupDesc have only Deutsch and English text, and fall back
        /// to "haste nicht!?" otherwise.
        /// </summary>
        LevelUpPopupTitle = 270,
        LevelUpPopupDesc = 271,

        /// <summary>
        /// GoldCurrency, GoblinInsuranceName and GoblinInsuranceDesc have Deutsch and English
        /// branches only, and all three fall back to "MoneyMoney" for other languages.
        /// </summary>
        GoldCurrency = 272,
        GoblinInsuranceName = 273,
        GoblinInsuranceDesc = 274,

        /// <summary>
        /// CategorySpecial has Deutsch and English text and falls back to "Superduper".
        /// YouRetreated has a five-language case. None has no case, so a lookup of GuiContent.None
        /// returns "-missing translation?-".
        /// </summary>
        CategorySpecial = 275,
        YouRetreated = 276,
        None = 277,
        
        /// <summary>
        /// The rate-game title and description have branches for all five listed languages. The
        /// description texts contain parentheses and a digit, which pass through unchanged.
        /// </summary>
        RateGamePopupTitle = 278,
        RateGamePopupDesc = 279,

        /// <summary>
        /// The Yes and No button texts are the highest numbered members at 280 and 281, and both
        /// have five-language cases. The trailing comma after the last member is legal in C# and
        /// makes no extra member.
        /// </summary>
        RateGamePopupButtonYes= 280,
        RateGamePopupButtonNo = 281,
    }

    /// <summary>
    /// Sets this.language from the name stored for the current profile, so that later lookups
    /// branch on it. Tier2Loca reads the field directly without calling GetLanguage, so a call to
    /// Tier2Loca made before this method has run sees whatever value the field held before.
    /// </summary>
    public void Awake()
    {
        // The key is built per profile: if GameManager.Profile is 1, the key read is
        // "Profile1Language". Each profile therefore keeps its own language, and changing
        // GameManager.Profile without running this again leaves the old language in the field.
        String bufferLanguage = PlayerPrefs.GetString("Profile" + GameManager.Profile + "Language");
        // C# matches a string switch by exact, case-sensitive equality. So "english", "English "
        // with a trailing space and "Deutsch\n" all miss every case and reach the default.
        switch (bufferLanguage)
        {
            // Only these five texts are recognised; each maps to the Language member of the same
            // meaning.
            case "English":
                this.language = Language.English;
                break;

            case "Deutsch":
                this.language = Language.Deutsch;
                break;

            // The stored text contains a space ("Swedish Chef") while the enum member does not, so
            // whatever writes the preference must write the spaced form for this case to match.
            case "Swedish Chef":
                this.language = Language.SwedishChef;
                break;

            // "Dothraki" maps to Language.Dothraki, which Tier2Loca and LocaGui both handle with
            // their own branches.
            case "Dothraki":
                this.language = Language.Dothraki;
                break;

            // This branch assigns through the bare field name; it is the same field the other
            // branches reach through this.
            case "Germanish":
                language = Language.Germanish;
                break;

            // Any text not listed, including the value read for a profile that never stored a
            // language, selects Deutsch. Deutsch is the fallback here, while LocaGui's inner
            // defaults are often English or other literals.
            default:
                this.language = Language.Deutsch;
                break;
        }
    }

    /// <summary>
    /// Second tier lockup within the interface category. The input is ALWAYS German and the language of choice is determined by this
    /// </summary>
    /// <param name="input"></param>
    /// <returns>the output string is determinded by the language selection</returns>
    protected string Tier2Loca(String input)
    {
        // Every branch that can match assigns output. Only the outer default leaves it null, so a
        // language outside the five handled ones makes this method return null.
        string output = null;

        // The outer switch picks a block of keys for the current language, and the inner switch
        // picks the text. Within one block each key can appear only once, because C# rejects
        // duplicate case labels. Across blocks, the same key can give different texts.
        switch (this.language)
        {
            // The Deutsch block holds the keys whose German display needs its own text. For
            // example, "Hoehle" becomes "Kristallhöhle", "Brust" becomes "Panzer" and
            // "InventarBack" becomes a two-line label. Keys that are not listed here, such as
            // "Profil" or "Inventar", go to BaseLoca.
            case Language.Deutsch:

                // The input must match a case label exactly; no trimming or case folding is done
                // first.
                switch (input)
                {
                    // "NichtImKampf" also exists in the English block, but not in the SwedishChef,
                    // Dothraki or Germanish blocks, so those three send it to BaseLoca.
                    case "NichtImKampf":
                        output = "im Kampf nicht möglich!";
                        break;
                    // Keys use ASCII spellings (oe, ue, ae) while the outputs carry umlauts. For
                    // example, "Rueckzug" gives "Rückzug", but passing "Rückzug" itself matches no
                    // label and goes to BaseLoca.
                    case "Hoehle":
                        output = "Kristallhöhle";
                        break;
                    case "Wald":
                        output = "Reichsforst";
                        break;
                    case "Dungeon":
                        output = "Abenteuer";
                        break;
                    case "Rueckzug":
                        output = "Rückzug";
                        break;
                    case "Bestaetigen":
                        output = "Bestätigen";
                        break;
                    case "Ausruesten":
                        output = "Ausrüsten";
                        break;
                    case "Abruesten":
                        output = "Ablegen";
                        break;
                    case "Zurueck":
                        output = "Zurück";
                        break;
                    case "Faehigkeiten":
                        output = "Fähigkeiten";
                        break;
                    // The Deutsch texts of the three bonus keys equal the Deutsch texts of the
                    // LocaGui BonusMensch, BonusElf and BonusUntot cases.
                    case "BonusMensch":
                        output = "Bonus: Körperkraft";
                        break;
                    case "BonusElf":
                        output = "Bonus: Klugheit";
                        break;
                    case "BonusUntot":
                        output = "Bonus: Konstitution";
                        break;
                    // "LevelUp" appears only in the Deutsch and English blocks. The other three
                    // languages send it to BaseLoca.
                    case "LevelUp":
                        output = "Stufe aufgestiegen!";
                        break;
                    case "Helm":
                        output = "Helm";
                        break;
                    case "Schulter":
                        output = "Schulter";
                        break;
                    case "Brust":
                        output = "Panzer";
                        break;
                    case "Hose":
                        output = "Hose";
                        break;
                    case "Haende":
                        output = "Hände";
                        break;
                    case "Schuhe":
                        output = "Schuhe";
                        break;
                    case "Waffe":
                        output = "Waffe";
                        break;
                    case "Gefaehrte":
                        output = "Gefährte";
                        break;
                    // The "\n" escapes split the question over three lines; the English block's
                    // text for this key also uses three lines.
                    case "ResetProfileQuestion":
                        output = "Bist du sicher,\ndass du dieses Profil\nneu belegen möchtest?";
                        break;
                    // "InventarBack" gives a two-line label in both Deutsch and English because of
                    // the embedded "\n".
                    case "InventarBack":
                        output = "Zum\nInventar";
                        break;
                    case "Trank":
                        output = "Trank";
                        break;
                    // The long description keys ("GoldDesc", "DiamantDesc", "GoldDescShop",
                    // "DiamantDescShop", "PotionDesc") exist only in the Deutsch and English
                    // blocks.
                    case "GoldDesc":
                        output = "Nach siegreichem Kampf findet Ihr einen Beutel voller glänzender Dukaten.";
                        break;
                    case "DiamantDesc":
                        output = "In einer Spalte gut versteckt, findet Ihr etwas Glänzendes, welches sich als wertvoller Diamant entpuppt!";
                        break;
                    case "GoldDescShop":
                        output = "Euer Geldbeutel ist leer und Ihr wollt Euch dringend ein paar Gegenstände kaufen? Kein Problem, für einige Diamanten könnt Ihr einen prallgefüllten Beutel mit Dukaten erhalten.";
                        break;
                    // Some keys are whole German phrases. "Du bist tot" must be passed with
                    // exactly this spacing and capitalisation, and in Deutsch it comes back as
                    // "Ihr seid gestorben." rather than as the key text.
                    case "Du bist tot":
                        output = "Ihr seid gestorben.";
                        break;
                    // The full sentence is the key. In Deutsch it expands to a longer text about
                    // buying five inventory slots, while English returns "Add five slots to your
                    // inventory".
                    case "Kaufe dir jetzt neuen Platz im Inventar":
                        output = "Kauft Euch fünf zusätzliche Inventarslots! So manch erfahrende Abenteurer in Aventurien horten ihre Gegenstände liebend gern, damit sie möglichst flexibel in der Erforschung der düsteren Verliese sein können.";
                        break;
                    case "NoInventoryHeadline":
                        output = "Zu wenig Inventarplatz";
                        break;
                    case "NoInventoryText":
                        output = "Leider recht der Platz nicht mehr aus, um diesen Gegenstand ins Inventar zu quetschen. Ihr könnt jedoch zusätzliche Inventarslots kaufen.";
                        break;
                    // The Deutsch text is the key itself. English gives "Boss defeated", the same
                    // English text as LocaGui's BonusAPTitle.
                    case "Endboss besiegt":
                        output = "Endboss besiegt";
                        break;
                    case "PotionDesc":
                        output = "Dieser Gegner hatte offenbar einen Trank bei sich, den Ihr gut gebrauchen könntet.";
                        break;

                    // "WaldEbene" gives "Gegend" here and "Wood Area" in English. The other three
                    // blocks have no such key and send it to BaseLoca.
                    case "WaldEbene":
                        output = "Gegend";
                        break;
                    case "InventarSlot Kaufen":
                        output = "Inventarslots";
                        break;
                    // The key is singular, but the output is plural in both Deutsch ("Diamanten")
                    // and English ("Diamonds").
                    case "Diamant":

                        output = "Diamanten";
                        break;
                    case "DiamantDescShop":
                        output = "Ihr habt Dukaten, benötigt jedoch ein paar Diamanten? Kein Problem! Kauft eine größere Menge Dukaten und erhaltet dafür zusätzliche Diamanten, die Ihr in Tränke oder zusätzliche Inventarplätze investieren könnt.";
                        break;
                    // "EndOfGameTitle" and "EndOfGameText" exist in Deutsch and English only. The
                    // text contains "\n", so it shows as two sentences on separate lines.
                    case "EndOfGameTitle":
                        output = "Herzlichen Glückwunsch!";
                        break;
                    case "EndOfGameText":
                        output = "Sie haben Greifenfurt große Dienste geleistet.\nSie können jetzt noch die restlichen Erfolge freischalten.";
                        break;
                    // Unmatched Deutsch keys are passed unchanged to BaseLoca, and its result is
                    // returned as it is.
                    default:
                        output = BaseLoca(input);
                        break;
                }
                break;
            // The English block has the most keys, including labels like "Inventar", "Kampf" or
            // "Schmiede" that the Deutsch block leaves to BaseLoca.
            case Language.English:
                switch (input)
                {
                    // Listed first here, though the order of case labels has no effect on matching
                    // in a C# switch.
                    case "Profil":
                        output = "Profile";
                        break;
                    case "EndOfGameTitle":
                        output = "Congratulations!";
                        break;
                    case "EndOfGameText":
                        output = "You have done a great service in Griffinsford.\nYou can now unlock the remaining achievements.";
                        break;
                    case "NichtImKampf":
                        output = "Not possible during a combat!";
                        break;
                    // The colon is part of the key: "Effektlautstärke:" matches but
                    // "Effektlautstärke" does not. This key is also written with an umlaut, unlike
                    // "Rueckzug" or "Faehigkeiten", so callers have to use each key's own
                    // spelling.
                    case "Effektlautstärke:":
                        output = "Effect volume:";
                        break;
                    case "Typ:":
                        output = "Type:";
                        break;
                    case "Fortfahren":
                        output = "Continue";
                        break;
                    case "Musiklautstärke:":
                        output = "Music volume:";
                        break;
                    // "Abenteuerpunkte:" keeps its colon in the output "Adventure Points:", so a
                    // caller appends the value after it.
                    case "Abenteuerpunkte:":
                        output = "Adventure Points:";
                        break;
                    case "Inventar":
                        output = "Inventory";
                        break;
                    case "InventarBack":
                        output = "Open\nInventory";
                        break;
                    case "Abbrechen":
                        output = "Cancel";
                        break;
                    // The "Skills" key is already English and maps to itself; "Faehigkeiten"
                    // further down gives the same "Skills".
                    case "Skills":
                        output = "Skills";
                        break;
                    // The same key gives "Abenteuer" in Deutsch and "Adventure" here, but gives
                    // different words in each of the other languages.
                    case "Dungeon":
                        output = "Adventure";
                        break;
                    case "Schmiede":
                        output = "Forge";
                        break;
                    case "Alchemist":
                        output = "Alchemy";
                        break;
                    case "Wald":
                        output = "Realmswood";
                        break;
                    case "Hoehle":
                        output = "Caverns";
                        break;
                    case "Verlies":
                        output = "Catacombs";
                        break;
                    case "Rueckzug":
                        output = "Retreat";
                        break;
                    case "Kampf":
                        output = "Fight";
                        break;
                    case "Weiter":
                        output = "Continue";
                        break;
                    // A two-word key with a single space; "Dungeon Verlassen" with any other
                    // spacing goes to BaseLoca.
                    case "Dungeon Verlassen":
                        output = "Exit Dungeon";
                        break;
                    // "Ausruesten" and "Anlegen" both give "Equip", and "Abruesten" and
                    // "Ausziehen" both give "Unequip", so two keys can show the same word.
                    case "Ausruesten":
                        output = "Equip";
                        break;
                    case "Abruesten":
                        output = "Unequip";
                        break;
                    case "Bestaetigen":
                        output = "Confirm";
                        break;
                    case "Verkaufen":
                        output = "Sell";
                        break;
                    case "Verbessern":
                        output = "Upgrade";
                        break;
                    case "Erlernen":
                        output = "Learn";
                        break;
                    case "Du bist tot":
                        output = "You are dead!";
                        break;
                    case "Demo":
                        output = "Demo";
                        break;
                    case "Zurueck":
                        output = "Return";
                        break;
                    case "Faehigkeiten":
                        output = "Skills";
                        break;
                    // English has no "Untot" key, so that key goes to BaseLoca for English, while
                    // the three other blocks besides Deutsch translate it.
                    case "Mensch":
                        output = "Human";
                        break;
                    case "Elf":
                        output = "Elf";
                        break;
                    case "Zwerg":
                        output = "Dwarf";
                        break;
                    case "Anlegen":
                        output = "Equip";
                        break;
                    case "BonusMensch":
                        output = "Bonus: Strength";
                        break;
                    case "BonusElf":
                        output = "Bonus: Cleverness";
                        break;
                    case "BonusUntot":
                        output = "Bonus: Constitution";
                        break;
                    case "Marktplatz":
                        output = "Shop";
                        break;
                    case "Aufbrechen!":
                        output = "Embark!";
                        break;
                    // The output drops the trailing colon and reads "Suggested Level", while
                    // LocaGui's MapLevelReq gives "Required Level:" for English. The two paths
                    // produce different labels.
                    case "Stufenanforderung:":
                        output = "Suggested Level";
                        break;
                    case "Ebene":
                        output = "Area";
                        break;
                    case "WaldEbene":
                        output = "Wood Area";
                        break;
                    // "InventarSlot Kaufen" mixes capitalisation inside the key and must be passed
                    // exactly so.
                    case "InventarSlot Kaufen":
                        output = "Buy Inventory Slot";
                        break;
                    case "Kaufe dir jetzt neuen Platz im Inventar":
                        output = "Add five slots to your inventory";
                        break;
                    // "Kaufen" and the already-English key "Purchase" both give "Purchase". In
                    // other languages "Purchase" is not listed and goes to BaseLoca.
                    case "Kaufen":
                        output = "Purchase";
                        break;
                    case "Purchase":
                        output = "Purchase";
                        break;
                    case "Wegwerfen":
                        output = "Discard";
                        break;
                    case "Anleinen":
                        output = "Summon";
                        break;
                    case "Ausziehen":
                        output = "Unequip";
                        break;
                    case "LevelUp":
                        output = "Level Up!";
                        break;
                    case "Trinken":
                        output = "Drink";
                        break;
                    // "Brust" and "Brustpanzer" both give "Chest", and "Haende" and "Handschuhe"
                    // both give "Gloves". Either spelling of the key works in English.
                    case "Brust":
                        output = "Chest";
                        break;
                    case "Brustpanzer":
                        output = "Chest";
                        break;
                    case "Handschuhe":
                        output = "Gloves";
                        break;
                    case "Hose":
                        output = "Trousers";
                        break;
                    case "Haende":
                        output = "Gloves";
                        break;
                    case "Schuhe":
                        output = "Boots";
                        break;
                    case "Waffe":
                        output = "Weapon";
                        break;
                    case "Helm":
                        output = "Helmet";
                        break;
                    case "Schulter":
                        output = "Shoulder";
                        break;
                    case "Gefaehrte":
                        output = "Pet";
                        break;
                    // "Trank" gives "Potion"; the other three non-German blocks have no such key.
                    case "Trank":
                        output = "Potion";
                        break;
                    case "Nehmen":
                        output = "Loot";
                        break;
                    case "Abbruch":
                        output = "Cancel";
                        break;
                    // The leading space after the first "\n" is part of the text and shows at the
                    // start of the second line.
                    case "ResetProfileQuestion":
                        output = "Are you sure\n that you want to\nreplace this profile?";
                        break;
                    case "GoldDescShop":
                        output = "Sure, I can give you a lot of gold for this little pounch of diamonds.";
                        break;
                    case "Handeln":
                        output = "Trade";
                        break;
                    case "NoInventoryHeadline":
                        output = "Not enough inventory slots";
                        break;
                    case "NoInventoryText":
                        output = "Sadly, the item you want to collect is too large for your already stuffed inventory. You may, however, buy new inventory slots.";
                        break;
                    // The colon stays in the output "Level:"; LocaGui's Level case gives the same
                    // English text.
                    case "Stufe:":
                        output = "Level:";
                        break;
                    case "Endboss besiegt":
                        output = "Boss defeated";
                        break;
                    case "PotionDesc":
                        output = "This enemy apperently had a potion that turn out useful for you.";
                        break;
                    case "Neu":
                        output = "New";
                        break;
                    case "Laden":
                        output = "Load";
                        break;
                    // "Öffnen" is written with the umlaut in the key, so the ASCII form "Oeffnen"
                    // does not match.
                    case "Öffnen":
                        output = "Open";
                        break;
                    // "Profilwahl" gives "Profiles", and the plain "Profil" key above gives the
                    // singular "Profile".
                    case "Profilwahl":
                        output = "Profiles";
                        break;
                    case "Beenden":
                        output = "Exit";
                        break;
                    case "Mehr Spiele":
                        output = "More Games";
                        break;
                    case "GoldDesc":
                        output = "You've found a bag of ducats.";
                        break;
                    case "DiamantDesc":
                        output = "You've found a sparkling diamond.";
                        break;
                    case "Diamant":

                        output = "Diamonds";
                        break;
                    case "DiamantDescShop":
                        output = "With this bag of diamonds you'll become filthy rich.";
                        break;
                    // "Heilbrunnen", "Schatztruhe" and "Goblinhändler" are translated only in this
                    // English block. In Deutsch and the other languages they go to BaseLoca.
                    case "Heilbrunnen":
                        output = "Healing Fountain";
                        break;
                    case "Schatztruhe":
                        output = "Treasure";
                        break;
                    case "Goblinhändler":
                        output = "Goblintrader";
                        break;

                    // Unmatched English keys go to BaseLoca, and its result is returned unchanged.
                    default:
                        output = BaseLoca(input);
                        break;
                }
                break;
            // The SwedishChef block, like the Dothraki and Germanish blocks after it, translates
            // the same set of keys: navigation labels, races, bonuses and action verbs. Keys such
            // as "GoldDesc", "LevelUp", "NichtImKampf" and the equipment keys are not listed and
            // go to BaseLoca.
            case Language.SwedishChef:
                switch (input)
                {
                    case "Profil":
                        output = "Prufeel";
                        break;
                    case "Inventar":
                        output = "Infentury";
                        break;
                    case "Faehigkeiten":
                        output = "Skeells";
                        break;
                    // "Dungeon" and "Verlies" both give "Doongeun" in this block, so the two
                    // places share one word here while English gives "Adventure" and "Catacombs".
                    case "Dungeon":
                        output = "Doongeun";
                        break;
                    case "Schmiede":
                        output = "Fuurg";
                        break;
                    case "Alchemist":
                        output = "Elchemy";
                        break;
                    case "Wald":
                        output = "Furest";
                        break;
                    case "Hoehle":
                        output = "Deep Derk";
                        break;
                    case "Verlies":
                        output = "Doongeun";
                        break;
                    case "Rueckzug":
                        output = "Flee-a";
                        break;
                    case "Kampf":
                        output = "Feeght";
                        break;
                    case "Weiter":
                        output = "Cunteenooe";
                        break;
                    case "Dungeon Verlassen":
                        output = "Exeet Doongeun";
                        break;
                    case "Ausruesten":
                        output = "Eqooeep";
                        break;
                    case "Abruesten":
                        output = "Uneqooeep";
                        break;
                    case "Bestaetigen":
                        output = "Cunffurm";
                        break;
                    case "Verkaufen":
                        output = "Sell";
                        break;
                    case "Verbessern":
                        output = "Upgrede";
                        break;
                    case "Erlernen":
                        output = "guiLoca: Erlernen";
                        break;
                    case "Du bist tot":
                        output = "Yuoo ere deed";
                        break;
                    case "Demo":
                        output = "Demu";
                        break;
                    case "Zurueck":
                        output = "Retoorn";
                        break;
                    case "Mensch":
                        output = "Hoomun";
                        break;
                    case "Elf":
                        output = "Illff";
                        break;
                    case "Zwerg":
                        output = "Doorf";
                        break;
                    // "Untot" is translated here and in the Dothraki and Germanish blocks, but not
                    // in English or Deutsch.
                    case "Untot":
                        output = "Undeed";
                        break;
                    case "Anlegen":
                        output = "Eqooeep";
                        break;
                    case "BonusMensch":
                        output = "Bunoos: Strengt";
                        break;
                    case "BonusElf":
                        output = "Bunoos: Intelleegence";
                        break;
                    case "BonusUntot":
                        output = "Bunoos: Indoorunce";
                        break;
                    case "Marktplatz":
                        output = "Shup";
                        break;
                    case "Aufbrechen!":
                        output = "Emberk!";
                        break;
                    // This text equals the SwedishChef text of LocaGui's MapLevelReq, without a
                    // colon.
                    case "Stufenanforderung:":
                        output = "Reqoourement";
                        break;
                    case "Ebene":
                        output = "Doongeun Lefel";
                        break;
                    case "InventarSlot Kaufen":
                        output = "Buooi Infentury Slut";
                        break;
                    case "Kaufe dir jetzt neuen Platz im Inventar":
                        output = "Edd enuthir sluut tuo yuoor infentury";
                        break;
                    case "Kaufen":
                        output = "Poorchese";
                        break;
                    case "Wegwerfen":
                        output = "Deescerd";
                        break;
                    case "Anleinen":
                        output = "Soommun";
                        break;
                    case "Ausziehen":
                        output = "Ooniqooeep";
                        break;
                    case "Trinken":
                        output = "Dreenk";
                        break;
                    case "Nehmen":
                        output = "Lut";
                        break;
                    case "Handeln":
                        output = "Treed";
                        break;
                    case "Stufe:":
                        output = "Lefel:";
                        break;
                    case "Laden":
                        output = "Lued";
                        break;
                    case "Profilwahl":
                        output = "Chuuse Pruffeele";
                        break;
                    case "Beenden":
                        output = "Ixeet";
                        break;
                    case "Neu":
                        output = "Nuu";
                        break;
                    // Unmatched SwedishChef keys go to BaseLoca.
                    default:
                        output = BaseLoca(input);
                        break;
                }
                break;
            // Same key set as the SwedishChef block, with the Dothraki texts.
            case Language.Dothraki:
                switch (input)
                {
                    case "Profil":
                        output = "Okkae";
                        break;
                    case "Inventar":
                        output = "Anha Zande";
                        break;
                    case "Faehigkeiten":
                        output = "Oakah";
                        break;
                    case "Dungeon":
                        output = "Heshahat";
                        break;
                    case "Schmiede":
                        // The escaped quotes put literal double-quote characters into the text, so
                        // the label shows as "Forge" with the quote marks around it; "Alchemist"
                        // does the same.
                        output = "\"Forge\"";
                        break;
                    case "Alchemist":
                        output = "\"Alchemy\"";
                        break;
                    case "Wald":
                        output = "Qevir";
                        break;
                    case "Hoehle":
                        output = "Verakasari";
                        break;
                    case "Verlies":
                        output = "Torga Sorfosor";
                        break;
                    case "Rueckzug":
                        output = "Lane";
                        break;
                    case "Kampf":
                        output = "Laje";
                        break;
                    case "Weiter":
                        output = "Vatterat";
                        break;
                    case "Dungeon Verlassen":
                        output = "Esemrasale";
                        break;
                    case "Ausruesten":
                        output = "Qorale";
                        break;
                    case "Abruesten":
                        output = "Eqorale";
                        break;
                    case "Bestaetigen":
                        output = "Annakhole";
                        break;
                    // "Verkaufen" and "Kaufen" both give "Jerat" here, so buying and selling share
                    // one label in this language.
                    case "Verkaufen":
                        output = "Jerat";
                        break;
                    case "Verbessern":
                        output = "Hajolat";
                        break;
                    case "Erlernen":
                        output = "guiLoca: Erlernen";
                        break;
                    case "Du bist tot":
                        output = "Yer driv govak";
                        break;
                    case "Demo":
                        output = "Ido Vilajerosh";
                        break;
                    case "Zurueck":
                        output = "Essalat";
                        break;
                    case "Mensch":
                        output = "Dothrak";
                        break;
                    case "Elf":
                        output = "Chiori";
                        break;
                    case "Zwerg":
                        output = "Mahrazh Naqis";
                        break;
                    case "Untot":
                        output = "Khadokh";
                        break;
                    case "Anlegen":
                        output = "Ondelat";
                        break;
                    case "BonusMensch":
                        output = "Ale: Meso";
                        break;
                    case "BonusElf":
                        output = "Ale: Dirgat";
                        break;
                    case "BonusUntot":
                        output = "Ale: Nizhat";
                        break;
                    case "Marktplatz":
                        output = "Jeser";
                        break;
                    case "Aufbrechen!":
                        output = "Gwe!";
                        break;
                    case "Stufenanforderung:":
                        output = "Zigere Athchomar";
                        break;
                    case "Ebene":
                        output = "Oakah Ovvethikh";
                        break;
                    case "InventarSlot Kaufen":
                        output = "Jerat anha zhorre gache";
                        break;
                    case "Kaufe dir jetzt neuen Platz im Inventar":
                        output = "Alikh zhorre gache";
                        break;
                    case "Kaufen":
                        output = "Jerat";
                        break;
                    case "Wegwerfen":
                        output = "Aranat";
                        break;
                    case "Anleinen":
                        output = "Memziri";
                        break;
                    case "Ausziehen":
                        output = "Vas Ondele";
                        break;
                    case "Trinken":
                        output = "Indele";
                        break;
                    case "Nehmen":
                        output = "Qorasole";
                        break;
                    case "Handeln":
                        output = "Jere";
                        break;
                    // "Stufe:" gives "Oakah:", the same text as this block's "Faehigkeiten" key
                    // except for the colon.
                    case "Stufe:":
                        output = "Oakah:";
                        break;
                    case "Laden":
                        output = "Fichat";
                        break;
                    case "Profilwahl":
                        output = "Okkae Hake";
                        break;
                    case "Beenden":
                        output = "Esemrasae";
                        break;
                    case "Neu":
                        output = "Sash";
                        break;
                    // Unmatched Dothraki keys go to BaseLoca.
                    default:
                        output = BaseLoca(input);
                        break;
                }
                break;
            // Same key set as the SwedishChef and Dothraki blocks, with the Germanish texts.
            case Language.Germanish:
                switch (input)
                {
                    case "Profil":
                        output = "Whodat";
                        break;
                    case "Inventar":
                        output = "Stuffinbaggen";
                        break;
                    case "Faehigkeiten":
                        output = "Stuffdercandoo";
                        break;
                    case "Dungeon":
                        output = "Das Darkendank";
                        break;
                    case "Schmiede":
                        output = "Makin der Stabbinstuff";
                        break;
                    case "Alchemist":
                        output = "Makin das Bublinstuff";
                        break;
                    case "Wald":
                        output = "Treedensfeld";
                        break;
                    case "Hoehle":
                        output = "Holeinderwallen";
                        break;
                    case "Verlies":
                        output = "Darkenderscary";
                        break;
                    case "Rueckzug":
                        output = "Peein das Pants";
                        break;
                    case "Kampf":
                        output = "Up der Duken";
                        break;
                    case "Weiter":
                        output = "Goen Das Next";
                        break;
                    case "Dungeon Verlassen":
                        output = "Gettoo das Steppin";
                        break;
                    case "Ausruesten":
                        output = "Grabbin Der Skillen";
                        break;
                    case "Abruesten":
                        output = "Takin Offger";
                        break;
                    case "Bestaetigen":
                        output = "Makin der So";
                        break;
                    case "Verkaufen":
                        output = "Das Sell";
                        break;
                    case "Verbessern":
                        output = "Der Upgraden";
                        break;
                    case "Erlernen":
                        output = "guiLoca: Erlernen";
                        break;
                    case "Du bist tot":
                        output = "Du gerbitten das dust!";
                        break;
                    case "Demo":
                        output = "Demo Gershowinthingy";
                        break;
                    case "Zurueck":
                        output = "To Der Backen";
                        break;
                    case "Mensch":
                        output = "Normaldood";
                        break;
                    case "Elf":
                        output = "Girlenboy";
                        break;
                    case "Zwerg":
                        output = "Tinypoopin";
                        break;
                    case "Untot":
                        output = "Stinkenpoop";
                        break;
                    case "Anlegen":
                        output = "Onputten";
                        break;
                    // The three bonus keys give a single word here, with no "Bonus:" prefix;
                    // LocaGui's Germanish bonus texts do keep that prefix.
                    case "BonusMensch":
                        output = "Superflexen";
                        break;
                    case "BonusElf":
                        output = "Superbrainen";
                        break;
                    case "BonusUntot":
                        output = "SuperBigRed";
                        break;
                    case "Marktplatz":
                        output = "Buyshtuff";
                        break;
                    case "Aufbrechen!":
                        output = "Das Hoofin!";
                        break;
                    case "Stufenanforderung:":
                        output = "Das Big To Ride";
                        break;
                    case "Ebene":
                        output = "Der Deepenspot";
                        break;
                    case "InventarSlot Kaufen":
                        output = "Getten der biggerbaggen";
                        break;
                    case "Kaufe dir jetzt neuen Platz im Inventar":
                        output = "Putten more space in das baggen";
                        break;
                    case "Kaufen":
                        output = "Das Buy";
                        break;
                    case "Wegwerfen":
                        output = "Tossin die Junk";
                        break;
                    case "Anleinen":
                        output = "Callen der Critter";
                        break;
                    case "Ausziehen":
                        output = "Naked maken";
                        break;
                    case "Trinken":
                        output = "Gerchuggin";
                        break;
                    case "Nehmen":
                        output = "Spelunkin";
                        break;
                    case "Handeln":
                        output = "Wheelundeel";
                        break;
                    case "Stufe:":
                        output = "Das Level:";
                        break;
                    case "Laden":
                        output = "Loadenfetchen";
                        break;
                    case "Profilwahl":
                        output = "Pickenchoosen";
                        break;
                    case "Beenden":
                        output = "Wussenouten";
                        break;
                    case "Neu":
                        output = "Gernooben";
                        break;
                    // Unmatched Germanish keys go to BaseLoca.
                    default:
                        output = BaseLoca(input);
                        break;
                }
                break;
            // Reached only for a language other than the five handled above. It logs a message and
            // leaves output null, and it does not try BaseLoca.
            default:
                Debug.Log("Chosen language not available for this category");
                break;
        }
        // Returns a translated text, BaseLoca's result for an unmatched key, or null from the
        // outer default.
        return output;
    }

    // -------------------------------------------------------------------------------------------------------------

    public string Loca(String input)
    {
        // GetLanguage runs first, so the language that Tier2Loca switches on is the value the
        // field holds after that call, not one left over from Awake.
        GetLanguage();
        // The result can be null when the language matched none of Tier2Loca's five blocks.
        return Tier2Loca(input);
    }

    // ----------------------------------------Gui Auslagerung------------------------------------------------------

    /// <summary>
    /// Gibt den Textinhalt für die angebundenen Elemente im Umfang GUI zurück
    /// </summary>
    /// <param name="pContent"></param>
    /// <returns></returns>
    public string LocaGui(GuiContent pContent)
    {
        // As in Loca, GetLanguage runs before any branch reads this.language.
        GetLanguage();
        // Every outer case and every inner default assigns a non-empty text, so the initial empty
        // string is never returned. The shortest possible result is GeneralBlank's single space.
        string output = String.Empty;
        // The outer switch selects the content and the inner switch selects the language. A
        // GuiContent value without a case skips the language step entirely and goes to the outer
        // default.
        switch(pContent)
        {
            //Character Creation
            case GuiContent.RasseMensch:

                // Each inner switch covers Deutsch, English, Dothraki, Germanish and SwedishChef,
                // in varying order. Here, for example, Deutsch gives "Mensch".
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Mensch";
                        break;

                    case Language.English:
                        output = "Human";
                        break;

                    case Language.Dothraki:
                        output = "Dothrak";
                        break;

                    case Language.Germanish:
                        output = "Normaldood";
                        break;

                    case Language.SwedishChef:
                        output = "Hoomen";
                        break;

                    // An inner default is reached for any Language value not listed in that inner
                    // switch. Each content chooses its own fallback; here it is "Human", for
                    // RasseElf it is "Elf" and for RasseUntot it is "Dwarf".
                    default:
                        output = "Human";
                        break;
                }

                break;

            case GuiContent.RasseElf:

                // Deutsch and English share one body through stacked case labels, so both return
                // "Elf".
                switch (this.language)
                {
                    case Language.Deutsch:
                    case Language.English:
                        output = "Elf";
                        break;

                    case Language.Dothraki:
                        output = "Chiori";
                        break;

                    case Language.Germanish:
                        output = "Girlygirl";
                        break;

                    case Language.SwedishChef:
                        output = "Ilf";
                        break;

                    default:
                        output = "Elf";
                        break;
                }
                break;

            // Returns the dwarf wording for every language, e.g. "Zwerg" for Deutsch and "Mahrazh
            // Naqis" for Dothraki.
            case GuiContent.RasseUntot:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Zwerg";
                        break;

                    case Language.English:
                        output = "Dwarf";
                        break;

                    case Language.Dothraki:
                        output = "Mahrazh Naqis";
                        break;

                    case Language.Germanish:
                        output = "Tinypoopin";
                        break;

                    case Language.SwedishChef:
                        output = "Doorf";
                        break;

                    default:
                        output = "Dwarf";
                        break;
                }
                break;

            // The Deutsch and English texts match the Tier2Loca "BonusMensch" key.
            case GuiContent.BonusMensch:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Bonus: Körperkraft";
                        break;

                    case Language.English:
                        output = "Bonus: Strength";
                        break;

                    case Language.Dothraki:
                        output = "Bons:Schtrk";
                        break;

                    case Language.Germanish:
                        output = "Bonus: Stärgga!";
                        break;

                    case Language.SwedishChef:
                        output = "Biniii: Strkiä";
                        break;

                    default:
                        output = "Bonus: Strength";
                        break;
                }
                break;

            case GuiContent.BonusElf:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Bonus: Klugheit";
                        break;

                    case Language.English:
                        output = "Bonus: Cleverness";
                        break;

                    case Language.Dothraki:
                        output = "Bons: Ntllignz";
                        break;

                    case Language.Germanish:
                        output = "Bonus: Ntelligäntsch!";
                        break;

                    case Language.SwedishChef:
                        output = "Biniii: inntlgiinz";
                        break;

                    default:
                        output = "bnnnsss: ntlgnz";
                        break;
                }
                break;

            case GuiContent.BonusUntot:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Bonus: Konstitution";
                        break;

                    case Language.English:
                        output = "Bonus: Constitution";
                        break;

                    case Language.Dothraki:
                        output = "Bons: Rsdaharrr";
                        break;

                    case Language.Germanish:
                        output = "Bonus: Usdaua!";
                        break;

                    case Language.SwedishChef:
                        output = "Biniii: Ussdiaa";
                        break;

                    default:
                        output = "bnnnsss: sdr";
                        break;
                }
                break;

            // SpielerTodMsg's inner default is the German "Du bist tot", not the English text.
            case GuiContent.SpielerTodMsg:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Ihr seid gestorben!";
                        break;

                    case Language.English:
                        output = "You are dead!";
                        break;

                    case Language.Dothraki:
                        output = "Yer Drivat";
                        break;

                    case Language.Germanish:
                        output = "Du hast kicken der bucket!";
                        break;

                    case Language.SwedishChef:
                        output = "Yuoo ere deed!";
                        break;

                    default:
                        output = "Du bist tot";
                        break;
                }
                break;

            // The inner default gives the same text as the Deutsch branch, "Zurück zur Stadt".
            case GuiContent.SpielerTodBtn:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Zurück zur Stadt";
                        break;

                    case Language.English:
                        output = "Back to the city";
                        break;

                    case Language.Dothraki:
                        output = "Essalat Vaes Shekhikh";
                        break;

                    case Language.Germanish:
                        output = "Skip to der loo!";
                        break;

                    case Language.SwedishChef:
                        output = "Beck Tu Zee Ceety";
                        break;

                    default:
                        output = "Zurück zur Stadt";
                        break;
                }
                break;

            //Map
            case GuiContent.MapHeadline:
                // SwedishChef gives "Karte" here, the same word as Deutsch.
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Karte";
                        break;

                    case Language.English:
                        output = "Map";
                        break;

                    case Language.Dothraki:
                        output = "Krrrte";
                        break;

                    case Language.Germanish:
                        output = "Da Hood";
                        break;

                    case Language.SwedishChef:
                        output = "Karte";
                        break;

                    default:
                        output = "Krt";
                        break;
                }
                break;

            case GuiContent.MapButton:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Reisen";
                        break;

                    case Language.English:
                        output = "Travel";
                        break;

                    case Language.Dothraki:
                        output = "Vereae";
                        break;

                    case Language.Germanish:
                        output = "Uff, Man";
                        break;

                    case Language.SwedishChef:
                        output = "Trefel";
                        break;

                    default:
                        output = "Rsn";
                        break;
                }
                break;

            // The four map name members and the four map description members further down return
            // their member name as text, with no language switch, so every language sees the same
            // string.
            case GuiContent.MapNameCity:
                output = "MapNameCity";
                break;

            case GuiContent.MapNameWood:
                output = "MapNameWood";
                break;

            case GuiContent.MapNameCave:
                output = "MapNameCave";
                break;

            case GuiContent.MapNameCata:
                output = "MapNameCata";
                break;

            // English "Required Level:" keeps a colon, while SwedishChef "Reqoourement" has none
            // and equals the Tier2Loca SwedishChef text for "Stufenanforderung:".
            case GuiContent.MapLevelReq:
                switch (this.language)
                {
                    case Language.Deutsch:
                        output = "Stufenanforderung:";
                        break;

                    case Language.English:
                        output = "Required Level:";
                        break;

                    case Language.Dothraki:
                        output = "Zigere Athchomar:";
                        break;

                    case Language.Germanish:
                        output = "Das Big To Ride:";
                        break;

                    case Language.SwedishChef:
                        output = "Reqoourement";
                        break;

                    default:
                        output = "Stfnnfrdrng";
                        break;
                }
                break;

            case GuiContent.MapDescCity:
                output = "MapDescCity";
                break;

            case GuiContent.MapDescWood:
                output = "MapDescWood";
                break;

            case GuiContent.MapDescCave:
                output = "MapDescCave";
                break;

            case GuiContent.MapDescCata:
                output = "MapDescCata";
                break;

            //Attributes

            case GuiContent.AttributeStrength:
                // From here on, the inner cases are written as LocaHandler.Language.X; this names
                // the same enum members as the shorter Language.X above and changes nothing in
                // matching.
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Körperkraft";
                        break;

                    case LocaHandler.Language.English:
                        output = "Strength";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Karl";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Mukki";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Stärke";
                        break;
                }
                break;

            // Only the Deutsch and English branches hold a description sentence; the other three
            // repeat their own short attribute name.
            case GuiContent.AttributeStrengthDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Körperkraft sorgt für zusätzlichen physischen Schaden im Kampf. Skills die das Schwert des Elementarritters nutzen, werden mit verbesserter Körperkraft mächtiger. Dazu gehört auch die Standardattacke.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Strength directly translates to more physical damage in combat. Skills used with the sword of the knight gain in power with a higher strength value. This also includes the standard attack.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Karl";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Mukki";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Stärke";
                        break;
                }
                break;

            // AttributeIntelligence gives "Klugheit" in Deutsch and "Cleverness" in English, the
            // same words used in the BonusElf texts.
            case GuiContent.AttributeIntelligence:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Klugheit";
                        break;

                    case LocaHandler.Language.English:
                        output = "Cleverness";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Dirgat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Brainen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Intelleegence";
                        break;

                    default:
                        output = "Intelligence";
                        break;
                }
                break;

            case GuiContent.AttributeIntelligenceDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Klugheit sorgt für zusätzlichen magischen Schaden im Kampf. Sollen daher Zauber aufgewertet werden, kann ein hoher Klugheitswert förderlich sein.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Cleverness relates to improved magical damage. The higher the cleverness, the more effective non-physical attacks are.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Dirgat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Brainen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Intelleegence";
                        break;

                    default:
                        output = "Intelligence";
                        break;
                }
                break;

            // Looked up by AttributeInitiative, but the texts are "Mut" in Deutsch and "Courage"
            // in English. Only the inner default returns "Initiative".
            case GuiContent.AttributeInitiative:

                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Mut";
                        break;

                    case LocaHandler.Language.English:
                        output = "Courage";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athostar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Ballsacken";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Cuoorege";
                        break;

                    default:
                        output = "Initiative";
                        break;
                }
                break;

            // Here the SwedishChef and Germanish branches hold full sentences, unlike the other
            // attribute descriptions, where they hold a single word.
            case GuiContent.AttributeInitiativeDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Mut lässt den Helden schneller angreifen und erhöht die Astralenergie. Ein hoher Mutwert sorgt in der Regel für häufige Erstschläge und langanhaltende Astralmagie.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Courage gives the hero higher attack speed and raises astral energy. Having high Courage results in more frequent first strikes and a larger magic pool.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Das ist given der herodood faster of slappenderbaddy and maken das more astralen. Mit dis you ist der hitten early das oftener!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Cuoorege geefes zee heru heegher etteck speed und reeeses estrel inergy. Hefeeng heegh Cuoorege-a resoolts in mure-a freqooent furst streekes und a lerger megeec puul.";
                        break;

                    default:
                        output = "Initiative";
                        break;
                }
                break;

            // AttributeEndurance gives "Konstitution" and "Constitution", the same words as the
            // BonusUntot texts, and falls back to "Ausdauer".
            case GuiContent.AttributeEndurance:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Konstitution";
                        break;

                    case LocaHandler.Language.English:
                        output = "Constitution";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nizhat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Lastenlongen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Indoorunce";
                        break;

                    default:
                        output = "Ausdauer";
                        break;
                }
                break;

            // Both the Deutsch and English sentences state five life points per constitution
            // point. That number exists only as text here, so it must be edited by hand if the
            // game's values change.
            case GuiContent.AttributeEnduranceDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Konstitution verleiht dem Helden im Kampf die Möglichkeit länger zu überleben. Jeder zusätzlicher Punkt in Konstitution erhöht das Leben des Helden um fünf Lebenspunkte.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Constitution helps the hero live longer by directly increasing his life force by 5 points per point of constitution.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Fett";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Ausdauer";
                        break;
                }
                break;

            // AttributeArmor gives "Rüstung" or "Armor"; its inner default is "Ausdauer".
            case GuiContent.AttributeArmor:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Rüstung";
                        break;

                    case LocaHandler.Language.English:
                        output = "Armor";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Panza";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Ausdauer";
                        break;
                }
                break;

            case GuiContent.AttributeArmorDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Rüstung reduziert physischen Schaden, den ein Gegner austeilt. Ein hoher Rüstungswert kann daher für die Verteidigung sehr nützlich sein.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Armor reduces incoming physical damage. A high armor value is vital for a solid defense against attacks.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Panza";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Ausdauer";
                        break;
                }
                break;

            // AttributeResistance gives "Resistenz" for both Deutsch and the inner default, and
            // "Resistance" in English.
            case GuiContent.AttributeResistance:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Resistenz";
                        break;

                    case LocaHandler.Language.English:
                        output = "Resistance";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Ey Spiegel";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Resistenz";
                        break;
                }
                break;

            case GuiContent.AttributeResistanceDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Resistenz reduziert den Schaden von gegnerischen Zaubern.  Ein hoher Resistenzwert kann daher für die Verteidigung gegen magische Gegner sehr nützlich sein.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Resistance reduces incoming magical damage. A high resistance value means less harm done by opponents using non-physical skills.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Ey Spiegel";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Resistenz";
                        break;
                }
                break;

            // AttributeDamage gives "Waffenschaden" in Deutsch and "Weapon Damage" in English.
            case GuiContent.AttributeDamage:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Waffenschaden";
                        break;

                    case LocaHandler.Language.English:
                        output = "Weapon Damage";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Bääähm";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Damage";
                        break;
                }
                break;

            case GuiContent.AttributeDamageDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Stärke der Waffe sorgt für zusätzlichen Schaden bei physischen und magischen Attacken. Für einen Elementarritter ist es deshalb immer sinnvoll nach mächtigeren Waffen Ausschau zu halten.";
                        break;

                    case LocaHandler.Language.English:
                        output = "The damage value of a weapon directly results in increased both physical and magical damage done by attacks using that weapon.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nos Dothrak";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Bääähm";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Bork!";
                        break;

                    default:
                        output = "Damage";
                        break;
                }
                break;

            //Unit-Equipment
            case GuiContent.Level:
                // All branches keep a trailing colon, so a caller can append the level number
                // directly, e.g. "Level:" followed by 5.
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Stufe:";
                        break;

                    case LocaHandler.Language.English:
                        output = "Level:";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Oakah:";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Level:";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Lefel:";
                        break;

                    default:
                        output = "Level:";
                        break;
                }
                break;

            // Action and Life return fixed literals with no language switch.
            case GuiContent.Action:
                output = "Act_Durr";
                break;

            case GuiContent.Life:
                output = "HP_Durr";
                break;

            // Looked up by Experiance; Deutsch and the inner default both give "Erfahrung".
            case GuiContent.Experiance:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Erfahrung";
                        break;

                    case LocaHandler.Language.English:
                        output = "Experience";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athvillar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Knowin";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ixpireeence";
                        break;

                    default:
                        output = "Erfahrung";
                        break;
                }
                break;

            // InventoryTyp has no colon in any branch, unlike the Tier2Loca English key "Typ:",
            // whose output "Type:" does keep one.
            case GuiContent.InventoryTyp:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Typ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Type";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Saccheya";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Typen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Type";
                        break;

                    default:
                        output = "Typ";
                        break;
                }
                break;

            case GuiContent.InventoryItemLevel:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Itemstufe";
                        break;

                    case LocaHandler.Language.English:
                        output = "Item Level";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Vekhikh Oakah";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Thingyranken";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Eetim Lefel";
                        break;

                    default:
                        output = "Itemlevel";
                        break;
                }
                break;

            // The Main and Dungeon members and PostfightLevelDepth each return one fixed literal,
            // whatever the language.
            case GuiContent.MainDungeon:
                output = "Map_Durr";
                break;

            case GuiContent.MainInventory:
                output = "Inv_Durr";
                break;

            case GuiContent.MainSkills:
                output = "Skills_Durr";
                break;

            case GuiContent.MainMarket:
                output = "Market_Durr";
                break;

            case GuiContent.MainRace:
                output = "Race_Durr";
                break;

            case GuiContent.DungeonWoods:
                output = "Woods_Durr";
                break;

            case GuiContent.DungeonCave:
                output = "Cave_Durr";
                break;

            case GuiContent.DungeonDungeon:
                output = "Tower_Durr";
                break;

            case GuiContent.PostfightLevelDepth:
                output = "DunLvl_Durr";
                break;

            // English gives "Take" here, while the Tier2Loca English key "Nehmen" gives "Loot".
            // The two paths word the same action differently.
            case GuiContent.PostfightPickup:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nehmen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Take";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Qorasolat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Geif!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Tek";
                        break;

                    default:
                        output = "Durr";
                        break;
                }
                break;

            // PostfightDiscard's Deutsch "Wegwerfen" is also a Tier2Loca key; in English that key
            // gives "Discard", the same as this case.
            case GuiContent.PostfightDiscard:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Wegwerfen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Discard";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Annevalat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Skoffat der Poopin!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Deescerd";
                        break;

                    default:
                        output = "Wgwrfn";
                        break;
                }
                break;

            // PrefightBtnFight and PrefightBtnRetreat return fixed literals with no language
            // switch.
            case GuiContent.PrefightBtnFight:
                output = "Fight_Durr";
                break;

            case GuiContent.PrefightBtnRetreat:
                output = "Run_Durr";
                break;

            // English returns "Helm" here, while the Tier2Loca English key "Helm" gives "Helmet".
            case GuiContent.EquipmentHead:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Helm";
                        break;

                    case LocaHandler.Language.English:
                        output = "Helm";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Nhare";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Noggin";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Heelm";
                        break;

                    default:
                        output = "Hlm";
                        break;
                }
                break;

            // Deutsch gives the plural "Schultern", while the Tier2Loca Deutsch key "Schulter"
            // gives the singular.
            case GuiContent.EquipmentShoulder:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Schultern";
                        break;

                    case LocaHandler.Language.English:
                        output = "Shoulders";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Elmi";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "OnderSchulter";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Shuoolder";
                        break;

                    default:
                        output = "Schltrn";
                        break;
                }
                break;

            // EquipmentBreast gives "Brust" in Deutsch, while the Tier2Loca Deutsch key "Brust"
            // gives "Panzer".
            case GuiContent.EquipmentBreast:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Brust";
                        break;

                    case LocaHandler.Language.English:
                        output = "Chest";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Odaya";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Nippelverhiding";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Chist";
                        break;

                    default:
                        output = "Brst";
                        break;
                }
                break;

            // EquipmentLegs is placed before EquipmentHands; the order of case labels has no
            // effect in a C# switch. English gives "Leggings" here and "Trousers" through
            // Tier2Loca's "Hose" key.
            case GuiContent.EquipmentLegs:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Hose";
                        break;

                    case LocaHandler.Language.English:
                        output = "Leggings";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Rhaei";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Sackencover";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Leggeengs";
                        break;

                    default:
                        output = "Hs";
                        break;
                }
                break;

            case GuiContent.EquipmentHands:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Hände";
                        break;

                    case LocaHandler.Language.English:
                        output = "Gloves";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Hlakai";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Handenwarmen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Glufs";
                        break;

                    default:
                        output = "Hnd";
                        break;
                }
                break;

            case GuiContent.EquipmentFeet:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Schuhe";
                        break;

                    case LocaHandler.Language.English:
                        output = "Boots";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Timi";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Footgerpullins";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Buuts";
                        break;

                    default:
                        output = "schh";
                        break;
                }
                break;

            case GuiContent.EquipmentWeapon:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Waffe";
                        break;

                    case LocaHandler.Language.English:
                        output = "Weapon";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Kolverikh";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Smackenstabbin!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Weeepun";
                        break;

                    default:
                        output = "Wff";
                        break;
                }
                break;

            // EquipmentPet gives "Gefährte" in Deutsch and "Pet" in English and SwedishChef alike.
            case GuiContent.EquipmentPet:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Gefährte";
                        break;

                    case LocaHandler.Language.English:
                        output = "Pet";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Kadikh";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Smallencritter!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Pet";
                        break;

                    default:
                        output = "Gfhrt";
                        break;
                }
                break;

            case GuiContent.EquipmentPotion:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Trank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar Sewafikh";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Stinkendrink!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The Deutsch text is word for word the same as ShopNotEnoughDiamondsDesc's Deutsch
            // text, while the English texts of the two members differ.
            case GuiContent.PurchaseTooLessDiamonds:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Leider ist der Gegenstand, den Ihr begehrt wertvoller als Euer Diamantenbeutel hergibt. Ihr könnt jedoch zusätzliche Diamanten beim Händler kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Unfortunately, the item you desire is more expensive than you can afford. But, good news! You can stock up on diamonds at our shop!";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Khezhe. Jini vekhikh sekke mas. Yer zigeree fichat mas negwin.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Das thing you gerwanten to haven ist more moolah dan der shineygerblingen in das wallet. Why nein buyen das diamonds? BUYEN DAS DIAMONDS! DUHMKOFF!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Unffurtoonetely, zee item yuoo desure is mure a ixpenseefe thun yuoo cun effffurd. Boot, guud noos! Yuoo cun stuck up oon deeemunds et oooor shup! Bork Bork Bork!";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The headline of the not-enough-diamonds popup; its English text "Not enough
            // Diamonds" differs in spelling from ShopNotEnoughDiamonds' English text.
            case GuiContent.PurchaseTooLessDiamondsHeadline:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zu wenig Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "Not enough Diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Sekke loy mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Nein haven enough blingenstuff!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Nut enuoof Deeemunds.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The Deutsch and English texts contain "\n", so the button shows two lines; the other
            // languages give a single line.
            case GuiContent.PurchaseTooLessDiamondsGetMoreButton:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Mehr\nDiamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "More\nDiamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Ale mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Geif Bling!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Mur deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;            

            // GeneralCancel gives "Abbrechen" or "Cancel". Dothraki reuses "Essalat", the same
            // word as its "Zurueck" key in Tier2Loca.
            case GuiContent.GeneralCancel:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Abbrechen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Cancel";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Essalat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Nicht!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Cuncel";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // Every branch, including the default, returns one space character. A caller gets a
            // visible blank, not an empty string.
            case GuiContent.GeneralBlank:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = " ";
                        break;

                    case LocaHandler.Language.English:
                        output = " ";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = " ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = " ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = " ";
                        break;

                    default:
                        output = " ";
                        break;
                }
                break;

            // GeneralContinue gives "Weiter" or "Continue", the same texts as the Tier2Loca
            // "Weiter" key in those two languages.
            case GuiContent.GeneralContinue:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Weiter";
                        break;

                    case LocaHandler.Language.English:
                        output = "Continue";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Gwe";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Onverd!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Cunteenooe";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The Deutsch "Stufe" is the same word as the Level text but without the colon.
            case GuiContent.GeneralTier:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Stufe";
                        break;

                    case LocaHandler.Language.English:
                        output = "Tier";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Sanneyalat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Veegut!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Teeer";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;
            // GeneralOne to GeneralFive are five separate members with consecutive values 78 to
            // 82. A numeral n from 1 to 5 corresponds to member value 77 + n, e.g. 3 gives 80,
            // GeneralThree.
            case GuiContent.GeneralOne:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eins";
                        break;

                    case LocaHandler.Language.English:
                        output = "One";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "At";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Ains!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Un";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.GeneralTwo:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zwei";
                        break;

                    case LocaHandler.Language.English:
                        output = "Two";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Akat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Zvai!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Tvu";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.GeneralThree:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Drei";
                        break;

                    case LocaHandler.Language.English:
                        output = "Three";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Sen";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Drey!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Tree";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.GeneralFour:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Vier";
                        break;

                    case LocaHandler.Language.English:
                        output = "Four";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Tor";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Feer!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Fuoor";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.GeneralFive:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Fünf";
                        break;

                    case LocaHandler.Language.English:
                        output = "Five";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mek";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Funf!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Feefe";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // GeneralOk gives "Ok" in both Deutsch and English.
            case GuiContent.GeneralOk:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ok";
                        break;

                    case LocaHandler.Language.English:
                        output = "Ok";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Davra";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Yavohl!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Okey";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // GeneralSell gives "Verkaufen" in Deutsch and "Sell" in English.
            case GuiContent.GeneralSell:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Verkaufen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Sell";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Davra";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Yavohl!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Okey";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // GeneralDiscard gives "Wegwerfen" in Deutsch and "Discard" in English.
            case GuiContent.GeneralDiscard:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Wegwerfen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Discard";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Davra";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Yavohl!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Okey";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // SkillFound gives "Ein neuer Skill!" in Deutsch and "You found a new skill!" in
            // English.
            case GuiContent.SkillFound:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ein neuer Skill!";
                        break;

                    case LocaHandler.Language.English:
                        output = "You found a new skill!";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Yer ezat sash renrenoh!";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Hooray fur das finden skilldingen!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Yuoo fuoond a noo skeell!";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The six headline members grow in size, from a small pile (Q1) through sacks and
            // chests to a gigantic chest (Q6), and each has text in all five languages.
            case GuiContent.HeadLineDiamondsQ1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ein kleines Häufchen Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A small pile of Diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Naqis san mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Tiny blingstuff gruppen!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A smell peele ooff Deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.HeadLineDiamondsQ2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ein kleiner Sack Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A small sack of diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Naqis moska mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Bling inder tinybaggen";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A smell seck ooff Deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.HeadLineDiamondsQ3:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ein großer Sack Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A big sack of Diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Zhokwa moska mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Blingin der biggensack!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A beeg seck ooff Deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.HeadLineDiamondsQ4:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eine kleine Kiste Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A tiny chest of diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Naqis khogari mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Teeni box das blingensteinen!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A teeny chest ooff Deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.HeadLineDiamondsQ5:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eine große Kiste Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A big chest of diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Zhokwalat moska mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Das manly box un blingenthingy!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A suleed chest ooff deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.HeadLineDiamondsQ6:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eine gigantische Kiste Diamanten";
                        break;

                    case LocaHandler.Language.English:
                        output = "A gigantic chest full of diamonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Moska yorosor mas negwin";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung! Der massive blingenshtuff!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "A geegenteec chest fooll ooff deeemunds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The Deutsch description changes with the tier, while the English branch returns the
            // identical sentence for Q1 to Q6 and Unknown.
            case GuiContent.DescDiamondsQ1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in diesem kleinen Haufen sind wunderschön, das Licht spiegelt sich darin, es funkelt und leuchtet. Mit dieser Menge lassen sich schon einmal kleinere Gegenstände kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.DescDiamondsQ2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in diesem Säckchen sind beeindruckend, das Licht spiegelt sich darin, es funkelt und leuchtet. Eine ordentliche Menge, um begehrenswerte Ausrüstung zu kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.DescDiamondsQ3:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in diesem prallgefüllten Glitzersack sind beeindruckend, das Licht spiegelt sich darin, es funkelt und leuchtet.  Eine gute Menge, um begehrenswerte Ausrüstung zu kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.DescDiamondsQ4:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in dieser Kiste sind wunderschön. Das Licht spiegelt sich darin, es funkelt und leuchtet.  Eine schöne Menge, um begehrenswerte Ausrüstung zu kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.DescDiamondsQ5:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in dieser soliden Kiste sind beeindruckend. Das Licht spiegelt sich darin, es funkelt und leuchtet.  Eine gewaltige Menge, um die beste Ausrüstung zu kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.DescDiamondsQ6:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten in dieser Riesenkiste sind beeindruckend. Das Licht spiegelt sich darin, es funkelt und leuchtet. Eine nicht enden wollende Menge, um die beste Ausrüstung zu kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // DescDiamondsUnknown follows the same pattern as the numbered descriptions, with its
            // own Deutsch sentence and the shared English sentence.
            case GuiContent.DescDiamondsUnknown:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die Diamanten wären wenn es nicht irgendiwe falsch wäre hier wunderschön, das Lich spiegelt sich darin, es funktelt und leuchtet, man könnte Stundenlang davor sitzen. Eine schöne Menge um Dinge zu kaufen, welche es Wert sind.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These diamonds sparkle beautifully as the light dances among them. One could stare at them for hours... or buy useful things with them.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas negwin lain dili. Jere mas negwin ha davrakh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Achtung vee der blingenshiney blinkenlight der sparkles. Can be traden fur das goodies.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Zeese deeemunds sperkle beeteeffoolly es zee leeght dunces emung zeem. Oone cuoold stere et zeem fur huoors... oor booy useffool theengs veet zeem.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // GoldMemberAtDiamondbuy is a single five-language sentence about buying diamonds to
            // get gold member status.
            case GuiContent.GoldMemberAtDiamondbuy:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Tätigt einen beliebigen Einkauf und Ihr werdet Gold-Member. Als Gold-Member erhaltet Ihr attraktivere Itemchancen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Buy any amount of diamonds in this store to get gold member status. Gold members have a higher chance of better item drops.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Jere ha loy mas negwin ma yer hoshor lajak. Hoshor lajak eze mas davra mekhikh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Du hast buyin some blingenstone, du be das gold member! Then du getten das better lootenstuff. Huzzah!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Booy uny emuoont ooff deeemunds in thees sture tu get guld member stetoos. Guld members hefe a heegher chunce ooff better item drups.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // SkillBonus1 and SkillBonus2 hold the loot-event texts for skill crystals; the
            // Deutsch versions mention adventure points.
            case GuiContent.SkillBonus1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nach siegreichen Kampf findet Ihr im ekelhaften Inneren der riesigen Spinne einen magischen Kristall, der Euch Abenteuerpunkte verleiht.";
                        break;

                    case LocaHandler.Language.English:
                        output = "You find a shiney new skill crystal jutting from the spider's abdomen.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Yer eze at aoakah renrenoh ha qozar khadokh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der Spinnenbeast was gerhavin das skillencrystal! Now du is havin das!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Yuoo feend a sheeney noo skeell crystel jootteeng frum zee speeder's ebdumee.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.SkillBonus2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nach der erfolgreich bestandenen Prüfung erhaltet Ihr einen weiteren Kristall, der Euch Abenteuerpunkte verleiht.";
                        break;

                    case LocaHandler.Language.English:
                        output = "As the dust settles, you spot a skill crystal on your fallen foe.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Affin vod arthasat, yer tihe at oakah renrenoh.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Der ist ein skillencrystal on das badguy. Now you is havin newen thingen.";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Es zee doost settles, yuoo sput a skeell crystel oon yuoor fellee fue.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // SkillSkill gives "Skill" in Deutsch and English and "Oakah" in Dothraki.
            case GuiContent.SkillSkill:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Skill";
                        break;

                    case LocaHandler.Language.English:
                        output = "Skill";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Oakah";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Knowhowdoin!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Skeell";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // PotionHeal1 gives "Kleiner Heiltrank" or "Small healing potion". Heal2 and Heal3
            // follow with large and ultimate.
            case GuiContent.PotionHeal1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Kleiner Heiltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Small healing potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewafikh";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Rinkidink Stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Medeeoom heeleeng pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionHeal2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Großer Heiltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Large healing potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewakikh zhokwalat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Biganpink Stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Lerge heeleeng pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionHeal3:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ultimativer Heiltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Ultimate healing potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Superduper stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ulteemete heeeleeing pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The mana potion names are "Astraltrank" in Deutsch and "astral potion" in English,
            // in the same small, large and ultimate steps as the healing potions.
            case GuiContent.PotionMana1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Kleiner Astraltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Small astral potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Superduper stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ulteemete heeeleeing pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionMana2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Großer Astraltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Large astral potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Superduper stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ulteemete heeeleeing pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionMana3:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ultimativer Astraltrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Ultimate astral potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Athmovezar sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Superduper stinkendrink";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ulteemete heeeleeing pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;
            
            // The energy potion names use "Energietrank" and "energy potion", in the same three
            // steps.
            case GuiContent.PotionEnergy1:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Kleiner Energietrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Small energy potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Atthirarido sewafikh";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Middlething manadrinken";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Medeeoom inergy pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionEnergy2:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Großer Energietrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Large energy potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Atthirarido sewafikh zhokwalat";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Biganpink manadrinken";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Lerge inergy pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionEnergy3:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ultimativer Energietrank";
                        break;

                    case LocaHandler.Language.English:
                        output = "Ultimate energy potion";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Atthirarido sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Superduper manadrinken";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Ulteemete inergy pushun";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // PotionGod gives "Trank der zwölf Götter" in Deutsch and "Potion of the gods" in
            // English.
            case GuiContent.PotionGod:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Trank der zwölf Götter";
                        break;

                    case LocaHandler.Language.English:
                        output = "Potion of the gods";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Vojjori sewafikh athchilar";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Bigensuper Drinkenstupor";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Oolteemete pushun ooff thi guds";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;


            // PotionGodDesc covers all five languages; the texts describe a full refill of health
            // and energy.
            case GuiContent.PotionGodDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der wertvollste Trank in Aventurien! Mit diesem Trank füllt Ihr Eure Lebensenergie und Astralenergie vollständig auf. Eine große Hilfe für jeden Abenteurer.";
                        break;

                    case LocaHandler.Language.English:
                        output = "The potion to beat all potions. It brings you back to full health and energy!";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    case LocaHandler.Language.Germanish:                      
                        output = "Die ist der best stinkendrink. Du bist havin all der healin und das energy!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Dee pushun tuu beeet ell pushuns. Eet breengs youu bek tu fooll heeelt end inergy!";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // This case and the other heal, mana and energy descriptions except PotionHeal3Desc
            // list only Deutsch, English and Dothraki. Germanish and SwedishChef therefore fall to
            // the inner default "Trnk".
            case GuiContent.PotionHeal1Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der kleine Heiltrank heilt zwar nur eine kleine Menge an Lebensenergie, kann aber bei schwierigen Kämpfen durchaus für eine Entscheidung sorgen. ";
                        break;

                    case LocaHandler.Language.English:
                        output = "The small healing potion may only heal small amounts of health, but may still turn the tide in a pinch.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionHeal2Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der große Heiltrank heilt zwei Drittel der Lebensenergie und sollte bei schweren Verletzungen eingesetzt werden. ";
                        break;

                    case LocaHandler.Language.English:
                        output = "The large potion heals two thirds of the user's total life force and should be used for more severe injuries.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // PotionHeal3Desc has a Germanish branch but no SwedishChef branch, so SwedishChef
            // gets "Trnk".
            case GuiContent.PotionHeal3Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eine gute Wahl! Der ultimative Heiltrank füllt die Lebensenergie vollständig auf und genießt daher einen ganz besonderen Wert.";
                        break;

                    case LocaHandler.Language.English:
                        output = "A solid choice! The ultimate healing potion completely restores all health.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Das stinkendrink der will pump you up! Makin der bustenspewin mit 2/3 von deine leben!";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The mana descriptions scale from a little (Mana1) to two thirds (Mana2) to all
            // (Mana3) in both Deutsch and English.
            case GuiContent.PotionMana1Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der kleine Astraltrank füllt zwar nur eine kleine Menge an Astralenergie auf, kann aber bei schwierigen Kämpfen durchaus für eine Entscheidung sorgen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills a bit of your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionMana2Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der große Astraltrank füllt zwei Drittel der Astralenergie auf und sollte reichen, um dunkle Höhlen zu erkunden.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills two thirds of your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionMana3Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der ultimative Astraltrank füllt die Astralenergie vollständig auf und ist besonders bei schwierigen Reisen geeignet.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills all your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // The Deutsch texts give 25 % for Energy1 and 50 % for Energy2, and English says "a
            // bit" and "half". These amounts exist only as text here.
            case GuiContent.PotionEnergy1Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Die langwierige Forschung eines Verlieses kann dazu führen, dass der Abenteuerer seine Energie verliert und nur schwerlich vorran kommt. Der kleine Energietrank füllt 25 % Prozent der Astralpunkte auf und ist geeignet für kürzere Reisen. ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills a bit of your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionEnergy2Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der große Energietrank füllt 50 % Prozent der Astralpunkte auf und sollte reichen, um dunkle Höhlen zu erkunden. ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills half of your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            case GuiContent.PotionEnergy3Desc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der ultimative Energietrank füllt die Astralpunkte vollständig auf und ist besonders bei schwierigen Reisen geeignet. ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Refills all of your astral energy.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Mas davra athmovezar sewafikh. Jin yer nire kole.";
                        break;

                    default:
                        output = "Trnk";
                        break;
                }
                break;

            // Deutsch and English describe different things here: an extra inventory slot in
            // Deutsch, more skill slots in English.
            case GuiContent.SkillInventarSlot:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zusätzlicher Inventarslot";
                        break;

                    case LocaHandler.Language.English:
                        output = "Buy more skill slots";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Jerat anha oakah zhorre gache";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // SkillInventarSlotDesc covers all five languages, unlike SkillInventarSlot, which
            // falls back to "mnsch" for Germanish and SwedishChef.
            case GuiContent.SkillInventarSlotDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Kauft Euch einen zusätzlichen Inventarslot! So manche erfahrende Abenteurer in Aventurien horten ihre Skills und Gegenstände liebend gern, damit sie möglichst flexibel in der Erforschung der düsteren Verliese sein können.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Buy additional slots for skill crystals.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Jere anha oakah zhorre gache";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Getten der moreskillspacen. GETTEN MORESKILLSPACEN! DUHMKOFF!";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Booy eddeeshunel sluts fur skeell crystels.";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The Deutsch and English texts end in ": " so that a value can follow directly, e.g.
            // "Geplünderte Dukaten: " followed by 250.
            case GuiContent.StatsGold:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Geplünderte Dukaten: ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Looted Ducats: ";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.StatsBosses:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Besiegte Bossgegner: ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Defeated Boss Enemies: ";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.StatsLevels:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Besiegte Gegner: ";
                        break;

                    case LocaHandler.Language.English:
                        output = "Defeated enemies: ";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // StatsHeadline and StatsBestHeadLine are headings and carry no trailing colon in
            // Deutsch or English. Note the capital L in StatsBestHeadLine.
            case GuiContent.StatsHeadline:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dieses Abenteuer";
                        break;

                    case LocaHandler.Language.English:
                        output = "This Adventure";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.StatsBestHeadLine:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Eure größten Leistungen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Your greatest achievements";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // LeaveDungeon gives "Zurück nach Greifenfurt" in Deutsch and "Back to Griffinsford"
            // in English.
            case GuiContent.LeaveDungeon:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zurück nach Greifenfurt";
                        break;

                    case LocaHandler.Language.English:
                        output = "Back to Griffinsford";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // YouAreVictorious gives a full sentence ("Ihr seid siegreich!"), while the separate
            // Victorious member gives just "Siegreich!".
            case GuiContent.YouAreVictorious:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ihr seid siegreich!";
                        break;

                    case LocaHandler.Language.English:
                        output = "You are victorious";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.YouAreDead:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ihr seid gestorben!";
                        break;

                    case LocaHandler.Language.English:
                        output = "You are dead";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The Deutsch text ends in two exclamation marks, and English "You retreated" has
            // none.
            case GuiContent.YouRetreated:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ihr seid geflohen!!";
                        break;

                    case LocaHandler.Language.English:
                        output = "You retreated";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The "\n" in each text has a space on both sides, so the second line starts with a
            // space.
            case GuiContent.ItemsGot:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dies sind die Items, die Ihr in \n diesem Abenteuer gefunden habt.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These are the items that you \n collected in this dungeon.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.ItemsLost:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dies sind die Items, die Ihr \n durch den Tod verloren habt.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These are the items that you \n lost upon your defeat.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The Deutsch text breaks the line before "gesichert", and the English text has no
            // line break.
            case GuiContent.ItemsSecured:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dies sind die Items, die Ihr mit der Goblin-Versicherung \n gesichert habt.";
                        break;

                    case LocaHandler.Language.English:
                        output = "These are the items covered by your goblin insurance.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "MISSING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "MIISING TRANSLATION: ";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "MISSING TRASNLATION: ";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // ShopNotEnoughDiamonds gives "Nicht genug Diamanten." in Deutsch, with a full stop.
            case GuiContent.ShopNotEnoughDiamonds:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nicht genug Diamanten.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Not enough Diamaonds";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Not enough Diamonds";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Not enough Diamonds";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Not enough Diamonds";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.ShopNotEnoughDiamondsDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Leider ist der Gegenstand, den Ihr begehrt wertvoller als Euer Diamantenbeutel hergibt. Ihr könnt jedoch zusätzliche Diamanten beim Händler kaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Sadly, the item you wish to purchase costs more than your diamond pouch contains. You can buy more diamonds in the market.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Not enough Diamonds Desc";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Not enough Diamonds Desc";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Not enough Diamonds Desc";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.ShopNotEnoughGold:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nicht genug Dukaten.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Not enough ducats.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Not enough gold";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Not enough gold";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Not enough gold";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The Deutsch and English texts suggest trading diamonds for ducats or selling items.
            case GuiContent.ShopNotEnoughGoldDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Leider ist der Gegenstand den Ihr begehrt wertvoller als Euer Geldbeutel hergibt. Ihr könnt Dukaten für Diamanten kaufen oder nicht benötigte Gegenstände verkaufen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Unfortunately you cannot afford this item. You can trade diamonds for more ducats or sell some gear you no longer need.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Not enough Diamonds Desc";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Not enough Diamonds Desc";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Not enough Diamonds Desc";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The "\n" puts the question on a second line, which starts with a space.
            case GuiContent.ItemEquipped:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Der Gegenstand ist ausgerüstet.\n Wollt Ihr den Gegenstand wirklich verkaufen?";
                        break;

                    case LocaHandler.Language.English:
                        output = "The Item is equipped.\n Do you really want to sell it?";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Item Equipped";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Item Equipped";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Item Equipped";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // ItemThrow asks for confirmation before an item is thrown away; the Deutsch and
            // English texts put the second sentence on a new line.
            case GuiContent.ItemThrow:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Diesen Gegenstand wirklich wegwerfen?\nEr wäre auf ewig verloren.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Do you really want to drop this item? \nIt would be lost forever.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]Item Equipped";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]Item Equipped";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]Item Equipped";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // The headline texts say "Zu wenig AP" and "Not enough AP".
            case GuiContent.NotEnoughAP:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zu wenig AP";
                        break;

                    case LocaHandler.Language.English:
                        output = "Not enough AP";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]NotEnoughAP";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]NotEnoughAP";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]NotEnoughAP";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.NotEnoughAPDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Du hast nicht genügend Abenteuerpunkte, um diese Fähigkeit zu erlernen oder zu verbessern.";
                        break;

                    case LocaHandler.Language.English:
                        output = "You don't have enough adventure points to upgrade this skill.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]NotEnoughAPDesc";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]NotEnoughAPDesc";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]NotEnoughAPDesc";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // NotEnoughLevel gives "Zu wenig Erfahrung" or "Not enough Experience", though the
            // member name refers to level.
            case GuiContent.NotEnoughLevel:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Zu wenig Erfahrung";
                        break;

                    case LocaHandler.Language.English:
                        output = "Not enough Experience";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]NotEnoughLevel";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]NotEnoughLevel";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]NotEnoughLevel";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            case GuiContent.NotEnoughLevelDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Ihr besitzt nicht genügend Erfahrung, um diesen Dungeon zu betreten. Die Monster dort würden Euch sofort zerfleischen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "You do not have enough experience to enter this dungeon. The monsters in there would eat you for breakfast.";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "[Dothraki:]NotEnoughLevelDesc";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "[Germanish:]NotEnoughLevelDesc";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "[SwedishChef:]NotEnoughLevelDesc";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // Only Deutsch and English are handled; every other language gets "mnsch". The texts
            // speak of diamonds even though the member is BonusAP.
            case GuiContent.BonusAP:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Nachdem Ihr den Boss besiegt habt, findet Ihr einige Diamanten, die er versteckt hielt.";
                        break;

                    case LocaHandler.Language.English:
                        output = "As you defeat the boss, you find some diamonds he was hiding.";
                        break;

                    default:
                        output = "mnsch";
                        break;
                }
                break;

            // Only Deutsch and English are handled; others get "skip?".
            case GuiContent.SkipTut:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Tutorial überspringen?";
                        break;

                    case LocaHandler.Language.English:
                        output = "Skip tutorial?";
                        break;

                    default:
                        output = "skip?";
                        break;
                }
                break;

            // English "Boss defeated" equals the Tier2Loca English text for "Endboss besiegt". The
            // Deutsch "Boss Besiegt" differs in wording and capitalisation from that key.
            case GuiContent.BonusAPTitle:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Boss Besiegt";
                        break;

                    case LocaHandler.Language.English:
                        output = "Boss defeated";
                        break;

                    default:
                        output = "boss down!?";
                        break;
                }
                break;

            //Errungenschaft
            case GuiContent.AchievementPopupTitle:
                // The four achievement members handle only Deutsch and English, and each has a
                // different fallback literal.
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Errungenschafft erfüllt!";
                        break;

                    case LocaHandler.Language.English:
                        output = "Achievement accomplished";
                        break;

                    default:
                        output = "hello!?";
                        break;
                }
                break;

            case GuiContent.AchievementPopupButton:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Annehmen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Continue";
                        break;

                    default:
                        output = "take it all!?";
                        break;
                }
                break;

            case GuiContent.AchievementAccomplished:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Erfüllt";
                        break;

                    case LocaHandler.Language.English:
                        output = "Accomplished";
                        break;

                    default:
                        output = "haste!?";
                        break;
                }
                break;

            case GuiContent.AchievementOpen:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Offen";
                        break;

                    case LocaHandler.Language.English:
                        output = "Open";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // Deutsch "Schatzkiste!" and English "Treasure found!". Tier2Loca's English-only key
            // "Schatztruhe" gives just "Treasure".
            case GuiContent.Treasure:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Schatzkiste!";
                        break;

                    case LocaHandler.Language.English:
                        output = "Treasure found!";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // Victorious is a short exclamation, separate from the sentence returned for
            // YouAreVictorious.
            case GuiContent.Victorious:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Siegreich!";
                        break;

                    case LocaHandler.Language.English:
                        output = "Victorious!";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // LevelUpPopupTitle gives "Stufenaufstieg" or "Level Up". Tier2Loca's "LevelUp" key
            // gives "Stufe aufgestiegen!" and "Level Up!" instead.
            case GuiContent.LevelUpPopupTitle:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Stufenaufstieg";
                        break;

                    case LocaHandler.Language.English:
                        output = "Level Up";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // The text states that reaching a level heals the hero and grants adventure points.
            case GuiContent.LevelUpPopupDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dank der Stufenerhöhung wurdet Ihr geheilt und könnt neue Abenteuerpunkte In Eure Skills investieren.";
                        break;

                    case LocaHandler.Language.English:
                        output = "Progressing to the next level has healed your wounds. You can now invest new adventure points into skills.";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;


            // Here SwedishChef comes before Germanish in the case order, which does not affect
            // matching.
            case GuiContent.RateGamePopupTitle:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Bewerte dieses Spiel";
                        break;

                    case LocaHandler.Language.English:
                        output = "Rate this Game";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Astolae Vilajerosh";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Rete thees Geme";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Raten der Awesome!";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // The description texts contain the digit 5 and parentheses, and they are returned as
            // they are.
            case GuiContent.RateGamePopupDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Möchten sie das Spiel bewerten? (5 Sterne würden helfen, um zukünftige Updates zu realisieren.)";
                        break;

                    case LocaHandler.Language.English:
                        output = "Would you like to rate this game? (5 stars would go a long way towards ensuring future updates)";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Yer zalae astolae ha Vilajerosh? (Mek shierak dathrae ha haj vilajerosh silokh)";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Vuoold yuoo leeke tu rete thees geme? (5 sters vuoold gu a lung vey tooerds insooreeng footoore updetes)";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Raten der game das shizzle! (Raten das 5 staren ist helpin zu updaten der gamen in tomorrowlanden)";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;

                }
                break;

            // RateGamePopupButtonYes gives "Gerne" or "Totally"; RateGamePopupButtonNo, next,
            // gives "Niemals!" or "Nevar!".
            case GuiContent.RateGamePopupButtonYes:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Gerne";
                        break;

                    case LocaHandler.Language.English:
                        output = "Totally";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Sekosshi";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Tutelly";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Yar";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            case GuiContent.RateGamePopupButtonNo:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Niemals!";
                        break;

                    case LocaHandler.Language.English:
                        output = "Nevar!";
                        break;

                    case LocaHandler.Language.Dothraki:
                        output = "Vosecchi";
                        break;

                    case LocaHandler.Language.SwedishChef:
                        output = "Nuuuu";
                        break;

                    case LocaHandler.Language.Germanish:
                        output = "Sucken Das";
                        break;

                    default:
                        output = "haste nicht!?";
                        break;
                }
                break;

            // GoldCurrency gives "Dukaten" or "Ducats" and falls back to "MoneyMoney".
            case GuiContent.GoldCurrency:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Dukaten";
                        break;

                    case LocaHandler.Language.English:
                        output = "Ducats";
                        break;

                    default:
                        output = "MoneyMoney";
                        break;
                }
                break;

            // GoblinInsuranceName and GoblinInsuranceDesc handle only Deutsch and English, and
            // share the "MoneyMoney" fallback with GoldCurrency.
            case GuiContent.GoblinInsuranceName:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Goblinversicherung";
                        break;

                    case LocaHandler.Language.English:
                        output = "Goblin Insurance";
                        break;

                    default:
                        output = "MoneyMoney";
                        break;
                }
                break;

            // Both texts describe the insurance as protecting items once against loss on death.
            case GuiContent.GoblinInsuranceDesc:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Mit dieser Versicherung könnt Ihr Eure Items einmalig gegen Verlust durch Tod schützen lassen.";
                        break;

                    case LocaHandler.Language.English:
                        output = "With this deed of insurance you can secure your items from being lost if you are defeated. The deed becomes null and void after one death.";
                        break;

                    default:
                        output = "MoneyMoney";
                        break;
                }
                break;

            // CategorySpecial gives "Spezial" or "Special". Its default label follows straight
            // after the English branch with no blank line, which changes nothing.
            case GuiContent.CategorySpecial:
                switch (this.language)
                {
                    case LocaHandler.Language.Deutsch:
                        output = "Spezial";
                        break;

                    case LocaHandler.Language.English:
                        output = "Special";
                        break;
                    default:
                        output = "Superduper";
                        break;
                }
                break;

            // Any GuiContent value without a case reaches this default, whatever the language.
            // That includes GuiContent.None, Map1 and an out-of-range cast such as
            // (GuiContent)150.
            default:
                output = "-missing translation?-";
                break;
        }


       // Returns the selected text; by this point output has been assigned on every path.
       return output;
    }
}
