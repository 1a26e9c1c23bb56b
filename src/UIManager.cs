/*
 * Drives the in-game HUD and every popup from one scene component that other scripts reach through
 * the static Instance. Each frame, Update copies wave and currency values from
 * GameManager.Instance into text fields, decides which notices to show (prestige, offline gold,
 * daily reward, cheater, video-ad offer, items, missions), and runs the achievement checks once
 * per second. Button handlers usually call closeEverything first, then turn on one panel, so only
 * one overlay is open at a time; closeEverything also clears the tower selection. Rewards from
 * ads, the daily claim, store buttons and codes are written straight into GameManager.Instance and
 * TowerManager.Instance. The video-ad reward spans three calls: clickedVideoAdButton picks a
 * reward into savedRewardSprite and savedAuraName, and showAdReward and giveAdRewards read them
 * back after the ad finishes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

/// <summary>
/// A MonoBehaviour with one shared instance. It holds scene references assigned in the Inspector
/// and reads or writes game state only through GameManager.Instance, TowerManager.Instance and the
/// other managers' static instances.
/// </summary>
public class UIManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake. If more than one UIManager wakes, the last one to run Awake overwrites the
    /// earlier value, so the scene is expected to hold exactly one.
    /// </summary>
    public static UIManager Instance;

    /// <summary>
    /// Update counts this down only while it is above zero and firstPlay is 0. Once it reaches zero
    /// it stays at or below zero, with no more ad checks, until a retry resets it to 60 or
    /// clickedVideoAdButton sets it to 210.
    /// </summary>
    float adRefreshTimer = 60f; // secs until it refreshes and tries new ad

    // enemy HP bars
    public Transform enemyHealthBars;
    /// <summary>
    /// Instantiated once per enemy by CreateHealthBarForEnemy and parented under enemyHealthBars.
    /// </summary>
    public GameObject enemyHealthBarPrefab;

    /// <summary>
    /// Shown by Update at most once for each time GameManager sets showCheaterPanel to 1, because
    /// Update clears that flag as it opens the panel.
    /// </summary>
    public GameObject panelCheater;

    // video ad
    public GameObject videoAdPanel;
    /// <summary>
    /// videoAdPanel is the small offer that Update reveals when the ad timer expires. videoAdPanel2
    /// is the popup that clickedVideoAdButton and showAdReward fill in by looking up its children
    /// by the names "Text", "Button", "Reward Text" and "Icon1" to "Icon4", so renaming those
    /// children in the scene breaks the lookups.
    /// </summary>
    public GameObject videoAdPanel2;

    // tower manager info
    public GameObject towersButton;

    // new item panels
    public GameObject newEquipPanel;
    /// <summary>
    /// Hidden by closeEverything; nothing in this class turns it on.
    /// </summary>
    public GameObject newAuraPanel;

    // High Score numbers
    public Text waveNumText;
    public Text waveHpText;
    /// <summary>
    /// Gold is a double that can grow past any integer range, so it goes through
    /// convertDoubleToString for a suffixed short form. The counts below it are formatted with
    /// "n0", which adds group separators and no decimals.
    /// </summary>
    public Text goldAmtText;
    public Text gemsAmtText;
    public Text scrapsAmtText;
    public Text rubiesAmtText;
    public Text orbsAmtText;

    // prestige
    public GameObject prestigeButton;
    /// <summary>
    /// While this menu is active, Update rebuilds its gem, orb, set-back and aura preview every
    /// frame, so the numbers follow the current wave without reopening the menu.
    /// </summary>
    public GameObject prestigeMenu;
    public Sprite prestigeIcon;
    public Text prestigeGems;
    public Text prestigeOrbs;
    /// <summary>
    /// prestigeAura and prestigeAura2 get the same text from Update; clickedPrestigeButton fills
    /// only prestigeAura directly, and the next Update fills the second.
    /// </summary>
    public Text prestigeAura;
    public Text prestigeAura2;
    public Toggle prestigeResetToggle;

    // menu panel
    public GameObject blackBg;
    /// <summary>
    /// One shared menu frame used by towers, items, store, achievements and stats. Each opener
    /// rewrites menuTitle and menuIcon and turns on exactly one of the tables below.
    /// </summary>
    public GameObject menuPanel;
    public Text menuTitle;
    public Image menuIcon;
        // tables
        public GameObject towersTable;
        /// <summary>
        /// Shown instead of towersTable by menuBuildTowers and clickedNewTowerListButton.
        /// closeEverything hides both tables.
        /// </summary>
        public GameObject newTowersTable;
        public GameObject equipTable;
        public GameObject aurasTable;
        public GameObject blueprintsTable;
        // icons
        public Sprite towersIcon;
        public Sprite equipIcon;
        public Sprite aurasIcon;
        public Sprite blueprintsIcon;
        public Sprite storeIcon;
        public Sprite achievementsIcon;
        public Sprite statsIcon;
        // skill tree
        public GameObject skillTreePanel;

    // offline progress panels
    public GameObject offlinePanel;
    /// <summary>
    /// offlinePanel is the clickable notice raised by Update; offlinePanel2 is the result popup
    /// that clickedOfflineButton fills with the gold amount.
    /// </summary>
    public GameObject offlinePanel2;

    // daily reward panels
    public GameObject dailyPanel;
    /// <summary>
    /// dailyPanel is the notice raised by Update once a full day has passed; dailyPanel2 is the
    /// result popup that clickedDailyButton fills with the day's rewards.
    /// </summary>
    public GameObject dailyPanel2;

    // reward panel
    public Sprite auraSprite;
    public Sprite goldSprite;
    public Sprite gemsSprite;
    public Sprite killsSprite;
    public Sprite manaSprite;
    public Sprite rubySprite;
    public Sprite chestSprite;
    public Sprite dmgSprite;
    public Sprite orbsSprite;
    public Sprite exitSprite;
    /// <summary>
    /// The sprite chosen for the current video-ad reward also serves as the reward-kind key.
    /// showAdReward and giveAdRewards compare it by reference against the six reward sprites in a
    /// fixed order, so those six fields must point at different assets; if two were the same, the
    /// first matching branch would always win.
    /// </summary>
    private Sprite savedRewardSprite;
    /// <summary>
    /// Holds the display name of the aura picked for an ad reward. giveAdRewards matches it by
    /// exact string to choose which aura level to raise, so the names here must equal those in the
    /// switch in clickedVideoAdButton.
    /// </summary>
    private string savedAuraName;
    /// <summary>
    /// The aura reward popup has ten text slots and ten images, looked up by name. The IAPAuras
    /// handlers turn slots on and off according to how many auras a pack grants.
    /// </summary>
    public GameObject panelAurasReward; // aura1-10, image1-10
    /// <summary>
    /// The single-item reward popup used by every store handler. Its "Image" child gets the reward
    /// sprite, and its "Amount" child gets the text and a colour that matches the currency.
    /// </summary>
    public GameObject panelMiscReward; // image, amount

    // faq panel
    public GameObject faqPanel;

    // missions panel
    public GameObject missionsPanel;

    // settings panel
    public GameObject settingsPanel;

    // achievements panel
    public GameObject achievementsPanel;

    // stats panel
    public GameObject statsPanel;

    // achievement notification
    public GameObject achNotif;

    // mission notification
    public GameObject missionNotif;

    // tutorial panel
        public GameObject tutorialPanel;
        /// <summary>
        /// Tutorial pointers and dimmers. doTutorial hides all of them before it shows the ones for
        /// the current step. closeEverything checks arrow5, arrow6, tutBg3 and tutBg4 for null
        /// before it hides them.
        /// </summary>
        public GameObject arrow1;
        public GameObject arrow2;
        public GameObject arrow3;
        public GameObject arrow5;
        public GameObject arrow6;
        public GameObject arrow7;
        public GameObject tutBg1;
        public GameObject tutBg2;
        public GameObject tutBg3;
        public GameObject tutBg4;
        public GameObject tutBg5;

    // ach timer
    float achRefreshTimer;

    // IAP screens
    public GameObject iapBg;
    /// <summary>
    /// The text on the purchase overlay, set to a white, red or green message by OnPurchaseStarted,
    /// OnPurchaseFailed and showIAPSuccess.
    /// </summary>
    public Text iapBgText;

    // try code text
    public Text tryCodeText;

    // prestige req text
    public Text reqPrestigeLevelButtonText;
    /// <summary>
    /// Shows the set-back wave inside the prestige menu; Update rewrites it every frame while that
    /// menu is open.
    /// </summary>
    public Text reqPrestigeLevelPanelText;

    // items button notif
    public GameObject itemsNotif;

    // IAP tables / buttons
    public GameObject iapRubiesTable;
    /// <summary>
    /// The seven store tables. onRubyMenu records which one was last shown, so clickedIAPButton can
    /// reopen it.
    /// </summary>
    public GameObject iapBoostsTable;
    public GameObject iapCoinsTable;
    public GameObject iapGemsTable;
    public GameObject iapSkillPointsTable;
    public GameObject iapEquipTable;
    public GameObject iapAurasTable;

    // rate me panel / reward error panel
    public GameObject rateMePanel;
    /// <summary>
    /// Shown when a code claim fails or the clock looks set back, and also by clickedTryCodeButton
    /// as the only feedback for a wrong code.
    /// </summary>
    public GameObject rewardErrorPanel;

    /// <summary>
    /// The next tutorial page to show. doTutorial shows the page for the current value and then
    /// increments it, so after a call the value already points at the following page. Values 1 to
    /// 19 show pages; any other value ends the tutorial.
    /// </summary>
    public int tutorialStep = 1;
    /// <summary>
    /// Only menuEquipment, menuAuras and menuBlueprints change this. clickedItemsButton reads it so
    /// that the items menu reopens on the tab the player last used.
    /// </summary>
    int onItemsMenu = 1; // 1=equip, 2=auras, 3=blueprints
    /// <summary>
    /// Written only by the seven menuIAP handlers and read by clickedIAPButton to reopen the last
    /// store tab; a value outside 1 to 7 would open the frame with no table.
    /// </summary>
    int onRubyMenu = 1; // 1=rubies, 2=boosts, 3=coins, 4=gems, 5=skill points, 6=equip, 7=auras

    // skill tree menu button
    public GameObject skillMenuButton;
    /// <summary>
    /// The skill-menu toggle swaps this icon between exitSprite when the overlay is open and
    /// dmgSprite when it is closed, and swaps the button background between red and green at the
    /// same time.
    /// </summary>
    public GameObject skillMenuButtonIcon;
    public GameObject skillMenuPanel;
    public int savedSkillMenuTower;
    public int savedSkillMenuSkill;

    /// <summary>
    /// Runs before any Start in the scene for objects that are active at load, so other components
    /// can use UIManager.Instance from their own Start.
    /// </summary>
    void Awake (){
    	Instance = this;
    }

    // Use this for initialization
    void Start () {
        // Asks the ad SDK to load a rewarded video in the background now, so one may be ready by
        // the time the first offer timer runs out.
        Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
        Chartboost.setAutoCacheAds(true);

        // open rate me panel the day after 1st wave
        if(GameManager.Instance.showRateMePanel == 1) {
            // The flag is cleared before the panel opens, so the rate-me prompt appears once per
            // time GameManager raises the flag, not on every scene start.
            GameManager.Instance.showRateMePanel = 0;
            blackBg.SetActive(true);
            rateMePanel.SetActive(true);
        }
    }

    void OnEnable() {
        // Subscribing in OnEnable and removing the handler in OnDisable keeps exactly one
        // subscription while the object is active. Re-enabling it does not stack handlers, and a
        // disabled UIManager gets no completion callbacks.
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
    }

    void OnDisable() {
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
    }

    // Update is called once per frame
    void Update () {
        // Works on a local copy so the enemy HP shown on screen can be reduced by the blueprint
        // level without changing GameManager's value. For example, base HP 1,000,000 with
        // bpDeceptionLevel 5 becomes 1,000,000 × 0.95 = 950,000. Math.Round with no mode rounds a
        // .5 value to the nearest even number.
        double enemyBaseHp = GameManager.Instance.enemyBaseHp;

        // reduce enemyHp due to deception remnant
        enemyBaseHp *= (1 - 0.01 * GameManager.Instance.bpDeceptionLevel);

        // round addition
        enemyBaseHp = Math.Round(enemyBaseHp, 0);

        // High score amounts
        waveNumText.text = "Wave " + GameManager.Instance.waveNumber;
        // HP and gold can reach huge doubles, so both use the suffixed formatter; wave and integer
        // currencies do not.
        waveHpText.text = convertDoubleToString(enemyBaseHp) + " HP";
        goldAmtText.text = convertDoubleToString(GameManager.Instance.goldAmt);
        gemsAmtText.text = GameManager.Instance.gemsAmt.ToString("n0");
        scrapsAmtText.text = GameManager.Instance.scrapsAmt.ToString("n0");
        rubiesAmtText.text = GameManager.Instance.rubiesAmt.ToString("n0");
        orbsAmtText.text = GameManager.Instance.orbsAmt.ToString("n0");

        // show new item notif
        if(AuraTableManager.Instance.notifAura1.activeSelf || EquipmentManager.Instance.notifEquip1.activeSelf) {
            // The items button shows a badge whenever the aura table or the equipment table has
            // its own "new" marker turned on, and loses it as soon as both are off.
            itemsNotif.SetActive(true);
        } else {
            itemsNotif.SetActive(false);
        }

        // prestige button
        int curRequiredWave = GameManager.Instance.startingWave+50;
        // The prestige threshold is always 50 waves past the wave this run started at:
        // startingWave 1 gives "Wave 51", and startingWave 10 gives "Wave 60".
        reqPrestigeLevelButtonText.text = "Prestige after\nWave " + curRequiredWave;
        // Uses a strict greater-than, so with a threshold of 51 the button appears on wave 52.
        // Update only ever turns the button on; turning it off is left to other code.
        if(GameManager.Instance.waveNumber > curRequiredWave && !prestigeButton.activeSelf) {
            prestigeButton.SetActive(true);
        }

        // prestige menu
        if(prestigeMenu.activeSelf) {
            // The number of gems and orbs depends only on the current wave number, through
            // GameManager's formulas, and the results are shown with a leading plus sign.
            int prestigeGemsAmt = GameManager.Instance.getPrestigeGemsAmt(GameManager.Instance.waveNumber);
            prestigeGems.text = "+" + prestigeGemsAmt.ToString("n0");

            int orbsAmount = GameManager.Instance.getOrbsAmount(GameManager.Instance.waveNumber);
            prestigeOrbs.text = "+" + orbsAmount.ToString("n0");

            // The set-back wave is (wave − 1) × (10% + 1% per preservation level), truncated by
            // the int cast. At wave 101 with level 0 that gives 100 × 0.1 = 10; with level 5 it
            // gives 100 × 0.15 = 15; at wave 96 with level 0 it gives 9.5, which becomes 9.
            float setBackWave = (GameManager.Instance.waveNumber-1f) * (0.1f + 0.01f*GameManager.Instance.bpPreservationLevel);
            int intSetBackWave = (int) setBackWave;
            reqPrestigeLevelPanelText.text = "You lose: your gold, Towers, and get set back to wave " + intSetBackWave + ".";

            // Integer division gives one aura level per full 15 waves beyond the first. Wave 31
            // gives 30 / 15 = 2, and any wave up to 15 gives 0.
            int prestigeAuraLevel = (GameManager.Instance.waveNumber-1)/15;
            prestigeAura.text = "+Level " + prestigeAuraLevel + " Aura";
            prestigeAura2.text = "+Level " + prestigeAuraLevel + " Aura";
        }

        // offline progress panel
        if(GameManager.Instance.timeAwaySecs >= 20) {
            // Once timeAwaySecs reaches 20, the notice stays up until clickedOfflineButton sets
            // timeAwaySecs back to 0. Its Button copies the enabled state of towersButton, so
            // while the tutorial has buttons locked the notice cannot be clicked either.
            if(!offlinePanel.activeSelf) {
                offlinePanel.SetActive(true);
                offlinePanel.GetComponent<Button>().enabled = towersButton.GetComponent<Button>().enabled;
            }
        }

        // daily reward panel
        if(!dailyPanel.activeSelf) {
            // The saved date string is parsed with Convert.ToDateTime, which uses the current
            // culture. It is the same kind of string that clickedDailyButton writes with
            // Convert.ToString(DateTime.Now).
            DateTime lastDailyDate = Convert.ToDateTime(GameManager.Instance.lastDailyDate);

            // TimeSpan.Days counts whole 24-hour blocks, not calendar days. A claim at 20:00 makes
            // the panel appear again only from 20:00 the next day, not at midnight.
            if ((DateTime.Now.Subtract(lastDailyDate)).Days > 0)
            {
                dailyPanel.SetActive(true);
                dailyPanel.GetComponent<Button>().enabled = towersButton.GetComponent<Button>().enabled;
            }
        }

        // cheater panel
        if(GameManager.Instance.showCheaterPanel == 1 && !panelCheater.activeSelf) {
            // The flag is cleared first and the panel's own active state is also checked, so it
            // opens once and is not reopened on every frame.
            GameManager.Instance.showCheaterPanel = 0;
            Instance.blackBg.SetActive(true);
            panelCheater.SetActive(true);
        }

        // refresh achievements bar if available
        achRefreshTimer += Time.deltaTime;
        // The fifteen achievement checks run once per second instead of every frame; the timer is
        // reset to 0, so any fraction of a second over the mark is dropped.
        if(achRefreshTimer >= 1) {
            achRefreshTimer = 0;

            // The || chain stops at the first check that returns true. Checks after it do not run
            // on that tick, including refreshAchAuraLevels, which also stores the aura level total
            // in achAuraLevels as a side effect, so that total is only refreshed when every check
            // before it returns false.
            if(refreshAchTimePlayed() || refreshAchHighestWave() || refreshAchPrestiges() || refreshAchSkillsUsed() ||
                      refreshAchTowerLevels() || refreshAchEquipmentFound() || refreshAchAuraLevels() || refreshAchBlueprintsEarned() ||
                      refreshAchEnemiesKilled() || refreshAchBossesKilled() || refreshAchCritHits() || refreshAchChestsFound() ||
                      refreshAchDailyMissions() || refreshAchSkillPointsEarned() || refreshAchSkillTreeLevels()) {
                achNotif.SetActive(true);
            } else {
                achNotif.SetActive(false);
            }
        }

        // mission notification check
        if((GameManager.Instance.mission1Value1 >= GameManager.Instance.mission1Value2 && GameManager.Instance.mission1Completed == 0) ||
                      (GameManager.Instance.mission2Value1 >= GameManager.Instance.mission2Value2 && GameManager.Instance.mission2Completed == 0) ||
                      (GameManager.Instance.mission3Value1 >= GameManager.Instance.mission3Value2 && GameManager.Instance.mission3Completed == 0) ||
                      (GameManager.Instance.mission4Value1 >= GameManager.Instance.mission4Value2 && GameManager.Instance.mission4Completed == 0) ||
                      (GameManager.Instance.mission5Value1 >= GameManager.Instance.mission5Value2 && GameManager.Instance.mission5Completed == 0) ||
                      (GameManager.Instance.mission6Value1 >= GameManager.Instance.mission6Value2 && GameManager.Instance.mission6Completed == 0)) {
            // A mission counts as ready to claim when its progress value has reached its target
            // and it is not yet marked completed. The badge shows while any of the six is ready.
            missionNotif.SetActive(true);
        } else {
            missionNotif.SetActive(false);
        }

        // video ad reward
        if(adRefreshTimer > 0 && GameManager.Instance.firstPlay == 0) { // don't show on first play time
            // Runs only while the timer is positive and the tutorial is over (firstPlay is 0), so
            // no ad offer can appear during the first session's tutorial.
            adRefreshTimer -= Time.deltaTime;

            // When the timer crosses zero, the offer is shown if any source is available. Ad-free
            // buyers are checked first, then the first ad SDK, then Unity Ads. The offer's Button
            // again copies the enabled state of towersButton.
            if(adRefreshTimer <= 0) {
                // Players who bought ad skipping get the offer without any ad being loaded,
                // because clickedVideoAdButton grants their reward at once.
                if(GameManager.Instance.iapSkipAds == 1) {
                    videoAdPanel.SetActive(true);
                    videoAdPanel.GetComponent<Button>().enabled = towersButton.GetComponent<Button>().enabled;
                } else if(Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
                    Debug.Log("chartboost ad ready");
                    videoAdPanel.SetActive(true);
                    videoAdPanel.GetComponent<Button>().enabled = towersButton.GetComponent<Button>().enabled;
                } else if(UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo")) {
                    // Unity Ads is used as a fallback here; the first SDK is still asked to load a
                    // video, so it may be ready for the next offer.
                    Debug.Log("unity ad ready");
                    Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
                    videoAdPanel.SetActive(true);
                    videoAdPanel.GetComponent<Button>().enabled = towersButton.GetComponent<Button>().enabled;
                } else {
                    // With no ad ready, the timer is put back to 60 seconds and a new load is
                    // requested, so the check runs again a minute later.
                    Debug.Log("no ad ready...");
                    Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
                    adRefreshTimer = 60;
                }

            }
        }

        // close skill menu bar if open
        if (Input.GetMouseButtonDown(0)) {
            // Any left-click or tap anywhere closes the skill description popup. The null check
            // covers scenes or moments where the skill bar does not exist.
            if(SkillMenuBar.Instance != null) {
                SkillMenuBar.Instance.descPanel.SetActive(false);
            }
        }

        // tutorial triggers
        if(GameManager.Instance.firstPlay == 1) {
            // While the tutorial is running, any code that hides tutorialPanel makes the next
            // frame call doTutorial, which shows it again with the next page. Hiding the panel is
            // therefore how a tutorial page advances.
            if(!tutorialPanel.activeSelf) {
                doTutorial();
            }
        }
	}

    /// <summary>
    /// Resets the screen to the bare HUD: it hides the dimmer, every menu table and popup, the
    /// tutorial pointers, and the skill overlay, and it clears the selected tower and its range
    /// display. It does not touch tutorialPanel, iapBg or the small notices (videoAdPanel,
    /// offlinePanel, dailyPanel). Openers call it first and then turn on their own panel, so adding
    /// a new panel means adding its hide call here.
    /// </summary>
    public void closeEverything() {
        blackBg.SetActive(false);

        // menu panel
        menuPanel.SetActive(false);

        // menu panel tables
        towersTable.SetActive(false);
        newTowersTable.SetActive(false);
        equipTable.SetActive(false);
        aurasTable.SetActive(false);
        blueprintsTable.SetActive(false);
        skillTreePanel.SetActive(false);
        iapRubiesTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);

        // prestige menu
        prestigeMenu.SetActive(false);

        // close skill menu overlay
        if(SkillMenuBar.Instance != null) {
            // Only the description popup of the skill bar is hidden here; skillMenuPanel and the
            // toggle button's sprites stay as they were.
            SkillMenuBar.Instance.descPanel.SetActive(false);
        }
        TowerManager.Instance.activeSkillsMenu.SetActive(false);

        // misc panels
        newAuraPanel.SetActive(false);
        AuraTableManager.Instance.auraClaimPrestigeMenu.SetActive(false);

        // clear tower selection
        TowerManager.Instance.savedTowerSlotClicked = null;
        // Both the clicked slot and the clicked tower are cleared before hideTowerRange runs, so
        // no tower remains selected after any menu opens.
        TowerManager.Instance.savedTowerClicked = null;
        TowerManager.Instance.hideTowerRange();

        videoAdPanel2.SetActive(false);
        offlinePanel2.SetActive(false);
        dailyPanel2.SetActive(false);
        panelAurasReward.SetActive(false);
        panelMiscReward.SetActive(false);
        faqPanel.SetActive(false);
        settingsPanel.SetActive(false);
        achievementsPanel.SetActive(false);
        statsPanel.SetActive(false);
        missionsPanel.SetActive(false);

        // The tutorial pointers and dimmers are hidden here as well. This is why doTutorial steps
        // 12 and 15 call closeEverything and then turn on the pieces they need again.
        arrow1.SetActive(false);
        arrow2.SetActive(false);
        arrow3.SetActive(false);
        if(arrow5 != null) {
            arrow5.SetActive(false);
        }
        if(arrow6 != null) {
            arrow6.SetActive(false);
        }
        arrow7.SetActive(false);
        tutBg1.SetActive(false);
        tutBg2.SetActive(false);
        if(tutBg3 != null) {
            tutBg3.SetActive(false);
        }
        if(tutBg4 != null) {
            tutBg4.SetActive(false);
        }
        tutBg5.SetActive(false);

        panelCheater.SetActive(false);
        rewardErrorPanel.SetActive(false);
        rateMePanel.SetActive(false);
    }

    // disables clicking on all lockable buttons
    public void lockButtons() {
        // FindGameObjectsWithTag returns only active objects, so a "ButtonLock" button that is
        // inactive at this moment keeps its Button enabled when it is later shown. The list is
        // searched again on each call, so nothing is cached between lockButtons and unlockButtons.
        GameObject[] buttonsObjectArr = GameObject.FindGameObjectsWithTag("ButtonLock");

        foreach(GameObject buttonObject in buttonsObjectArr) {
            buttonObject.GetComponent<Button>().enabled = false;
        }
    }

    /// <summary>
    /// Turns the Button back on for every active object tagged "ButtonLock", whether or not
    /// lockButtons disabled it.
    /// </summary>
    public void unlockButtons() {
        GameObject[] buttonsObjectArr = GameObject.FindGameObjectsWithTag("ButtonLock");

        foreach(GameObject buttonObject in buttonsObjectArr) {
            buttonObject.GetComponent<Button>().enabled = true;
        }
    }

    public void clickedVideoAdButton() {
        // The popup is rebuilt from scratch: everything else is closed, the dimmer goes on, and
        // the small offer is swapped for the reward popup.
        closeEverything();
        blackBg.SetActive(true);
        videoAdPanel.SetActive(false);
        videoAdPanel2.SetActive(true);
        // The timer was left at zero or below when the offer appeared. Setting it to 210 restarts
        // the Update countdown, so the next offer can appear about three and a half minutes after
        // this click.
        adRefreshTimer = 210; // (3.5 min) -- video plays after this is reached + up to 60s

        SoundManager.Instance.playReward();

        // These child names must exist under videoAdPanel2; Transform.Find returns null for a
        // missing name, and the following .gameObject access would then throw.
        GameObject subTextObject = videoAdPanel2.transform.Find("Text").gameObject;
        GameObject watchButtonObject = videoAdPanel2.transform.Find("Button").gameObject;
        GameObject watchButtonTextObject = watchButtonObject.transform.Find("Text").gameObject;
        GameObject rewardTextObject = videoAdPanel2.transform.Find("Reward Text").gameObject;
        // The int overload of Random.Range excludes its upper bound, so this yields 0 to 5, one
        // value for each of the six reward kinds, all equally likely.
        int randomReward = UnityEngine.Random.Range(0,6); // aura,gold,gems,kills,mana,ruby

        if(randomReward == 0) {
            savedRewardSprite = auraSprite;
            // Yields 1 to 9, so one of the nine named auras is always chosen and the default
            // branch never runs.
            int randomAura = UnityEngine.Random.Range(1,10);
            string auraName = string.Empty;

            switch (randomAura)
            {
                case 1:
                    auraName = "Aura of Ruin";
                    break;
                case 2:
                    auraName = "Aura of Dominance";
                    break;
                case 3:
                    auraName = "Aura of Valor";
                    break;
                case 4:
                    auraName = "Aura of Prosperity";
                    break;
                case 5:
                    auraName = "Aura of Fortune";
                    break;
                case 6:
                    auraName = "Aura of Chance";
                    break;
                case 7:
                    auraName = "Aura of Sorcery";
                    break;
                case 8:
                    auraName = "Aura of Devotion";
                    break;
                case 9:
                    auraName = "Aura of Paradise";
                    break;
                default:
                    break;
            }
            // Saved so that giveAdRewards raises the same aura that the popup announced, even
            // though the popup is rebuilt after the ad.
            savedAuraName = auraName;

            // Aura levels scale one per 25 waves of the best wave reached, with a minimum of 1.
            // Best wave 130 gives 5 levels, and best wave 40 gives 1.
            int rewardLevel = GameManager.Instance.achHighestWave/25;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardTextObject.GetComponent<Text>().text = "+ Level " + rewardLevel + " " + auraName;
        } else if(randomReward == 1) {
            savedRewardSprite = goldSprite;
            // Gold is 100 kills' worth of the current gold drop per full 100 best waves, with a
            // minimum of 100 kills. Best wave 350 gives 3 × 100 = 300 × getEnemyGoldDrop();
            // anything below 200 gives 100.
            int rewardLevel = GameManager.Instance.achHighestWave/100;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 100;
            double goldAmt = GameManager.Instance.getEnemyGoldDrop()*rewardLevel;
            rewardTextObject.GetComponent<Text>().text = "+" + convertDoubleToString(goldAmt) + " gold";
        } else if(randomReward == 2) {
            savedRewardSprite = gemsSprite;
            // The wave passed to getGemsAmount is the best wave rounded down to a multiple of 50,
            // with a minimum of 50. Best wave 175 passes 150, and best wave 60 passes 50.
            int rewardLevel = GameManager.Instance.achHighestWave/50;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 50;
            int gemsAmt = GameManager.Instance.getGemsAmount(rewardLevel);
            // Caps the grant so the gem total cannot pass 2,000,000,000, which stays below the int
            // limit of 2,147,483,647. With 1,999,999,000 gems held and 5,000 earned, only 1,000 is
            // granted.
            if(gemsAmt >= 2000000000-GameManager.Instance.gemsAmt) {
                gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
            }
            rewardTextObject.GetComponent<Text>().text = "+" + gemsAmt.ToString("n0") + " diamonds";
        } else if(randomReward == 3) {
            savedRewardSprite = killsSprite;
            // Kills are 25 per full 150 best waves, with a minimum of 25. Best wave 450 gives 3 ×
            // 25 = 75, and anything below 300 gives 25.
            int rewardLevel = GameManager.Instance.achHighestWave/150;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 25;
            rewardTextObject.GetComponent<Text>().text = "+" + rewardLevel.ToString("n0") + " Kills (all active towers)";
        } else if(randomReward == 4) {
            savedRewardSprite = manaSprite;
            rewardTextObject.GetComponent<Text>().text = "Refill all towers' mana";
        } else if(randomReward == 5) {
            savedRewardSprite = rubySprite;
            rewardTextObject.GetComponent<Text>().text = "+25 Rubies";
        }

        // All four decorative icons show the same reward sprite.
        GameObject rewardImage1Object = videoAdPanel2.transform.Find("Icon1").gameObject;
        rewardImage1Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage2Object = videoAdPanel2.transform.Find("Icon2").gameObject;
        rewardImage2Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage3Object = videoAdPanel2.transform.Find("Icon3").gameObject;
        rewardImage3Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage4Object = videoAdPanel2.transform.Find("Icon4").gameObject;
        rewardImage4Object.GetComponent<Image>().sprite = savedRewardSprite;

        // This sets the kind of reward and its preview text. The formulas for it are written three
        // times, here, in showAdReward and in giveAdRewards, and they must be changed together or
        // the announced amount will differ from the amount granted.
        if(GameManager.Instance.iapSkipAds == 0) {
            // Without ad skipping, nothing is granted yet; the reward waits for an ad-completion
            // callback to call showAdReward.
            subTextObject.GetComponent<Text>().text = "Watch a 15-30 sec video ad?";
            watchButtonTextObject.GetComponent<Text>().text = "Watch Video!";
            watchButtonObject.SetActive(true);
        } else {
            subTextObject.GetComponent<Text>().text = "Free reward! No video ad needed!";
            watchButtonObject.SetActive(false);
            // Ad-free players get the reward at once, using the savedRewardSprite and
            // savedAuraName just set above.
            giveAdRewards();
        }
    }

    public void clickedWatchAdButton() {
        // Closing everything first hides the reward popup while the ad plays; showAdReward opens
        // it again when the ad completes.
        closeEverything();

        // The first SDK is preferred. Its completion arrives through the didCompleteRewardedVideo
        // event wired in OnEnable. If neither source is ready, the panels are simply closed and
        // nothing is granted.
        if(Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
            Chartboost.showRewardedVideo(CBLocation.MainMenu);
            // A new video is requested right after one is shown, so the next offer may find one
            // ready.
            Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
        } else if(UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo")) {
            // Unity Ads reports the outcome to HandleShowResult instead of through an event.
            var options = new UnityEngine.Advertisements.ShowOptions {
                resultCallback = HandleShowResult
            };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
            Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
        }
    }

    /// <summary>
    /// The location and reward amount from the SDK are ignored; the reward comes only from what
    /// clickedVideoAdButton saved.
    /// </summary>
    void didCompleteRewardedVideo(CBLocation location, int reward) {
        showAdReward();
    }
    void HandleShowResult (UnityEngine.Advertisements.ShowResult result) {
        // Only a finished view is rewarded; skipped and failed results do nothing, and the popup
        // stays closed.
        if(result == UnityEngine.Advertisements.ShowResult.Finished) {
            showAdReward();
        }
    }

    private void showAdReward() {
        // Rebuilds the popup from the saved reward, because clickedWatchAdButton closed everything
        // before the ad played.
        closeEverything();
        blackBg.SetActive(true);
        videoAdPanel2.SetActive(true);

        GameObject subTextObject = videoAdPanel2.transform.Find("Text").gameObject;
        GameObject watchButtonObject = videoAdPanel2.transform.Find("Button").gameObject;
        GameObject watchButtonTextObject = watchButtonObject.transform.Find("Text").gameObject;

        subTextObject.GetComponent<Text>().text = "Thanks for watching!";
        watchButtonObject.SetActive(false);

        GameObject rewardTextObject = videoAdPanel2.transform.Find("Reward Text").gameObject;

        // These branches repeat the formulas from clickedVideoAdButton and recompute them from the
        // current best wave and gold drop, so the text reflects the values at the moment the ad
        // finishes.
        if(savedRewardSprite == auraSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/25;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardTextObject.GetComponent<Text>().text = "+ Level " + rewardLevel + " " + savedAuraName;
        } else if(savedRewardSprite == goldSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/100;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 100;
            double goldAmt = GameManager.Instance.getEnemyGoldDrop()*rewardLevel;
            rewardTextObject.GetComponent<Text>().text = "+" + convertDoubleToString(goldAmt) + " gold";
        } else if(savedRewardSprite == gemsSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/50;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 50;
            int gemsAmt = GameManager.Instance.getGemsAmount(rewardLevel);
            if(gemsAmt >= 2000000000-GameManager.Instance.gemsAmt) {
                gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
            }
            rewardTextObject.GetComponent<Text>().text = "+" + gemsAmt.ToString("n0") + " diamonds";
        } else if(savedRewardSprite == killsSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/150;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 25;
            rewardTextObject.GetComponent<Text>().text = "+" + rewardLevel.ToString("n0") + " Kills (all active towers)";
        } else if(savedRewardSprite == manaSprite) {
            rewardTextObject.GetComponent<Text>().text = "Refill all towers' mana";
        } else if(savedRewardSprite == rubySprite) {
            rewardTextObject.GetComponent<Text>().text = "+25 Rubies";
        }

        GameObject rewardImage1Object = videoAdPanel2.transform.Find("Icon1").gameObject;
        rewardImage1Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage2Object = videoAdPanel2.transform.Find("Icon2").gameObject;
        rewardImage2Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage3Object = videoAdPanel2.transform.Find("Icon3").gameObject;
        rewardImage3Object.GetComponent<Image>().sprite = savedRewardSprite;

        GameObject rewardImage4Object = videoAdPanel2.transform.Find("Icon4").gameObject;
        rewardImage4Object.GetComponent<Image>().sprite = savedRewardSprite;

        // Granting happens last, after the popup has its text and icons.
        giveAdRewards();
    }

    private void giveAdRewards() {
        // One reward sound plays for every grant, whether it comes from an ad or from the ad-free
        // path.
        SoundManager.Instance.playReward();

        // The same reference comparison as in showAdReward picks the branch. If savedRewardSprite
        // matches none of the six sprites, only the sound plays.
        if(savedRewardSprite == auraSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/25;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            // If savedAuraName is empty or matches no name, no aura level changes.
            if(savedAuraName == "Aura of Ruin") {
                GameManager.Instance.aura1Level += rewardLevel;
            } else if(savedAuraName == "Aura of Dominance") {
                GameManager.Instance.aura2Level += rewardLevel;
            } else if(savedAuraName == "Aura of Valor") {
                GameManager.Instance.aura3Level += rewardLevel;
            } else if(savedAuraName == "Aura of Prosperity") {
                GameManager.Instance.aura4Level += rewardLevel;
            } else if(savedAuraName == "Aura of Fortune") {
                GameManager.Instance.aura5Level += rewardLevel;
            } else if(savedAuraName == "Aura of Chance") {
                GameManager.Instance.aura6Level += rewardLevel;
            } else if(savedAuraName == "Aura of Sorcery") {
                GameManager.Instance.aura7Level += rewardLevel;
            } else if(savedAuraName == "Aura of Devotion") {
                GameManager.Instance.aura8Level += rewardLevel;
            } else if(savedAuraName == "Aura of Paradise") {
                GameManager.Instance.aura9Level += rewardLevel;
            }
        } else if(savedRewardSprite == goldSprite) {
            // Gold is added both to the spendable balance and to the lifetime total.
            int rewardLevel = GameManager.Instance.achHighestWave/100;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 100;
            double goldAmt = GameManager.Instance.getEnemyGoldDrop()*rewardLevel;
            GameManager.Instance.goldAmt += goldAmt;
            GameManager.Instance.totalGoldEarned += goldAmt;
        } else if(savedRewardSprite == gemsSprite) {
            int rewardLevel = GameManager.Instance.achHighestWave/50;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 50;
            int gemsAmt = GameManager.Instance.getGemsAmount(rewardLevel);
            // The same 2,000,000,000 cap as in the preview keeps the gem total inside int range.
            if(gemsAmt >= 2000000000-GameManager.Instance.gemsAmt) {
                gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
            }
            GameManager.Instance.gemsAmt += gemsAmt;
            GameManager.Instance.totalGemsEarned += gemsAmt;
        } else if(savedRewardSprite == killsSprite) {
            // Kills go to each of towers 1 to 20 whose tier is above 0, which is the same rule as
            // giveKillsToActiveTowers.
            int rewardLevel = GameManager.Instance.achHighestWave/150;
            if(rewardLevel <= 1) {
                rewardLevel = 1;
            }
            rewardLevel *= 25;
            if(GameManager.Instance.tower1Tier > 0) {
                TowerManager.Instance.addKillsToTowers(1,rewardLevel);
            }
            if(GameManager.Instance.tower2Tier > 0) {
                TowerManager.Instance.addKillsToTowers(2,rewardLevel);
            }
            if(GameManager.Instance.tower3Tier > 0) {
                TowerManager.Instance.addKillsToTowers(3,rewardLevel);
            }
            if(GameManager.Instance.tower4Tier > 0) {
                TowerManager.Instance.addKillsToTowers(4,rewardLevel);
            }
            if(GameManager.Instance.tower5Tier > 0) {
                TowerManager.Instance.addKillsToTowers(5,rewardLevel);
            }
            if(GameManager.Instance.tower6Tier > 0) {
                TowerManager.Instance.addKillsToTowers(6,rewardLevel);
            }
            if(GameManager.Instance.tower7Tier > 0) {
                TowerManager.Instance.addKillsToTowers(7,rewardLevel);
            }
            if(GameManager.Instance.tower8Tier > 0) {
                TowerManager.Instance.addKillsToTowers(8,rewardLevel);
            }
            if(GameManager.Instance.tower9Tier > 0) {
                TowerManager.Instance.addKillsToTowers(9,rewardLevel);
            }
            if(GameManager.Instance.tower10Tier > 0) {
                TowerManager.Instance.addKillsToTowers(10,rewardLevel);
            }
            if(GameManager.Instance.tower11Tier > 0) {
                TowerManager.Instance.addKillsToTowers(11,rewardLevel);
            }
            if(GameManager.Instance.tower12Tier > 0) {
                TowerManager.Instance.addKillsToTowers(12,rewardLevel);
            }
            if(GameManager.Instance.tower13Tier > 0) {
                TowerManager.Instance.addKillsToTowers(13,rewardLevel);
            }
            if(GameManager.Instance.tower14Tier > 0) {
                TowerManager.Instance.addKillsToTowers(14,rewardLevel);
            }
            if(GameManager.Instance.tower15Tier > 0) {
                TowerManager.Instance.addKillsToTowers(15,rewardLevel);
            }
            if(GameManager.Instance.tower16Tier > 0) {
                TowerManager.Instance.addKillsToTowers(16,rewardLevel);
            }
            if(GameManager.Instance.tower17Tier > 0) {
                TowerManager.Instance.addKillsToTowers(17,rewardLevel);
            }
            if(GameManager.Instance.tower18Tier > 0) {
                TowerManager.Instance.addKillsToTowers(18,rewardLevel);
            }
            if(GameManager.Instance.tower19Tier > 0) {
                TowerManager.Instance.addKillsToTowers(19,rewardLevel);
            }
            if(GameManager.Instance.tower20Tier > 0) {
                TowerManager.Instance.addKillsToTowers(20,rewardLevel);
            }
        } else if(savedRewardSprite == manaSprite) {
            // Mana is refilled by passing 99999 to TowerManager.refillMana.
            TowerManager.Instance.refillMana(99999);
        } else if(savedRewardSprite == rubySprite) {
            // Ruby rewards also count toward totalRubiesEarned.
            GameManager.Instance.rubiesAmt += 25;
            GameManager.Instance.totalRubiesEarned += 25;
        }
    }

    /// <summary>
    /// Opens the prestige confirmation. Gems and aura text are filled at once; the orb line, the
    /// second aura line and the set-back text are filled by Update on the next frame while the menu
    /// is active.
    /// </summary>
    public void clickedPrestigeButton() {
        closeEverything();
        blackBg.SetActive(true);
        prestigeMenu.SetActive(true);

        // gems are decided by #waves beyond the 1st
        int prestigeGemsAmt = GameManager.Instance.getPrestigeGemsAmt(GameManager.Instance.waveNumber);
        prestigeGems.text = "+" + prestigeGemsAmt.ToString("n0");

        // This uses the same one-level-per-15-waves rule as Update, so both places agree.
        int prestigeAuraLevel = (GameManager.Instance.waveNumber-1)/15;
        prestigeAura.text = "+Level " + prestigeAuraLevel + " Aura";
    }

    /// <summary>
    /// Starts the reset after the player confirms. The buttons are locked before
    /// GameManager.doPrestige runs, so the player cannot open menus while the reset is in progress;
    /// unlocking them is left to other code.
    /// </summary>
    public void clickedDoPrestigeButton() {
        closeEverything();
        blackBg.SetActive(true);
        lockButtons();

        SoundManager.Instance.playPrestige();

        // do prestige in game manager (since it resets stuff down there also)
        GameManager.Instance.doPrestige();
    }

    // 'upgrade towers' button clicked
    public void clickedTowersButton() {
        // Besides opening the upgrade table, this call advances the tutorial when it is the action
        // the current page asks for.
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        menuTitle.text = "Tower Upgrades";
        menuIcon.sprite = towersIcon;
        towersTable.SetActive(true);

        // During the tutorial, opening the towers menu counts as the expected action and moves
        // doTutorial to its next page.
        if(GameManager.Instance.firstPlay == 1) {
            doTutorial();
        }
    }

    // upgrade towers button
    public void menuUpgTowers() {
        // Switches tabs inside the open menu without calling closeEverything, so the dimmer and
        // the frame stay up.
        towersTable.SetActive(true);
        newTowersTable.SetActive(false);
        menuTitle.text = "Tower Upgrades";

        if(GameManager.Instance.firstPlay == 1) {
            doTutorial();
        }
    }

    // build towers button
    public void menuBuildTowers() {
        // Like menuUpgTowers, this also advances the tutorial during first play.
        towersTable.SetActive(false);
        newTowersTable.SetActive(true);
        menuTitle.text = "Build New Towers";

        if(GameManager.Instance.firstPlay == 1) {
            doTutorial();
        }
    }

    /// <summary>
    /// Opens straight to the build list with its own title; unlike the tab handlers, it does not
    /// advance the tutorial.
    /// </summary>
    public void clickedNewTowerListButton() {
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        menuTitle.text = "Build New Tower";
        menuIcon.sprite = towersIcon;
        newTowersTable.SetActive(true);
    }

    public void clickedItemsButton() {
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        // Reopens the tab recorded in onItemsMenu. Opening the aura tab this way does not run the
        // new-aura check that menuAuras performs.
        if(onItemsMenu == 1) {
            menuTitle.text = "Equipment";
            menuIcon.sprite = equipIcon;
            equipTable.SetActive(true);
        } else if(onItemsMenu == 2) {
            menuTitle.text = "Auras";
            menuIcon.sprite = aurasIcon;
            aurasTable.SetActive(true);
        } else if(onItemsMenu == 3) {
            menuTitle.text = "Blueprints";
            menuIcon.sprite = blueprintsIcon;
            blueprintsTable.SetActive(true);
        }
    }

    // equipment
    public void menuEquipment() {
        // Records the tab and hides the other two tables, leaving the shared frame open.
        onItemsMenu = 1;
        aurasTable.SetActive(false);
        blueprintsTable.SetActive(false);
        menuTitle.text = "Equipment";
        menuIcon.sprite = equipIcon;
        equipTable.SetActive(true);
    }

    // auras
    public void menuAuras() {
        // Besides switching tabs, this checks whether a new aura can be claimed and claims it
        // right away if one is flagged.
        onItemsMenu = 2;
        equipTable.SetActive(false);
        blueprintsTable.SetActive(false);
        menuTitle.text = "Auras";
        menuIcon.sprite = aurasIcon;
        aurasTable.SetActive(true);
        // checkAuraAvailable must run first because it sets newAuraAvailable, which the next line
        // reads.
        AuraTableManager.Instance.checkAuraAvailable();
        if(AuraTableManager.Instance.newAuraAvailable) {
            AuraTableManager.Instance.getNewAura();
        }
    }

    // blueprints
    public void menuBlueprints() {
        // Records the blueprints tab for clickedItemsButton and hides the other two item tables.
        onItemsMenu = 3;
        equipTable.SetActive(false);
        aurasTable.SetActive(false);
        menuTitle.text = "Blueprints";
        menuIcon.sprite = blueprintsIcon;
        blueprintsTable.SetActive(true);
    }

    /// <summary>
    /// The skill tree uses its own panel instead of the shared menu frame.
    /// </summary>
    public void clickedSkillTreeButton() {
        closeEverything();
        blackBg.SetActive(true);
        skillTreePanel.SetActive(true);
    }

    /// <summary>
    /// Toggles the skill overlay without calling closeEverything, so it can sit on top of other HUD
    /// elements.
    /// </summary>
    public void clickedSkillMenuButton() {
        // toggle overlay menu
        if(!skillMenuPanel.activeSelf) {
            // While the overlay is open, the button turns red with an exit icon, so the same
            // button closes it.
            skillMenuButton.GetComponent<Image>().sprite = TowerManager.Instance.buttonRed;
            skillMenuButtonIcon.GetComponent<Image>().sprite = exitSprite;
            skillMenuPanel.SetActive(true);
        } else {
            // On close, the description popup is also hidden, then the button goes back to green
            // with the damage icon.
            SkillMenuBar.Instance.descPanel.SetActive(false);
            skillMenuButton.GetComponent<Image>().sprite = TowerManager.Instance.buttonGreen;
            skillMenuButtonIcon.GetComponent<Image>().sprite = dmgSprite;
            skillMenuPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the store frame with the store icon and the tab recorded in onRubyMenu.
    /// </summary>
    public void clickedIAPButton() {
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        menuIcon.sprite = storeIcon;
        // A value outside 1 to 7 would leave the frame open with no table shown.
        if(onRubyMenu == 1) {
            menuTitle.text = "Buy Rubies";
            iapRubiesTable.SetActive(true);
        } else if(onRubyMenu == 2) {
            menuTitle.text = "Buy Boosts";
            iapBoostsTable.SetActive(true);
        } else if(onRubyMenu == 3) {
            menuTitle.text = "Buy Coins";
            iapCoinsTable.SetActive(true);
        } else if(onRubyMenu == 4) {
            menuTitle.text = "Buy Diamonds";
            iapGemsTable.SetActive(true);
        } else if(onRubyMenu == 5) {
            menuTitle.text = "Buy Skill Points";
            iapSkillPointsTable.SetActive(true);
        } else if(onRubyMenu == 6) {
            menuTitle.text = "Buy Equipment";
            iapEquipTable.SetActive(true);
        } else if(onRubyMenu == 7) {
            menuTitle.text = "Buy Auras";
            iapAurasTable.SetActive(true);
        }
    }

    /// <summary>
    /// Each of the seven store tab handlers stores its number in onRubyMenu, hides the other six
    /// tables and shows its own. Adding a store table means adding a hide call to every handler and
    /// to closeEverything.
    /// </summary>
    public void menuIAPRubies() {
        onRubyMenu = 1;
        iapBoostsTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Rubies";
        iapRubiesTable.SetActive(true);
    }
    public void menuIAPBoosts() {
        onRubyMenu = 2;
        iapRubiesTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Boosts";
        iapBoostsTable.SetActive(true);
    }
    public void menuIAPCoins() {
        onRubyMenu = 3;
        iapRubiesTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Coins";
        iapCoinsTable.SetActive(true);
    }
    public void menuIAPGems() {
        onRubyMenu = 4;
        iapRubiesTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Diamonds";
        iapGemsTable.SetActive(true);
    }
    public void menuIAPSkillPoints() {
        onRubyMenu = 5;
        iapRubiesTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Skill Points";
        iapSkillPointsTable.SetActive(true);
    }
    public void menuIAPEquip() {
        onRubyMenu = 6;
        iapRubiesTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        iapAurasTable.SetActive(false);
        menuTitle.text = "Buy Equipment";
        iapEquipTable.SetActive(true);
    }
    public void menuIAPAuras() {
        onRubyMenu = 7;
        iapRubiesTable.SetActive(false);
        iapCoinsTable.SetActive(false);
        iapGemsTable.SetActive(false);
        iapSkillPointsTable.SetActive(false);
        iapEquipTable.SetActive(false);
        iapBoostsTable.SetActive(false);
        menuTitle.text = "Buy Auras";
        iapAurasTable.SetActive(true);
    }

    /// <summary>
    /// Like the settings and missions handlers below, this opens a standalone panel over the dimmer
    /// without using the shared menu frame.
    /// </summary>
    public void clickedFaqButton() {
        closeEverything();
        blackBg.SetActive(true);
        faqPanel.SetActive(true);
    }

    public void clickedSettingsButton() {
        closeEverything();
        blackBg.SetActive(true);
        settingsPanel.SetActive(true);
    }

    /// <summary>
    /// Achievements and stats use the shared frame, so each one sets its own title and icon.
    /// </summary>
    public void clickedAchievementsButton() {
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        menuTitle.text = "Achievements";
        menuIcon.sprite = achievementsIcon;
        achievementsPanel.SetActive(true);
    }

    public void clickedStatsButton() {
        closeEverything();
        blackBg.SetActive(true);
        menuPanel.SetActive(true);
        menuTitle.text = "Stats";
        menuIcon.sprite = statsIcon;
        statsPanel.SetActive(true);
    }

    public void clickedMissionsButton() {
        closeEverything();
        blackBg.SetActive(true);
        missionsPanel.SetActive(true);
    }

    /// <summary>
    /// Shows one tutorial page per call and advances the page counter. The panel is shown and every
    /// lockable button is disabled first; steps that need input then enable only the button the
    /// player should press. Player actions that call this method (the towers button, the tab
    /// buttons and Update's re-open check) drive the flow forward.
    /// </summary>
    public void doTutorial() {
        tutorialPanel.SetActive(true);
        lockButtons();

        // Each page is a child of tutorialPanel named "Tut1" to "Tut16" plus "Tut6a", all of which
        // must exist. Pages 6a and 6 are shown by steps 7 and 9, so page names do not match step
        // numbers after step 6.
        GameObject tut1Object = tutorialPanel.transform.Find("Tut1").gameObject;
        GameObject tut2Object = tutorialPanel.transform.Find("Tut2").gameObject;
        GameObject tut3Object = tutorialPanel.transform.Find("Tut3").gameObject;
        GameObject tut4Object = tutorialPanel.transform.Find("Tut4").gameObject;
        GameObject tut5Object = tutorialPanel.transform.Find("Tut5").gameObject;
        GameObject tut6aObject = tutorialPanel.transform.Find("Tut6a").gameObject;
        GameObject tut6Object = tutorialPanel.transform.Find("Tut6").gameObject;
        GameObject tut7Object = tutorialPanel.transform.Find("Tut7").gameObject;
        GameObject tut8Object = tutorialPanel.transform.Find("Tut8").gameObject;
        GameObject tut9Object = tutorialPanel.transform.Find("Tut9").gameObject;
        GameObject tut10Object = tutorialPanel.transform.Find("Tut10").gameObject;
        GameObject tut11Object = tutorialPanel.transform.Find("Tut11").gameObject;
        GameObject tut12Object = tutorialPanel.transform.Find("Tut12").gameObject;
        GameObject tut13Object = tutorialPanel.transform.Find("Tut13").gameObject;
        GameObject tut14Object = tutorialPanel.transform.Find("Tut14").gameObject;
        GameObject tut15Object = tutorialPanel.transform.Find("Tut15").gameObject;
        GameObject tut16Object = tutorialPanel.transform.Find("Tut16").gameObject;

        // Every page, pointer and dimmer is hidden before the switch below, so exactly the pieces
        // for the current step remain visible.
        tut1Object.SetActive(false);
        tut2Object.SetActive(false);
        tut3Object.SetActive(false);
        tut4Object.SetActive(false);
        tut5Object.SetActive(false);
        tut6aObject.SetActive(false);
        tut6Object.SetActive(false);
        tut7Object.SetActive(false);
        tut8Object.SetActive(false);
        tut9Object.SetActive(false);
        tut10Object.SetActive(false);
        tut11Object.SetActive(false);
        tut12Object.SetActive(false);
        tut13Object.SetActive(false);
        tut14Object.SetActive(false);
        tut15Object.SetActive(false);
        tut16Object.SetActive(false);
        arrow1.SetActive(false);
        arrow2.SetActive(false);
        arrow3.SetActive(false);
        arrow5.SetActive(false);
        arrow6.SetActive(false);
        arrow7.SetActive(false);
        tutBg1.SetActive(false);
        tutBg2.SetActive(false);
        tutBg3.SetActive(false);
        tutBg4.SetActive(false);
        tutBg5.SetActive(false);

        // Steps 1, 2, 5, 7, 9, 14, 16 and 19 only show a page over the light dimmer tutBg1.
        if(tutorialStep == 1) {
            tutBg1.SetActive(true);
            tut1Object.SetActive(true);
        } else if(tutorialStep == 2) {
            tutBg1.SetActive(true);
            tut2Object.SetActive(true);
        } else if(tutorialStep == 3) {
            // The dark dimmer is shown but its Button is disabled, so tapping outside does
            // nothing. Only towersButton is re-enabled, so the player must press it, and
            // clickedTowersButton then calls doTutorial for step 4.
            blackBg.SetActive(true);
            blackBg.GetComponent<Button>().enabled = false;
            towersButton.GetComponent<Button>().enabled = true;
            tut3Object.SetActive(true);
            arrow1.SetActive(true);
        } else if(tutorialStep == 4) {
            // Step 4 runs with the towers menu open: the dark dimmer is hidden, and tutBg2, tutBg5
            // and arrow5 point into the table.
            blackBg.SetActive(false);
            tutBg2.SetActive(true);
            arrow5.SetActive(true);
            tut4Object.SetActive(true);
            tutBg5.SetActive(true);
        } else if(tutorialStep == 5) {
            tutBg1.SetActive(true);
            tut5Object.SetActive(true);
        } else if(tutorialStep == 6) {
            // Step 6 shows only the tutBg3 dimmer, with no page.
            blackBg.SetActive(false);
            tutBg3.SetActive(true);
        } else if(tutorialStep == 7) {
            tutBg1.SetActive(true);
            tut6aObject.SetActive(true);
        } else if(tutorialStep == 8) {
            // no popup on this step
        } else if(tutorialStep == 9) {
            tutBg1.SetActive(true);
            tut6Object.SetActive(true);
        } else if(tutorialStep == 10) {
            // Step 10 re-enables the Button on every tower that exists in TowerManager.towers so
            // the player can tap one; null entries are skipped.
            tut7Object.SetActive(true);
            foreach(GameObject tower in TowerManager.Instance.towers) {
                if(tower != null) {
                    tower.GetComponent<Button>().enabled = true;
                }
            }
        } else if(tutorialStep == 11) {
            // The dimmer's Button is disabled again so the player cannot close the skills menu by
            // tapping outside during this step.
            blackBg.GetComponent<Button>().enabled = false;

            // The page goes on the side opposite the skills menu: if the menu sits left of centre
            // (negative local x), the page moves to x = 305, otherwise to x = −305.
            if(TowerManager.Instance.activeSkillsMenu.transform.localPosition.x < 0) {
                tut8Object.transform.localPosition = new Vector3(305,0,0);
            } else {
                tut8Object.transform.localPosition = new Vector3(-305,0,0);
            }

            tut8Object.SetActive(true);
        } else if(tutorialStep == 12) {
            // Step 12 clears all menus first, then repeats step 3's setup so the player must press
            // the towers button again.
            closeEverything();
            blackBg.SetActive(true);
            blackBg.GetComponent<Button>().enabled = false;
            towersButton.GetComponent<Button>().enabled = true;
            tut9Object.SetActive(true);
            arrow1.SetActive(true);
        } else if(tutorialStep == 13) {
            blackBg.SetActive(false);
            tutBg4.SetActive(true);
            tutBg5.SetActive(true);
            tut10Object.SetActive(true);
        } else if(tutorialStep == 14) {
            tutBg1.SetActive(true);
            tut11Object.SetActive(true);
        } else if(tutorialStep == 15) {
            // closeEverything runs before the page is shown so no menu stays open under it.
            closeEverything();
            tutBg1.SetActive(true);
            tut12Object.SetActive(true);
        } else if(tutorialStep == 16) {
            tutBg1.SetActive(true);
            tut13Object.SetActive(true);
        } else if(tutorialStep == 17) {
            // Step 17 shows the dark dimmer with its Button disabled and points arrow2 and arrow3
            // at two targets.
            blackBg.SetActive(true);
            blackBg.GetComponent<Button>().enabled = false;
            tut14Object.SetActive(true);
            arrow2.SetActive(true);
            arrow3.SetActive(true);
        } else if(tutorialStep == 18) {
            blackBg.SetActive(false);
            tutBg1.SetActive(true);
            tut15Object.SetActive(true);
            arrow7.SetActive(true);
        } else if(tutorialStep == 19) {
            tutBg1.SetActive(true);
            tut16Object.SetActive(true);
        } else {
            // Any counter value after 19 ends the tutorial: it unlocks the buttons, clears the
            // screen, sets firstPlay to 0 (which stops Update from re-opening the tutorial and
            // allows ad offers), hides the panel and saves.
            unlockButtons();
            closeEverything();
            GameManager.Instance.firstPlay = 0;
            tutorialPanel.SetActive(false);
            GameManager.Instance.saveOldData();
        }

        // The counter is increased on every call, including the final one, so each call leaves it
        // pointing at the next step.
        tutorialStep++;
    }

    /// <summary>
    /// Flips the active state of whatever object the button passes in.
    /// </summary>
    public void ReplayButtonClicked(GameObject image) {
        if(image.activeSelf) {
            image.SetActive(false);
        } else {
            image.SetActive(true);
        }
    }

    // offline panel button
    public void clickedOfflineButton() {
        // The notice is swapped for the result popup before the gold is computed.
        closeEverything();
        blackBg.SetActive(true);
        offlinePanel.SetActive(false);
        offlinePanel2.SetActive(true);

        SoundManager.Instance.playReward();

        // Offline gold is one gold drop per 20 seconds away, times (1 + 2% per businessman level),
        // rounded. One hour (3,600 s) gives 180 drops; with level 10 that becomes 180 × 1.2 = 216
        // drops.
        double tempGold = GameManager.Instance.getEnemyGoldDrop();
        tempGold *= GameManager.Instance.timeAwaySecs / 20;

        float goldMult = 1 + 0.02f * GameManager.Instance.bpBusinessmanLevel;
        tempGold *= goldMult;

        // round addition
        tempGold = Math.Round(tempGold, 0);
        // The rounded amount is added to both the spendable balance and the lifetime total, and
        // the same value is shown in the popup.
        GameManager.Instance.goldAmt += tempGold;
        GameManager.Instance.totalGoldEarned += tempGold;

        GameObject goldAmtObject = offlinePanel2.transform.Find("Gold Amt Text").gameObject;
        goldAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(tempGold);

        // Clearing the time away stops Update from raising the offline notice again until
        // GameManager records a new absence of 20 seconds or more.
        GameManager.Instance.timeAwaySecs = 0;
    }

    // daily button
    public void clickedDailyButton() {
        // Swaps the notice for the result popup, then computes and grants all six rewards at once.
        closeEverything();
        blackBg.SetActive(true);
        dailyPanel.SetActive(false);
        dailyPanel2.SetActive(true);

        SoundManager.Instance.playReward();

        // The saved claim time is parsed again because the streak depends on how many whole days
        // have passed since the last claim.
        DateTime lastDailyDate = Convert.ToDateTime(GameManager.Instance.lastDailyDate);

        // Exactly one whole day since the last claim extends the streak. Any other count resets it
        // to 1. Claiming at 10:00 and again at 11:00 the next day gives Days = 1; waiting two days
        // gives Days = 2, which resets the streak.
        if((DateTime.Now.Subtract(lastDailyDate)).Days == 1) // consecutive gets +1
        {
            GameManager.Instance.consecDaysPlayed++;
        } else { // otherwise reset to 1
            GameManager.Instance.consecDaysPlayed = 1;
        }
        // The streak itself can grow without limit and is shown in full, but rewards are computed
        // from at most 15 days.
        int days = GameManager.Instance.consecDaysPlayed;
        if(days > 15) {
            days = 15; // limit reward to 15 days based
        }

        // calculate rewards
        double goldAmt = GameManager.Instance.getEnemyGoldDrop();
        // Gold is 1,000 gold drops per streak day. With a 4-day streak that is 4,000 ×
        // getEnemyGoldDrop().
        goldAmt *= 1000;
        goldAmt *= days;
        GameManager.Instance.goldAmt += goldAmt;
        GameManager.Instance.totalGoldEarned += goldAmt;

        // Gems are the wave-50 gem amount times the streak days, then capped so the total stays at
        // or below 2,000,000,000.
        int gemsAmt = GameManager.Instance.getGemsAmount(50);
        gemsAmt *= days;
        if(gemsAmt >= 2000000000-GameManager.Instance.gemsAmt) {
            gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
        }
        GameManager.Instance.gemsAmt += gemsAmt;
        GameManager.Instance.totalGemsEarned += gemsAmt;

        // Each tower with a tier above 0 gets 25 kills per streak day; 4 days gives 100 kills.
        int killAmt = 25*days;
        if(GameManager.Instance.tower1Tier > 0) {
            TowerManager.Instance.addKillsToTowers(1,killAmt);
        }
        if(GameManager.Instance.tower2Tier > 0) {
            TowerManager.Instance.addKillsToTowers(2,killAmt);
        }
        if(GameManager.Instance.tower3Tier > 0) {
            TowerManager.Instance.addKillsToTowers(3,killAmt);
        }
        if(GameManager.Instance.tower4Tier > 0) {
            TowerManager.Instance.addKillsToTowers(4,killAmt);
        }
        if(GameManager.Instance.tower5Tier > 0) {
            TowerManager.Instance.addKillsToTowers(5,killAmt);
        }
        if(GameManager.Instance.tower6Tier > 0) {
            TowerManager.Instance.addKillsToTowers(6,killAmt);
        }
        if(GameManager.Instance.tower7Tier > 0) {
            TowerManager.Instance.addKillsToTowers(7,killAmt);
        }
        if(GameManager.Instance.tower8Tier > 0) {
            TowerManager.Instance.addKillsToTowers(8,killAmt);
        }
        if(GameManager.Instance.tower9Tier > 0) {
            TowerManager.Instance.addKillsToTowers(9,killAmt);
        }
        if(GameManager.Instance.tower10Tier > 0) {
            TowerManager.Instance.addKillsToTowers(10,killAmt);
        }
        if(GameManager.Instance.tower11Tier > 0) {
            TowerManager.Instance.addKillsToTowers(11,killAmt);
        }
        if(GameManager.Instance.tower12Tier > 0) {
            TowerManager.Instance.addKillsToTowers(12,killAmt);
        }
        if(GameManager.Instance.tower13Tier > 0) {
            TowerManager.Instance.addKillsToTowers(13,killAmt);
        }
        if(GameManager.Instance.tower14Tier > 0) {
            TowerManager.Instance.addKillsToTowers(14,killAmt);
        }
        if(GameManager.Instance.tower15Tier > 0) {
            TowerManager.Instance.addKillsToTowers(15,killAmt);
        }
        if(GameManager.Instance.tower16Tier > 0) {
            TowerManager.Instance.addKillsToTowers(16,killAmt);
        }
        if(GameManager.Instance.tower17Tier > 0) {
            TowerManager.Instance.addKillsToTowers(17,killAmt);
        }
        if(GameManager.Instance.tower18Tier > 0) {
            TowerManager.Instance.addKillsToTowers(18,killAmt);
        }
        if(GameManager.Instance.tower19Tier > 0) {
            TowerManager.Instance.addKillsToTowers(19,killAmt);
        }
        if(GameManager.Instance.tower20Tier > 0) {
            TowerManager.Instance.addKillsToTowers(20,killAmt);
        }

        // As in the ad reward, one of the nine auras is picked with equal chance, and it gains one
        // level per streak day.
        int randomAura = UnityEngine.Random.Range(1,10);
        string auraName = string.Empty;

        switch (randomAura)
        {
            case 1:
                auraName = "Aura of Ruin";
                GameManager.Instance.aura1Level += days;
                break;
            case 2:
                auraName = "Aura of Dominance";
                GameManager.Instance.aura2Level += days;
                break;
            case 3:
                auraName = "Aura of Valor";
                GameManager.Instance.aura3Level += days;
                break;
            case 4:
                auraName = "Aura of Prosperity";
                GameManager.Instance.aura4Level += days;
                break;
            case 5:
                auraName = "Aura of Fortune";
                GameManager.Instance.aura5Level += days;
                break;
            case 6:
                auraName = "Aura of Chance";
                GameManager.Instance.aura6Level += days;
                break;
            case 7:
                auraName = "Aura of Sorcery";
                GameManager.Instance.aura7Level += days;
                break;
            case 8:
                auraName = "Aura of Devotion";
                GameManager.Instance.aura8Level += days;
                break;
            case 9:
                auraName = "Aura of Paradise";
                GameManager.Instance.aura9Level += days;
                break;
            default:
                break;
        }

        // orbs scale with the orbs boost
        int auraLevelAmt = days;
        // Orbs are streak days times iapOrbsBoost, so the orb boost multiplies this reward; the
        // result is then capped so the orb total cannot pass 2,000,000,000.
        int orbsAmt = days*GameManager.Instance.iapOrbsBoost;

        // avoid overflow
        if(orbsAmt >= 2000000000-GameManager.Instance.orbsAmt) {
            orbsAmt = 2000000000-GameManager.Instance.orbsAmt;
        }
        GameManager.Instance.orbsAmt += orbsAmt;
        GameManager.Instance.totalOrbsEarned += orbsAmt;

        // Rubies are 5 per streak day: 4 days gives 20, and 15 or more gives 75.
        int rubyAmt = 5*days;
        GameManager.Instance.rubiesAmt += rubyAmt;
        GameManager.Instance.totalRubiesEarned += rubyAmt;

        // The popup's child names must match exactly, and the text shows the full streak even when
        // the rewards are capped at 15.
        GameObject daysTextObject = dailyPanel2.transform.Find("Consec Days Text").gameObject;
        daysTextObject.GetComponent<Text>().text = "Consecutive Days Played: " + GameManager.Instance.consecDaysPlayed;

        GameObject goldTextObject = dailyPanel2.transform.Find("Gold Text").gameObject;
        goldTextObject.GetComponent<Text>().text = "+" + convertDoubleToString(goldAmt);

        GameObject gemsTextObject = dailyPanel2.transform.Find("Gems Text").gameObject;
        gemsTextObject.GetComponent<Text>().text = "+" + gemsAmt.ToString("n0");

        GameObject killsTextObject = dailyPanel2.transform.Find("Kills Text").gameObject;
        killsTextObject.GetComponent<Text>().text = "+" + killAmt.ToString("n0") + " Kills (active towers)";

        GameObject auraTextObject = dailyPanel2.transform.Find("Aura Text").gameObject;
        auraTextObject.GetComponent<Text>().text = "+ Level " + auraLevelAmt + " " + auraName;

        GameObject orbsTextObject = dailyPanel2.transform.Find("Orb Text").gameObject;
        orbsTextObject.GetComponent<Text>().text = "+" + orbsAmt.ToString("n0");

        GameObject rubiesTextObject = dailyPanel2.transform.Find("Ruby Text").gameObject;
        rubiesTextObject.GetComponent<Text>().text = "+" + rubyAmt;

        // The claim time, not midnight, starts the next 24-hour wait that Update checks.
        GameManager.Instance.lastDailyDate = Convert.ToString(System.DateTime.Now);
    }

    //IAP helper methods
    public double getIAPGoldAmt(double mult) {
        // Scales the current gold drop by mult and rounds it: a mult of 1,000 gives the gold of
        // 1,000 kills at today's drop rate.
        double goldAmt = GameManager.Instance.getEnemyGoldDrop();
        goldAmt *= mult;
        goldAmt = Math.Round(goldAmt, 0);
        return goldAmt;
    }
    /// <summary>
    /// Gems from a store pack follow the prestige gem amount at one wave past the best wave, never
    /// below wave 51, scaled by mult. Best wave 20 is raised to 51; with a prestige amount of 1,000
    /// and mult 2.5 the result is 2,500, and the int cast drops any fraction.
    /// </summary>
    public int getIAPGemsAmt(float mult) {
        // cant get free gems anymore than if you just prestiged
        int curWaveNumber = GameManager.Instance.achHighestWave+1;
        if(curWaveNumber < 51) {
            curWaveNumber = 51; // atleast equals gems you can get at wave 51
        }
        float tempGems = GameManager.Instance.getPrestigeGemsAmt(curWaveNumber);
        tempGems *= mult;

        return (int)tempGems;
    }

    // IAP instructions screen methods
    private void showIAPSuccess() {
        // The overlay's Button is re-enabled so the player can dismiss the "Success!" message
        // through clickedIapBg. closeEverything does not hide iapBg, so the message stays visible
        // over the reward popup that callers open next.
        iapBg.SetActive(true);
        iapBg.GetComponent<Button>().enabled = true;
        iapBgText.gameObject.SetActive(true);
        iapBgText.color = Color.green;
        iapBgText.text = "Success!";
    }
    /// <summary>
    /// Plays only the reward sound; nothing else happens in this method.
    /// </summary>
    public void IAPRestoreClicked() {
        SoundManager.Instance.playReward();
    }

    /// <summary>
    /// Marks ad skipping as bought, shows the success message, then opens the misc reward popup.
    /// </summary>
    public void IAPSkipAdsClicked() {
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // From now on, Update raises the ad offer without loading any ad, and clickedVideoAdButton
        // grants the reward at once.
        GameManager.Instance.iapSkipAds = 1;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = chestSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "Skip Video Ads";
        rewardAmtObject.GetComponent<Text>().color = Color.white;
    }

    // rubies
    public void IAPRuby1Clicked() {
        // The six ruby packs share one pattern: show the success message, play the sound, add a
        // fixed number of rubies to the balance and the lifetime total, then show the misc popup
        // in red. Pack 1 is also what a valid daily code grants, and refundRubyIAP calls all six.
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 125;
        // Lifetime ruby totals are kept alongside the balance, so pack grants count toward them.
        GameManager.Instance.totalRubiesEarned += 125;

        // popup menu
        closeEverything();
        // The popup is opened after closeEverything, so it is the only panel shown apart from the
        // purchase overlay.
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+125 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// 315 rubies, with the same flow as pack 1.
    /// </summary>
    public void IAPRuby2Clicked() {
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 315;
        GameManager.Instance.totalRubiesEarned += 315;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+315 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// 750 rubies, with the same flow as pack 1.
    /// </summary>
    public void IAPRuby3Clicked() {
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 750;
        GameManager.Instance.totalRubiesEarned += 750;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+750 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// 2,200 rubies; the popup text spells out the thousands separator itself.
    /// </summary>
    public void IAPRuby4Clicked() {
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 2200;
        GameManager.Instance.totalRubiesEarned += 2200;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+2,200 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// 5,000 rubies, with the same flow as pack 1.
    /// </summary>
    public void IAPRuby5Clicked() {
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 5000;
        GameManager.Instance.totalRubiesEarned += 5000;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+5,000 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// 15,625 rubies, the largest pack, with the same flow as pack 1.
    /// </summary>
    public void IAPRuby6Clicked() {
        Debug.Log("purchase complete");

        // close instructions
        showIAPSuccess();

        SoundManager.Instance.playReward();

        // ruby changes
        GameManager.Instance.rubiesAmt += 15625;
        GameManager.Instance.totalRubiesEarned += 15625;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = rubySprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+15,625 Rubies";
        rewardAmtObject.GetComponent<Text>().color = Color.red;
    }

    /// <summary>
    /// Buys a further ×3 on all damage, paid in rubies. The cost rises by 100 for each earlier
    /// purchase, and that count is recovered from the current multiplier.
    /// </summary>
    public void IAP3xDmgClicked() {
        // A saved multiplier of 0 is treated as 1, so multiplying by 3 below starts the boost at
        // 3.
        if(GameManager.Instance.iapDmgBoost == 0) {
            GameManager.Instance.iapDmgBoost = 1; // old save support
        }
        SoundManager.Instance.playReward();

        int cost = 500;
        int tempInt = 0;
        // The loop divides by 3 until the value reaches 1, counting earlier purchases. A
        // multiplier of 27 takes three steps (27 → 9 → 3 → 1), so the cost is 500 + 300 = 800, and
        // the multiplier then becomes 81.
        if(GameManager.Instance.iapDmgBoost > 1) {
            cost = 500;
            tempInt = GameManager.Instance.iapDmgBoost;
            while(tempInt > 1) {
                tempInt /= 3;
                cost += 100;
            }
        }
        GameManager.Instance.rubiesAmt -= cost;
        // The multiplier grows geometrically: 1, 3, 9, 27, and so on.
        GameManager.Instance.iapDmgBoost *= 3;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = dmgSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+3x ALL Damage";
        rewardAmtObject.GetComponent<Text>().color = Color.white;
    }
    /// <summary>
    /// Same cost rule as the damage boost (500 plus 100 per earlier ×3), applied to iapCoinsBoost.
    /// </summary>
    public void IAP3xCoinsClicked() {
        SoundManager.Instance.playReward();

        int cost = 500;
        int tempInt = 0;
        if(GameManager.Instance.iapCoinsBoost > 1) {
            cost = 500;
            tempInt = GameManager.Instance.iapCoinsBoost;
            while(tempInt > 1)
            {
                tempInt /= 3;
                cost += 100;
            }
        }
        GameManager.Instance.rubiesAmt -= cost;
        GameManager.Instance.iapCoinsBoost *= 3;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = goldSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+3x ALL Coins";
        rewardAmtObject.GetComponent<Text>().color = Color.yellow;
    }
    /// <summary>
    /// The gem boost costs 1,000 plus 200 per earlier purchase: with iapGemsBoost at 9, two steps
    /// give a cost of 1,400.
    /// </summary>
    public void IAP3xGemsClicked() {
        SoundManager.Instance.playReward();
        int cost = 1000;
        int tempInt = 0;
        if(GameManager.Instance.iapGemsBoost > 1) {
            cost = 1000;
            tempInt = GameManager.Instance.iapGemsBoost;
            while(tempInt > 1) {
                tempInt /= 3;
                cost += 200;
            }
        }
        GameManager.Instance.rubiesAmt -= cost;
        GameManager.Instance.iapGemsBoost *= 3;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = gemsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+3x ALL Diamonds";
        rewardAmtObject.GetComponent<Text>().color = Color.cyan;
    }
    /// <summary>
    /// The orb boost uses the gem boost's cost rule. Orbs are shown to the player as skill points,
    /// hence the popup text; this multiplier also scales the orbs given by the daily reward.
    /// </summary>
    public void IAP3xOrbsClicked() {
        SoundManager.Instance.playReward();
        int cost = 1000;
        int tempInt = 0;
        if(GameManager.Instance.iapOrbsBoost > 1) {
            cost = 1000;
            tempInt = GameManager.Instance.iapOrbsBoost;
            while(tempInt > 1) {
                tempInt /= 3;
                cost += 200;
            }
        }
        GameManager.Instance.rubiesAmt -= cost;
        GameManager.Instance.iapOrbsBoost *= 3;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = orbsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+3x Skill Points";
        rewardAmtObject.GetComponent<Text>().color = Color.blue;
    }

    // coins
    public void IAPCoins1Clicked() {
        // The four coin packs trade rubies for multiples of the current gold drop: 100 for 1,000
        // drops, 250 for 3,000, 600 for 10,000, and 1,500 for 30,000, so the gold they give grows
        // with progress.
        SoundManager.Instance.playReward();

        // coin changes
        double coinsAmt = GameManager.Instance.getEnemyGoldDrop();
        coinsAmt *= 1000;
        // The ruby cost is taken here and the gold added right after; the popup shows the same
        // amount in suffixed form.
        GameManager.Instance.rubiesAmt -= 100;
        GameManager.Instance.goldAmt += coinsAmt;
        GameManager.Instance.totalGoldEarned += coinsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = goldSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(coinsAmt) + " coins";
        rewardAmtObject.GetComponent<Text>().color = Color.yellow;
    }
    public void IAPCoins2Clicked() {
        SoundManager.Instance.playReward();

        // coin changes
        double coinsAmt = GameManager.Instance.getEnemyGoldDrop();
        coinsAmt *= 3000;
        GameManager.Instance.rubiesAmt -= 250;
        GameManager.Instance.goldAmt += coinsAmt;
        GameManager.Instance.totalGoldEarned += coinsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = goldSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(coinsAmt) + " coins";
        rewardAmtObject.GetComponent<Text>().color = Color.yellow;
    }
    public void IAPCoins3Clicked() {
        SoundManager.Instance.playReward();

        // coin changes
        double coinsAmt = GameManager.Instance.getEnemyGoldDrop();
        coinsAmt *= 10000;
        GameManager.Instance.rubiesAmt -= 600;
        GameManager.Instance.goldAmt += coinsAmt;
        GameManager.Instance.totalGoldEarned += coinsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = goldSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(coinsAmt) + " coins";
        rewardAmtObject.GetComponent<Text>().color = Color.yellow;
    }
    public void IAPCoins4Clicked() {
        SoundManager.Instance.playReward();

        // coin changes
        double coinsAmt = GameManager.Instance.getEnemyGoldDrop();
        coinsAmt *= 30000;
        GameManager.Instance.rubiesAmt -= 1500;
        GameManager.Instance.goldAmt += coinsAmt;
        GameManager.Instance.totalGoldEarned += coinsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = goldSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(coinsAmt) + " coins";
        rewardAmtObject.GetComponent<Text>().color = Color.yellow;
    }

    // gems
    public void IAPGems1Clicked() {
        // Diamond packs grant the prestige gem amount for the best wave reached, counted as at
        // least wave 50. Pack 1 grants that amount once for 100 rubies.
        SoundManager.Instance.playReward();
        // gem changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        // Uses <= 50, so any best wave up to 50 is priced as wave 50.
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int gemsAmt = GameManager.Instance.getPrestigeGemsAmt(tempWaveNumber);
        GameManager.Instance.rubiesAmt -= 100;
        GameManager.Instance.gemsAmt += gemsAmt;
        GameManager.Instance.totalGemsEarned += gemsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = gemsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(gemsAmt) + " diamonds";
        rewardAmtObject.GetComponent<Text>().color = Color.cyan;
    }
    /// <summary>
    /// Pack 2 gives three times the base amount for 275 rubies.
    /// </summary>
    public void IAPGems2Clicked() {
        SoundManager.Instance.playReward();

        // gem changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int gemsAmt = GameManager.Instance.getPrestigeGemsAmt(tempWaveNumber);
        // The remaining room under 2,000,000,000 is divided by 3 before comparing, so the test
        // never multiplies an amount that could overflow. With room for 1,000,000, the threshold
        // is 333,333: a base of 400,000 fills the room exactly, and a base of 100,000 grants
        // 300,000.
        if(gemsAmt >= (2000000000-GameManager.Instance.gemsAmt)/3) { // small correction
            gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
        } else {
            gemsAmt *= 3;
        }
        GameManager.Instance.rubiesAmt -= 275;
        GameManager.Instance.gemsAmt += gemsAmt;
        GameManager.Instance.totalGemsEarned += gemsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = gemsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(gemsAmt) + " diamonds";
        rewardAmtObject.GetComponent<Text>().color = Color.cyan;
    }
    /// <summary>
    /// Pack 3 gives nine times the base amount for 750 rubies.
    /// </summary>
    public void IAPGems3Clicked() {
        SoundManager.Instance.playReward();

        // gem changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int gemsAmt = GameManager.Instance.getPrestigeGemsAmt(tempWaveNumber);
        // The same cap test as pack 2, using a ninth of the remaining room.
        if(gemsAmt >= (2000000000-GameManager.Instance.gemsAmt)/9) { // small correction
            gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
        } else {
            gemsAmt *= 9;
        }
        GameManager.Instance.rubiesAmt -= 750;
        GameManager.Instance.gemsAmt += gemsAmt;
        GameManager.Instance.totalGemsEarned += gemsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = gemsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(gemsAmt) + " diamonds";
        rewardAmtObject.GetComponent<Text>().color = Color.cyan;
    }
    /// <summary>
    /// Pack 4 gives 27 times the base amount for 2,000 rubies.
    /// </summary>
    public void IAPGems4Clicked() {
        SoundManager.Instance.playReward();

        // gem changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int gemsAmt = GameManager.Instance.getPrestigeGemsAmt(tempWaveNumber);
        // The same cap test as pack 2, using a 27th of the remaining room.
        if(gemsAmt >= (2000000000-GameManager.Instance.gemsAmt)/27) { // small correction
            gemsAmt = 2000000000-GameManager.Instance.gemsAmt;
        } else {
            gemsAmt *= 27;
        }
        GameManager.Instance.rubiesAmt -= 2000;
        GameManager.Instance.gemsAmt += gemsAmt;
        GameManager.Instance.totalGemsEarned += gemsAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = gemsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(gemsAmt) + " diamonds";
        rewardAmtObject.GetComponent<Text>().color = Color.cyan;
    }

    // skill points
    public void IAPSkillPoints1Clicked() {
        // Skill-point packs mirror the diamond packs but use the orb amount for the best wave (at
        // least 50) and add to orbsAmt. Pack 1 gives the base amount for 100 rubies.
        SoundManager.Instance.playReward();
        // skill point changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int spAmt = GameManager.Instance.getOrbsAmount(tempWaveNumber);
        GameManager.Instance.rubiesAmt -= 100;
        GameManager.Instance.orbsAmt += spAmt;
        GameManager.Instance.totalOrbsEarned += spAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = orbsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(spAmt) + " skill points";
        rewardAmtObject.GetComponent<Text>().color = Color.blue;
    }

    /// <summary>
    /// Pack 2 gives three times the base for 275 rubies.
    /// </summary>
    public void IAPSkillPoints2Clicked() {
        SoundManager.Instance.playReward();

        // skill point changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int spAmt = GameManager.Instance.getOrbsAmount(tempWaveNumber);
        // As in the diamond packs, the room under 2,000,000,000 is divided by the multiplier
        // before comparing, and an amount over that threshold fills the room exactly.
        if(spAmt >= (2000000000-GameManager.Instance.orbsAmt)/3) { // small correction
            spAmt = 2000000000-GameManager.Instance.orbsAmt;
        } else {
            spAmt *= 3;
        }
        GameManager.Instance.rubiesAmt -= 275;
        GameManager.Instance.orbsAmt += spAmt;
        GameManager.Instance.totalOrbsEarned += spAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = orbsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(spAmt) + " skill points";
        rewardAmtObject.GetComponent<Text>().color = Color.blue;
    }
    /// <summary>
    /// Pack 3 gives nine times the base for 750 rubies, with the same cap test using a ninth of the
    /// room.
    /// </summary>
    public void IAPSkillPoints3Clicked() {
        SoundManager.Instance.playReward();

        // skill point changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int spAmt = GameManager.Instance.getOrbsAmount(tempWaveNumber);
        if(spAmt >= (2000000000-GameManager.Instance.orbsAmt)/9) { // small correction
            spAmt = 2000000000-GameManager.Instance.orbsAmt;
        } else {
            spAmt *= 9;
        }
        GameManager.Instance.rubiesAmt -= 750;
        GameManager.Instance.orbsAmt += spAmt;
        GameManager.Instance.totalOrbsEarned += spAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = orbsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(spAmt) + " skill points";
        rewardAmtObject.GetComponent<Text>().color = Color.blue;
    }
    /// <summary>
    /// Pack 4 gives 27 times the base for 2,000 rubies, with the cap test using a 27th of the room.
    /// </summary>
    public void IAPSkillPoints4Clicked() {
        SoundManager.Instance.playReward();

        // skill point changes
        int tempWaveNumber = GameManager.Instance.achHighestWave;
        if(tempWaveNumber <= 50) {
            tempWaveNumber = 50;
        }
        int spAmt = GameManager.Instance.getOrbsAmount(tempWaveNumber);
        if(spAmt >= (2000000000-GameManager.Instance.orbsAmt)/27) { // small correction
            spAmt = 2000000000-GameManager.Instance.orbsAmt;
        } else {
            spAmt *= 27;
        }
        GameManager.Instance.rubiesAmt -= 2000;
        GameManager.Instance.orbsAmt += spAmt;
        GameManager.Instance.totalOrbsEarned += spAmt;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = orbsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+" + convertDoubleToString(spAmt) + " skill points";
        rewardAmtObject.GetComponent<Text>().color = Color.blue;
    }

    // equipment
    public void IAPEquip1Clicked() {
        // The four kill packs spend rubies and give a fixed number of kills to every tower with a
        // tier above 0: 125 for 400 kills, 250 for 1,000, 500 for 2,500, and 1,000 for 6,250.
        SoundManager.Instance.playReward();

        // rubies
        GameManager.Instance.rubiesAmt -= 125;

        // item changes (+400 kills all active towers)
        giveKillsToActiveTowers(400);

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = killsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+400 kills (active towers)";
        rewardAmtObject.GetComponent<Text>().color = Color.black;
    }

    /// <summary>
    /// 1,000 kills per active tower for 250 rubies, with the same popup as pack 1.
    /// </summary>
    public void IAPEquip2Clicked() {
        SoundManager.Instance.playReward();

        // rubies
        GameManager.Instance.rubiesAmt -= 250;

        // item changes (+1000 kills all active towers)
        giveKillsToActiveTowers(1000);

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = killsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+1000 kills (active towers)";
        rewardAmtObject.GetComponent<Text>().color = Color.black;
    }

    /// <summary>
    /// 2,500 kills per active tower for 500 rubies.
    /// </summary>
    public void IAPEquip3Clicked() {
        SoundManager.Instance.playReward();

        // rubies
        GameManager.Instance.rubiesAmt -= 500;

        // item changes (+2500 kills all active towers)
        giveKillsToActiveTowers(2500);

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = killsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+2500 kills (active towers)";
        rewardAmtObject.GetComponent<Text>().color = Color.black;
    }

    /// <summary>
    /// 6,250 kills per active tower for 1,000 rubies.
    /// </summary>
    public void IAPEquip4Clicked() {
        SoundManager.Instance.playReward();

        // rubies
        GameManager.Instance.rubiesAmt -= 1000;

        // item changes (+6250 kills all active towers)
        giveKillsToActiveTowers(6250);

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelMiscReward.SetActive(true);

        GameObject rewardImage = panelMiscReward.transform.Find("Image").gameObject;
        rewardImage.GetComponent<Image>().sprite = killsSprite;

        GameObject rewardAmtObject = panelMiscReward.transform.Find("Amount").gameObject;
        rewardAmtObject.GetComponent<Text>().text = "+6250 kills (active towers)";
        rewardAmtObject.GetComponent<Text>().color = Color.black;
    }

    // auras
    public void IAPAuras1Clicked() {
        // The four aura packs cost 200, 400, 1,000 and 2,000 rubies and grant 5, 6, 7 and 10
        // random aura rolls of 5, 10, 25 and 40 levels each. Each pack shows its rolls in a fixed
        // set of the ten popup slots and hides the rest.
        SoundManager.Instance.playReward();
        GameManager.Instance.rubiesAmt -= 200;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelAurasReward.SetActive(true);

        // The popup needs children named "Aura1" to "Aura10" and "Image1" to "Image10"; each text
        // slot is paired with the image of the same number.
        GameObject rewardObject1 = panelAurasReward.transform.Find("Aura1").gameObject;
        GameObject rewardObject2 = panelAurasReward.transform.Find("Aura2").gameObject;
        GameObject rewardObject3 = panelAurasReward.transform.Find("Aura3").gameObject;
        GameObject rewardObject4 = panelAurasReward.transform.Find("Aura4").gameObject;
        GameObject rewardObject5 = panelAurasReward.transform.Find("Aura5").gameObject;
        GameObject rewardObject6 = panelAurasReward.transform.Find("Aura6").gameObject;
        GameObject rewardObject7 = panelAurasReward.transform.Find("Aura7").gameObject;
        GameObject rewardObject8 = panelAurasReward.transform.Find("Aura8").gameObject;
        GameObject rewardObject9 = panelAurasReward.transform.Find("Aura9").gameObject;
        GameObject rewardObject10 = panelAurasReward.transform.Find("Aura10").gameObject;

        GameObject rewardImage1 = panelAurasReward.transform.Find("Image1").gameObject;
        GameObject rewardImage2 = panelAurasReward.transform.Find("Image2").gameObject;
        GameObject rewardImage3 = panelAurasReward.transform.Find("Image3").gameObject;
        GameObject rewardImage4 = panelAurasReward.transform.Find("Image4").gameObject;
        GameObject rewardImage5 = panelAurasReward.transform.Find("Image5").gameObject;
        GameObject rewardImage6 = panelAurasReward.transform.Find("Image6").gameObject;
        GameObject rewardImage7 = panelAurasReward.transform.Find("Image7").gameObject;
        GameObject rewardImage8 = panelAurasReward.transform.Find("Image8").gameObject;
        GameObject rewardImage9 = panelAurasReward.transform.Find("Image9").gameObject;
        GameObject rewardImage10 = panelAurasReward.transform.Find("Image10").gameObject;

        // Unused slots get empty text and, further down, a hidden image, so nothing is left over
        // from a larger pack shown earlier.
        rewardObject1.GetComponent<Text>().text = string.Empty;

        // new aura
        rewardObject2.GetComponent<Text>().text = "+ Level 5 " + IAPgiveRandomAura(5);
        // Each call rolls independently and raises the aura it picks, so one pack can raise the
        // same aura more than once; each slot shows the name that its own roll returned.
        rewardObject3.GetComponent<Text>().text = "+ Level 5 " + IAPgiveRandomAura(5);
        rewardObject4.GetComponent<Text>().text = "+ Level 5 " + IAPgiveRandomAura(5);

        rewardObject5.GetComponent<Text>().text = string.Empty;
        rewardObject6.GetComponent<Text>().text = string.Empty;

        rewardObject7.GetComponent<Text>().text = "+ Level 5 " + IAPgiveRandomAura(5);
        rewardObject8.GetComponent<Text>().text = "+ Level 5 " + IAPgiveRandomAura(5);

        rewardObject9.GetComponent<Text>().text = string.Empty;
        rewardObject10.GetComponent<Text>().text = string.Empty;

        // Pack 1 shows slots 2, 3, 4, 7 and 8, matching the five rolls made above.
        rewardImage1.SetActive(false);
        rewardImage2.SetActive(true);
        rewardImage3.SetActive(true);
        rewardImage4.SetActive(true);

        rewardImage5.SetActive(false);
        rewardImage6.SetActive(false);

        rewardImage7.SetActive(true);
        rewardImage8.SetActive(true);

        rewardImage9.SetActive(false);
        rewardImage10.SetActive(false);
    }

    /// <summary>
    /// 400 rubies for six rolls of 10 levels each, shown in slots 2, 3, 4, 7, 8 and 9.
    /// </summary>
    public void IAPAuras2Clicked() {
        SoundManager.Instance.playReward();
        GameManager.Instance.rubiesAmt -= 400;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelAurasReward.SetActive(true);

        GameObject rewardObject1 = panelAurasReward.transform.Find("Aura1").gameObject;
        GameObject rewardObject2 = panelAurasReward.transform.Find("Aura2").gameObject;
        GameObject rewardObject3 = panelAurasReward.transform.Find("Aura3").gameObject;
        GameObject rewardObject4 = panelAurasReward.transform.Find("Aura4").gameObject;
        GameObject rewardObject5 = panelAurasReward.transform.Find("Aura5").gameObject;
        GameObject rewardObject6 = panelAurasReward.transform.Find("Aura6").gameObject;
        GameObject rewardObject7 = panelAurasReward.transform.Find("Aura7").gameObject;
        GameObject rewardObject8 = panelAurasReward.transform.Find("Aura8").gameObject;
        GameObject rewardObject9 = panelAurasReward.transform.Find("Aura9").gameObject;
        GameObject rewardObject10 = panelAurasReward.transform.Find("Aura10").gameObject;

        GameObject rewardImage1 = panelAurasReward.transform.Find("Image1").gameObject;
        GameObject rewardImage2 = panelAurasReward.transform.Find("Image2").gameObject;
        GameObject rewardImage3 = panelAurasReward.transform.Find("Image3").gameObject;
        GameObject rewardImage4 = panelAurasReward.transform.Find("Image4").gameObject;
        GameObject rewardImage5 = panelAurasReward.transform.Find("Image5").gameObject;
        GameObject rewardImage6 = panelAurasReward.transform.Find("Image6").gameObject;
        GameObject rewardImage7 = panelAurasReward.transform.Find("Image7").gameObject;
        GameObject rewardImage8 = panelAurasReward.transform.Find("Image8").gameObject;
        GameObject rewardImage9 = panelAurasReward.transform.Find("Image9").gameObject;
        GameObject rewardImage10 = panelAurasReward.transform.Find("Image10").gameObject;

        rewardObject1.GetComponent<Text>().text = string.Empty;

        // new aura
        rewardObject2.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);
        rewardObject3.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);
        rewardObject4.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);

        rewardObject5.GetComponent<Text>().text = string.Empty;
        rewardObject6.GetComponent<Text>().text = string.Empty;

        rewardObject7.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);
        rewardObject8.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);
        rewardObject9.GetComponent<Text>().text = "+ Level 10 " + IAPgiveRandomAura(10);

        rewardObject10.GetComponent<Text>().text = string.Empty;
        rewardImage1.SetActive(false);
        rewardImage2.SetActive(true);
        rewardImage3.SetActive(true);
        rewardImage4.SetActive(true);

        rewardImage5.SetActive(false);
        rewardImage6.SetActive(false);

        rewardImage7.SetActive(true);
        rewardImage8.SetActive(true);
        rewardImage9.SetActive(true);

        rewardImage10.SetActive(false);
    }

    /// <summary>
    /// 1,000 rubies for seven rolls of 25 levels each, shown in slots 2, 3, 4, 5, 7, 8 and 9.
    /// </summary>
    public void IAPAuras3Clicked() {
        SoundManager.Instance.playReward();
        GameManager.Instance.rubiesAmt -= 1000;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelAurasReward.SetActive(true);

        GameObject rewardObject1 = panelAurasReward.transform.Find("Aura1").gameObject;
        GameObject rewardObject2 = panelAurasReward.transform.Find("Aura2").gameObject;
        GameObject rewardObject3 = panelAurasReward.transform.Find("Aura3").gameObject;
        GameObject rewardObject4 = panelAurasReward.transform.Find("Aura4").gameObject;
        GameObject rewardObject5 = panelAurasReward.transform.Find("Aura5").gameObject;
        GameObject rewardObject6 = panelAurasReward.transform.Find("Aura6").gameObject;
        GameObject rewardObject7 = panelAurasReward.transform.Find("Aura7").gameObject;
        GameObject rewardObject8 = panelAurasReward.transform.Find("Aura8").gameObject;
        GameObject rewardObject9 = panelAurasReward.transform.Find("Aura9").gameObject;
        GameObject rewardObject10 = panelAurasReward.transform.Find("Aura10").gameObject;

        GameObject rewardImage1 = panelAurasReward.transform.Find("Image1").gameObject;
        GameObject rewardImage2 = panelAurasReward.transform.Find("Image2").gameObject;
        GameObject rewardImage3 = panelAurasReward.transform.Find("Image3").gameObject;
        GameObject rewardImage4 = panelAurasReward.transform.Find("Image4").gameObject;
        GameObject rewardImage5 = panelAurasReward.transform.Find("Image5").gameObject;
        GameObject rewardImage6 = panelAurasReward.transform.Find("Image6").gameObject;
        GameObject rewardImage7 = panelAurasReward.transform.Find("Image7").gameObject;
        GameObject rewardImage8 = panelAurasReward.transform.Find("Image8").gameObject;
        GameObject rewardImage9 = panelAurasReward.transform.Find("Image9").gameObject;
        GameObject rewardImage10 = panelAurasReward.transform.Find("Image10").gameObject;

        rewardObject1.GetComponent<Text>().text = string.Empty;

        // new aura
        rewardObject2.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);
        rewardObject3.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);
        rewardObject4.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);
        rewardObject5.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);

        rewardObject6.GetComponent<Text>().text = string.Empty;

        rewardObject7.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);
        rewardObject8.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);
        rewardObject9.GetComponent<Text>().text = "+ Level 25 " + IAPgiveRandomAura(25);

        rewardObject10.GetComponent<Text>().text = string.Empty;
        rewardImage1.SetActive(false);
        rewardImage2.SetActive(true);
        rewardImage3.SetActive(true);
        rewardImage4.SetActive(true);
        rewardImage5.SetActive(true);

        rewardImage6.SetActive(false);

        rewardImage7.SetActive(true);
        rewardImage8.SetActive(true);
        rewardImage9.SetActive(true);

        rewardImage10.SetActive(false);
    }

    /// <summary>
    /// 2,000 rubies for ten rolls of 40 levels each, which fill all ten slots.
    /// </summary>
    public void IAPAuras4Clicked() {
        SoundManager.Instance.playReward();
        GameManager.Instance.rubiesAmt -= 2000;

        // popup menu
        closeEverything();
        blackBg.SetActive(true);
        panelAurasReward.SetActive(true);

        GameObject rewardObject1 = panelAurasReward.transform.Find("Aura1").gameObject;
        GameObject rewardObject2 = panelAurasReward.transform.Find("Aura2").gameObject;
        GameObject rewardObject3 = panelAurasReward.transform.Find("Aura3").gameObject;
        GameObject rewardObject4 = panelAurasReward.transform.Find("Aura4").gameObject;
        GameObject rewardObject5 = panelAurasReward.transform.Find("Aura5").gameObject;
        GameObject rewardObject6 = panelAurasReward.transform.Find("Aura6").gameObject;
        GameObject rewardObject7 = panelAurasReward.transform.Find("Aura7").gameObject;
        GameObject rewardObject8 = panelAurasReward.transform.Find("Aura8").gameObject;
        GameObject rewardObject9 = panelAurasReward.transform.Find("Aura9").gameObject;
        GameObject rewardObject10 = panelAurasReward.transform.Find("Aura10").gameObject;

        GameObject rewardImage1 = panelAurasReward.transform.Find("Image1").gameObject;
        GameObject rewardImage2 = panelAurasReward.transform.Find("Image2").gameObject;
        GameObject rewardImage3 = panelAurasReward.transform.Find("Image3").gameObject;
        GameObject rewardImage4 = panelAurasReward.transform.Find("Image4").gameObject;
        GameObject rewardImage5 = panelAurasReward.transform.Find("Image5").gameObject;
        GameObject rewardImage6 = panelAurasReward.transform.Find("Image6").gameObject;
        GameObject rewardImage7 = panelAurasReward.transform.Find("Image7").gameObject;
        GameObject rewardImage8 = panelAurasReward.transform.Find("Image8").gameObject;
        GameObject rewardImage9 = panelAurasReward.transform.Find("Image9").gameObject;
        GameObject rewardImage10 = panelAurasReward.transform.Find("Image10").gameObject;

        // new aura
        rewardObject1.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject2.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject3.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject4.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);

        rewardObject5.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject6.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);

        rewardObject7.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject8.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);
        rewardObject9.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);

        rewardObject10.GetComponent<Text>().text = "+ Level 40 " + IAPgiveRandomAura(40);

        // Every slot is used, so all ten images are turned on.
        rewardImage1.SetActive(true);
        rewardImage2.SetActive(true);
        rewardImage3.SetActive(true);
        rewardImage4.SetActive(true);

        rewardImage5.SetActive(true);
        rewardImage6.SetActive(true);

        rewardImage7.SetActive(true);
        rewardImage8.SetActive(true);
        rewardImage9.SetActive(true);
        rewardImage10.SetActive(true);
    }

    /// <summary>
    /// Adds numLevels to one of the nine auras picked with equal chance and returns its name for
    /// display.
    /// </summary>
    private string IAPgiveRandomAura(int numLevels) {
        string auraName = string.Empty;

        // Random.Range(1,10) yields 1 to 9, so a name is always returned and the default branch is
        // never reached.
        int randomAura = UnityEngine.Random.Range(1,10);

        switch (randomAura)
        {
            case 1:
                auraName = "Aura of Ruin";
                GameManager.Instance.aura1Level += numLevels;
                break;
            case 2:
                auraName = "Aura of Dominance";
                GameManager.Instance.aura2Level += numLevels;
                break;
            case 3:
                auraName = "Aura of Valor";
                GameManager.Instance.aura3Level += numLevels;
                break;
            case 4:
                auraName = "Aura of Prosperity";
                GameManager.Instance.aura4Level += numLevels;
                break;
            case 5:
                auraName = "Aura of Fortune";
                GameManager.Instance.aura5Level += numLevels;
                break;
            case 6:
                auraName = "Aura of Chance";
                GameManager.Instance.aura6Level += numLevels;
                break;
            case 7:
                auraName = "Aura of Sorcery";
                GameManager.Instance.aura7Level += numLevels;
                break;
            case 8:
                auraName = "Aura of Devotion";
                GameManager.Instance.aura8Level += numLevels;
                break;
            case 9:
                auraName = "Aura of Paradise";
                GameManager.Instance.aura9Level += numLevels;
                break;
            default:
                break;
        }

        return auraName;
    }

    /// <summary>
    /// Shows a red failure message and re-enables the overlay's Button, so clickedIapBg can dismiss
    /// it.
    /// </summary>
    public void OnPurchaseFailed () {
        Debug.Log("purchase failed");
        iapBg.SetActive(true);
        iapBg.GetComponent<Button>().enabled = true;
        iapBgText.gameObject.SetActive(true);
        iapBgText.color = Color.red;
        iapBgText.text = "Purchase Failed :(";
    }

    /// <summary>
    /// Shows a neutral "purchasing" message and disables the overlay's Button, so the player cannot
    /// dismiss it while a purchase is in progress; the success or failure handler re-enables it.
    /// </summary>
    public void OnPurchaseStarted () {
        Debug.Log("purchase initiated");
        iapBg.SetActive(true);
        iapBg.GetComponent<Button>().enabled = false;
        iapBgText.gameObject.SetActive(true);
        iapBgText.color = Color.white;
        iapBgText.text = "Purchasing Product...";
    }

    /// <summary>
    /// Hides only the purchase overlay; any reward popup opened underneath stays on screen.
    /// </summary>
    public void clickedIapBg() {
        iapBg.SetActive(false);
    }

    // add kills to all towers (IAP rewards)
    public void giveKillsToActiveTowers(int killAmt) {
        // Checks towers 1 to 20 one by one and gives kills only to those with a tier above 0. The
        // same twenty checks are written out in giveAdRewards and clickedDailyButton.
        if(GameManager.Instance.tower1Tier > 0) {
            TowerManager.Instance.addKillsToTowers(1,killAmt);
        }
        if(GameManager.Instance.tower2Tier > 0) {
            TowerManager.Instance.addKillsToTowers(2,killAmt);
        }
        if(GameManager.Instance.tower3Tier > 0) {
            TowerManager.Instance.addKillsToTowers(3,killAmt);
        }
        if(GameManager.Instance.tower4Tier > 0) {
            TowerManager.Instance.addKillsToTowers(4,killAmt);
        }
        if(GameManager.Instance.tower5Tier > 0) {
            TowerManager.Instance.addKillsToTowers(5,killAmt);
        }
        if(GameManager.Instance.tower6Tier > 0) {
            TowerManager.Instance.addKillsToTowers(6,killAmt);
        }
        if(GameManager.Instance.tower7Tier > 0) {
            TowerManager.Instance.addKillsToTowers(7,killAmt);
        }
        if(GameManager.Instance.tower8Tier > 0) {
            TowerManager.Instance.addKillsToTowers(8,killAmt);
        }
        if(GameManager.Instance.tower9Tier > 0) {
            TowerManager.Instance.addKillsToTowers(9,killAmt);
        }
        if(GameManager.Instance.tower10Tier > 0) {
            TowerManager.Instance.addKillsToTowers(10,killAmt);
        }
        if(GameManager.Instance.tower11Tier > 0) {
            TowerManager.Instance.addKillsToTowers(11,killAmt);
        }
        if(GameManager.Instance.tower12Tier > 0) {
            TowerManager.Instance.addKillsToTowers(12,killAmt);
        }
        if(GameManager.Instance.tower13Tier > 0) {
            TowerManager.Instance.addKillsToTowers(13,killAmt);
        }
        if(GameManager.Instance.tower14Tier > 0) {
            TowerManager.Instance.addKillsToTowers(14,killAmt);
        }
        if(GameManager.Instance.tower15Tier > 0) {
            TowerManager.Instance.addKillsToTowers(15,killAmt);
        }
        if(GameManager.Instance.tower16Tier > 0) {
            TowerManager.Instance.addKillsToTowers(16,killAmt);
        }
        if(GameManager.Instance.tower17Tier > 0) {
            TowerManager.Instance.addKillsToTowers(17,killAmt);
        }
        if(GameManager.Instance.tower18Tier > 0) {
            TowerManager.Instance.addKillsToTowers(18,killAmt);
        }
        if(GameManager.Instance.tower19Tier > 0) {
            TowerManager.Instance.addKillsToTowers(19,killAmt);
        }
        if(GameManager.Instance.tower20Tier > 0) {
            TowerManager.Instance.addKillsToTowers(20,killAmt);
        }
    }

    // convert double to string
    public string convertDoubleToString(double amount) {
        // Thresholds are tested from largest to smallest, each 1,000 times the next, and the first
        // match divides by its power and prints two decimals with a suffix: 1,234,567 gives
        // "1.23M", and 5e16 gives "50.00aa". Values of 1e228 or more still use the top suffix, so
        // the number before it grows past 999.99. "F2" uses the current culture's decimal
        // separator.
        if(amount >= 1e225) {
            amount /= 1e225;
            return amount.ToString("F2") + "cs";
        } else if(amount >= 1e222) {
            amount /= 1e222;
            return amount.ToString("F2") + "cr";
        } else if(amount >= 1e219) {
            amount /= 1e219;
            return amount.ToString("F2") + "cq";
        } else if(amount >= 1e216) {
            amount /= 1e216;
            return amount.ToString("F2") + "cp";
        } else if(amount >= 1e213) {
            amount /= 1e213;
            return amount.ToString("F2") + "co";
        } else if(amount >= 1e210) {
            amount /= 1e210;
            return amount.ToString("F2") + "cn";
        } else if(amount >= 1e207) {
            amount /= 1e207;
            return amount.ToString("F2") + "cm";
        } else if(amount >= 1e204) {
            amount /= 1e204;
            return amount.ToString("F2") + "cl";
        } else if(amount >= 1e201) {
            amount /= 1e201;
            return amount.ToString("F2") + "ck";
        } else if(amount >= 1e198) {
            amount /= 1e198;
            return amount.ToString("F2") + "cj";
        } else if(amount >= 1e195) {
            amount /= 1e195;
            return amount.ToString("F2") + "ci";
        } else if(amount >= 1e192) {
            amount /= 1e192;
            return amount.ToString("F2") + "ch";
        } else if(amount >= 1e189) {
            amount /= 1e189;
            return amount.ToString("F2") + "cg";
        } else if(amount >= 1e186) {
            amount /= 1e186;
            return amount.ToString("F2") + "cf";
        } else if(amount >= 1e183) {
            amount /= 1e183;
            return amount.ToString("F2") + "ce";
        } else if(amount >= 1e180) {
            amount /= 1e180;
            return amount.ToString("F2") + "cd";
        } else if(amount >= 1e177) {
            amount /= 1e177;
            return amount.ToString("F2") + "cc";
        } else if(amount >= 1e174) {
            amount /= 1e174;
            return amount.ToString("F2") + "cb";
        } else if(amount >= 1e171) {
            amount /= 1e171;
            return amount.ToString("F2") + "ca";
        } else if(amount >= 1e168) {
            amount /= 1e168;
            return amount.ToString("F2") + "bz";
        } else if(amount >= 1e165) {
            amount /= 1e165;
            return amount.ToString("F2") + "by";
        } else if(amount >= 1e162) {
            amount /= 1e162;
            return amount.ToString("F2") + "bx";
        } else if(amount >= 1e159) {
            amount /= 1e159;
            return amount.ToString("F2") + "bw";
        } else if(amount >= 1e156) {
            amount /= 1e156;
            return amount.ToString("F2") + "bv";
        } else if(amount >= 1e153) {
            amount /= 1e153;
            return amount.ToString("F2") + "bu";
        } else if(amount >= 1e150) {
            amount /= 1e150;
            return amount.ToString("F2") + "bt";
        } else if(amount >= 1e147) {
            amount /= 1e147;
            return amount.ToString("F2") + "bs";
        } else if(amount >= 1e144) {
            amount /= 1e144;
            return amount.ToString("F2") + "br";
        } else if(amount >= 1e141) {
            amount /= 1e141;
            return amount.ToString("F2") + "bq";
        } else if(amount >= 1e138) {
            amount /= 1e138;
            return amount.ToString("F2") + "bp";
        } else if(amount >= 1e135) {
            amount /= 1e135;
            return amount.ToString("F2") + "bo";
        } else if(amount >= 1e132) {
            amount /= 1e132;
            return amount.ToString("F2") + "bn";
        } else if(amount >= 1e129) {
            amount /= 1e129;
            return amount.ToString("F2") + "bm";
        } else if(amount >= 1e126) {
            amount /= 1e126;
            return amount.ToString("F2") + "bl";
        } else if(amount >= 1e123) {
            amount /= 1e123;
            return amount.ToString("F2") + "bk";
        } else if(amount >= 1e120) {
            amount /= 1e120;
            return amount.ToString("F2") + "bj";
        } else if(amount >= 1e117) {
            amount /= 1e117;
            return amount.ToString("F2") + "bi";
        } else if(amount >= 1e114) {
            amount /= 1e114;
            return amount.ToString("F2") + "bh";
        } else if(amount >= 1e111) {
            amount /= 1e111;
            return amount.ToString("F2") + "bg";
        } else if(amount >= 1e108) {
            amount /= 1e108;
            return amount.ToString("F2") + "bf";
        } else if(amount >= 1e105) {
            amount /= 1e105;
            return amount.ToString("F2") + "be";
        } else if(amount >= 1e102) {
            amount /= 1e102;
            return amount.ToString("F2") + "bd";
        } else if(amount >= 1e99) {
            amount /= 1e99;
            return amount.ToString("F2") + "bc";
        } else if(amount >= 1e96) {
            amount /= 1e96;
            return amount.ToString("F2") + "bb";
        } else if(amount >= 1e93) {
            amount /= 1e93;
            return amount.ToString("F2") + "ba";
        } else if(amount >= 1e90) {
            amount /= 1e90;
            return amount.ToString("F2") + "az";
        } else if(amount >= 1e87) {
            amount /= 1e87;
            return amount.ToString("F2") + "ay";
        } else if(amount >= 1e84) {
            amount /= 1e84;
            return amount.ToString("F2") + "ax";
        } else if(amount >= 1e81) {
            amount /= 1e81;
            return amount.ToString("F2") + "aw";
        } else if(amount >= 1e78) {
            amount /= 1e78;
            return amount.ToString("F2") + "av";
        } else if(amount >= 1e75) {
            amount /= 1e75;
            return amount.ToString("F2") + "au";
        } else if(amount >= 1e72) {
            amount /= 1e72;
            return amount.ToString("F2") + "at";
        } else if(amount >= 1e69) {
            amount /= 1e69;
            return amount.ToString("F2") + "as";
        } else if(amount >= 1e66) {
            amount /= 1e66;
            return amount.ToString("F2") + "ar";
        } else if(amount >= 1e63) {
            amount /= 1e63;
            return amount.ToString("F2") + "aq";
        } else if(amount >= 1e60) {
            amount /= 1e60;
            return amount.ToString("F2") + "ap";
        } else if(amount >= 1e57) {
            amount /= 1e57;
            return amount.ToString("F2") + "ao";
        } else if(amount >= 1e54) {
            amount /= 1e54;
            return amount.ToString("F2") + "an";
        } else if(amount >= 1e51) {
            amount /= 1e51;
            return amount.ToString("F2") + "am";
        } else if(amount >= 1e48) {
            amount /= 1e48;
            return amount.ToString("F2") + "al";
        } else if(amount >= 1e45) {
            amount /= 1e45;
            return amount.ToString("F2") + "ak";
        } else if(amount >= 1e42) {
            amount /= 1e42;
            return amount.ToString("F2") + "aj";
        } else if(amount >= 1e39) {
            amount /= 1e39;
            return amount.ToString("F2") + "ai";
        } else if(amount >= 1e36) {
            amount /= 1e36;
            return amount.ToString("F2") + "ah";
        } else if(amount >= 1e33) {
            amount /= 1e33;
            return amount.ToString("F2") + "ag";
        } else if(amount >= 1e30) {
            amount /= 1e30;
            return amount.ToString("F2") + "af";
        } else if(amount >= 1e27) {
            amount /= 1e27;
            return amount.ToString("F2") + "ae";
        } else if(amount >= 1e24) {
            amount /= 1e24;
            return amount.ToString("F2") + "ad";
        } else if(amount >= 1e21) {
            amount /= 1e21;
            return amount.ToString("F2") + "ac";
        } else if(amount >= 1000000000000000000) {
            amount /= 1000000000000000000;
            return amount.ToString("F2") + "ab"; // == 1 quintillion
        } else if(amount >= 1000000000000000) {
            amount /= 1000000000000000;
            return amount.ToString("F2") + "aa"; // 'double letter'
        } else if(amount >= 1000000000000) {
            amount /= 1000000000000;
            return amount.ToString("F2") + "T"; // == 1 trillion
        } else if(amount >= 1000000000) {
            amount /= 1000000000;
            return amount.ToString("F2") + "B"; // == 1 billion
        } else if(amount >= 1000000) {
            amount /= 1000000;
            return amount.ToString("F2") + "M"; // == 1 million
        } else if(amount >= 1000) {
            amount /= 1000;
            return amount.ToString("F2") + "K"; // == 1 thousand
        } else {
            // Values under 1,000, including negatives, are printed with plain ToString(), so a
            // value such as 12.5 appears as "12.5" with no suffix or fixed decimals.
            return amount.ToString();
        }
    }

    /// <summary>
    /// Creates one health bar per enemy and hands it the enemy to follow; the caller is expected to
    /// call this once per spawned enemy.
    /// </summary>
    public void CreateHealthBarForEnemy(Enemy enemy)
    {
        // Create a health bar object and add it to the canvas
        GameObject healthBarObject = Instantiate(enemyHealthBarPrefab);
        // Passing false keeps the prefab's local layout values, so the bar lines up inside the
        // canvas container instead of keeping its world position.
        healthBarObject.transform.SetParent(enemyHealthBars, false);

        // Assign the enemy to the health bar
        healthBarObject.GetComponent<EnemyHealthBar>().enemy = enemy;
    }

    // rate me panel methods
    public void rateButtonClicked() {
        // The rated flag is set before the store page opens, so it is recorded even if the player
        // never leaves a rating.
        GameManager.Instance.hasRatedYet = 1;
        Application.OpenURL("market://details?id=com.lorromex.idletd");
    }
    /// <summary>
    /// Opens an external web page in the default browser; the social and community buttons below do
    /// the same with their own pages.
    /// </summary>
    public void facebookButtonClicked() {
        Application.OpenURL("https://www.facebook.com/IdleTowerDefense/");
    }
    public void twitterButtonClicked() {
        Application.OpenURL("https://twitter.com/peltaren");
    }
    public void communityButtonClicked() {
        Application.OpenURL("http://www.reddit.com/r/IdleTowerDefense");
    }

    // achievements

    public bool refreshAchTimePlayed() {
        // Every refreshAch method follows the same pattern: the achievement's level (0 to 6)
        // selects the target for the next tier, and the method returns true when that target is
        // met and the level is still below 7. The methods only report; they do not raise the
        // level. Here, level 2 needs 43,200 seconds (12 hours) played.
        bool changed = false;
        int reqSecs = 0;
        if(GameManager.Instance.achTimePlayedLevel == 0) {
            reqSecs = 3600;
        } else if(GameManager.Instance.achTimePlayedLevel == 1) {
            reqSecs = 14400;
        } else if(GameManager.Instance.achTimePlayedLevel == 2) {
            reqSecs = 43200;
        } else if(GameManager.Instance.achTimePlayedLevel == 3) {
            reqSecs = 86400;
        } else if(GameManager.Instance.achTimePlayedLevel == 4) {
            reqSecs = 172800;
        } else if(GameManager.Instance.achTimePlayedLevel == 5) {
            reqSecs = 345600;
        } else if(GameManager.Instance.achTimePlayedLevel == 6) {
            reqSecs = 691200;
        }

        // The level < 7 test makes a fully completed achievement report false, even though its
        // target stayed at 0.
        if(GameManager.Instance.achTimePlayed >= reqSecs && GameManager.Instance.achTimePlayedLevel < 7) {
            changed = true;
        }

        return changed;
    }

    /// <summary>
    /// Best-wave tiers need waves 25, 75, 125, 175, 250, 350 and 500; at level 3, a best wave of
    /// 180 is enough for the next tier.
    /// </summary>
    public bool refreshAchHighestWave() {
        bool changed = false;
        int reqWave = 0;
        if(GameManager.Instance.achHighestWaveLevel == 0) {
            reqWave = 25;
        } else if(GameManager.Instance.achHighestWaveLevel == 1) {
            reqWave = 75;
        } else if(GameManager.Instance.achHighestWaveLevel == 2) {
            reqWave = 125;
        } else if(GameManager.Instance.achHighestWaveLevel == 3) {
            reqWave = 175;
        } else if(GameManager.Instance.achHighestWaveLevel == 4) {
            reqWave = 250;
        } else if(GameManager.Instance.achHighestWaveLevel == 5) {
            reqWave = 350;
        } else if(GameManager.Instance.achHighestWaveLevel == 6) {
            reqWave = 500;
        }

        if(GameManager.Instance.achHighestWave >= reqWave && GameManager.Instance.achHighestWaveLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Prestige tiers need 1, 3, 8, 15, 25, 40 and 75 prestiges.
    /// </summary>
    public bool refreshAchPrestiges() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achPrestigesLevel == 0) {
            reqTimes = 1;
        } else if(GameManager.Instance.achPrestigesLevel == 1) {
            reqTimes = 3;
        } else if(GameManager.Instance.achPrestigesLevel == 2) {
            reqTimes = 8;
        } else if(GameManager.Instance.achPrestigesLevel == 3) {
            reqTimes = 15;
        } else if(GameManager.Instance.achPrestigesLevel == 4) {
            reqTimes = 25;
        } else if(GameManager.Instance.achPrestigesLevel == 5) {
            reqTimes = 40;
        } else if(GameManager.Instance.achPrestigesLevel == 6) {
            reqTimes = 75;
        }

        if(GameManager.Instance.achPrestiges >= reqTimes && GameManager.Instance.achPrestigesLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Skill-use tiers need 15, 75, 250, 750, 2,500, 5,000 and 10,000 uses.
    /// </summary>
    public bool refreshAchSkillsUsed() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achSkillsUsedLevel == 0) {
            reqTimes = 15;
        } else if(GameManager.Instance.achSkillsUsedLevel == 1) {
            reqTimes = 75;
        } else if(GameManager.Instance.achSkillsUsedLevel == 2) {
            reqTimes = 250;
        } else if(GameManager.Instance.achSkillsUsedLevel == 3) {
            reqTimes = 750;
        } else if(GameManager.Instance.achSkillsUsedLevel == 4) {
            reqTimes = 2500;
        } else if(GameManager.Instance.achSkillsUsedLevel == 5) {
            reqTimes = 5000;
        } else if(GameManager.Instance.achSkillsUsedLevel == 6) {
            reqTimes = 10000;
        }

        if(GameManager.Instance.achSkillsUsed >= reqTimes && GameManager.Instance.achSkillsUsedLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Tower-level tiers need 50, 400, 1,500, 3,500, 7,500, 15,000 and 25,000 total levels.
    /// </summary>
    public bool refreshAchTowerLevels() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achTowerLevelsLevel == 0) {
            reqTimes = 50;
        } else if(GameManager.Instance.achTowerLevelsLevel == 1) {
            reqTimes = 400;
        } else if(GameManager.Instance.achTowerLevelsLevel == 2) {
            reqTimes = 1500;
        } else if(GameManager.Instance.achTowerLevelsLevel == 3) {
            reqTimes = 3500;
        } else if(GameManager.Instance.achTowerLevelsLevel == 4) {
            reqTimes = 7500;
        } else if(GameManager.Instance.achTowerLevelsLevel == 5) {
            reqTimes = 15000;
        } else if(GameManager.Instance.achTowerLevelsLevel == 6) {
            reqTimes = 25000;
        }

        if(GameManager.Instance.achTowerLevels >= reqTimes && GameManager.Instance.achTowerLevelsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Equipment tiers need 3, 15, 50, 200, 500, 1,000 and 2,000 items found.
    /// </summary>
    public bool refreshAchEquipmentFound() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achEquipFoundLevel == 0) {
            reqTimes = 3;
        } else if(GameManager.Instance.achEquipFoundLevel == 1) {
            reqTimes = 15;
        } else if(GameManager.Instance.achEquipFoundLevel == 2) {
            reqTimes = 50;
        } else if(GameManager.Instance.achEquipFoundLevel == 3) {
            reqTimes = 200;
        } else if(GameManager.Instance.achEquipFoundLevel == 4) {
            reqTimes = 500;
        } else if(GameManager.Instance.achEquipFoundLevel == 5) {
            reqTimes = 1000;
        } else if(GameManager.Instance.achEquipFoundLevel == 6) {
            reqTimes = 2000;
        }

        if(GameManager.Instance.achEquipFound >= reqTimes && GameManager.Instance.achEquipFoundLevel < 7) {
            changed = true;
        }
        return changed;
    }

    public bool refreshAchAuraLevels() {
        bool changed = false;

        // Unlike the other checks, this one first writes the current sum of all nine aura levels
        // into achAuraLevels. Because Update's || chain can stop before reaching this check, the
        // stored total can lag until a tick where every earlier check is false.
        GameManager.Instance.achAuraLevels = GameManager.Instance.aura1Level + GameManager.Instance.aura2Level + GameManager.Instance.aura3Level + GameManager.Instance.aura4Level + GameManager.Instance.aura5Level + GameManager.Instance.aura6Level + GameManager.Instance.aura7Level + GameManager.Instance.aura8Level + GameManager.Instance.aura9Level;

        int reqTimes = 0;
        if(GameManager.Instance.achAuraLevelsLevel == 0) {
            reqTimes = 5;
        } else if(GameManager.Instance.achAuraLevelsLevel == 1) {
            reqTimes = 40;
        } else if(GameManager.Instance.achAuraLevelsLevel == 2) {
            reqTimes = 125;
        } else if(GameManager.Instance.achAuraLevelsLevel == 3) {
            reqTimes = 250;
        } else if(GameManager.Instance.achAuraLevelsLevel == 4) {
            reqTimes = 500;
        } else if(GameManager.Instance.achAuraLevelsLevel == 5) {
            reqTimes = 1000;
        } else if(GameManager.Instance.achAuraLevelsLevel == 6) {
            reqTimes = 1750;
        }

        // Aura tiers need 5, 40, 125, 250, 500, 1,000 and 1,750 summed levels; at level 1, auras
        // at 10, 15 and 20 (sum 45) meet the 40 target.
        if(GameManager.Instance.achAuraLevels >= reqTimes && GameManager.Instance.achAuraLevelsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Blueprint tiers rise by 3 from 2: 2, 5, 8, 11, 14, 17 and 20.
    /// </summary>
    public bool refreshAchBlueprintsEarned() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achBlueprintsLevel == 0) {
            reqTimes = 2;
        } else if(GameManager.Instance.achBlueprintsLevel == 1) {
            reqTimes = 5;
        } else if(GameManager.Instance.achBlueprintsLevel == 2) {
            reqTimes = 8;
        } else if(GameManager.Instance.achBlueprintsLevel == 3) {
            reqTimes = 11;
        } else if(GameManager.Instance.achBlueprintsLevel == 4) {
            reqTimes = 14;
        } else if(GameManager.Instance.achBlueprintsLevel == 5) {
            reqTimes = 17;
        } else if(GameManager.Instance.achBlueprintsLevel == 6) {
            reqTimes = 20;
        }

        if(GameManager.Instance.achBlueprints >= reqTimes && GameManager.Instance.achBlueprintsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Enemy-kill tiers need 100, 750, 2,500, 15,000, 35,000, 75,000 and 150,000 kills.
    /// </summary>
    public bool refreshAchEnemiesKilled() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achEnemiesKilledLevel == 0) {
            reqTimes = 100;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 1) {
            reqTimes = 750;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 2) {
            reqTimes = 2500;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 3) {
            reqTimes = 15000;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 4) {
            reqTimes = 35000;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 5) {
            reqTimes = 75000;
        } else if(GameManager.Instance.achEnemiesKilledLevel == 6) {
            reqTimes = 150000;
        }

        if(GameManager.Instance.achEnemiesKilled >= reqTimes && GameManager.Instance.achEnemiesKilledLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Boss-kill tiers need 10, 75, 250, 1,000, 2,500, 5,000 and 10,000 kills.
    /// </summary>
    public bool refreshAchBossesKilled() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achBossesKilledLevel == 0) {
            reqTimes = 10;
        } else if(GameManager.Instance.achBossesKilledLevel == 1) {
            reqTimes = 75;
        } else if(GameManager.Instance.achBossesKilledLevel == 2) {
            reqTimes = 250;
        } else if(GameManager.Instance.achBossesKilledLevel == 3) {
            reqTimes = 1000;
        } else if(GameManager.Instance.achBossesKilledLevel == 4) {
            reqTimes = 2500;
        } else if(GameManager.Instance.achBossesKilledLevel == 5) {
            reqTimes = 5000;
        } else if(GameManager.Instance.achBossesKilledLevel == 6) {
            reqTimes = 10000;
        }

        if(GameManager.Instance.achBossesKilled >= reqTimes && GameManager.Instance.achBossesKilledLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Critical-hit tiers need 30, 250, 750, 2,500, 10,000, 25,000 and 75,000 hits.
    /// </summary>
    public bool refreshAchCritHits() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achCritHitsLevel == 0) {
            reqTimes = 30;
        } else if(GameManager.Instance.achCritHitsLevel == 1) {
            reqTimes = 250;
        } else if(GameManager.Instance.achCritHitsLevel == 2) {
            reqTimes = 750;
        } else if(GameManager.Instance.achCritHitsLevel == 3) {
            reqTimes = 2500;
        } else if(GameManager.Instance.achCritHitsLevel == 4) {
            reqTimes = 10000;
        } else if(GameManager.Instance.achCritHitsLevel == 5) {
            reqTimes = 25000;
        } else if(GameManager.Instance.achCritHitsLevel == 6) {
            reqTimes = 75000;
        }

        if(GameManager.Instance.achCritHits >= reqTimes && GameManager.Instance.achCritHitsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Chest tiers need 10, 50, 250, 1,000, 5,000, 10,000 and 25,000 chests.
    /// </summary>
    public bool refreshAchChestsFound() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achChestsFoundLevel == 0) {
            reqTimes = 10;
        } else if(GameManager.Instance.achChestsFoundLevel == 1) {
            reqTimes = 50;
        } else if(GameManager.Instance.achChestsFoundLevel == 2) {
            reqTimes = 250;
        } else if(GameManager.Instance.achChestsFoundLevel == 3) {
            reqTimes = 1000;
        } else if(GameManager.Instance.achChestsFoundLevel == 4) {
            reqTimes = 5000;
        } else if(GameManager.Instance.achChestsFoundLevel == 5) {
            reqTimes = 10000;
        } else if(GameManager.Instance.achChestsFoundLevel == 6) {
            reqTimes = 25000;
        }

        if(GameManager.Instance.achChestsFound >= reqTimes && GameManager.Instance.achChestsFoundLevel < 7) {
            changed = true;
        }
        return changed;
    }

    public bool refreshAchDailyMissions() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achDailyMissionsLevel == 0) {
            reqTimes = 2;
        } else if(GameManager.Instance.achDailyMissionsLevel == 1) {
            reqTimes = 10;
        } else if(GameManager.Instance.achDailyMissionsLevel == 2) {
            reqTimes = 20;
        } else if(GameManager.Instance.achDailyMissionsLevel == 3) {
            reqTimes = 35;
        } else if(GameManager.Instance.achDailyMissionsLevel == 4) {
            reqTimes = 50;
        } else if(GameManager.Instance.achDailyMissionsLevel == 5) {
            reqTimes = 75;
        } else if(GameManager.Instance.achDailyMissionsLevel == 6) {
            reqTimes = 100;
        }

        // This achievement counts from totalMissionsDone, not from a dedicated ach field; its
        // targets run from 2 to 100 missions.
        if(GameManager.Instance.totalMissionsDone >= reqTimes && GameManager.Instance.achDailyMissionsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    public bool refreshAchSkillPointsEarned() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achSkillPointsLevel == 0) {
            reqTimes = 3;
        } else if(GameManager.Instance.achSkillPointsLevel == 1) {
            reqTimes = 15;
        } else if(GameManager.Instance.achSkillPointsLevel == 2) {
            reqTimes = 30;
        } else if(GameManager.Instance.achSkillPointsLevel == 3) {
            reqTimes = 50;
        } else if(GameManager.Instance.achSkillPointsLevel == 4) {
            reqTimes = 80;
        } else if(GameManager.Instance.achSkillPointsLevel == 5) {
            reqTimes = 125;
        } else if(GameManager.Instance.achSkillPointsLevel == 6) {
            reqTimes = 200;
        }

        // Skill-point tiers count lifetime orbs earned (totalOrbsEarned), so orbs from store packs
        // and the daily reward count too.
        if(GameManager.Instance.totalOrbsEarned >= reqTimes && GameManager.Instance.achSkillPointsLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Skill-tree tiers need 2, 10, 20, 35, 50, 75 and 100 levels.
    /// </summary>
    public bool refreshAchSkillTreeLevels() {
        bool changed = false;
        int reqTimes = 0;
        if(GameManager.Instance.achSkillTreesLevel == 0) {
            reqTimes = 2;
        } else if(GameManager.Instance.achSkillTreesLevel == 1) {
            reqTimes = 10;
        } else if(GameManager.Instance.achSkillTreesLevel == 2) {
            reqTimes = 20;
        } else if(GameManager.Instance.achSkillTreesLevel == 3) {
            reqTimes = 35;
        } else if(GameManager.Instance.achSkillTreesLevel == 4) {
            reqTimes = 50;
        } else if(GameManager.Instance.achSkillTreesLevel == 5) {
            reqTimes = 75;
        } else if(GameManager.Instance.achSkillTreesLevel == 6) {
            reqTimes = 100;
        }

        if(GameManager.Instance.achSkillTrees >= reqTimes && GameManager.Instance.achSkillTreesLevel < 7) {
            changed = true;
        }
        return changed;
    }

    /// <summary>
    /// Pays 10 rubies per achievement tier: level 3 gives 30 and level 7 gives 70. Any other level
    /// adds 0 rubies but still plays the sound.
    /// </summary>
    public void giveAchReward(int level) {
        SoundManager.Instance.playReward();
        int rubyAmt = 0;

        if(level == 1) {
            rubyAmt = 10;
        } else if(level == 2) {
            rubyAmt = 20;
        } else if(level == 3) {
            rubyAmt = 30;
        } else if(level == 4) {
            rubyAmt = 40;
        } else if(level == 5) {
            rubyAmt = 50;
        } else if(level == 6) {
            rubyAmt = 60;
        } else if(level == 7) {
            rubyAmt = 70;
        }

        // The payout is added to the balance and to lifetime rubies.
        GameManager.Instance.rubiesAmt += rubyAmt;
        GameManager.Instance.totalRubiesEarned += rubyAmt;
    }

    public void clickedTryCodeButton() {
        // Becomes true only when a free code or a refund code is accepted; otherwise the error
        // panel is shown at the end.
        bool claimedReward = false;

        // get current date for comparison
        string curDate = DateTime.Now.ToString("yyyy/MM/dd");

        // check back date cheated
        DateTime dtCur = DateTime.Now;
        // The last-used code date is read with the exact "yyyy/MM/dd" pattern; ParseExact throws a
        // FormatException if the saved string does not match that pattern.
        DateTime dtSave = DateTime.ParseExact(GameManager.Instance.usedCodeDate, "yyyy/MM/dd", null);
        // A saved date later than now means the device clock went backwards since the last claim,
        // so the error panel is shown and no code is checked. The saved date parses to midnight,
        // so a claim later on the same day passes this test.
        if(dtCur < dtSave) {
            // show panel telling you cheated
            closeEverything();
            // This is the same error panel that a wrong code produces.
            blackBg.SetActive(true);
            rewardErrorPanel.SetActive(true);
            return;
        }

        // only let you claim a code once a day
        if(GameManager.Instance.usedCodeDate != curDate)
        {
            // free rubies code
            bool codeUsed = false;

            // Only one code per calendar day can be claimed, because entry is blocked when
            // usedCodeDate already equals today's string. Each branch pairs one day's string with
            // one code, and the typed text must equal that code exactly.
            if(curDate == "2017/04/25" && tryCodeText.text == "OF48HFJF") {
                codeUsed = true;
            } else if(curDate == "2017/04/26" && tryCodeText.text == "NBMZQO3F") {
                codeUsed = true;
            } else if(curDate == "2017/04/27" && tryCodeText.text == "09U09A3B") {
                codeUsed = true;
            } else if(curDate == "2017/04/28" && tryCodeText.text == "ZVB3484F") {
                codeUsed = true;
            } else if(curDate == "2017/04/29" && tryCodeText.text == "98UQ3CBF") {
                codeUsed = true;
            } else if(curDate == "2017/04/30" && tryCodeText.text == "NC984Q39") {
                codeUsed = true;
            } else if(curDate == "2017/04/31" && tryCodeText.text == "NQ43AL4J") {
                codeUsed = true;
            } else if(curDate == "2017/05/05" && tryCodeText.text == "J83WG83F") {
                codeUsed = true;
            } else if(curDate == "2017/05/06" && tryCodeText.text == "48SG4BAF") {
                codeUsed = true;
            } else if(curDate == "2017/05/07" && tryCodeText.text == "8943NVSD") {
                codeUsed = true;
            } else if(curDate == "2017/05/08" && tryCodeText.text == "JCDGNH9F") {
                codeUsed = true;
            } else if(curDate == "2017/05/09" && tryCodeText.text == "903C8BGF") {
                codeUsed = true;
            } else if(curDate == "2017/05/10" && tryCodeText.text == "NSHRVPCE") {
                codeUsed = true;
            } else if(curDate == "2017/05/11" && tryCodeText.text == "893UBSGE") {
                codeUsed = true;
            } else if(curDate == "2017/05/12" && tryCodeText.text == "CSGFCI8C") {
                codeUsed = true;
            } else if(curDate == "2017/05/13" && tryCodeText.text == "983U5YNA") {
                codeUsed = true;
            } else if(curDate == "2017/05/14" && tryCodeText.text == "8Q4T4TFQ") {
                codeUsed = true;
            } else if(curDate == "2017/05/15" && tryCodeText.text == "LZSNY54V") {
                codeUsed = true;
            } else if(curDate == "2017/05/16" && tryCodeText.text == "89SRYNVA") {
                codeUsed = true;
            } else if(curDate == "2017/05/17" && tryCodeText.text == "LK5YWY4E") {
                codeUsed = true;
            } else if(curDate == "2017/05/18" && tryCodeText.text == "O74W5SHO") {
                codeUsed = true;
            } else if(curDate == "2017/05/19" && tryCodeText.text == "AOSB54TF") {
                codeUsed = true;
            } else if(curDate == "2017/05/20" && tryCodeText.text == "NCQ98NEA") {
                codeUsed = true;
            } else if(curDate == "2017/05/21" && tryCodeText.text == "YQSGSI4T") {
                codeUsed = true;
            } else if(curDate == "2017/05/22" && tryCodeText.text == "G5PRG5HA") {
                codeUsed = true;
            } else if(curDate == "2017/05/23" && tryCodeText.text == "984HGCTH") {
                codeUsed = true;
            } else if(curDate == "2017/05/24" && tryCodeText.text == "89Y8VU3H") {
                codeUsed = true;
            } else if(curDate == "2017/05/25" && tryCodeText.text == "8984HBBA") {
                codeUsed = true;
            } else if(curDate == "2017/05/26" && tryCodeText.text == "NBNF94NF") {
                codeUsed = true;
            } else if(curDate == "2017/05/27" && tryCodeText.text == "08DH9A3B") {
                codeUsed = true;
            } else if(curDate == "2017/05/28" && tryCodeText.text == "ZVBNC94F") {
                codeUsed = true;
            } else if(curDate == "2017/05/29" && tryCodeText.text == "98FN3CBF") {
                codeUsed = true;
            } else if(curDate == "2017/05/30" && tryCodeText.text == "NC9VSJ39") {
                codeUsed = true;
            } else if(curDate == "2017/05/31" && tryCodeText.text == "A7H3AL4J") {
                codeUsed = true;
            }
            // june
            else if(curDate == "2017/06/01" && tryCodeText.text == "89324NFF") {
                codeUsed = true;
            } else if(curDate == "2017/06/02" && tryCodeText.text == "89C4NFGA") {
                codeUsed = true;
            } else if(curDate == "2017/06/03" && tryCodeText.text == "98TBGGAG") {
                codeUsed = true;
            } else if(curDate == "2017/06/04" && tryCodeText.text == "MNBV346B") {
                codeUsed = true;
            } else if(curDate == "2017/06/05" && tryCodeText.text == "HGJC236T") {
                codeUsed = true;
            } else if(curDate == "2017/06/06" && tryCodeText.text == "UNC25B5V") {
                codeUsed = true;
            } else if(curDate == "2017/06/07" && tryCodeText.text == "VV8C4HVS") {
                codeUsed = true;
            } else if(curDate == "2017/06/08" && tryCodeText.text == "NC4NBCU4") {
                codeUsed = true;
            } else if(curDate == "2017/06/09" && tryCodeText.text == "891H345B") {
                codeUsed = true;
            } else if(curDate == "2017/06/10" && tryCodeText.text == "BCQ98H4H") {
                codeUsed = true;
            } else if(curDate == "2017/06/11" && tryCodeText.text == "GH26J55R") {
                codeUsed = true;
            } else if(curDate == "2017/06/12" && tryCodeText.text == "NC9N84QN") {
                codeUsed = true;
            } else if(curDate == "2017/06/13" && tryCodeText.text == "BF9BVNVB") {
                codeUsed = true;
            } else if(curDate == "2017/06/14" && tryCodeText.text == "894BSOGN") {
                codeUsed = true;
            } else if(curDate == "2017/06/15" && tryCodeText.text == "LASDFB4C") {
                codeUsed = true;
            } else if(curDate == "2017/06/16" && tryCodeText.text == "BNC9Q894") {
                codeUsed = true;
            } else if(curDate == "2017/06/17" && tryCodeText.text == "NOAVN48V") {
                codeUsed = true;
            } else if(curDate == "2017/06/18" && tryCodeText.text == "BCQ984HF") {
                codeUsed = true;
            } else if(curDate == "2017/06/19" && tryCodeText.text == "98N4B89V") {
                codeUsed = true;
            } else if(curDate == "2017/06/20" && tryCodeText.text == "NCBQ9848") {
                codeUsed = true;
            } else if(curDate == "2017/06/21" && tryCodeText.text == "OOAJ48HF") {
                codeUsed = true;
            } else if(curDate == "2017/06/22" && tryCodeText.text == "BNCQB894") {
                codeUsed = true;
            } else if(curDate == "2017/06/23" && tryCodeText.text == "NCRNWE89") {
                codeUsed = true;
            } else if(curDate == "2017/06/24" && tryCodeText.text == "12BCB8HC") {
                codeUsed = true;
            } else if(curDate == "2017/06/25" && tryCodeText.text == "NCNBA84F") {
                codeUsed = true;
            } else if(curDate == "2017/06/26" && tryCodeText.text == "8NC0H4FG") {
                codeUsed = true;
            } else if(curDate == "2017/06/27" && tryCodeText.text == "NCAW4GGF") {
                codeUsed = true;
            } else if(curDate == "2017/06/28" && tryCodeText.text == "98HF39BV") {
                codeUsed = true;
            } else if(curDate == "2017/06/29" && tryCodeText.text == "NBMCBQ43") {
                codeUsed = true;
            } else if(curDate == "2017/06/30" && tryCodeText.text == "MCNQ8NFG") {
                codeUsed = true;
            } else if(curDate == "2017/06/31" && tryCodeText.text == "891Y34BV") {
                codeUsed = true;
            }
            // july
            else if(curDate == "2017/07/01" && tryCodeText.text == "34FH89FH") {
                codeUsed = true;
            } else if(curDate == "2017/07/02" && tryCodeText.text == "NCB4H9HQ") {
                codeUsed = true;
            } else if(curDate == "2017/07/03" && tryCodeText.text == "NCQ094BF") {
                codeUsed = true;
            } else if(curDate == "2017/07/04" && tryCodeText.text == "8974BQBV") {
                codeUsed = true;
            } else if(curDate == "2017/07/05" && tryCodeText.text == "CNQ84HHN") {
                codeUsed = true;
            } else if(curDate == "2017/07/06" && tryCodeText.text == "BA9C4HHC") {
                codeUsed = true;
            } else if(curDate == "2017/07/07" && tryCodeText.text == "AO4HLNBV") {
                codeUsed = true;
            } else if(curDate == "2017/07/08" && tryCodeText.text == "CNQ89H4F") {
                codeUsed = true;
            } else if(curDate == "2017/07/09" && tryCodeText.text == "BCQ84H8H") {
                codeUsed = true;
            } else if(curDate == "2017/07/10" && tryCodeText.text == "198734BV") {
                codeUsed = true;
            } else if(curDate == "2017/07/11" && tryCodeText.text == "OCQNB84H") {
                codeUsed = true;
            } else if(curDate == "2017/07/12" && tryCodeText.text == "6C1HUIBF") {
                codeUsed = true;
            } else if(curDate == "2017/07/13" && tryCodeText.text == "CNQ984HF") {
                codeUsed = true;
            } else if(curDate == "2017/07/14" && tryCodeText.text == "9C8H4HHF") {
                codeUsed = true;
            } else if(curDate == "2017/07/15" && tryCodeText.text == "87AL4B8F") {
                codeUsed = true;
            } else if(curDate == "2017/07/16" && tryCodeText.text == "AC87G4GF") {
                codeUsed = true;
            } else if(curDate == "2017/07/17" && tryCodeText.text == "87AC4GGF") {
                codeUsed = true;
            } else if(curDate == "2017/07/18" && tryCodeText.text == "8143BFCF") {
                codeUsed = true;
            } else if(curDate == "2017/07/19" && tryCodeText.text == "BCQN48HC") {
                codeUsed = true;
            } else if(curDate == "2017/07/20" && tryCodeText.text == "OAC84HFF") {
                codeUsed = true;
            } else if(curDate == "2017/07/21" && tryCodeText.text == "7VC47HHF") {
                codeUsed = true;
            } else if(curDate == "2017/07/22" && tryCodeText.text == "ALKDV94K") {
                codeUsed = true;
            } else if(curDate == "2017/07/23" && tryCodeText.text == "AC894NAK") {
                codeUsed = true;
            } else if(curDate == "2017/07/24" && tryCodeText.text == "7QO0HA9F") {
                codeUsed = true;
            } else if(curDate == "2017/07/25" && tryCodeText.text == "8Y1480AJ") {
                codeUsed = true;
            } else if(curDate == "2017/07/26" && tryCodeText.text == "AC849YH4") {
                codeUsed = true;
            } else if(curDate == "2017/07/27" && tryCodeText.text == "98Q4HHFA") {
                codeUsed = true;
            } else if(curDate == "2017/07/28" && tryCodeText.text == "NCIAN8FH") {
                codeUsed = true;
            } else if(curDate == "2017/07/29" && tryCodeText.text == "723G3F98") {
                codeUsed = true;
            } else if(curDate == "2017/07/30" && tryCodeText.text == "NCANB8CF") {
                codeUsed = true;
            } else if(curDate == "2017/07/31" && tryCodeText.text == "12378CHE") {
                codeUsed = true;
            }

            // A valid free code grants ruby pack 1 through IAPRuby1Clicked, including its success
            // message and popup, then records today so a second claim that day is refused.
            if(codeUsed) {
                IAPRuby1Clicked();
                GameManager.Instance.usedCodeDate = curDate;
                claimedReward = true;
            }

            // refund code
            bool refundUsed = false;

            // Refund codes are matched with Contains, so the typed text may hold extra characters
            // around the day's code. The final character is then read as the pack number.
            if(curDate == "2017/04/25" && tryCodeText.text.Contains("IOUV498")) {
                refundUsed = true;
            } else if(curDate == "2017/04/26" && tryCodeText.text.Contains("HSHF8FA")) {
                refundUsed = true;
            } else if(curDate == "2017/04/27" && tryCodeText.text.Contains("98QHFHJ")) {
                refundUsed = true;
            } else if(curDate == "2017/04/28" && tryCodeText.text.Contains("BAF89HE")) {
                refundUsed = true;
            } else if(curDate == "2017/04/29" && tryCodeText.text.Contains("BCQ874G")) {
                refundUsed = true;
            } else if(curDate == "2017/04/30" && tryCodeText.text.Contains("87H34HF")) {
                refundUsed = true;
            } else if(curDate == "2017/04/31" && tryCodeText.text.Contains("ZC4G9HF")) {
                refundUsed = true;
            } else if(curDate == "2017/05/05" && tryCodeText.text.Contains("198329H")) {
                refundUsed = true;
            } else if(curDate == "2017/05/06" && tryCodeText.text.Contains("NCQ948H")) {
                refundUsed = true;
            } else if(curDate == "2017/05/07" && tryCodeText.text.Contains("3498HVH")) {
                refundUsed = true;
            } else if(curDate == "2017/05/08" && tryCodeText.text.Contains("278HGHV")) {
                refundUsed = true;
            } else if(curDate == "2017/05/09" && tryCodeText.text.Contains("98HVAHV")) {
                refundUsed = true;
            } else if(curDate == "2017/05/10" && tryCodeText.text.Contains("C7841GH")) {
                refundUsed = true;
            } else if(curDate == "2017/05/11" && tryCodeText.text.Contains("98VCHR4")) {
                refundUsed = true;
            } else if(curDate == "2017/05/12" && tryCodeText.text.Contains("CQ93GH8")) {
                refundUsed = true;
            } else if(curDate == "2017/05/13" && tryCodeText.text.Contains("C98Q4HF")) {
                refundUsed = true;
            } else if(curDate == "2017/05/14" && tryCodeText.text.Contains("13FUU9F")) {
                refundUsed = true;
            } else if(curDate == "2017/05/15" && tryCodeText.text.Contains("CKAJCOC")) {
                refundUsed = true;
            } else if(curDate == "2017/05/16" && tryCodeText.text.Contains("AF4Y89F")) {
                refundUsed = true;
            } else if(curDate == "2017/05/17" && tryCodeText.text.Contains("A98CN4V")) {
                refundUsed = true;
            } else if(curDate == "2017/05/18" && tryCodeText.text.Contains("A9C8H4J")) {
                refundUsed = true;
            } else if(curDate == "2017/05/19" && tryCodeText.text.Contains("09UCA0H")) {
                refundUsed = true;
            } else if(curDate == "2017/05/20" && tryCodeText.text.Contains("9A8CH4H")) {
                refundUsed = true;
            } else if(curDate == "2017/05/21" && tryCodeText.text.Contains("98C4JAG")) {
                refundUsed = true;
            } else if(curDate == "2017/05/22" && tryCodeText.text.Contains("98143TB")) {
                refundUsed = true;
            } else if(curDate == "2017/05/23" && tryCodeText.text.Contains("AC98H49")) {
                refundUsed = true;
            } else if(curDate == "2017/05/24" && tryCodeText.text.Contains("JCQ4YHA")) {
                refundUsed = true;
            } else if(curDate == "2017/05/25" && tryCodeText.text.Contains("OAHC8HF")) {
                refundUsed = true;
            } else if(curDate == "2017/05/26" && tryCodeText.text.Contains("98YQ4HH")) {
                refundUsed = true;
            } else if(curDate == "2017/05/27" && tryCodeText.text.Contains("AC0894H")) {
                refundUsed = true;
            } else if(curDate == "2017/05/28" && tryCodeText.text.Contains("98YGZEA")) {
                refundUsed = true;
            } else if(curDate == "2017/05/29" && tryCodeText.text.Contains("98YQ4G7")) {
                refundUsed = true;
            } else if(curDate == "2017/05/30" && tryCodeText.text.Contains("Q463FGD")) {
                refundUsed = true;
            } else if(curDate == "2017/05/31" && tryCodeText.text.Contains("BCAERB7")) {
                refundUsed = true;
            }
            // june
            else if(curDate == "2017/06/01" && tryCodeText.text.Contains("NAC894H")) {
                refundUsed = true;
            } else if(curDate == "2017/06/02" && tryCodeText.text.Contains("87Q4HOF")) {
                refundUsed = true;
            } else if(curDate == "2017/06/03" && tryCodeText.text.Contains("NCQ98H4")) {
                refundUsed = true;
            } else if(curDate == "2017/06/04" && tryCodeText.text.Contains("87GAFHA")) {
                refundUsed = true;
            } else if(curDate == "2017/06/05" && tryCodeText.text.Contains("H78EHJU")) {
                refundUsed = true;
            } else if(curDate == "2017/06/06" && tryCodeText.text.Contains("NHXU3JH")) {
                refundUsed = true;
            } else if(curDate == "2017/06/07" && tryCodeText.text.Contains("BAC984H")) {
                refundUsed = true;
            } else if(curDate == "2017/06/08" && tryCodeText.text.Contains("BNZV8Y4")) {
                refundUsed = true;
            } else if(curDate == "2017/06/09" && tryCodeText.text.Contains("Q3488YV")) {
                refundUsed = true;
            } else if(curDate == "2017/06/10" && tryCodeText.text.Contains("N498HVH")) {
                refundUsed = true;
            } else if(curDate == "2017/06/11" && tryCodeText.text.Contains("A87T34G")) {
                refundUsed = true;
            } else if(curDate == "2017/06/12" && tryCodeText.text.Contains("NA98HV4")) {
                refundUsed = true;
            } else if(curDate == "2017/06/13" && tryCodeText.text.Contains("78AG4GF")) {
                refundUsed = true;
            } else if(curDate == "2017/06/14" && tryCodeText.text.Contains("78AGC4I")) {
                refundUsed = true;
            } else if(curDate == "2017/06/15" && tryCodeText.text.Contains("87Q387G")) {
                refundUsed = true;
            } else if(curDate == "2017/06/16" && tryCodeText.text.Contains("AB98HYA")) {
                refundUsed = true;
            } else if(curDate == "2017/06/17" && tryCodeText.text.Contains("9AH0VAH")) {
                refundUsed = true;
            } else if(curDate == "2017/06/18" && tryCodeText.text.Contains("NA9C84H")) {
                refundUsed = true;
            } else if(curDate == "2017/06/19" && tryCodeText.text.Contains("87AGGF0")) {
                refundUsed = true;
            } else if(curDate == "2017/06/20" && tryCodeText.text.Contains("HAC9G4F")) {
                refundUsed = true;
            } else if(curDate == "2017/06/21" && tryCodeText.text.Contains("9A873HV")) {
                refundUsed = true;
            } else if(curDate == "2017/06/22" && tryCodeText.text.Contains("H9A3HFG")) {
                refundUsed = true;
            } else if(curDate == "2017/06/23" && tryCodeText.text.Contains("NAC98H4")) {
                refundUsed = true;
            } else if(curDate == "2017/06/24" && tryCodeText.text.Contains("IA8VH4H")) {
                refundUsed = true;
            } else if(curDate == "2017/06/25" && tryCodeText.text.Contains("HA94HFF")) {
                refundUsed = true;
            } else if(curDate == "2017/06/26" && tryCodeText.text.Contains("BCQN498")) {
                refundUsed = true;
            } else if(curDate == "2017/06/27" && tryCodeText.text.Contains("987Q43H")) {
                refundUsed = true;
            } else if(curDate == "2017/06/28" && tryCodeText.text.Contains("IAGC84G")) {
                refundUsed = true;
            } else if(curDate == "2017/06/29" && tryCodeText.text.Contains("BNA98CH")) {
                refundUsed = true;
            } else if(curDate == "2017/06/30" && tryCodeText.text.Contains("BNZCN49")) {
                refundUsed = true;
            } else if(curDate == "2017/06/31" && tryCodeText.text.Contains("N989HAH")) {
                refundUsed = true;
            }
            // july
            else if(curDate == "2017/07/01" && tryCodeText.text.Contains("98Q4H0V")) {
                refundUsed = true;
            } else if(curDate == "2017/07/02" && tryCodeText.text.Contains("BNCQB94")) {
                refundUsed = true;
            } else if(curDate == "2017/07/03" && tryCodeText.text.Contains("8923H49")) {
                refundUsed = true;
            } else if(curDate == "2017/07/04" && tryCodeText.text.Contains("NBCBQOH")) {
                refundUsed = true;
            } else if(curDate == "2017/07/05" && tryCodeText.text.Contains("98AH4HA")) {
                refundUsed = true;
            } else if(curDate == "2017/07/06" && tryCodeText.text.Contains("H89ACH4")) {
                refundUsed = true;
            } else if(curDate == "2017/07/07" && tryCodeText.text.Contains("7AC4HJV")) {
                refundUsed = true;
            } else if(curDate == "2017/07/08" && tryCodeText.text.Contains("NCQOB8F")) {
                refundUsed = true;
            } else if(curDate == "2017/07/09" && tryCodeText.text.Contains("1983YVH")) {
                refundUsed = true;
            } else if(curDate == "2017/07/10" && tryCodeText.text.Contains("989V8HA")) {
                refundUsed = true;
            } else if(curDate == "2017/07/11" && tryCodeText.text.Contains("NCQ84YH")) {
                refundUsed = true;
            } else if(curDate == "2017/07/12" && tryCodeText.text.Contains("83VAJ4T")) {
                refundUsed = true;
            } else if(curDate == "2017/07/13" && tryCodeText.text.Contains("BACH489")) {
                refundUsed = true;
            } else if(curDate == "2017/07/14" && tryCodeText.text.Contains("98AHC4H")) {
                refundUsed = true;
            } else if(curDate == "2017/07/15" && tryCodeText.text.Contains("98C14HG")) {
                refundUsed = true;
            } else if(curDate == "2017/07/16" && tryCodeText.text.Contains("NC9QN8H")) {
                refundUsed = true;
            } else if(curDate == "2017/07/17" && tryCodeText.text.Contains("BC5G9HA")) {
                refundUsed = true;
            } else if(curDate == "2017/07/18" && tryCodeText.text.Contains("KAVLH4F")) {
                refundUsed = true;
            } else if(curDate == "2017/07/19" && tryCodeText.text.Contains("BNCA48H")) {
                refundUsed = true;
            } else if(curDate == "2017/07/20" && tryCodeText.text.Contains("IAV89H4")) {
                refundUsed = true;
            } else if(curDate == "2017/07/21" && tryCodeText.text.Contains("BA78HG4")) {
                refundUsed = true;
            } else if(curDate == "2017/07/22" && tryCodeText.text.Contains("BCQ7G49")) {
                refundUsed = true;
            } else if(curDate == "2017/07/23" && tryCodeText.text.Contains("IAGH4FA")) {
                refundUsed = true;
            } else if(curDate == "2017/07/24" && tryCodeText.text.Contains("IA78C47")) {
                refundUsed = true;
            } else if(curDate == "2017/07/25" && tryCodeText.text.Contains("8187HBG")) {
                refundUsed = true;
            } else if(curDate == "2017/07/26" && tryCodeText.text.Contains("BIAC784")) {
                refundUsed = true;
            } else if(curDate == "2017/07/27" && tryCodeText.text.Contains("187TVHA")) {
                refundUsed = true;
            } else if(curDate == "2017/07/28" && tryCodeText.text.Contains("C7H498H")) {
                refundUsed = true;
            } else if(curDate == "2017/07/29" && tryCodeText.text.Contains("A873HBV")) {
                refundUsed = true;
            } else if(curDate == "2017/07/30" && tryCodeText.text.Contains("AB38VNG")) {
                refundUsed = true;
            } else if(curDate == "2017/07/31" && tryCodeText.text.Contains("98A3HOH")) {
                refundUsed = true;
            }

            if(refundUsed) {
                // The last typed character picks which ruby pack to grant again. For example, text
                // ending in "4" replays the 2,200-ruby pack; text that is empty at this point
                // cannot match any refund branch, so Substring is never reached with it.
                string iapNum = tryCodeText.text.Substring(tryCodeText.text.Length - 1);
                refundRubyIAP(iapNum);

                // The day is recorded as used once a refund code matches, even when the last
                // character names no pack and nothing is granted.
                GameManager.Instance.usedCodeDate = curDate;
                claimedReward = true;
            }
        }

        // Any attempt that grants nothing ends on the error panel: a wrong code, a code for
        // another day, or a second claim on the same day.
        if(!claimedReward) {
            closeEverything();
            blackBg.SetActive(true);
            rewardErrorPanel.SetActive(true);
        }
    }

    private void refundRubyIAP(string iapNum) {
        // Only "1" to "6" map to a pack; each pack call shows its own success message and reward
        // popup, and any other value grants nothing.
        if(iapNum == "1") {
            IAPRuby1Clicked();
        } else if(iapNum == "2") {
            IAPRuby2Clicked();
        } else if(iapNum == "3") {
            IAPRuby3Clicked();
        } else if(iapNum == "4") {
            IAPRuby4Clicked();
        } else if(iapNum == "5") {
            IAPRuby5Clicked();
        } else if(iapNum == "6") {
            IAPRuby6Clicked();
        } else {
            // wrong IAP
        }
    }
}
