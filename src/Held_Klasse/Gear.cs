/*
 * Extends Item with four attribute slots that drive quality, price, bonuses and the displayed
 * name. Quality is the count of filled slots, 0 to 4; it selects the material prefix and, together
 * with item level, the gold price. A separate sum of Staerke, Intelligenz and Ausdauer picks one
 * of seven suffixes. The name is the localized prefix, type name and suffix, concatenated through
 * a GearLoca component that is added when missing.
 */
using UnityEngine;

public class Gear : Item
{
	public GuiList.Attrib mAttrib1;
	public GuiList.Attrib mAttrib2;
	public GuiList.Attrib mAttrib3;
	public GuiList.Attrib mAttrib4;
	public float mAmountFromItems = 61f;
	
	/// <summary>
	/// Not a Unity message, so a subclass has to call it; getGearName also creates loca lazily when
	/// this never ran.
	/// </summary>
	protected void GearStart()
	{
		if (!GetComponent<GearLoca>()) {
			gameObject.AddComponent ("GearLoca");
		}
		loca = GetComponent<GearLoca> ();
	}
	
	/// <summary>
	/// Counts filled slots, and duplicates count separately: Staerke, Staerke, none, none gives 2.
	/// </summary>
	public int GetQuality()
	{
		int num = 0;
		if (this.mAttrib1 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib2 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib3 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib4 != GuiList.Attrib.none)
		{
			num++;
		}
		return num;
	}
	
	public int GetAttribAmount()
	{
		return mItemLevel;
	}
	
	public bool hasAttrib(GuiList.Attrib pAttrib)
	{
		bool result = false;
		if (this.mAttrib1 == pAttrib || this.mAttrib2 == pAttrib || this.mAttrib3 == pAttrib || this.mAttrib4 == pAttrib)
		{
			result = true;
		}
		return result;
	}
	
	/// <summary>
	/// Damage on a Weapon yields minDamage plus maxDamage, so 3 and 7 give 10. Any other held
	/// attribute yields the item level. An attribute held in several slots still counts once, and
	/// one that is absent gives 0.
	/// </summary>
	public int getAttribBonus(GuiList.Attrib pAttrib)
	{
		int result = 0;
		if (this.hasAttrib(pAttrib))
		{
			if (pAttrib == GuiList.Attrib.Schaden && this.GetComponent<Weapon>() != null)
			{
				result = GetComponent<Weapon>().minDamage + GetComponent<Weapon>().maxDamage;
			}
			else
			{
				result = this.GetAttribAmount();
			}
		}
		return result;
	}
	
	public int getItemLevel()
	{
		return mItemLevel;
	}

	public override int getGoldValue()
	{
		GoldStats goldst = GameManager.Instance.GoldStats;
		// The float price is truncated toward zero by the cast.
		return (int)goldst.GearPrice(GetQuality(),mItemLevel);
	}

	public virtual string getGearName()
	{
		string result = string.Empty;
		if (loca == null) {
			if (!GetComponent<GearLoca>()) {
				loca = gameObject.AddComponent<GearLoca>();
			} else {
				loca = GetComponent<GearLoca>();
			}
		}
		// Example: a weapon with Staerke and Intelligenz has PreNumber 2, giving "Silber", type
		// "Schwert", and PostNumber 3, giving " des Gorillas". Each part is localized separately
		// before joining.
		result = loca.Loca(getPrefix (PreNumber()));
		result += loca.Loca(ItemTypeName(this.mItemType));
		result += loca.Loca(getPostfix (PostNumber()));
		return result;
	}

	public override string getName()
	{
		// Renames the GameObject to the built name as a side effect, and builds the name twice.
		gameObject.name = getGearName();
		return getGearName();
	}
	
	protected GearLoca loca;
	
	/// <summary>
	/// Weapons use metal prefixes and all other types use armor materials. A number outside 1 to 4,
	/// such as quality 0, gives an empty prefix.
	/// </summary>
	public virtual string getPrefix(int pNumber)
	{
		string result = string.Empty;
		if (this.mItemType == GuiList.ItemType.weapon) {
			switch (pNumber) {
			case 1: result = "Eisen"; break;
			case 2: result = "Silber"; break;
			case 3: result = "Elfen"; break;
			case 4: result = "Mithril"; break;
			}
		} else {
			switch (pNumber) {
			case 1: result = "Leder"; break;
			case 2: result = "Ketten"; break;
			case 3: result = "Zwergen"; break;
			case 4: result = "Mithril"; break;
			}
		}
		return result;
	}
	
	private string getPostfix(int pNumber)
	{
		string result = string.Empty;
		switch (pNumber)
		{
		case 1:
			result = " des Loewen";
			break;
		case 2:
			result = " des Raben";
			break;
		case 3:
			result = " des Gorillas";
			break;
		case 4:
			result = " des Ochsen";
			break;
		case 5:
			result = " des Baeren";
			break;
		case 6:
			result = " des Tigers";
			break;
		case 7:
			result = " des Drachen";
			break;
		}
		return result;
	}
	
	private int PreNumber()
	{
		int num = 0;
		if (this.mAttrib1 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib2 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib3 != GuiList.Attrib.none)
		{
			num++;
		}
		if (this.mAttrib4 != GuiList.Attrib.none)
		{
			num++;
		}
		return num;
	}
	
	/// <summary>
	/// Each of the three attributes adds its weight once, however many slots hold it: Staerke 1,
	/// Intelligenz 2, Ausdauer 4. Every combination therefore gets a distinct value from 0 to 7,
	/// and other attributes add nothing.
	/// </summary>
	private int PostNumber()
	{
		int num = 0;
		if (this.mAttrib1 == GuiList.Attrib.Staerke || this.mAttrib2 == GuiList.Attrib.Staerke || this.mAttrib3 == GuiList.Attrib.Staerke || this.mAttrib4 == GuiList.Attrib.Staerke)
		{
			num++;
		}
		if (this.mAttrib1 == GuiList.Attrib.Intelligenz || this.mAttrib2 == GuiList.Attrib.Intelligenz || this.mAttrib3 == GuiList.Attrib.Intelligenz || this.mAttrib4 == GuiList.Attrib.Intelligenz)
		{
			num += 2;
		}
		if (this.mAttrib1 == GuiList.Attrib.Ausdauer || this.mAttrib2 == GuiList.Attrib.Ausdauer || this.mAttrib3 == GuiList.Attrib.Ausdauer || this.mAttrib4 == GuiList.Attrib.Ausdauer)
		{
			num += 4;
		}
		return num;
	}
}
