/*
 * Localises the attached UILabel once in Awake by passing its current text, or fixedtext if that
 * is set, through a newly added DialogLoca.
 */
using UnityEngine;

public class DialogTextTranslator : MonoBehaviour
{
    public string fixedtext = string.Empty; 

    void Awake()
    {
        DialogLoca dl = gameObject.AddComponent<DialogLoca>();
        if(fixedtext == string.Empty)
            GetComponent<UILabel>().text = dl.Loca(GetComponent<UILabel>().text);
        else
            GetComponent<UILabel>().text = dl.Loca(fixedtext);
    }
}
