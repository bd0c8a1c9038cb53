/*
 * Fills an inventory slot's widgets from an Item. SetItem stores the item, then picks the icon
 * sprite from the item type and gear quality. It also sets the quality frame and a background
 * tinted by the gear's attributes, and finally writes the price, level, amount and new-marker
 * labels. ItemTypeName, ItemSetsQualityFg and GetItemDependantColor all read mItem, so SetItem
 * must assign it before they run. Gear quality 0 to 4 maps onto four design levels, with 0 and 1
 * sharing the lowest.
 */
using UnityEngine;

public class InvShowcase : Showcase
{
	
	#region Fields
	
	/// <summary>
	/// The item last passed to SetItem, exposed by the Item property. GetItem instead looks up an
	/// Item component on this showcase's own object, which need not be the same item.
	/// </summary>
	[SerializeField]
	private Item mItem;
	
	public UILabel mGoldValue;
	
	public UISprite mItemBG;
	
	public UILabel mItemLevel;
	
	public UILabel mItemAmount;
	
	/// <summary>
	/// Foreground sprite names picked by gear quality in ItemSetsQualityFg: quality 0 and 1 use
	/// mDesignQ0, 2 uses Q1, 3 uses Q2 and 4 uses Q3.
	/// </summary>
	public string mDesignQ0;
	
	public string mDesignQ1;
	
	public string mDesignQ2;
	
	public string mDesignQ3;
	
	public UISprite mEquipped;
	
	public UISprite mGoldIcon;
	
	public UILabel mNewIndicator;
	
	#endregion
	
	#region Properties
	
	public Item Item
	{
		get {	return mItem; }
	}
	
	#endregion
	
	#region Public Methods
	
	public void SetItem(Item pItem)
	{
		mItem = pItem;
		// Items without a Gear component keep quality 0; ChangeItemIcon ignores quality for the
		// none and potion types anyway.
		int quali = 0;
		if(pItem.GetComponent<Gear>())
		{
			quali = (pItem.GetComponent<Gear>().GetQuality());
		}
		ChangeItemIcon(pItem.getItemType(), quali);
		GameManager manager = GameManager.Instance;
		
		// Both calls read mItem, so they have to come after the assignment at the top of this
		// method.
		ItemSetsQualityFg();
		ItemSetsColorBg();
		GoldStats gs = manager.GetComponent<GoldStats>();
		
		// Type none is split three ways. With mIsEnd set, the label shows used over maximum
		// inventory slots, for example "12/30". Otherwise it shows the raw diamond or gold value
		// and hides the level. Every other type shows the GoldStats sell price.
		if (mItem.mItemType == GuiList.ItemType.none) {
			if (mIsEnd) {
				mGoldValue.text = manager.Player.ShowInventory().Length + "/" + manager.Player.mMaxInvSlots;
			} else {
				
				if (pItem.mDiamond) {
					mGoldValue.text = pItem.getDiamondValue()+ "";
				} else {
					mGoldValue.text = pItem.getGoldValue() + "";
				}
				
				mItemLevel.gameObject.SetActive(false);
			}
		} else {
			// The cast to int truncates the sell price, so 12.7 is shown as 12.
			mGoldValue.text = ""
				+ (int)(gs.GetSellPrice(pItem.getGoldValue()));
			mItemLevel.gameObject.SetActive(true);
		}
		
		if(pItem.mDiamond)
		{
			if (mGoldIcon != null){
				mGoldIcon.spriteName = "Diamant";
			}
		}
		else{
			if (mGoldIcon != null){
				mGoldIcon.spriteName = "Gold";
			}
		}
		
		// This runs after the branch above, so a level of 0 or a Consumable hides the level label
		// even where that branch had just turned it on.
		if (pItem.mItemLevel != 0 && !(pItem is Consumable))
		{
			mItemLevel.text = pItem.mItemLevel+"";
		} else {
			mItemLevel.gameObject.SetActive(false);
		}
		
		// The amount label is only touched for Consumable items, and only if one is assigned in
		// the inspector.
		if ((pItem is Consumable) && mItemAmount != null){
			mItemAmount.gameObject.SetActive(true);
			mItemAmount.text = ((Consumable)pItem).mAmountofConsumables+"";
		}
		
		if(pItem.pending)
		{
			mNewIndicator.gameObject.SetActive(true);
		}
		
		mForeground.MakePixelPerfect();
	}
	
	private void ChangeName(string pName)
	{
		mGoldValue.text = pName;
	}
	
	public void ShowEquipped()
	{
		mEquipped.gameObject.SetActive(true);
	}
	
	public void HideEquipped()
	{
		mEquipped.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Returns the base sprite name for an item type. Potions are resolved by the Consumable's
	/// potion kind, and type none by mItem.mDiamond. Any type or potion kind not listed returns an
	/// empty string.
	/// </summary>
	private string ItemTypeName(GuiList.ItemType pItemType)
	{
		string fileName = string.Empty;
		
		switch(pItemType)
		{
		case GuiList.ItemType.hands:
			fileName = "Handschuh";
			break;
		case GuiList.ItemType.legs:
			fileName = "Hose";
			break;
		case GuiList.ItemType.feet:
			fileName = "Schuh";
			break;
		case GuiList.ItemType.weapon:
			fileName = "Schwert";
			break;
		case GuiList.ItemType.shoulder:
			fileName = "Schulter";
			break;
		case GuiList.ItemType.breast:
			fileName = "Brust";
			break;
		case GuiList.ItemType.head:
			fileName = "Kopf";
			break;
		case GuiList.ItemType.none:
			if (mItem.mDiamond)
			{
				fileName = "Diamant_Q1";
			}
			else
			{
				fileName = "Goldsack";
			}
			break;
		case GuiList.ItemType.potion:
			switch (mItem.GetComponent<Consumable>().mKindOfPotion)
			{
			case GUILoca.GuiContent.PotionHeal1:
				fileName = "Heil1";
				break;
			case GUILoca.GuiContent.PotionHeal2:
				fileName = "Heil2";
				break;
			case GUILoca.GuiContent.PotionHeal3:
				fileName = "Heil3";
				break;
			case GUILoca.GuiContent.PotionEnergy1:
				fileName = "AP1";
				break;
			case GUILoca.GuiContent.PotionEnergy2:
				fileName = "AP2";
				break;
			case GUILoca.GuiContent.PotionEnergy3:
				fileName = "AP3";
				break;
			case GUILoca.GuiContent.PotionMana1:
				fileName = "XP1";
				break;
			case GUILoca.GuiContent.PotionMana2:
				fileName = "XP2";
				break;
			case GUILoca.GuiContent.PotionMana3:
				fileName = "XP3";
				break;
			case GUILoca.GuiContent.PotionGod:
				fileName = "Goetter";
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
		
		return fileName;
		
	}
	
	/// <summary>
	/// Appends a quality suffix to gear sprite names; for example, legs with quality 3 become
	/// "Hose_Q2". A quality outside 0 to 4 leaves the bare name, and none and potion types never
	/// get a suffix.
	/// </summary>
	private void ChangeItemIcon(GuiList.ItemType pItemType, int pQuality)
	{
		string sprName = ItemTypeName(pItemType);
		
		bool qualityRelevant = true;
		if (pItemType == GuiList.ItemType.none || pItemType == GuiList.ItemType.potion){
			qualityRelevant = false;
		}
		if(qualityRelevant){
			switch(pQuality)
			{
			case 0:
				sprName = sprName + "_Q0";
				break;
			case 1:
				sprName = sprName + "_Q0";
				break;
			case 2:
				sprName = sprName + "_Q1";
				break;
			case 3:
				sprName = sprName + "_Q2";
				break;
			case 4:
				sprName = sprName + "_Q3";
				break;
			default:
				break;
			}
		}
		
		mIcon.spriteName = sprName;
		
		mIcon.MakePixelPerfect();
	}
	
	public Item GetItem()
	{
		return GetComponent<Item>();
	}
	
	public void SetBground(string pSprite)
	{
		mBackground.spriteName = pSprite;
	}
	
	public void SetFground(string pSprite)
	{
		mForeground.spriteName = pSprite;
	}
	
	/// <summary>
	/// The Q3 frame is set first as the default, so non-gear items and qualities outside 0 to 4
	/// keep it.
	/// </summary>
	public void ItemSetsQualityFg()
	{
		SetFground(mDesignQ3);
		if(mItem.GetComponent<Gear>())
		{
			Gear gear = mItem.GetComponent<Gear>();
			switch(gear.GetQuality())
			{
			case 0:
				SetFground(mDesignQ0);
				break;
			case 1:
				SetFground(mDesignQ0);
				break;
			case 2:
				SetFground(mDesignQ1);
				break;
			case 3:
				SetFground(mDesignQ2);
				break;
			case 4:
				SetFground(mDesignQ3);
				break;
			default:
				break;
			}
		}
			
	}
	
	public void ItemSetsColorBg()
	{
		mItemBG.color = GetItemDependantColor();
	}
	
	/// <summary>
	/// Starts from opaque dark gray at 0.25 and adds fixed amounts for each attribute found in any
	/// of the gear's four slots; non-gear items stay gray. Example: Staerke plus Schaden gives r =
	/// 0.25 + 0.4 + 0.15 = 0.8, g = 0.4 and b = 0.4.
	/// </summary>
	public Color GetItemDependantColor()
	{
		Color color = new Color(0.25f, 0.25f, 0.25f, 1.0f);
		
		if(mItem.GetComponent<Gear>())
		{
			Gear gear = mItem.GetComponent<Gear>();
			
			if (gear != null && ItemHasAbility(gear, GuiList.Attrib.Staerke)){
				color.r += 0.4f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Intelligenz)){
				color.b += 0.4f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Initiative)){
				color.g += 0.4f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Ausdauer)){
				color.r += 0.1f;
				color.b += 0.2f;
				color.g += 0.1f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Resistenz)){
				color.r += 0.15f;
				color.g += 0.25f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Ruestung)){
				color.r += 0.25f;
				color.b += 0.15f;
			}
			
			if (ItemHasAbility(gear, GuiList.Attrib.Schaden)){
				color.r += 0.15f;
				color.b += 0.15f;
				color.g += 0.15f;
			}
			
			// Several attributes can push a channel past 1. For example, Staerke, Ruestung and
			// Resistenz give r = 0.25 + 0.4 + 0.25 + 0.15 = 1.05, which is capped at 1.
			if (color.r > 1f){
				color.r = 1f;
			}
			if (color.g > 1f){
				color.g = 1f;
			}
			if (color.b > 1f){
				color.b = 1f;
			}
		}
		
		return color;
	}
	
	/// <summary>
	/// True when any of the four attribute slots equals pAttrib.
	/// </summary>
	private static bool ItemHasAbility(Gear pGear, GuiList.Attrib pAttrib){
		bool reti = false;
		
		if (pGear.mAttrib1 == pAttrib || pGear.mAttrib2 == pAttrib || pGear.mAttrib3 == pAttrib || pGear.mAttrib4 == pAttrib){
			reti = true;
		}
		
		return reti;
	}
	#endregion


}
