/*
 * Gear item for the pet slot, with hit point and action point regeneration fields.
 */
using UnityEngine;

public class Pet : Gear {

	public float hitPointRegen;
	public float actionPointRegen;
	public GuiList.ItemType mSlot = GuiList.ItemType.pet;

	
}
