/*
 * Tutorial button handler. A click runs ClickMe, which switches on the buttonEvent chosen for this
 * button and performs one action, using affectedObject and affectedValue as its parameters. The
 * actions are: creating the player from a race prefab, setting a skill's experience, ending the
 * tutorial, choosing or locking the language, closing panels, moving a skill between slots,
 * starting tutorial dungeons and writing a shop flag. Saved results go to PlayerPrefs under
 * "Profile" + GameManager.Profile + a name.
 */
using System;
using UnityEngine;

public class TutButtons : MonoBehaviour
{

    public ButtonEvent buttonEvent;
    /// <summary>
    /// Set inside the cases that need it, either from GameManager.Instance or from affectedObject.
    /// </summary>
    private GameManager manager;

    public GameObject affectedObject;
    /// <summary>
    /// Used only by PickLanguage as an index; the default -1 falls to the default case and selects
    /// "Deutsch".
    /// </summary>
    public int affectedValue = -1;

    public GameObject mSource;

    // Use this for initialization
    void Start()
    {
        // Runs before any click, so the cases that call affectedObject.GetComponent<GameManager>()
        // still find one when nothing was assigned in the inspector.
        if (this.affectedObject == null)
        {
            affectedObject = GameManager.Instance.gameObject;
        }
    }

    /// <summary>
    /// Receives the click message from the UI; ClickMe is public so the same action can also be
    /// started from code.
    /// </summary>
    void OnClick()
    {
        ClickMe();
    }

    public enum ButtonEvent
    {
        noFunction,
        PickRace,
        CloseSelf,
        EnsureSkillSuccess,
        EndTutorial,
        PickLanguage,
        LockLanguage,
        CloseThat,
        ReSkill,
        ReSkill2,
        EnsureSkillSuccess2,
        startDungeon1,
        startDungeon2,
        startDungeon3,
        startDungeon4,
        startDungeon5,
        setShopTo1
    }

    public void ClickMe()
    {
        switch (this.buttonEvent)
        {
            case ButtonEvent.noFunction:
                {
                    break;
                }
            case ButtonEvent.PickRace:
                {
                    // Creates a player only when none exists, so repeated clicks cannot spawn a
                    // second one. affectedObject must be a prefab carrying a Player. The clone
                    // becomes GameManager's Player, the panel four parents up is hidden, and the
                    // saved race is read from the prefab, not from the clone.
                    if (GameManager.Instance.Player == null)
                    {
                        Player player = (UnityEngine.Object.Instantiate(affectedObject) as GameObject).GetComponent<Player>();
                        manager = GameManager.Instance;
                        manager.Player = player;
                        // Hide RaceBox
                        transform.parent.parent.parent.parent.gameObject.SetActive(false);


                        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", this.affectedObject.GetComponent<Player>().race.ToString());
                    }
                    break;
                }
            case ButtonEvent.CloseSelf:
                {
                    this.gameObject.SetActive(false);
                    break;
                }
            case ButtonEvent.EnsureSkillSuccess:
                {
                    manager = GameManager.Instance;
                    // Sets mSkillXp to 4 on every skill whose mAnimation is "Elementargeschoss"
                    // and leaves other skills unchanged; a Player must already exist.
                    foreach (SkillMin skill in manager.Player.SkillSet)
                    {
                        if (skill.mAnimation == "Elementargeschoss")
                        {
                            skill.mSkillXp = 4;
                        }
                    }
                    Debug.Log("Ensuring Skill Success");
                    break;
                }
            case ButtonEvent.EnsureSkillSuccess2:
                {
                    // Same as EnsureSkillSuccess, but takes the GameManager from affectedObject
                    // and sets the value to 2.
                    manager = affectedObject.GetComponent<GameManager>();
                    foreach (SkillMin skill in manager.Player.SkillSet)
                    {
                        if (skill.mAnimation == "Elementargeschoss")
                        {
                            skill.mSkillXp = 2;
                        }
                    }
                    Debug.Log("Ensuring Skill Success");
                    break;
                }
            case ButtonEvent.EndTutorial:
                {
                    // The tutorial flag and the profile to load are saved before menus are cleared
                    // and the main menu is shown; the button hides itself last.
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TutorialDone", 1);
                    //Write Profile to be loaded, without this it won't be done
                    PlayerPrefs.SetInt("ProfileLoaded", GameManager.Profile);
                    //Hide Tutorial
                    LoadManager.Instance.ClearTemporaryMenus();
                    GameManager.Instance.EndTutorial();
                    GameManager.Instance.ShowMainMenu(true);

                    this.gameObject.SetActive(false);
                    break;
                }
            case ButtonEvent.PickLanguage:
                {
                    string language;
                    // Maps 0 to 4 to a language name, and any other value gives "Deutsch"; for
                    // example, affectedValue 1 passes "English" to SetLanguage.
                    switch (this.affectedValue)
                    {
                        case 0:
                            {
                                language = "Deutsch";
                                break;
                            }
                        case 1:
                            {
                                language = "English";
                                break;
                            }
                        case 2:
                            {
                                language = "SwedishChef";
                                break;
                            }
                        case 3:
                            {
                                language = "Dothraki";
                                break;
                            }
                        case 4:
                            {
                                language = "Germanish";
                                break;
                            }
                        default:
                            {
                                language = "Deutsch";
                                break;
                            }
                    }
                    this.affectedObject.GetComponent<GameManager>().SetLanguage(language);
                    break;
                }
            case ButtonEvent.LockLanguage:
                {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "LockTutorialLanguage", 1);
                    break;
                }
            case ButtonEvent.CloseThat:
                {
                    // Deactivates the whole hierarchy under this button's root object.
                    this.transform.root.gameObject.SetActive(false);
                    DialogLoca loca = this.gameObject.AddComponent<DialogLoca>();
                    UILabel label = this.affectedObject.GetComponent<UILabel>();
                    break;
                }
            case ButtonEvent.ReSkill:
                {
                    manager = affectedObject.GetComponent<GameManager>();
                    // Moves the skill in slot 0 to slot 1 and empties slot 0; SkillSet needs at
                    // least two entries, or the index throws.
                    manager.Player.SkillSet[1] = manager.Player.SkillSet[0];
                    manager.Player.SkillSet[0] = null;
                    break;
                }
            case ButtonEvent.ReSkill2:
                {
                    manager = affectedObject.GetComponent<GameManager>();
                    break;
                }
            case ButtonEvent.startDungeon1:
                {
                    // Each startDungeon case plays the adventure sound and starts TutorialDungeon1
                    // to 5 to match, always passing true as the second argument.
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
                    GameManager.Instance.StartDungeon("TutorialDungeon1", true);
                    break;
                }
            case ButtonEvent.startDungeon2:
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
                    GameManager.Instance.StartDungeon("TutorialDungeon2", true);
                    break;
                }
            case ButtonEvent.startDungeon3:
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
                    GameManager.Instance.StartDungeon("TutorialDungeon3", true);
                    break;
                }
            case ButtonEvent.startDungeon4:
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
                    GameManager.Instance.StartDungeon("TutorialDungeon4", true);
                    break;
                }
            case ButtonEvent.startDungeon5:
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.adventure);
                    GameManager.Instance.StartDungeon("TutorialDungeon5", true);
                    break;
                }
            case ButtonEvent.setShopTo1:
                {
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
                    break;
                }

            // Reached only by a value outside the declared members, since every named member has
            // its own case.
            default:
                {
                    Debug.Log("This Button has no assigned function!");
                    break;
                }
        }
    }
}
