/*
 * Shows or hides one marker object per attribute on an item view. Mark shows or hides a single
 * marker by whether the gear has that attribute. UnmarkAll hides all seven markers, for example
 * before a new item is marked.
 */
using UnityEngine;

public class UIAttributeMarkOnItem : MonoBehaviour {
    public GameObject mStaerke;
    public GameObject mIntelligenz;
    public GameObject mInitiative;
    public GameObject mAusdauer;
    public GameObject mRuestung;
    public GameObject mResistenz;
    public GameObject mSchaden;

    public void Mark(GuiList.Attrib pAttrib, Gear pGear) {
        // A null gear hides the marker without asking it about attributes.
        MarkOf(pAttrib).SetActive(pGear != null && pGear.hasAttrib(pAttrib));
    }

    public void UnmarkAll() {
        mStaerke.SetActive(false);
        mIntelligenz.SetActive(false);
        mInitiative.SetActive(false);
        mAusdauer.SetActive(false);
        mRuestung.SetActive(false);
        mResistenz.SetActive(false);
        mSchaden.SetActive(false);
    }

    /// <summary>
    /// Maps each of the seven attributes to its marker object; any other value yields null.
    /// </summary>
    private GameObject MarkOf(GuiList.Attrib pAttrib) {
        switch (pAttrib) {
            case GuiList.Attrib.Staerke: return mStaerke;
            case GuiList.Attrib.Intelligenz: return mIntelligenz;
            case GuiList.Attrib.Initiative: return mInitiative;
            case GuiList.Attrib.Ausdauer: return mAusdauer;
            case GuiList.Attrib.Ruestung: return mRuestung;
            case GuiList.Attrib.Resistenz: return mResistenz;
            case GuiList.Attrib.Schaden: return mSchaden;
            default: return null;
        }
    }
}
