/*
 * Fills a not-enough-currency window with a localized title and text chosen by the currency code,
 * then opens it.
 */
using UnityEngine;

public class ShowNoCurrency : MonoBehaviour
{
	public GameObject mWindow;
	public UILabel mTitle;
	public UILabel mDesc;
	
	// 0: Dukaten, 1: Diamanten, 2: Abenteuerpunkte
	public void ShowWindowForNo(int pCurrency)
	{
		// GUILoca is added once and reused afterwards.
		if (GetComponent<GUILoca>() == null)
		{
			gameObject.AddComponent<GUILoca>();
		}
		GUILoca loca = GetComponent<GUILoca>();
		
		switch (pCurrency)
		{
		case 1:
			mTitle.text = loca.LocaGui(GUILoca.GuiContent.ShopNotEnoughDiamonds);
			mDesc.text = loca.LocaGui(GUILoca.GuiContent.ShopNotEnoughDiamondsDesc);
			break;
		case 2:
			mTitle.text = loca.LocaGui(GUILoca.GuiContent.NotEnoughAP);
			mDesc.text = loca.LocaGui(GUILoca.GuiContent.NotEnoughAPDesc);
			break;
		// Any code other than 1 or 2, including 0, shows the gold texts.
		default:
			mTitle.text = loca.LocaGui(GUILoca.GuiContent.ShopNotEnoughGold);
			mDesc.text = loca.LocaGui(GUILoca.GuiContent.ShopNotEnoughGoldDesc);
			break;
		}
		
		mWindow.SetActive(true);
	}
}
