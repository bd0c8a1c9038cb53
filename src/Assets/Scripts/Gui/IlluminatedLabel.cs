using UnityEngine;

public class IlluminatedLabel : MonoBehaviour
{
    // die leuchtenden Kopien hinter dem Label
    public UILabel[] mGlow;

    public void SetText(string pText)
    {
        GetComponent<UILabel>().text = pText;
        foreach (UILabel glow in mGlow)
        {
            glow.text = pText;
        }
    }
}
