using UnityEngine;

public class Armor : Gear
{
	public GuiList.ItemType mSlot;

	// Use this for initialization
	void Start()
	{
		GearStart();
	}
}
