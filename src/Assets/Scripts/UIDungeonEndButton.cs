/*
 * Fills the end-of-dungeon labels each time the object is enabled, using the GameManager's outcome
 * flags. A retreat takes precedence over victory, and any other outcome counts as death, where the
 * insurance flag chooses between secured and lost item text.
 */
using UnityEngine;

public class UIDungeonEndButton : MonoBehaviour 
{
  public UILabel mButtonLabel;
  public UILabel mDeadLabel;
  public UILabel mDescLabel;
  public GameManager  mGameManager;

  private GUILoca loca;

  public void OnEnable()
  {
    if(loca == null)    loca = gameObject.AddComponent<GUILoca>();
    if(mGameManager == null)  mGameManager = GameManager.Instance;

    if(mGameManager.PlayerRetreated)
    {
      mDeadLabel.text =  loca.LocaGui(GUILoca.GuiContent.YouRetreated);
      mDescLabel.text =  loca.LocaGui(GUILoca.GuiContent.ItemsGot);
    }
    else if(mGameManager.PlayerVictorious)
    {
      mDeadLabel.text =  loca.LocaGui(GUILoca.GuiContent.YouAreVictorious);
      mDescLabel.text =  loca.LocaGui(GUILoca.GuiContent.ItemsGot);
    }
    else
    {
      mDeadLabel.text =  loca.LocaGui(GUILoca.GuiContent.YouAreDead);

      if(mGameManager.Player.goblinEnsurance)
        mDescLabel.text =  loca.LocaGui(GUILoca.GuiContent.ItemsSecured);
      else
        mDescLabel.text =  loca.LocaGui(GUILoca.GuiContent.ItemsLost);
    }

    mButtonLabel.text = loca.LocaGui(GUILoca.GuiContent.LeaveDungeon);

    // Runs last so it overrides every branch above: with no pending items there is nothing to
    // describe, so the description is blanked.
    if(mGameManager.Player.GetNumPendingItems() <= 0)
      mDescLabel.text = string.Empty;	
  }

  private void ReDisplay()
  {
    OnEnable();
  }
}
