/*
 * Confirmation window for selling or discarding an inventory item. ItemIsEquipped fills in the
 * labels and shows the window, remembering the item when it is gear. SellApproved then hides the
 * window. If the choice was approved, it unequips that gear, credits gold unless the item is being
 * discarded, destroys the item and reorganizes the inventory grid. The gear field carries state
 * between these two calls and is cleared at the end of SellApproved.
 */
using UnityEngine;

public class SellIfEquipped : MonoBehaviour
{
    public InvShowcase mInvShowcase;
    public UILabel mText;
    public UILabel mName;
    public UILabel mButtonLabel;
    private GuiSoundManager mSoundManager;
	private GameManager mGameManager;
    public InvOrganizer oldInvGrid;
    private Gear gear;
    public bool mThrow;

    public void ItemIsEquipped(Item pItem, bool pThrow)
    {
        // A non-gear item leaves gear untouched, so a value from an earlier call stays until Reset
        // or SellApproved clears it.
        if (pItem is Gear)
        {
            gear = (Gear)pItem;
        }

        mThrow = pThrow;

        // Adds the localization component on first use so the label lookups below find one.
        if (gameObject.GetComponent<GUILoca>() == null)
        {
            gameObject.AddComponent<GUILoca>();
        }
		
		mInvShowcase.SetItem(pItem);
        mName.text = pItem.getName();

        if (!mThrow)
        {
            mText.text = gameObject.GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.ItemEquipped);
            mButtonLabel.text = gameObject.GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.GeneralSell);
        }
        else
        {
            mText.text = gameObject.GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.ItemThrow);
            mButtonLabel.text = gameObject.GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.GeneralDiscard);
        }

        gameObject.SetActive(true);
    }

    public void Reset()
    {
        gear = null;
    }

    public void SellApproved(bool pApproved)
    {
        // Read before the window is deactivated; its x position is later used to reorganize the
        // grid at the same spot.
        GameObject tempObj = oldInvGrid.GetComponent<UICenterOnChild>().centeredObject;

        if (mSoundManager == null)
        {
            mSoundManager = GuiSoundManager.Instance;
        }

        gameObject.SetActive(false);

        if (pApproved)
        {
			if (mGameManager == null)
	        {
	            mGameManager = GameManager.Instance;
	        }

            GoldStats mGoldStats = mGameManager.GetComponent<GoldStats>();
            int addedGold = 0;

            if (mGameManager != null)
            {
                if (gear != null)
                {
                    mGameManager.Player.UnEquipGear(gear);
                }


                if (!mThrow)
                {
					// The cast truncates, so a sell price of 12.7 credits 12 gold.
					addedGold = (int)mGoldStats.GetSellPrice(mInvShowcase.Item.getGoldValue());
                    mGameManager.Player.IncreaseGold(addedGold, false);
                    mSoundManager.PlaySound(GuiList.GUISound.sell);
                    mThrow = false;
                }
                else
                {
                    mSoundManager.PlaySound(GuiList.GUISound.click);
                }

                float curPos = tempObj.transform.localPosition.x;

                // Detached first because Destroy only takes effect at the end of the frame, and
                // Organize runs before then.
                mInvShowcase.Item.transform.parent = null;
                Destroy(mInvShowcase.Item.gameObject);

                if (tempObj.GetComponent<InvShowcase>())
                {
                    oldInvGrid.Organize(curPos);
                }
                else
                {
                    oldInvGrid.Organize();
                }
            }
        }
        else
        {
            mSoundManager.PlaySound(GuiList.GUISound.click);
        }
        // Cleared on every path so the next window starts without an old gear reference.
        gear = null;
    }
}
