/*
 * Shows the current run's looted gold, defeated bosses and completed levels next to the player's
 * best values, raising each best to the current value first so a best never shows less than the
 * current run. All text is rebuilt on every enable or ReDisplay call, each line as a localized
 * prefix followed by the number.
 */
using UnityEngine;

public class UIDisplayStats : MonoBehaviour
{
    public IlluminatedLabel mHeadline;
    public UILabel mLevels;
    public UILabel mBosses;
    public UILabel mGold;

    public IlluminatedLabel mBestHeadline;
    public UILabel mBestLevels;
    public UILabel mBestBosses;
    public UILabel mBestGold;

    public GameManager mGameManager;

    private GUILoca loca;

    public void OnEnable()
    {
        // The localization component is added once and reused on later enables.
        if (loca == null)
        {
            loca = gameObject.AddComponent<GUILoca>();
        }

        if (mGameManager == null)
        {
            mGameManager = GameManager.Instance;
        }

        // Each best is raised independently, e.g. current gold 500 over a best of 300 sets the
        // best to 500 while the best boss count stays as it was.
        if (mGameManager.Player.mLootedGold > mGameManager.Player.mBestLootedGold)
        {
            mGameManager.Player.mBestLootedGold = mGameManager.Player.mLootedGold;
        }

        if (mGameManager.Player.mDefeatedBosses > mGameManager.Player.mBestDefeatedBosses)
        {
            mGameManager.Player.mBestDefeatedBosses = mGameManager.Player.mDefeatedBosses;
        }

        if (mGameManager.Player.mCompletedLevels > mGameManager.Player.mBestCompletedLevels)
        {
            mGameManager.Player.mBestCompletedLevels = mGameManager.Player.mCompletedLevels;
        }

        mHeadline.SetText(loca.LocaGui(GUILoca.GuiContent.StatsHeadline));

        mGold.text = loca.LocaGui(GUILoca.GuiContent.StatsGold) + mGameManager.Player.mLootedGold.ToString();
        mBosses.text = loca.LocaGui(GUILoca.GuiContent.StatsBosses) + mGameManager.Player.mDefeatedBosses.ToString();
        mLevels.text = loca.LocaGui(GUILoca.GuiContent.StatsLevels) + mGameManager.Player.mCompletedLevels.ToString();

        // The best rows reuse the same prefixes as the current rows.
        mBestHeadline.SetText(loca.LocaGui(GUILoca.GuiContent.StatsBestHeadLine));

        mBestGold.text = loca.LocaGui(GUILoca.GuiContent.StatsGold) + mGameManager.Player.mBestLootedGold.ToString();
        mBestBosses.text = loca.LocaGui(GUILoca.GuiContent.StatsBosses) + mGameManager.Player.mBestDefeatedBosses.ToString();
        mBestLevels.text = loca.LocaGui(GUILoca.GuiContent.StatsLevels) + mGameManager.Player.mBestCompletedLevels.ToString();
    }

    public void ReDisplay() { OnEnable(); }

}
