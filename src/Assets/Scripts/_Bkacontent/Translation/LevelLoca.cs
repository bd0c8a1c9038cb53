/*
 * When enabled, reuses or adds a GUILoca and sets the sibling UILabel to the translation of the
 * entry in translations at the same index as the current dungeon's name in dungeons, or of
 * defaultString when the name is not listed.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelLoca : MonoBehaviour
{
    public List<string> dungeons;

    public string[] translations;

    public string defaultString;

    private void OnEnable()
    {
        GUILoca gUILoca;
        if (GetComponent<GUILoca>() == null)
        {
            gUILoca = gameObject.AddComponent<GUILoca>();
        } else
        {
            gUILoca = GetComponent<GUILoca>();
        }

        // Nothing changes when there is no label or no new dungeon.
        if (GetComponent<UILabel>() != null && GameManager.Instance.NewDungeon != null)
        {
            int index = dungeons.IndexOf(GameManager.Instance.NewDungeon.DungeonName);
            if(index != -1)
            {
                GetComponent<UILabel>().text = gUILoca.Loca(translations[index]);
            } else
            {
                GetComponent<UILabel>().text = gUILoca.Loca(defaultString);
            }
        }
    }
}
