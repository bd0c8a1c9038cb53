/*
 * Sets its label's text from localization for the chosen content, each time the object is enabled.
 */
using UnityEngine;

public class GuiLocaHandler : MonoBehaviour {
    public GUILoca.GuiContent mContent = GUILoca.GuiContent.None;

    private void OnEnable() {
        ExtraUpdate();
    }

    public void ExtraUpdate() {
        // GUILoca is added on first use and reused afterwards.
        if (GetComponent<GUILoca>() == null) {
            gameObject.AddComponent<GUILoca>();
        }
        GetComponent<UILabel>().text = GetComponent<GUILoca>().LocaGui(mContent);
    }
}
