/*
 * Shared enums for item slots, button actions, GUI sounds, attributes and dungeons, plus a lookup
 * from skill animation to icon sprite name.
 */
using UnityEngine;
public class GuiList : MonoBehaviour {
	/// <summary>
	/// Equipment maps head through pet to slots and ignores the rest. EndShouter ranks weapon,
	/// head, shoulder, breast, hands, legs, feet, pet, potion and none from 2 to 20, so that
	/// ranking, not this declaration order, sets the inventory sort.
	/// </summary>
	public enum ItemType
	{
		all,
		head,
		shoulder,
		breast,
		hands,
		legs,
		feet,
		weapon,
		pet,
		potion,
		none,
		gold,
		diamond1,
		diamond2,
		diamond3
	}

	public enum ButtonFunction
	{
		Equip,
		Unequip,
		Sell,
		Upgrade,
		BuyInv,
		None,
		EvolutionAccept,
		EvolutionDecline
	}

	/// <summary>
	/// Passed to GuiSoundManager.PlaySound; GuiLevelUpPopup plays levelUp.
	/// </summary>
	public enum GUISound
	{
		click,
		buy,
		sell,
		fight,
		adventure,
		equip,
		equipSword,
		heal,
		goblin,
		back,
		chest,
		nogold,
		drink,
		levelUp,
		achievement
	}

    /// <summary>
    /// The key Equipment.AttribAdjustment passes to each item's getAttribBonus.
    /// </summary>
    public enum Attrib
    {
        none,
        Staerke,
        Intelligenz,
        Initiative,
        Ausdauer,
        Ruestung,
        Resistenz,
        Schaden
    }

	public enum Dungeon
	{
		none,
		wood,
		cave,
		tower
	}

    /// <summary>
    /// Each listed case returns the member's own name, which is what ToString gives as well.
    /// Example: Blizzard yields "Blizzard".
    /// </summary>
    public static string FindIconName(SkillList.SkillAni pSkillName)
    {
        string iconName = null;
        switch (pSkillName)
        {
            case SkillList.SkillAni.Elementargeschoss:
                iconName = "Elementargeschoss";
                break;
            case SkillList.SkillAni.Flammenhieb:
                iconName = "Flammenhieb";
                break;
            case SkillList.SkillAni.Erdschild:
                iconName = "Erdschild";
                break;
            case SkillList.SkillAni.Blitzangriff2:
                iconName = "Blitzangriff2";
                break;
            case SkillList.SkillAni.Verderben:
                iconName = "Verderben";
                break;
            case SkillList.SkillAni.Lavaschwert:
                iconName = "Lavaschwert";
                break;
            case SkillList.SkillAni.Feuerbombe:
                iconName = "Feuerbombe";
                break;
            case SkillList.SkillAni.Granitfaust:
                iconName = "Granitfaust";
                break;
            case SkillList.SkillAni.Zermalmen:
                iconName = "Zermalmen";
                break;
            case SkillList.SkillAni.Windschlag:
                iconName = "Windschlag";
                break;
            case SkillList.SkillAni.Atmosphaerentausch:
                iconName = "Atmosphaerentausch";
                break;
            case SkillList.SkillAni.Regeneration:
                iconName = "Regeneration";
                break;
            case SkillList.SkillAni.Blizzard:
                iconName = "Blizzard";
                break;
            case SkillList.SkillAni.Flammentornado:
                iconName = "Flammentornado";
                break;
            case SkillList.SkillAni.BrennenderZorn:
                iconName = "BrennenderZorn";
                break;
            case SkillList.SkillAni.Diamantklinge:
                iconName = "Diamantklinge";
                break;
            case SkillList.SkillAni.Meteorregen:
                iconName = "Meteorregen";
                break;
            case SkillList.SkillAni.Luftspiegelung:
                iconName = "Luftspiegelung";
                break;
            case SkillList.SkillAni.Vakuum:
                iconName = "Vakuum";
                break;
            case SkillList.SkillAni.Wasserklon:
                iconName = "Wasserklon";
                break;
            case SkillList.SkillAni.Festfrieren:
                iconName = "Festfrieren";
                break;
            case SkillList.SkillAni.Gewittersturm:
                iconName = "Gewittersturm";
                break;
            // Unlisted skills still get their name as the icon name, but each call logs a warning.
            default:
                iconName = pSkillName.ToString();
                Debug.LogWarning("Unhandled Skill: " + iconName);
                break;
        }
        return iconName;
    }
}
