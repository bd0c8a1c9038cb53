/*
 * A shop slot that displays one item: an icon by type and quality, a frame by quality, its price
 * in gold or diamonds, and its level. SetItem does all of this in one call. It stores the item
 * first because Price and IconName both read mItem.
 */
using UnityEngine;

public class ShopShowcase : Showcase
{
	[SerializeField]
	private Item mItem;
	
	public bool mDiamond;
	
	public UILabel mGoldValue;
	public UILabel mItemLevel;
	public UISprite mGoldIcon;
	
	public string mDesignQ0;
	public string mDesignQ1;
	public string mDesignQ2;
	public string mDesignQ3;
	
	public Item Item
	{
		get { return mItem; }
	}
	
	public void SetItem(Item pItem, bool pDiamond)
	{
		mItem = pItem;
		mDiamond = pDiamond;
		
		int quali = 0;
		// Items without a Gear component keep quality 0.
		if (pItem.GetComponent<Gear>())
		{
			quali = pItem.GetComponent<Gear>().GetQuality();
		}
		SetIcon(IconName(quali));
		
		// Quality 0 and 1 share the first design, and the index is clamped to 4. Quality 3
		// therefore picks mDesignQ2, and items that are not gear use mDesignQ3.
		string[] designs = { mDesignQ0, mDesignQ0, mDesignQ1, mDesignQ2, mDesignQ3 };
		mForeground.spriteName = (pItem is Gear) ? designs[Mathf.Clamp(quali, 0, 4)] : mDesignQ3;
		
		mGoldValue.text = Price().ToString();
		mGoldIcon.spriteName = mDiamond ? "Diamant" : "Gold";
		
		mItemLevel.text = pItem.mItemLevel.ToString();
		// The level label is hidden for anything that is not gear and for level 0.
		mItemLevel.gameObject.SetActive(pItem is Gear && pItem.mItemLevel != 0);
	}
	
	public void SetBground(string pSprite)
	{
		mBackground.spriteName = pSprite;
	}
	
	// the prices ButtonEventCall.ShopBuyItem charges
	private int Price()
	{
		switch (mItem.mItemType)
		{
		// Currency packs have fixed prices and return before the diamond check, so mDiamond does
		// not affect them.
		case GuiList.ItemType.gold: return 40;
		case GuiList.ItemType.diamond1: return 500;
		case GuiList.ItemType.diamond2: return 2000;
		case GuiList.ItemType.diamond3: return 5000;
		}
		if (mDiamond)
		{
			// The diamond price is the gold value divided by the gold-per-diamond rate, rounded
			// up.
			return (int)GameManager.Instance.GoldStats.PrizeToDiamond(mItem.getGoldValue());
		}
		return mItem.getGoldValue();
	}
	
	private string IconName(int pQuality)
	{
		string fileName = string.Empty;
		switch (mItem.mItemType)
		{
		case GuiList.ItemType.hands: fileName = "Handschuh"; break;
		case GuiList.ItemType.legs: fileName = "Hose"; break;
		case GuiList.ItemType.feet: fileName = "Schuh"; break;
		case GuiList.ItemType.weapon: fileName = "Schwert"; break;
		case GuiList.ItemType.shoulder: fileName = "Schulter"; break;
		case GuiList.ItemType.breast: fileName = "Brust"; break;
		case GuiList.ItemType.head: fileName = "Kopf"; break;
		case GuiList.ItemType.gold: return "Goldsack";
		case GuiList.ItemType.diamond1: return "Diamant_Q1";
		case GuiList.ItemType.diamond2: return "Diamant_Q2";
		case GuiList.ItemType.diamond3: return "Diamant_Q3";
		// A potion needs a Consumable component, whose kind chooses the icon.
		case GuiList.ItemType.potion: return PotionIcon(mItem.GetComponent<Consumable>().mKindOfPotion);
		// Types that are not listed return an empty name.
		default: return fileName;
		}
		// Gear gets a quality suffix: a weapon of quality 3 becomes Schwert_Q2, and quality 0 or 1
		// gives _Q0.
		return fileName + "_Q" + Mathf.Clamp(pQuality - 1, 0, 3);
	}
	
	private static string PotionIcon(GUILoca.GuiContent pKind)
	{
		switch (pKind)
		{
		case GUILoca.GuiContent.PotionHeal1: return "Heil1";
		case GUILoca.GuiContent.PotionHeal2: return "Heil2";
		case GUILoca.GuiContent.PotionHeal3: return "Heil3";
		case GUILoca.GuiContent.PotionEnergy1: return "AP1";
		case GUILoca.GuiContent.PotionEnergy2: return "AP2";
		case GUILoca.GuiContent.PotionEnergy3: return "AP3";
		case GUILoca.GuiContent.PotionMana1: return "XP1";
		case GUILoca.GuiContent.PotionMana2: return "XP2";
		case GUILoca.GuiContent.PotionMana3: return "XP3";
		case GUILoca.GuiContent.PotionGod: return "Goetter";
		default: return string.Empty;
		}
	}
}
