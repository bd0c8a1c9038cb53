/*
 * A popup saying the level is too low. Showing it stores a function code and activates it;
 * enabling it fills its texts from localization.
 */
using UnityEngine;

public class NotEnoughLevelPopup : GuiPopupBase
{
  public UILabel aDesc;

  public void ShowWindow(int pFunction)
  {
    function = pFunction;
    gameObject.SetActive(true);
  }

  private void OnEnable()
  {
    sliding = true;
    // GUILoca is added on the first enable and reused afterwards.
    if(loca == null)    loca = gameObject.AddComponent<GUILoca>();

    title.text = loca.LocaGui(GUILoca.GuiContent.NotEnoughLevel);
    aDesc.text = loca.LocaGui(GUILoca.GuiContent.NotEnoughLevelDesc);
    buttonText.text = loca.LocaGui(GUILoca.GuiContent.GeneralOk);
  }
}
