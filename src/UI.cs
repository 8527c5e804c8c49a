/*
 * Builds and refreshes the NGUI screens for game end, help, garage car stats, home, level
 * selection, map selection, pause and rewards. Menus derive from UI_Menu and panels from UI_Part,
 * and they respond to hooks such as setUpInitials, menuOpened and updateUI as well as to static
 * events from LevelManager, GarageManager and RewardManager. Most screens read shared state from
 * DataCenter.Instance and Management.Instance.game. The map card writes levelManager.mapIDSelected
 * when it shows a map, and the level menu reads that value when it opens, so a map must be shown
 * before its levels can be listed. List screens clone a template object under a grid once per data
 * item and then hide the template.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_GameEnd : UI_Part
{
    /// <summary>
    /// Together with gameEndCondition, this is the key that UI_Menu_GameEnd.getUIGameEnd compares
    /// by value to decide which panel to show.
    /// </summary>
    public GamePlayModes.Mode gamePlayMode;
    public GameEnds.Condition gameEndCondition;

    public UI_GameEnd()
    {
    }

    // OVERRIDE METHODS
    public virtual void setUpInitials()
    {
    }

    /// <summary>
    /// UI_Menu_GameEnd calls this after it activates the panel's GameObject, so overrides can fill
    /// labels from current game data while the panel is active. The base version does nothing.
    /// </summary>
    public virtual void prepare()
    {
    }

    /// <summary>
    /// UI_Menu_GameEnd calls this on every panel before setUpInitials and again before each game
    /// end is shown. The base version does nothing.
    /// </summary>
    public virtual void reset()
    {
    }
}
/// <summary>
/// Game end panel that shows the destinations reached and the money made, both read from
/// DataCenter.Instance.gameData when prepare runs.
/// </summary>
public class UI_GameEnd_DestinationEndless : UI_GameEnd
{
    public UILabel lblObjectCollected;
    public UILabel lblMoneyMade;

    public UI_GameEnd_DestinationEndless()
    {
    }

    public override void prepare()
    {
        // Concatenating with string.Empty turns the number into text, so a value of 12 becomes
        // "12".
        lblObjectCollected.text = string.Empty + DataCenter.Instance.gameData.currentDestinationReach;
        lblMoneyMade.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.currentMoney);
    }
}
/// <summary>
/// Panel with no fields or logic of its own. It is picked only through the gamePlayMode and
/// gameEndCondition it inherits.
/// </summary>
public class UI_GameEnd_LevelLose : UI_GameEnd
{

    public UI_GameEnd_LevelLose()
    {
    }
}
/// <summary>
/// Win panel that is filled by the onCurrentLevelCompleted event rather than by prepare. Each
/// completed level rewrites cash, score, bonuses, stars and the next-level controls.
/// </summary>
public class UI_GameEnd_LevelWin : UI_GameEnd
{
    public UILabel lblCash;
    public UILabel lblScore;

    public UILabel lblTimeLeftPercentage;

    public UILabel lblMapBonus;
    public UILabel lblLevelBonus;
    public UILabel lblTimeBonus;
    public UILabel lblStarBonus;
    public UILabel lblMapCompleted;

    public GameObject btnNextLevel;

    public UISprite spriteStar01;
    public UISprite spriteStar02;
    public UISprite spriteStar03;

    public UI_GameEnd_LevelWin()
    {
    }

    void Awake()
    {
        // Because the handler is added in Awake, setValues runs for each level completion that
        // LevelManager raises after this component wakes.
        LevelManager.onCurrentLevelCompleted += setValues;
    }

    void OnDestroy()
    {
        // Removing the handler stops the static event from calling into a destroyed component.
        LevelManager.onCurrentLevelCompleted -= setValues;
    }

    public void setValues(Map map, Level level)
    {
        // Stars and the map-completed label are cleared first because the branches below only
        // switch things on. Without this, an earlier result with more stars would stay visible.
        reset();

        lblCash.text = StringFormatter.getMoneyAsDollars(level.levelCash);

        lblScore.text = StringFormatter.getScore(level.levelScore);

        // The "0" format drops the decimals with rounding, so a value of 87.6 shows as "88%".
        lblTimeLeftPercentage.text = level.levelTimeLeftPercentage.ToString("0") + "%";

        lblMapBonus.text = "x " + map.mapNumber;
        lblLevelBonus.text = "x " + level.levelNumber;
        lblTimeBonus.text = "x " + level.levelStars;
        lblStarBonus.text = "x " + level.levelStars;

        // The star checks add up. With levelStars = 2 the first two blocks run and turn on stars
        // one and two, while star three stays hidden from reset. With 0 stars all three stay
        // hidden.
        if (level.levelStars > 0)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
        }
        if (level.levelStars > 1)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
            NGUITools.SetActive(spriteStar02.gameObject, true);
        }
        if (level.levelStars > 2)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
            NGUITools.SetActive(spriteStar02.gameObject, true);
            NGUITools.SetActive(spriteStar03.gameObject, true);
        }

        // A null next level means this was the map's last level, so the next-level button is
        // replaced by the map-completed label. Otherwise the button shows and the label hides.
        if (map.getNextLevel(level.levelID) == null)
        {
            NGUITools.SetActive(btnNextLevel.gameObject, false);

            NGUITools.SetActive(lblMapCompleted.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(btnNextLevel.gameObject, true);

            NGUITools.SetActive(lblMapCompleted.gameObject, false);
        }
    }

    /// <summary>
    /// Hides the three stars and the map-completed label. btnNextLevel is left alone here because
    /// setValues always sets it.
    /// </summary>
    public void reset()
    {
        NGUITools.SetActive(spriteStar01.gameObject, false);
        NGUITools.SetActive(spriteStar02.gameObject, false);
        NGUITools.SetActive(spriteStar03.gameObject, false);

        NGUITools.SetActive(lblMapCompleted.gameObject, false);
    }
}
/// <summary>
/// Lose panel whose only content is the text passed to setValues.
/// </summary>
public class UI_GameEnd_Lose : UI_GameEnd
{
    public UILabel lblGameEnd;

    public UI_GameEnd_Lose()
    {
    }

    public void setValues(string gameEndInfo)
    {
        lblGameEnd.text = gameEndInfo;
    }
}
/// <summary>
/// Uses the same layout and logic as UI_GameEnd_LevelWin but subscribes to no event, so its labels
/// change only when a caller runs setValues.
/// </summary>
public class UI_GameEnd_Win : UI_GameEnd
{
    public UILabel lblCash;

    public UILabel lblScore;

    public UILabel lblTimeLeftPercentage;

    public UILabel lblMapBonus;
    public UILabel lblLevelBonus;
    public UILabel lblTimeBonus;
    public UILabel lblStarBonus;
    public UILabel lblMapCompleted;

    public GameObject btnNextLevel;

    public UISprite spriteStar01;
    public UISprite spriteStar02;
    public UISprite spriteStar03;

    public UI_GameEnd_Win()
    {
    }

    /// <summary>
    /// Resets the panel and then writes the level results. Stars turn on cumulatively, so 3 stars
    /// runs all three blocks, and the next-level button shows only when map.getNextLevel finds a
    /// level after this one.
    /// </summary>
    public void setValues(Map map, Level level)
    {
        reset();

        lblCash.text = StringFormatter.getMoneyAsDollars(level.levelCash);

        lblScore.text = StringFormatter.getScore(level.levelScore);

        lblTimeLeftPercentage.text = level.levelTimeLeftPercentage.ToString("0") + "%";

        lblMapBonus.text = "x " + map.mapNumber;
        lblLevelBonus.text = "x " + level.levelNumber;
        lblTimeBonus.text = "x " + level.levelStars;
        lblStarBonus.text = "x " + level.levelStars;

        if (level.levelStars > 0)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
        }
        if (level.levelStars > 1)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
            NGUITools.SetActive(spriteStar02.gameObject, true);
        }
        if (level.levelStars > 2)
        {
            NGUITools.SetActive(spriteStar01.gameObject, true);
            NGUITools.SetActive(spriteStar02.gameObject, true);
            NGUITools.SetActive(spriteStar03.gameObject, true);
        }

        if (map.getNextLevel(level.levelID) == null)
        {
            NGUITools.SetActive(btnNextLevel.gameObject, false);

            NGUITools.SetActive(lblMapCompleted.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(btnNextLevel.gameObject, true);

            NGUITools.SetActive(lblMapCompleted.gameObject, false);
        }
    }

    public void reset()
    {
        NGUITools.SetActive(spriteStar01.gameObject, false);
        NGUITools.SetActive(spriteStar02.gameObject, false);
        NGUITools.SetActive(spriteStar03.gameObject, false);

        NGUITools.SetActive(lblMapCompleted.gameObject, false);
    }
}
/// <summary>
/// Owns every game end panel and shows at most one at a time, chosen by play mode and end
/// condition.
/// </summary>
public class UI_Menu_GameEnd : UI_Menu
{
    public UI_GameEnd[] uiGameEnds;

    public UI_Menu_GameEnd()
    {
    }

    /// <summary>
    /// Each panel is reset, initialised and then deactivated both as a UI part and as a GameObject,
    /// so all panels start hidden.
    /// </summary>
    public override void setUpInitials()
    {
        for (int i = 0; i < uiGameEnds.Length; i++)
        {
            uiGameEnds[i].reset();
            uiGameEnds[i].setUpInitials();

            uiGameEnds[i].setActivePart(false);
            NGUITools.SetActive(uiGameEnds[i].gameObject, false);
        }
    }

    public void prepareGameEndUI(GamePlayModes.Mode gamePlayMode, GameEnd gameEnd)
    {
        // Every panel is hidden first so the previous result does not stay visible next to the new
        // one.
        for (int i = 0; i < uiGameEnds.Length; i++)
        {
            uiGameEnds[i].reset();
            uiGameEnds[i].setActivePart(false);
            NGUITools.SetActive(uiGameEnds[i].gameObject, false);
        }

        log("Preparing game end UI for, GamePlayMode: " + gamePlayMode.ToString() + ", and GameEndType: " + gameEnd.gameEndType.ToString() + ", and GameEndCondition: " + gameEnd.gameEndCondition.ToString());

        // Only the mode and the condition take part in the choice. gameEnd.gameEndType appears
        // only in the log line above.
        UI_GameEnd uiGameEnd = getUIGameEnd(gamePlayMode, gameEnd.gameEndCondition);

        // The GameObject is activated before prepare runs, so the panel fills its labels while it
        // is already active.
        NGUITools.SetActive(uiGameEnd.gameObject, true);
        uiGameEnd.setActivePart(true);
        uiGameEnd.prepare();
    }

    // HELPER METHODS
    private UI_GameEnd getUIGameEnd(GamePlayModes.Mode gamePlayMode, GameEnds.Condition gameEndCondition)
    {
        // A linear search returns the first panel whose mode and condition both match, so with
        // duplicate entries the earlier one in the array wins. If nothing matches, the method logs
        // and returns null.
        UI_GameEnd uiGameEnd = null;

        for (int i = 0; i < uiGameEnds.Length; i++)
        {
            if (uiGameEnds[i].gamePlayMode == gamePlayMode && uiGameEnds[i].gameEndCondition == gameEndCondition)
            {
                uiGameEnd = uiGameEnds[i];
                break;
            }
        }

        if (uiGameEnd == null)
        {
            log("NULL UI_GameEnd: " + gamePlayMode.ToString() + ", " + gameEndCondition.ToString() + ". Please set UI_GameEnd enum type, and add to list");
        }

        return uiGameEnd;
    }
}
#region HELP
/// <summary>
/// A plain pair of texts for one help row. UI_HelpItem_Template copies both into its labels.
/// </summary>
public class HelpItemData
{
    public string headline;
    public string description;

    public HelpItemData()
    {
    }

    public void setValuesData(string headline, string description)
    {
        this.headline = headline;
        this.description = description;
    }
}
/// <summary>
/// Component on each cloned help row. setValuesUI writes one HelpItemData into its two labels.
/// </summary>
public class UI_HelpItem_Template : MonoBehaviour
{
    public UILabel lblHeadline;
    public UILabel lblDescription;

    public UI_HelpItem_Template()
    {
    }

    public void setValuesUI(HelpItemData dataObject)
    {
        lblHeadline.text = dataObject.headline;
        lblDescription.text = dataObject.description;
    }
}
/// <summary>
/// Help screen with five tab grids. Each grid receives one cloned row for every HelpItemData in its
/// matching list.
/// </summary>
public class UI_Menu_Help : UI_Menu
{
    public GameObject helpItemTemplate;

    public GameObject tabParentGrid_General;
    public GameObject tabParentGrid_Modes;
    public GameObject tabParentGrid_Quests;

    public GameObject tabParentGrid_Credits;

    public GameObject tabParentGrid_Parking;

    public List<HelpItemData> uiHelpGeneralList;
    public List<HelpItemData> uiHelpModedList;
    public List<HelpItemData> uiHelpQuestsList;
    public List<HelpItemData> uiHelpCreditsList;
    public List<HelpItemData> uiHelpParkingList;

    public UI_Menu_Help()
    {
    }

    /// <summary>
    /// The lists are recreated, filled and turned into rows. The template is hidden only after
    /// every row has been cloned from it.
    /// </summary>
    public override void setUpInitials()
    {
        uiHelpGeneralList = new List<HelpItemData>();
        uiHelpModedList = new List<HelpItemData>();
        uiHelpQuestsList = new List<HelpItemData>();
        uiHelpCreditsList = new List<HelpItemData>();
        uiHelpParkingList = new List<HelpItemData>();

        setUpHelpItems();

        hideTemplates();
    }

    /// <summary>
    /// Only the General and Credits lists receive items. The Modes, Quests and Parking lists stay
    /// empty, so their grids get no rows.
    /// </summary>
    private void setUpHelpItems()
    {
        // GENERAL //
        addItem("Welcome", "We are glad to see you here, lets look at how can we help you", uiHelpGeneralList);
        addItem("Game Aim", "Unlimited 4x4 Offroad experience", uiHelpGeneralList);
        addItem("Maps and levels", "Each map has its own location, levels and settings", uiHelpGeneralList);
        addItem("Daily gifts", "Come back daily and claim your gift", uiHelpGeneralList);
        addItem("Today missions", "Every couple of hours, there are will be high rewarding game missions", uiHelpGeneralList);
        addItem("Store", "Purchase items to advance in the game", uiHelpGeneralList);
        addItem("Rewards", "Free rewards to earn, simply play the game and earn more", uiHelpGeneralList);
        addItem("More games", "Check out other games and eleminate your boredom", uiHelpGeneralList);
        addItem("Ads", "We used minumum amount of ads to not disrturb you while playing the game", uiHelpGeneralList);

        // CREDITS //
        addItem("Special Thanks", "All customers that play our games, family, friends, and anyone who contributed this game", uiHelpCreditsList);

        addItem("Company", "BFS - Brightfall Studio", uiHelpCreditsList);

        addItem("Social", "You can support us and check the latest news by following our social links", uiHelpCreditsList);

        addItem("Game Engine", "Unity", uiHelpCreditsList);

        addItem("Vehicle Physics", "Edy Vehicle Physics", uiHelpCreditsList);

        addItem("Font", "The Fontry", uiHelpCreditsList);

        addItem("Third Parties", "NGUI, Easy Save, Pool Manager, Terrain Composer", uiHelpCreditsList);

        // Each list must be filled before its grid is built, because fillUIParentGrid reads the
        // list as it stands at the call.
        fillUIParentGrid(uiHelpGeneralList, tabParentGrid_General);

        fillUIParentGrid(uiHelpModedList, tabParentGrid_Modes);

        fillUIParentGrid(uiHelpQuestsList, tabParentGrid_Quests);

        fillUIParentGrid(uiHelpCreditsList, tabParentGrid_Credits);

        fillUIParentGrid(uiHelpParkingList, tabParentGrid_Parking);
    }

    /// <summary>
    /// Assigns the fields directly, with the same result as HelpItemData.setValuesData.
    /// </summary>
    private void addItem(string headline, string description, List<HelpItemData> list)
    {
        HelpItemData dataObject = new HelpItemData();

        dataObject.headline = headline;
        dataObject.description = description;

        list.Add(dataObject);
    }

    /// <summary>
    /// Adds one cloned child under parentGrid for each list item. A null grid is skipped and an
    /// empty list adds nothing. Rows are only ever added, so any children already in the grid
    /// remain and each call adds a full new set.
    /// </summary>
    private void fillUIParentGrid(List<HelpItemData> list, GameObject parentGrid)
    {
        if (parentGrid != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // NGUITools.AddChild instantiates helpItemTemplate under parentGrid. The clone
                // copies the template's active state, and the template is still active at this
                // point.
                GameObject go = NGUITools.AddChild(parentGrid, helpItemTemplate);

                UI_HelpItem_Template uiHelpItem = go.GetComponent<UI_HelpItem_Template>();

                uiHelpItem.setValuesUI(list[i]);
            }
        }
    }

    private void hideTemplates()
    {
        // This runs last, so the template itself is hidden while the clones made from it stay
        // active.
        NGUITools.SetActive(helpItemTemplate.gameObject, false);
    }
}
#endregion // HELP
/// <summary>
/// Garage panel showing the cost, four stat bars and the buy or use button for whichever car
/// GarageManager sets.
/// </summary>
public class UI_CarData : UI_Part
{
    public UILabel lblCarCost;

    public UIProgressBar progressBarCarMotor;

    public UIProgressBar progressBarCarBrake;

    public UIProgressBar progressBarCarSteer;

    public UIProgressBar progressBarCarGrip;

    public UISprite spriteLocked;

    public UILabel lblUsingCar;

    public BtnGarage btnGarage;

    public UILabel lblBtnBuyCar;

    public UI_CarData()
    {
    }

    void Awake()
    {
        // setValues matches the GarageManagerSetCar delegate, so every car set by GarageManager
        // redraws this panel until it is destroyed.
        GarageManager.onSetCar += setValues;
    }

    void OnDestroy()
    {
        GarageManager.onSetCar -= setValues;
    }

    /// <summary>
    /// The preview flag is never read, so the panel looks the same for a preview as for the chosen
    /// car.
    /// </summary>
    public void setValues(Car car, bool preview)
    {
        // The cost is always written first and later replaced with "Owned" for unlocked cars, so
        // only locked cars end up showing a price.
        lblCarCost.text = StringFormatter.getMoneyAsDollars(car.carCost);

        progressBarCarMotor.value = car.getMotorProgressBar();

        progressBarCarBrake.value = car.getBrakeProgressBar();

        progressBarCarSteer.value = car.getSteerProgressBar();

        progressBarCarGrip.value = car.getGripProgressBar();

        // Three states result. A locked car shows the lock sprite and a "Buy" button set to
        // BUY_CAR. An unlocked car shows a "Use Car" button set to SELECT_CAR. The unlocked car
        // whose carID equals playerData.playerCar hides the button and shows lblUsingCar instead.
        if (!car.isCarLocked)
        {
            NGUITools.SetActive(btnGarage.gameObject, true);
            NGUITools.SetActive(spriteLocked.gameObject, false);

            NGUITools.SetActive(lblUsingCar.gameObject, false);

            lblCarCost.text = "Owned";

            lblBtnBuyCar.text = "Use Car";
            btnGarage.actionType = BtnGarage.ActionType.SELECT_CAR;

            if (car.carID == DataCenter.Instance.playerData.playerCar)
            {
                NGUITools.SetActive(btnGarage.gameObject, false);
                NGUITools.SetActive(lblUsingCar.gameObject, true);
            }
        }
        else
        {
            NGUITools.SetActive(btnGarage.gameObject, true);
            NGUITools.SetActive(spriteLocked.gameObject, true);

            NGUITools.SetActive(lblUsingCar.gameObject, false);

            lblBtnBuyCar.text = "Buy";
            btnGarage.actionType = BtnGarage.ActionType.BUY_CAR;
        }
    }
}
/// <summary>
/// Home menu. Of its many fields, only lblTotalMoney is written here, by updateUI.
/// </summary>
public class UI_Menu_Home : UI_Menu
{
    public UIProgressBar rewardTotalScoreBar;
    public UILabel lblRewardScore;
    public UILabel lblRewardMoney;

    public UILabel lblTotalMoney;
    public UILabel lblTotalScore;

    public UILabel lblTotalDistance;
    public UILabel lblBestSpeed;
    public UILabel lblBestDrift;
    public UILabel lblBestAirTime;

    public UIButton btnDailyGift;

    public UI_Menu_Home()
    {
    }

    // OVERRIDE
    public override void updateUI()
    {
        lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
    }
    /// <summary>
    /// Both opening and closing call reset, which does nothing in this class.
    /// </summary>
    protected override void menuOpened()
    {
        reset();
    }
    protected override void menuClosed()
    {
        reset();
    }

    // METHODS
    public override void reset()
    {
    }
}
/// <summary>
/// One cell in the level grid. It keeps its map and level so refreshValues can redraw it without
/// the caller passing them again.
/// </summary>
public class UI_Level_Template : MonoBehaviour
{
    public Map map;
    public Level level;

    public GameObject locked;
    public GameObject unLocked;

    public UILabel lblLevelNumber;

    public UISprite spriteStarsBase;
    public UISprite spriteStar01;
    public UISprite spriteStar02;
    public UISprite spriteStar03;

    public UISprite spriteLocked;
    public UISprite spriteTick;

    public BtnLevel btnLevel;

    public UI_Level_Template()
    {
    }

    public void setValues(Map map, Level level)
    {
        // reset puts the cell into the locked state with no stars, tick or number, so the branches
        // below only need to switch on what applies.
        reset();

        // The button always receives the level and map IDs, even for a locked level, but it is
        // disabled in the locked branch.
        btnLevel.levelPlay = LevelManager.LevelPlay.PLAY_SELECTED;
        btnLevel.levelID = level.levelID;
        btnLevel.mapID = map.mapID;

        if (level.isLevelUnlocked)
        {
            NGUITools.SetActive(locked.gameObject, false);
            NGUITools.SetActive(unLocked.gameObject, true);

            btnLevel.enabled = true;
            btnLevel.isLocked = false;

            lblLevelNumber.text = level.levelNumber.ToString();

            // Stars add up: levelStars = 1 shows only star one, and 3 shows all three. Any value
            // above 3 also shows three.
            if (level.levelStars > 0)
            {
                NGUITools.SetActive(spriteStar01.gameObject, true);
            }
            if (level.levelStars > 1)
            {
                NGUITools.SetActive(spriteStar01.gameObject, true);
                NGUITools.SetActive(spriteStar02.gameObject, true);
            }
            if (level.levelStars > 2)
            {
                NGUITools.SetActive(spriteStar01.gameObject, true);
                NGUITools.SetActive(spriteStar02.gameObject, true);
                NGUITools.SetActive(spriteStar03.gameObject, true);
            }

            // The tick appears only for levels that are both unlocked and marked completed.
            if (level.isLevelCompleted)
            {
                NGUITools.SetActive(spriteTick.gameObject, true);
            }
        }
        else
        {
            NGUITools.SetActive(locked.gameObject, true);
            NGUITools.SetActive(unLocked.gameObject, false);

            btnLevel.isLocked = true;
            btnLevel.enabled = false;
        }
    }

    /// <summary>
    /// This depends on map and level already being assigned, which UI_Menu_Level.setUpLevels does
    /// before it calls setValues.
    /// </summary>
    public void refreshValues()
    {
        setValues(map, level);
    }

    public void reset()
    {
        btnLevel.isLocked = true;
        btnLevel.enabled = false;

        lblLevelNumber.text = string.Empty;

        NGUITools.SetActive(spriteStar01.gameObject, false);
        NGUITools.SetActive(spriteStar02.gameObject, false);
        NGUITools.SetActive(spriteStar03.gameObject, false);

        NGUITools.SetActive(spriteTick.gameObject, false);

        NGUITools.SetActive(locked.gameObject, true);
        NGUITools.SetActive(unLocked.gameObject, false);
    }
}
/// <summary>
/// Level selection menu that rebuilds its grid of level cells each time it opens, using the map
/// currently selected in LevelManager.
/// </summary>
public class UI_Menu_Level : UI_Menu
{
    public UI_Level_Template levelTemplate;

    public UIGrid levelsGridParent;

    public List<UI_Level_Template> uiLevelsList;

    public GameObject unlockNextLevel;

    public UILabel lblTotalMoney;
    public UILabel lblUnlockNextLevelCost;

    public UI_Menu_Level()
    {
    }

    // OVERRIDE //
    public override void setUpInitials()
    {
        // Only the list is created here. The cells themselves are built in setUpLevels each time
        // the menu opens.
        uiLevelsList = new List<UI_Level_Template>();
    }
    protected override void menuOpened()
    {
        setUpLevels();
    }

    // OVERRIDE UPDATE UI
    public override void updateUI()
    {
        lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
        // The unlock cost label shows a fixed amount passed in directly, not a value read from
        // game data.
        lblUnlockNextLevelCost.text = StringFormatter.getMoneyAsDollars(50000);
    }

    private void setUpLevels()
    {
        // Old cells are removed from the list and from the grid before rebuilding, so reopening
        // the menu does not duplicate them.
        uiLevelsList.Clear();

        // Child 0 is destroyed on every pass, so the loop ends only if each destroy detaches that
        // child from the grid straight away. Otherwise childCount would never fall.
        while (levelsGridParent.transform.childCount > 0)
        {
            NGUITools.Destroy(levelsGridParent.transform.GetChild(0).gameObject);
        }

        // The template is activated so its clones start active, and it is hidden again once
        // cloning is done.
        NGUITools.SetActive(levelTemplate.gameObject, true);
        NGUITools.SetActive(unlockNextLevel.gameObject, true);
        // UI_Level_Map.setValues writes mapIDSelected, so this lists the levels of the map last
        // shown on the map screen.
        Map mapCurrent = Management.Instance.game.levelManager.getMap(Management.Instance.game.levelManager.mapIDSelected);

        if (mapCurrent != null)
        {
            if (mapCurrent.levelList.Count > 0)
            {
                for (int i = 0; i < mapCurrent.levelList.Count; i++)
                {
                    Level level = mapCurrent.levelList[i];

                    GameObject go = NGUITools.AddChild(levelsGridParent.gameObject, levelTemplate.gameObject);

                    if (go != null)
                    {
                        UI_Level_Template uiLevel = go.GetComponent<UI_Level_Template>();
                        uiLevel.map = mapCurrent;
                        uiLevel.level = level;

                        uiLevel.setValues(mapCurrent, level);

                        uiLevelsList.Add(uiLevel);

                        // IF LAST LEVEL UNLOCKED 
                        if (mapCurrent.levelList[mapCurrent.levelList.Count - 1].isLevelUnlocked)
                        {
                            // Once the map's final level is unlocked there is nothing left to
                            // unlock, so the unlock-next-level box is hidden.
                            NGUITools.SetActive(unlockNextLevel.gameObject, false);
                        }
                    }
                }

                NGUITools.SetActive(levelTemplate.gameObject, false);
                // Setting repositionNow asks the UIGrid to lay out the newly added children.
                levelsGridParent.repositionNow = true;
            }
            else
            {
                log("There are no levels in this map: " + mapCurrent.mapID.ToString());
            }
        }
        else
        {
            log("Currnet map is null, cannot set levels");
        }
    }

    /// <summary>
    /// Redraws every cell from its stored map and level without rebuilding the grid.
    /// </summary>
    public void refreshValues()
    {
        for (int i = 0; i < uiLevelsList.Count; i++)
        {
            uiLevelsList[i].refreshValues();
        }
    }
}
/// <summary>
/// Map card that shows one map's name, progress and lock state. As a side effect, it makes that map
/// the selected one.
/// </summary>
public class UI_Level_Map : UI_Part
{
    public UILabel lblMapName;
    public UILabel lblLevelsCompleted;
    public UILabel lblStarsEarned;

    public UIProgressBar progressBar;

    public UISprite spriteMapImage;
    public UISprite spriteLock;

    public BtnMap btnMap;

    public GameObject unlockThisMap;
    public GameObject infoBox;
    public GameObject comingSoon;

    public UI_Level_Map()
    {
    }

    public void setValues(Map map)
    {
        if (map != null)
        {
            // Storing the ID here makes UI_Menu_Level open with this map's levels.
            Management.Instance.game.levelManager.mapIDSelected = map.mapID;

            // Every optional element is hidden and the progress bar is set to zero first. The
            // branches below then switch on only what applies to this map.
            progressBar.value = 0;

            NGUITools.SetActive(unlockThisMap.gameObject, false);
            NGUITools.SetActive(comingSoon.gameObject, false);
            NGUITools.SetActive(btnMap.gameObject, false);
            NGUITools.SetActive(spriteLock.gameObject, false);

            lblMapName.text = map.mapName;

            lblLevelsCompleted.text = map.levelCountCompleted.ToString() + "/" + map.levelCount.ToString();

            lblStarsEarned.text = map.starsEarned.ToString();

            spriteMapImage.spriteName = map.spriteMap;

            // There are four cases. An unlocked map with levels shows the info box, the play
            // button and full-opacity art. An unlocked map with no levels shows "coming soon". A
            // locked map with levels shows dimmed art, the lock and its progress. A locked map
            // with no levels shows "coming soon".
            if (map.isMapUnlocked)
            {
                if (map.levelList.Count > 0)
                {
                    NGUITools.SetActive(infoBox.gameObject, true);
                    NGUITools.SetActive(btnMap.gameObject, true);

                    spriteMapImage.alpha = 1;

                    progressBar.value = map.progress;
                    // ForceUpdate redraws the bar immediately with the new value.
                    progressBar.ForceUpdate();
                }
                else
                {
                    NGUITools.SetActive(infoBox.gameObject, false);
                    NGUITools.SetActive(comingSoon.gameObject, true);
                }
            }
            else
            {
                if (map.levelList.Count > 0)
                {
                    NGUITools.SetActive(infoBox.gameObject, true);
                    spriteMapImage.alpha = 0.35f;

                    NGUITools.SetActive(spriteLock.gameObject, true);

                    progressBar.value = map.progress;
                    progressBar.ForceUpdate();

                    // The unlock offer appears only when the previous map is unlocked. If
                    // getPreviousMap returns null, the offer stays hidden.
                    Map mapPrevious = Management.Instance.game.levelManager.getPreviousMap(map.mapID);
                    if (mapPrevious != null)
                    {
                        if (mapPrevious.isMapUnlocked)
                        {
                            NGUITools.SetActive(unlockThisMap.gameObject, true);
                        }
                    }
                }
                else
                {
                    NGUITools.SetActive(comingSoon.gameObject, true);
                    NGUITools.SetActive(infoBox.gameObject, false);
                }
            }
        }
        else
        {
            MasterDebug.log("UI LEVEL MAP TEMPLTATE: The map is null");
        }
    }
}
/// <summary>
/// Map browser that shows one map at a time by index and moves between maps with next and previous
/// buttons.
/// </summary>
public class UI_Menu_Levels_Map : UI_Menu
{
    public UI_Level_Map uiLevelMap;
    public BtnMap btnShowNext;
    public BtnMap btnShowPrevious;

    /// <summary>
    /// Index of the map currently shown. It persists between openings, so the menu reopens on the
    /// last valid map.
    /// </summary>
    public int mapIndex;

    public UILabel lblTotalMoney;
    public UILabel lblUnlockMapCost;

    public UI_Menu_Levels_Map()
    {
    }

    // OVERRIDE //
    public override void updateUI()
    {
        lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
        // The unlock cost label shows a fixed amount passed in directly, not a value read from
        // game data.
        lblUnlockMapCost.text = StringFormatter.getMoneyAsDollars(250000);
    }
    protected override void menuOpened()
    {
        setMap(mapIndex);
    }

    // METHODS //
    public void showNextMap()
    {
        setMap(mapIndex + 1);
    }

    public void showPreviousMap()
    {
        setMap(mapIndex - 1);
    }

    /// <summary>
    /// An index with no map leaves mapIndex and the card unchanged, but the buttons are still
    /// recomputed around the current index. For example, with maps only at indexes 0 and 1 and
    /// mapIndex = 1, showNextMap asks for index 2, gets null, stays at 1 and hides the next button.
    /// </summary>
    public void setMap(int index)
    {
        Map map = Management.Instance.game.levelManager.getMapByIndex(index);

        if (map != null)
        {
            mapIndex = index;

            uiLevelMap.setValues(map);
        }

        int nextIndex = mapIndex + 1;
        int prevIndex = mapIndex - 1;

        // Each button is shown only if a map exists at that index.
        if (Management.Instance.game.levelManager.getMapByIndex(nextIndex) == null)
        {
            NGUITools.SetActive(btnShowNext.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(btnShowNext.gameObject, true);
        }

        if (Management.Instance.game.levelManager.getMapByIndex(prevIndex) == null)
        {
            NGUITools.SetActive(btnShowPrevious.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(btnShowPrevious.gameObject, true);
        }
    }
}
/// <summary>
/// Pause menu whose updateUI override is empty, so it writes no labels when updated.
/// </summary>
public class UI_Menu_Pause : UI_Menu
{
    public UI_Menu_Pause()
    {
    }

    public override void updateUI()
    {
    }
}

public class UI_Menu_PlayMode : UI_Menu
{
    public UI_Menu_PlayMode()
    {
    }
}
/// <summary>
/// Rewards screen that builds one row per visible reward during setup. Every row is rewritten when
/// rewards are rechecked or when the menu opens.
/// </summary>
public class UI_Menu_Rewards : UI_Menu
{
    public GameObject rewardsParentGridMultiEarn;
    public GameObject rewardsParentGridSingleEarn;

    public GameObject rewardTemplateSingle;
    public GameObject rewardTemplateMulti;

    public List<UI_Reward_Template> uiRewardsList;

    public UILabel lblTotalMoney;

    public UI_Menu_Rewards()
    {
    }

    void OnEnable()
    {
        // The handler is attached only while the screen is enabled, so rechecks that happen while
        // it is disabled leave the rows alone. menuOpened refreshes them instead.
        RewardManager.onRewardsChecked += refreshRewards;
    }
    void OnDisable()
    {
        RewardManager.onRewardsChecked -= refreshRewards;
    }

    // OVERRIDE METHODS
    protected override void menuOpened()
    {
        refreshRewards();
    }

    public override void setUpInitials()
    {
        // Rows are cloned while the templates are still active. The templates are hidden
        // afterwards so they do not appear in the grids.
        setUpRewards();

        hideTemplates();
    }

    public override void updateUI()
    {
        lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
    }

    // METHODS
    private void setUpRewards()
    {
        // Rows come from rewardManager.rewardsList, and only rewards with isShowInGridUI set
        // become rows.
        uiRewardsList = new List<UI_Reward_Template>();

        for (int i = 0; i < Management.Instance.game.rewardManager.rewardsList.Count; i++)
        {
            Reward reward = Management.Instance.game.rewardManager.rewardsList[i];

            if (reward.isShowInGridUI == true)
            {
                GameObject go = null;

                // MULTI_USE rewards go to the multi grid and SINGLE_USE rewards go to the single
                // grid. Any other use leaves go null, so no row is created.
                if (reward.use == ItemUse.Use.MULTI_USE)
                {
                    go = NGUITools.AddChild(rewardsParentGridMultiEarn, rewardTemplateMulti);
                }
                else if (reward.use == ItemUse.Use.SINGLE_USE)
                {
                    go = NGUITools.AddChild(rewardsParentGridSingleEarn, rewardTemplateSingle);
                }

                if (go != null)
                {
                    UI_Reward_Template uir = go.GetComponent<UI_Reward_Template>();

                    setRewardValues(uir, reward);

                    uiRewardsList.Add(uir);
                }
            }
            else
            {
                log("Developer deciced not to show this reward in UI: " + reward.reward.ToString());
            }
        }
    }

    /// <summary>
    /// Links the row to its reward and redraws it: setDefault runs first, then the earned state
    /// from isUsed, then the texts, then the progress value.
    /// </summary>
    public void setRewardValues(UI_Reward_Template uir, Reward reward)
    {
        uir.dataObject = reward;

        uir.setDefault();

        uir.setEarned(reward.isUsed);

        uir.setLabels(reward.headline, reward.describtion, reward.valueDescription, reward.rewardMoney, reward.rewardString);

        uir.setProgressBarValue(reward.getProgressBarValue());
    }

    /// <summary>
    /// Each row reuses its stored reward, so changes made to a reward object appear on refresh.
    /// Rewards added to the manager after setup get no row.
    /// </summary>
    public void refreshRewards()
    {
        for (int i = 0; i < uiRewardsList.Count; i++)
        {
            setRewardValues(uiRewardsList[i], uiRewardsList[i].dataObject);
        }
    }

    private void hideTemplates()
    {
        NGUITools.SetActive(rewardTemplateSingle.gameObject, false);
        NGUITools.SetActive(rewardTemplateMulti.gameObject, false);
    }
}
