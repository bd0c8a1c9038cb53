/*
 * Awake adds a GUILoca and rewrites the sibling UILabel's text once: from LocaGui(content) when
 * content is set, else Loca(fixedtext), or Loca of the label's own text when fixedtext is empty.
 */
using UnityEngine;

public class GUITextTranslator : MonoBehaviour
{
    public string fixedtext = string.Empty;

    public GUILoca.GuiContent content = GUILoca.GuiContent.None;

    private void Awake()
    {
        GUILoca gUILoca = gameObject.AddComponent<GUILoca>();

        if(content != GUILoca.GuiContent.None)
        {
            GetComponent<UILabel>().text = gUILoca.LocaGui(content);

        } else if(fixedtext == string.Empty)
        {

            GetComponent<UILabel>().text = gUILoca.Loca(GetComponent<UILabel>().text);
        } else
        {

            GetComponent<UILabel>().text = gUILoca.Loca(fixedtext);
        }
    }
}
