/*
 * Drives the dungeon map screen. OnEnable restores the GameManager's last dungeon, and
 * ChooseDungeon resets all four map icons to their standard sprite and size before enlarging and
 * highlighting the chosen one. It also fills in the name, description, entry level and the
 * profile's best level or completion mark. The choice is kept in mActDungeonPos and
 * mActDungeonName, written back to GameManager.LastDungeon, and the go button is told to
 * redisplay. StartDungeon then reads mActDungeonName to charge gold, check the level and start the
 * run, or to return to the main menu when the city is chosen.
 */
using UnityEngine;

public class UIDungeonChoice : MonoBehaviour
{
  public UISprite mCave;
  public UISprite mWood;
  public UISprite mTower;
  public UISprite mCity;

  public UILabel mDungeonName;
  public UILabel mDungeonDesc;
  public UILabel mDungeonLevel;
  public GUILoca mGUILoca;

  /// <summary>
  /// Index of the selection: 0 wood, 1 cave, 2 tower, -1 city.
  /// </summary>
  public int                mActDungeonPos  = 0;
  public GameManager        mGameManager;
  public UIMapChoiceGoButton mMapChoiceGoButton;
  public NotEnoughLevelPopup popup;
  public UILabel            mDungeonLevelFix;
  public UILabel            mTopLevelLabel;
  public UILabel            mTopLevelValue;
  public UILabel            mComplete;

  public string             mCaveStandardSprite    = "map_cave";
  public string             mCaveActiveSprite      = "map_cave_active";
  public string             mWoodStandardSprite    = "map_wood";
  public string             mWoodActiveSprite      = "map_wood_active";
  public string             mTowerStandardSprite   = "map_cata";
  public string             mTowerActiveSprite     = "map_cata_active";
  public string             mCityStandardSprite    = "map_city";
  public string             mCityActiveSprite      = "map_city_active";

  /// <summary>
  /// Key that StartDungeon switches on; empty means the city is selected, which leads back to the
  /// main menu instead of starting a run.
  /// </summary>
  public          string mActDungeonName = string.Empty;

  public void OnEnable()
  {
    mGameManager = GameManager.Instance;
    ChooseDungeon(mGameManager.LastDungeon);
  }

  public void ChooseDungeon(GuiList.Dungeon pDungeon)
  {
    mWood.spriteName = mWoodStandardSprite;
    mCave.spriteName = mCaveStandardSprite;
    mTower.spriteName = mTowerStandardSprite;
    mCity.spriteName = mCityStandardSprite;

    // Icons are 139 square normally and 174 square when selected, so the chosen dungeon stands
    // out.
    int size = 139;
    int actsize = 174;

    mWood.SetDimensions(size, size);
    mCave.SetDimensions(size, size);
    mTower.SetDimensions(size, size);
    mCity.SetDimensions(size, size);

    // Switched back on first because the city case hides these controls; without this, picking a
    // dungeon after the city would leave them hidden.
    mDungeonLevel.gameObject.SetActive(true);
    mMapChoiceGoButton.gameObject.SetActive(true);
    mDungeonLevelFix.gameObject.SetActive(true);
    mTopLevelLabel.gameObject.SetActive(true);
    mTopLevelValue.gameObject.SetActive(true);
    mMapChoiceGoButton.gameObject.SetActive(true);
    mComplete.gameObject.SetActive(true);

    // Seeds each profile-scoped best-level and boss-finished key with 0, so these keys exist
    // before the cases below read them. Each key is "Profile", then the profile number, then the
    // name.
    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "TopWoodLevel"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopWoodLevel", 0);

    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "TopCaveLevel"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCaveLevel", 0);

    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "TopCatacombsLevel"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "TopCatacombsLevel", 0);

    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "WoodBossFinished"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "WoodBossFinished", 0);

    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "CaveBossFinished"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "CaveBossFinished", 0);

    if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "CatacombsBossFinished"))
      PlayerPrefs.SetInt("Profile" + GameManager.Profile + "CatacombsBossFinished", 0);

    // The IlluminatedLabel branches below fetch MenuLoca from this object, so it is added here if
    // absent.
    if(GetComponent<MenuLoca>() == null)    gameObject.AddComponent<MenuLoca>();

    switch(pDungeon)
    {
      case GuiList.Dungeon.wood:
        mWood.spriteName = mWoodActiveSprite;
        mWood.SetDimensions(actsize, actsize);
        mDungeonName.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapNameWood);

        // With an IlluminatedLabel, the localized text goes through MenuLoca.Loca and that
        // component's SetText; otherwise it is set on the label directly.
        if(mDungeonDesc.GetComponent<IlluminatedLabel>() != null)
          mDungeonDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<MenuLoca>().Loca(mGUILoca.LocaGui(GUILoca.GuiContent.MapDescWood)));
        else
          mDungeonDesc.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapDescWood);

        // Displayed entry level, leading spaces included. StartDungeon checks no level for wood,
        // but requires 7 for cave and 20 for tower, matching the shown values.
        mDungeonLevel.text = "   1";
        mActDungeonPos = 0;
        mActDungeonName = "Wald";

        mTopLevelValue.text = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopWoodLevel").ToString();

        // A stored 1 means the boss was beaten, so the completion label replaces the best level;
        // any other value, including the seeded 0, shows the best level.
        if(PlayerPrefs.GetInt("Profile" + GameManager.Profile + "WoodBossFinished") == 1)
        {
          mTopLevelLabel.enabled = false;
          mTopLevelValue.enabled = false;
          mComplete.enabled = true;
        }
        else
        {
          mTopLevelLabel.enabled = true;
          mTopLevelValue.enabled = true;
          mComplete.enabled = false;
        }
        break;

      case GuiList.Dungeon.cave:
        mCave.spriteName = mCaveActiveSprite;
        mCave.SetDimensions(actsize, actsize);
        mDungeonName.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapNameCave);

        if(mDungeonDesc.GetComponent<IlluminatedLabel>() != null)
          mDungeonDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<MenuLoca>().Loca(mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCave)));
        else
          mDungeonDesc.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCave);

        mDungeonLevel.text = "   7";
        mActDungeonPos = 1;
        mActDungeonName = "Hoehle";

        mTopLevelValue.text = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCaveLevel").ToString();

        if(PlayerPrefs.GetInt("Profile" + GameManager.Profile + "CaveBossFinished") == 1)
        {
          mTopLevelLabel.enabled = false;
          mTopLevelValue.enabled = false;
          mComplete.enabled = true;
        }
        else
        {
          mTopLevelLabel.enabled = true;
          mTopLevelValue.enabled = true;
          mComplete.enabled = false;
        }
        break;

      case GuiList.Dungeon.tower:
        mTower.spriteName = mTowerActiveSprite;
        mTower.SetDimensions(actsize, actsize);
        mDungeonName.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapNameCata);

        if(mDungeonDesc.GetComponent<IlluminatedLabel>() != null)
          mDungeonDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<MenuLoca>().Loca(mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCata)));
        else
          mDungeonDesc.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCata);
        
        mDungeonLevel.text = "   20";
        mActDungeonPos = 2;
        mActDungeonName = "Verlies";

        // Tower reads the Catacombs preference keys and the Cata text entries.
        mTopLevelValue.text = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "TopCatacombsLevel").ToString();

        if(PlayerPrefs.GetInt("Profile" + GameManager.Profile + "CatacombsBossFinished") == 1)
        {
          mTopLevelLabel.enabled = false;
          mTopLevelValue.enabled = false;
          mComplete.enabled = true;
        }
        else
        {
          mTopLevelLabel.enabled = true;
          mTopLevelValue.enabled = true;
          mComplete.enabled = false;
        }

        break;

      case GuiList.Dungeon.none:
        mCity.spriteName = mCityActiveSprite;
        mCity.SetDimensions(actsize, actsize);
        mDungeonName.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapNameCity);

        if(mDungeonDesc.GetComponent<IlluminatedLabel>() != null)
          mDungeonDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<MenuLoca>().Loca(mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCity)));
        else
          mDungeonDesc.text = mGUILoca.LocaGui(GUILoca.GuiContent.MapDescCity);
        // With an empty name and position -1, StartDungeon takes the main menu path; the level,
        // best-level, completion and go-button controls are hidden.
        mActDungeonPos = -1;
        mActDungeonName = string.Empty;
        mDungeonLevel.gameObject.SetActive(false);
        mMapChoiceGoButton.gameObject.SetActive(false);
        mDungeonLevelFix.gameObject.SetActive(false);
        mTopLevelLabel.gameObject.SetActive(false);
        mTopLevelValue.gameObject.SetActive(false);
        mComplete.gameObject.SetActive(false);
        break;

      default:
        break;
    }

    // Stored so the next OnEnable reselects this dungeon; the go button then refreshes to match.
    mGameManager.LastDungeon = pDungeon;
    mMapChoiceGoButton.ReDisplay();
  }

  /// <summary>
  /// Returns false only when the level check fails and the popup is shown; the city path and the
  /// default case return true.
  /// </summary>
  public bool StartDungeon()
  {
    bool result = true;

    if(mActDungeonName == string.Empty)
    {
      mGameManager.ShowMainMenu(false);
    }
    else
    {
      Player player = mGameManager.Player;

      switch(mActDungeonName)
      {
        case "Wald":
          // Entry costs 50 gold and is clamped at zero, not refused: with 30 gold the balance
          // would be -20, it becomes 0, and the run still starts.
          player.Gold -= 50;

          if(player.Gold < 0)
            player.Gold = 0;

          mGameManager.StartDungeon("Wald", true);
          // Marks new shop items for this profile after each started run.
          PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
          break;

        case "Hoehle":
          // The level is checked before any gold is taken, so a refused entry costs nothing.
          if (player.level >= 7)
          {
            player.Gold -= 100;

            if(player.Gold < 0)
              player.Gold = 0;

            mGameManager.StartDungeon("Hoehle", true);
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
          }
          else
          {
            popup.ShowWindow(0);
            result = false;
          }
          break;

        case "Verlies":
          if(player.level >= 20)
          {
            // Same steps as the cave, at 200 gold and level 20.
            player.Gold -= 200;

            if(player.Gold < 0)
              player.Gold = 0;

            mGameManager.StartDungeon("Verlies", true);
            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
          }
          else
          {
            popup.ShowWindow(0);
            result = false;
          }
          break;

        default:
          break;
      }
    }

    return result;
  }
}
