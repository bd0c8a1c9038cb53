/*
 * Drives one of two action buttons on the skill screen: the button picks an action from the skill
 * centered in the slider and the active skill slot, shows a matching label, and carries that
 * action out on click. ChooseFunction sets mFunction, ChangeAppearance turns it into label text
 * and enabled state, and OnClick acts on it, then calls ChooseFunction again so the button follows
 * the new state. mIsButton1 chooses the role: the first button only equips or unequips, while the
 * second upgrades, learns evolutions or buys a skill slot, and shows a decline label while
 * evolutions are listed. The player, game manager and sound manager are cached in OnEnable and
 * must be set before any click.
 */
using UnityEngine;


public class UIButtonEquip : MonoBehaviour
{
    /// <summary>
    /// True makes this the equip/unequip button; false makes it the upgrade, learn and slot-buying
    /// button, as branched in ChooseFunction.
    /// </summary>
    public bool mIsButton1 = true;

    Player mPlayer;
    public SkillSlotOrganizer mSkillOrga;
    public UICenterOnChild mSlideOrga;
    public UISkillEvolution mEvolutionLib;

    /// <summary>
    /// Action chosen by ChooseFunction; OnClick and ChangeAppearance both switch on it, so it must
    /// be refreshed whenever the centered skill or active slot changes.
    /// </summary>
    private GuiList.ButtonFunction mFunction;
    public GuiSoundManager mSoundManager;
    private GameManager mGameManager;

    /// <summary>
    /// Optional; when assigned, OnClick calls its DoUpdate after every click, whatever action ran.
    /// </summary>
    [SerializeField]
    private SkillSliderUpdater skillSliderUpdater;

    /// <summary>
    /// Caches the singletons each time the object is enabled, so OnClick works on the player that
    /// was current at enable time.
    /// </summary>
    void OnEnable()
    {
        mGameManager = GameManager.Instance;
        mSoundManager = GuiSoundManager.Instance;
        mPlayer = mGameManager.Player;
    }

    void Start()
    {
        // Adds the localization component at runtime and uses it once to replace the child label's
        // text with its localized form; later label changes go through ChangeText instead.
        gameObject.AddComponent<GUILoca>();
        
        UILabel lLabel = GetComponentInChildren<UILabel>();

        lLabel.text = GetComponent<GUILoca>().Loca(lLabel.text);
    }

    void OnClick()
    {
        Debug.Log("function: " + mFunction.ToString());

        switch (mFunction)
        {
            // Equip places the centered showcase's skill in the active slot; mSkillNumber minus
            // one is passed as the slot index, so slot number 3 becomes index 2. PlaceSkills then
            // redraws the slots.
            case (GuiList.ButtonFunction.Equip):
                {
                    mSoundManager.PlaySound(GuiList.GUISound.click);

                    mPlayer.EquipSkill(mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill,
                        mSkillOrga.SkillSlotActive.mSkillNumber -1);

                    mSkillOrga.PlaceSkills();

                    break;
                }
            // Unequip clears the active slot by equipping null at the same index.
            case (GuiList.ButtonFunction.Unequip):
                {
                    mSoundManager.PlaySound(GuiList.GUISound.click);

                    mPlayer.EquipSkill(null,
                        mSkillOrga.SkillSlotActive.mSkillNumber -1);

                    mSkillOrga.PlaceSkills();

                    break;
                }
            case (GuiList.ButtonFunction.None):
         {
             mSoundManager.PlaySound(GuiList.GUISound.click);

                break;
            }
            // Upgrade stops at skill XP 4, the same cap ChooseFunction uses to stop offering
            // Upgrade, and it returns before the click sound plays.
            case (GuiList.ButtonFunction.Upgrade):{
                    if (mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill.mSkillXp >= 4)
                    {
                        break;
                    }

                    mSoundManager.PlaySound(GuiList.GUISound.click);

                    SkillMin lSkill = mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill;
                    
                    // Pays the skill's price from adventure points and refreshes the points
                    // display, e.g. 10 points and a price of 3 leave 7; if points fall short, the
                    // no-currency window opens instead and the skill is not changed.
                    if (lSkill.GetPrice() <= mGameManager.Player.adventurePoints)
                    {
                        mGameManager.Player.adventurePoints -= lSkill.GetPrice();
                        transform.parent.GetComponentInChildren<UIShowAdventurePoints>().Show();

                        lSkill.mSkillXp++;

                        // Reaching XP 4 unlocks the evolutions tied to this skill's mAnimation:
                        // each is moved under the player's skills object and marked unlearned, so
                        // the second button later offers EvolutionAccept for it.
                        if (lSkill.mSkillXp >= 4)
                        {
                            SkillMin[] lEvolutions = mEvolutionLib.SkillEvolutions(lSkill.mAnimation);

                            if (lEvolutions != null)
                            {
                                foreach (SkillMin lEvolution in lEvolutions)
                                {
                                    lEvolution.transform.parent = mGameManager.Player.mSkills.transform;
                                    lEvolution.mlearned = false;
                                }
                            }
                        }

                        // Reflows the slider grid on its next update, recenters it, and re-sorts
                        // the showcase around the upgraded skill.
                        mSlideOrga.GetComponent<UIGrid>().repositionNow = true;
                        mSlideOrga.Recenter();
                        mSlideOrga.GetComponent<SkillOrganize>().Organize(lSkill);
                    }else
                    {
                        GetComponent<ShowNoCurrency>().ShowWindowForNo(2);
                    }

                break;
            }
            // Learning an evolution uses the same price check as Upgrade, then marks the skill
            // learned, reports the new learned-skill count to the achievements singleton when one
            // exists, and redraws slots and slider.
            case (GuiList.ButtonFunction.EvolutionAccept):
            {
                    mSoundManager.PlaySound(GuiList.GUISound.click);
                SkillMin mSkill = mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill;

                if (mSkill.GetPrice() <= mGameManager.Player.adventurePoints)
                {
                    mGameManager.Player.adventurePoints -= mSkill.GetPrice();
                    transform.parent.GetComponentInChildren<UIShowAdventurePoints>().Show();

                    mSkill.mlearned = true;

                    if (SkilltreeAchievements.Instance != null)
                    {
                        SkilltreeAchievements.Instance.IncLearnedSkills(mGameManager.Player.CountLearnedSkills());
                    }

                    mSkillOrga.PlaceSkills();

                    mSlideOrga.GetComponent<SkillOrganize>().Organize(mSkill);
                }
                else
                {
                    GetComponent<ShowNoCurrency>().ShowWindowForNo(2);
                }
                break;
            }
            // Buying a slot reads the diamond price from GoldStats on the game manager, truncating
            // it to int; a successful Purchase raises the slot cap by one, and a failed one opens
            // the linked popup.
            case (GuiList.ButtonFunction.BuyInv):
            {
                int lDiamondPrice = (int) mGameManager.GetComponent<GoldStats>().mDiamondPriceSkillSlot;

                if (mPlayer.Purchase(lDiamondPrice, true))
                {
                    mPlayer.mMaxSkillSlots += 1;
                }
                else
                {
                    GetComponent<PopupActivator>().ActivateTarget();
                }

                break;
                }
            // EvolutionDecline and any other value do nothing here besides the refresh below.
            default:
                break;
        }

        // Runs for every action, including ones that stopped early, then recomputes mFunction so
        // the label matches the new state.
        if (skillSliderUpdater != null) {
            skillSliderUpdater.DoUpdate();
        }

        ChooseFunction();
    }

    /// <summary>
    /// Sets mFunction from the centered showcase and active slot, then updates equipped markers and
    /// the button look. With a skill argument, the button only takes a real action if that skill is
    /// the centered one; otherwise it stays None, so callers can pass the skill that changed.
    /// </summary>
    public void ChooseFunction(SkillMin skill = null)
    {
        if (mIsButton1)
        {
            mFunction = (GuiList.ButtonFunction.None);
            // First button: needs an active slot and a centered skill; an unlearned centered skill
            // leaves None, and a learned one gives Unequip if it already sits in the active slot,
            // else Equip.
            if (mSkillOrga.SkillSlotActive != null && mSlideOrga.centeredObject!= null && mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>() != null) {
                if(mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill == skill || skill == null)
                {
                    if(mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill.mlearned){
                    if (mSkillOrga.SkillSlotActive.Skill != null && mSkillOrga.SkillSlotActive.Skill.Equals(mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill))
                            mFunction = (GuiList.ButtonFunction.Unequip);
                    else
                        mFunction = (GuiList.ButtonFunction.Equip);
                    }
                }
            }else
            {
                mFunction = (GuiList.ButtonFunction.None);
            }
        }
        else
        {
            mFunction = (GuiList.ButtonFunction.None);
            // Second button: a centered Showcase without ShowcaseSkill is the slot-purchase item
            // (BuyInv); while SkillOrganize lists evolutions the action is EvolutionDecline;
            // otherwise a learned skill below XP 4 gives Upgrade, a learned skill at 4 or more
            // leaves None, and an unlearned one gives EvolutionAccept.
            if (mSlideOrga.centeredObject != null && mSlideOrga.centeredObject.GetComponent<Showcase>() != null) {
                if (mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>() != null) {

                    if (mSlideOrga.GetComponent<SkillOrganize>().mEvolutions == null)
                    {

                        if (mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill != null )
                        {
                            if ( skill == null || mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill == skill )
                            {

                                if (mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill.mlearned)
                                {
                                    if (mSlideOrga.centeredObject.GetComponent<ShowcaseSkill>().MSkill.mSkillXp < 4){

                                        mFunction = (GuiList.ButtonFunction.Upgrade);

                                        // During the tutorial, once the Skill Upgrade global is
                                        // "true", the New Olli child is hidden when Upgrade is
                                        // offered and shown when EvolutionAccept is offered.
                                        if (mGameManager.TutorialIsActive() && mGameManager.Globals.GetGlobal("Skill Upgrade") == "true")
                                        {
                                            transform.FindChild("New Olli").gameObject.SetActive(false);
                                        }
                                    }
                                }
                                else
                                {
                                    mFunction = (GuiList.ButtonFunction.EvolutionAccept);

                                    if (mGameManager.TutorialIsActive() && mGameManager.Globals.GetGlobal("Skill Upgrade") == "true")
                                    {
                                        transform.FindChild("New Olli").gameObject.SetActive(true);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        mFunction = (GuiList.ButtonFunction.EvolutionDecline);
                    }
                }else
                {
                    mFunction = (GuiList.ButtonFunction.BuyInv);
                }
            }
        }

        // Equipped markers are refreshed on every call, whatever function was chosen.
        mSlideOrga.gameObject.GetComponent<SkillOrganize>().UpdateEquipped();

        ChangeAppearance();
    }

    /// <summary>
    /// Maps mFunction to label text and button state; each action sets its own label. The button is
    /// re-enabled first so that only None leaves it disabled.
    /// </summary>
    public void ChangeAppearance()
    {
        GetComponent<UIButton>().isEnabled = true;

        switch(mFunction)
        {
            case (GuiList.ButtonFunction.Equip):
                {
                        GetComponent<ChangeText>().mText.enabled = true;

                        GetComponent<ChangeText>().ChangeLabel("Ausruesten");

                    break;
                }
            case (GuiList.ButtonFunction.Unequip):
                {
                    GetComponent<ChangeText>().mText.enabled = true;

                    GetComponent<ChangeText>().ChangeLabel("Abruesten");
                    break;
                }
            case (GuiList.ButtonFunction.Sell):
                {

                    GetComponent<ChangeText>().mText.enabled = true;

                    GetComponent<ChangeText>().ChangeLabel("Verkaufen");
                    break;
                }
            case (GuiList.ButtonFunction.Upgrade):
                {

                    GetComponent<ChangeText>().mText.enabled = true;

                    GetComponent<ChangeText>().ChangeLabel("Verbessern");
                    break;
                }
            case (GuiList.ButtonFunction.BuyInv):
            {
                    GetComponent<ChangeText>().mText.enabled = true;

                    GetComponent<ChangeText>().ChangeLabel("Kaufen");
                    break;
            }
            case (GuiList.ButtonFunction.EvolutionAccept):
            {

                        GetComponent<ChangeText>().mText.enabled = true;

                        GetComponent<ChangeText>().ChangeLabel("Erlernen");
                        break;
            }
            case (GuiList.ButtonFunction.EvolutionDecline):
            {

                    GetComponent<ChangeText>().mText.enabled = true;

                    GetComponent<ChangeText>().ChangeLabel("Abbruch");
                    break;
            }
            // None hides the label, disables the button and hides the New Olli child when that
            // child exists.
            case (GuiList.ButtonFunction.None):
                {
                    GetComponent<ChangeText>().mText.enabled = false;

                    GetComponent<UIButton>().isEnabled = false;

                    Transform lTrans = transform.FindChild("New Olli");
                    if (lTrans != null){
                        lTrans.gameObject.SetActive(false);
                    }

                    break;
                }
            default:
                break;
        }
    }

}
