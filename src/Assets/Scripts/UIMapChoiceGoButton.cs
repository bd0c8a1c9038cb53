/*
 * A button that sets its localized label and, on click, asks the dungeon choice to start. It plays
 * the adventure sound when the start succeeds and a click sound otherwise.
 */
using UnityEngine;

public class UIMapChoiceGoButton : MonoBehaviour
{
  public UIDungeonChoice mDungeonChoice;
  public UILabel mButtonLabel;

  private GUILoca loca;

  public void ReDisplay()
  {
    // GUILoca is created on the first redisplay.
    if(loca == null)    loca = gameObject.AddComponent<GUILoca>();

    mButtonLabel.text = loca.LocaGui(GUILoca.GuiContent.MapButton);
  }

  private void OnClick()
  {
    if(mDungeonChoice.StartDungeon())
      GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
    else
      GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
  }
}
