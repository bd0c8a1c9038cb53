/*
 * Holds one item reference per equipment slot and routes reads and writes by GuiList.ItemType.
 * EquipGear and UnEquipSlot both go through SetSlot, which picks the field for the given type.
 * GetSlot is its read counterpart, and IsEquipped uses it to compare an item with whatever its
 * type's slot holds. AttribAdjustment sums one attribute's bonus over every occupied slot. The
 * weapon slot is typed Weapon, and GetSlot assigns it to a Gear variable, so Weapon derives from
 * Gear; it is filled by fetching the Weapon component from the given gear's object.
 */
using UnityEngine;

public class Equipment : MonoBehaviour {

	/// <summary>
	/// The properties below read and write these public fields directly and add no logic of their
	/// own.
	/// </summary>
	public Weapon weaponSlot;
	public Gear chestSlot;
	public Gear footSlot;
	public Gear headSlot;
	public Gear legsSlot;
	public Gear shoulderSlot;
	public Gear handsSlot;
	public Gear petSlot;



	public Weapon WeaponSlot
	{
		get 
		{
			return weaponSlot;
		}
		set
		{
			weaponSlot = value;
		}
	}

	public Gear ChestSlot
	{
		get
		{
			return chestSlot;
		}
		set
		{
			chestSlot = value;
		}
	}

	public Gear FootSlot
	{
		get
		{
			return footSlot;
		}
		set
		{
			footSlot = value;
		}
	}

	public Gear HeadSlot
	{
		get
		{
			return headSlot;
		}
		set
		{
			headSlot = value;
		}
	}

	public Gear LegsSlot
	{
		get
		{
			return legsSlot;
		}
		set
		{
			legsSlot = value;
		}
	}

	public Gear ShoulderSlot
	{
		get
		{
			return shoulderSlot;
		}
		set
		{
			shoulderSlot = value;
		}
	}

	public Gear HandsSlot
	{
		get
		{
			return handsSlot;
		}
		set
		{
			handsSlot = value;
		}
	}

	public Gear PetSlot
	{
		get
		{
			return petSlot;
		}
		set
		{
			petSlot = value;
		}
	}

	/// <summary>
	/// Adds getAttribBonus from each non-null slot, so empty slots contribute nothing and bare
	/// equipment gives 0. Example: a weapon giving 3 and a helmet giving 2 for the same attribute
	/// return 5.
	/// </summary>
	public int AttribAdjustment(GuiList.Attrib mAttrib)
	{
		int bonus = 0;
		if(weaponSlot != null)
		{
			bonus += weaponSlot.getAttribBonus(mAttrib);
		}
		if(chestSlot != null)
		{
			bonus += chestSlot.getAttribBonus(mAttrib);
		}
		if(footSlot != null)
		{
			bonus += footSlot.getAttribBonus(mAttrib);
		}
		if(headSlot != null)
		{
			bonus += headSlot.getAttribBonus(mAttrib);
		}
		if(legsSlot != null)
		{
			bonus += legsSlot.getAttribBonus(mAttrib);
		}
		if(shoulderSlot != null)
		{
			bonus += shoulderSlot.getAttribBonus(mAttrib);
		}
		if(handsSlot != null)
		{
			bonus += handsSlot.getAttribBonus(mAttrib);
		}
		if(petSlot != null)
		{
			bonus += petSlot.getAttribBonus(mAttrib);
		}
		return bonus;
	}

	/// <summary>
	/// Passing null to SetSlot clears the slot; types with no slot, such as potion or none, change
	/// nothing.
	/// </summary>
	public void UnEquipSlot(GuiList.ItemType pItemType)
	{
        SetSlot(pItemType, null);
	}

	/// <summary>
	/// pGear must not be null, because mItemType is read before any check. If a weapon-type gear's
	/// object has no Weapon component, GetComponent returns null and the weapon slot ends up empty.
	/// </summary>
	public void EquipGear(Gear pGear)
	{
		if(pGear.mItemType == GuiList.ItemType.weapon)
		{
			WeaponSlot = pGear.GetComponent<Weapon>();
		}
		else
		{
			SetSlot(pGear.mItemType, pGear);
		}
	}

	/// <summary>
	/// Types with no case here (all, potion, none, gold and the diamond entries) leave every slot
	/// unchanged.
	/// </summary>
	public void SetSlot(GuiList.ItemType pItemType, Gear pGear)
	{
        switch (pItemType)
        {
            case GuiList.ItemType.weapon:
                // The null check keeps GetComponent from being called on null, so unequipping the
                // weapon simply clears the slot.
                if (pGear != null)
                {
                    WeaponSlot = pGear.GetComponent<Weapon>();
                }
                else
                {
                    WeaponSlot = null;
                }
                break;
            case GuiList.ItemType.breast:
                ChestSlot = pGear;
                break;
            case GuiList.ItemType.feet:
                FootSlot = pGear;
                break;
            case GuiList.ItemType.hands:
                HandsSlot = pGear;
                break;
            case GuiList.ItemType.head:
                HeadSlot = pGear;
                break;
            case GuiList.ItemType.legs:
                LegsSlot = pGear;
                break;
            case GuiList.ItemType.shoulder:
                ShoulderSlot = pGear;
                break;
            case GuiList.ItemType.pet:
                PetSlot = pGear;
                break;
        }
	}

	/// <summary>
	/// Returns null both for an empty slot and for a type that has no slot, so callers cannot tell
	/// these cases apart.
	/// </summary>
	public Gear GetSlot(GuiList.ItemType pItemType)
	{
        Gear slot = null;
        switch (pItemType)
        {
            case GuiList.ItemType.weapon:
                slot = WeaponSlot;
                break;
            case GuiList.ItemType.breast:
                slot = ChestSlot;
                break;
            case GuiList.ItemType.feet:
                slot = FootSlot;
                break;
            case GuiList.ItemType.hands:
                slot = HandsSlot;
                break;
            case GuiList.ItemType.head:
                slot = HeadSlot;
                break;
            case GuiList.ItemType.legs:
                slot = LegsSlot;
                break;
            case GuiList.ItemType.shoulder:
                slot = ShoulderSlot;
                break;
            case GuiList.ItemType.pet:
                slot = PetSlot;
                break;
        }
        return slot;
	}

    /// <summary>
    /// True only when the item's type has a slot and that slot holds this very item; an identical
    /// item on another object counts as not equipped.
    /// </summary>
    public bool IsEquipped(Item pItem)
    {
        bool equipped = false;
        if (pItem != null && pItem.getItemType() != GuiList.ItemType.none && GetSlot(pItem.getItemType()) == pItem)
            equipped = true;
        return equipped;
    }
}
