/*
 * Each physics step, passes the UILabel's text through MenuLoca.Loca: with a whitelist, whenever
 * the text equals a listed entry; otherwise while the object is active and the text still equals
 * the text captured in Awake.
 */
using UnityEngine;

public class LocaDozer : MonoBehaviour
{
    MenuLoca loca;

    UILabel label;

    string oText;

    public string[] whiteList;

    void Awake()
    {
        loca = gameObject.AddComponent<MenuLoca>();
        label = GetComponent<UILabel>();
        oText = label.text;
    }
    void FixedUpdate()
    {
        if(whiteList.Length > 0)
        {
            foreach (string s in whiteList)
            {
                if (label.text == s)
                {
                    label.text = loca.Loca(label.text);
                }
            }
        } else if(gameObject.activeSelf && label.text == oText)
        {
                label.text = loca.Loca(label.text);
        }
    }
}
