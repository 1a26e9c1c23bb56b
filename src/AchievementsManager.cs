/*
 * Drives an achievements panel of fifteen rows, each comparing one GameManager counter against a
 * seven-tier ladder of goals. Every frame refreshTable runs refreshAch1 through refreshAch15 in
 * order. Each of those reads a tier level and a current count from GameManager.Instance, picks
 * that tier's goal from a hard-coded ladder, writes a "current / goal" label into its row, and
 * hands the row to updateTheRest. updateTheRest then sets the progress bar, the button, seven star
 * sprites and the reward label from the level and from whether the goal is met. The collectAchN
 * methods raise one tier level by one and pass the new level to UIManager.Instance.giveAchReward,
 * and the next frame's refresh redraws that row against its next goal; a level of 7 or more is
 * drawn as complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementsManager : MonoBehaviour
{
    //public variables
    public Sprite yellowStar;
    /// <summary>
    /// Sprite for a star whose tier has not been reached yet.
    /// </summary>
    public Sprite greyStar;
    /// <summary>
    /// Button sprite used when the row's goal is met and its level is still below 7.
    /// </summary>
    public Sprite greenButton;
    /// <summary>
    /// Button sprite used when the goal is not met or the row is already at its maximum level.
    /// </summary>
    public Sprite greyButton;
    /// <summary>
    /// Parent whose children must be named Ach1 to Ach15, each holding Slider/Slider Text, Star1 to
    /// Star7, Button/Text and Button/Text (1). Transform.Find returns null for a missing name, so
    /// the .gameObject that follows throws NullReferenceException and the refresh stops at that row
    /// for the frame.
    /// </summary>
    public GameObject contentPanel;
    /// <summary>
    /// Progress bar for row N, set in the inspector apart from the row's own "Slider" child;
    /// refreshAchN uses that child only to reach its text. achSlider1 must belong to Ach1 and so on
    /// through achSlider15, or one row's progress is drawn on another row's bar.
    /// </summary>
    public Slider achSlider1;
    public Slider achSlider2;
    public Slider achSlider3;
    public Slider achSlider4;
    public Slider achSlider5;
    public Slider achSlider6;
    public Slider achSlider7;
    public Slider achSlider8;
    public Slider achSlider9;
    public Slider achSlider10;
    public Slider achSlider11;
    public Slider achSlider12;
    public Slider achSlider13;
    public Slider achSlider14;
    public Slider achSlider15;





    /// <summary>
    /// Fills the whole table once when the component starts, so the panel shows current values from
    /// its first frame.
    /// </summary>
    void Start ()
    {
        refreshTable();
    }

    /// <summary>
    /// Rebuilds all fifteen rows every frame. Any change to the GameManager counters or levels,
    /// including a level raised by a collectAchN call, appears on the next frame without any
    /// notification.
    /// </summary>
    void Update ()
    {
        refreshTable();
    }


    /// <summary>
    /// The rows are independent of each other. Order matters only because an exception in one row
    /// skips the rows after it for that frame.
    /// </summary>
    private void refreshTable()
    {
        refreshAch1();
        refreshAch2();
        refreshAch3();
        refreshAch4();
        refreshAch5();
        refreshAch6();
        refreshAch7();
        refreshAch8();
        refreshAch9();
        refreshAch10();
        refreshAch11();
        refreshAch12();
        refreshAch13();
        refreshAch14();
        refreshAch15();
    }
    







    /// <summary>
    /// The only row that formats its count as a duration: the count is treated as seconds and
    /// printed as hours:minutes:seconds. The seven goals are 1, 4, 12, 24, 48, 96 and 192 hours
    /// expressed in seconds.
    /// </summary>
    private void refreshAch1()
    {
        GameObject ach1 = contentPanel.transform.FindChild("Ach1").gameObject;
        int useLevel = GameManager.Instance.achTimePlayedLevel;
        int currAmt = GameManager.Instance.achTimePlayed;
        // Stays 0 for any level outside 0 to 6. updateTheRest treats a goal of 0 as already met
        // unless the level is above 6.
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 3600;
        }
        else if (useLevel == 1)
        {
            neededAmt = 14400;
        }
        else if (useLevel == 2)
        {
            neededAmt = 43200;
        }
        else if (useLevel == 3)
        {
            neededAmt = 86400;
        }
        else if (useLevel == 4)
        {
            neededAmt = 172800;
        }
        else if (useLevel == 5)
        {
            neededAmt = 345600;
        }
        else if (useLevel == 6)
        {
            neededAmt = 691200;
        }


        // Worked example with 3725 seconds: hou = (int)(3725 / 3600f) = 1, min = (int)(62.08) % 60
        // = 2 and sec = 5, giving "0001:02:05". The cast binds before % 60, so min is whole
        // minutes within the current hour.
        int hou = (int)(currAmt / (60f * 60f));
        int min = (int)(currAmt / 60f) % 60;
        int sec = (int)(currAmt % 60f);
        // D4 pads hours to at least four digits, so 12 hours prints as 0012; beyond 9999 hours the
        // field simply grows wider.
        string timeCurr = hou.ToString("D4") + ":" + min.ToString("D2") + ":" + sec.ToString("D2");


        // Found only to reach its text child; the bar value itself is set through achSlider1 in
        // updateTheRest.
        GameObject slider = ach1.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        // Levels 0 to 6 have a goal to show. For example, level 6 with 691200 seconds formats as
        // "0192:00:00". At 7 or more the goal is replaced by the word complete.
        if (useLevel < 7)
        {
            int hou2 = (int)(neededAmt / (60f * 60f));
            int min2 = (int)(neededAmt / 60f) % 60;
            int sec2 = (int)(neededAmt % 60f);
            string timeNeeded = hou2.ToString("D4") + ":" + min2.ToString("D2") + ":" + sec2.ToString("D2");

            sText.GetComponent<Text>().text = "" + timeCurr + " / " + timeNeeded;
        }
        else
        {
            sText.GetComponent<Text>().text = "" + timeCurr + " / complete";
        }


        // Passes the raw, unclamped count; updateTheRest keeps its own clamped copy for the goal
        // test.
        updateTheRest(ach1, useLevel, currAmt, neededAmt, achSlider1);
    }
    /// <summary>
    /// Same shape as every row from here to Ach15: read a level and a count, map level 0 to 6 onto
    /// a fixed ladder (here 25 up to 500), write the label, then delegate to updateTheRest. Unlike
    /// Ach1, the count is a plain number.
    /// </summary>
    private void refreshAch2()
    {
        GameObject ach2 = contentPanel.transform.FindChild("Ach2").gameObject;
        int useLevel = GameManager.Instance.achHighestWaveLevel;
        int currAmt = GameManager.Instance.achHighestWave;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 25;
        }
        else if (useLevel == 1)
        {
            neededAmt = 75;
        }
        else if (useLevel == 2)
        {
            neededAmt = 125;
        }
        else if (useLevel == 3)
        {
            neededAmt = 175;
        }
        else if (useLevel == 4)
        {
            neededAmt = 250;
        }
        else if (useLevel == 5)
        {
            neededAmt = 350;
        }
        else if (useLevel == 6)
        {
            neededAmt = 500;
        }


        GameObject slider = ach2.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            // "n0" prints whole numbers with the current culture's group separator and no
            // decimals, so 1500 shows as 1,500 under an English culture.
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach2, useLevel, currAmt, neededAmt, achSlider2);
    }
    /// <summary>
    /// Ladder 1, 3, 8, 15, 25, 40, 75 over the prestige count, so the first tier is met by a single
    /// prestige.
    /// </summary>
    private void refreshAch3()
    {
        GameObject ach3 = contentPanel.transform.FindChild("Ach3").gameObject;
        int useLevel = GameManager.Instance.achPrestigesLevel;
        int currAmt = GameManager.Instance.achPrestiges;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 1;
        }
        else if (useLevel == 1)
        {
            neededAmt = 3;
        }
        else if (useLevel == 2)
        {
            neededAmt = 8;
        }
        else if (useLevel == 3)
        {
            neededAmt = 15;
        }
        else if (useLevel == 4)
        {
            neededAmt = 25;
        }
        else if (useLevel == 5)
        {
            neededAmt = 40;
        }
        else if (useLevel == 6)
        {
            neededAmt = 75;
        }


        GameObject slider = ach3.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach3, useLevel, currAmt, neededAmt, achSlider3);
    }
    /// <summary>
    /// Ladder 15 up to 10,000 over the skills-used count; each later tier is two to three times the
    /// one before.
    /// </summary>
    private void refreshAch4()
    {
        GameObject ach4 = contentPanel.transform.FindChild("Ach4").gameObject;
        int useLevel = GameManager.Instance.achSkillsUsedLevel;
        int currAmt = GameManager.Instance.achSkillsUsed;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 15;
        }
        else if (useLevel == 1)
        {
            neededAmt = 75;
        }
        else if (useLevel == 2)
        {
            neededAmt = 250;
        }
        else if (useLevel == 3)
        {
            neededAmt = 750;
        }
        else if (useLevel == 4)
        {
            neededAmt = 2500;
        }
        else if (useLevel == 5)
        {
            neededAmt = 5000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 10000;
        }

        GameObject slider = ach4.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach4, useLevel, currAmt, neededAmt, achSlider4);
    }
    /// <summary>
    /// Ladder 50 up to 25,000 over the tower-levels count.
    /// </summary>
    private void refreshAch5()
    {
        GameObject ach5 = contentPanel.transform.FindChild("Ach5").gameObject;
        int useLevel = GameManager.Instance.achTowerLevelsLevel;
        int currAmt = GameManager.Instance.achTowerLevels;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 50;
        }
        else if (useLevel == 1)
        {
            neededAmt = 400;
        }
        else if (useLevel == 2)
        {
            neededAmt = 1500;
        }
        else if (useLevel == 3)
        {
            neededAmt = 3500;
        }
        else if (useLevel == 4)
        {
            neededAmt = 7500;
        }
        else if (useLevel == 5)
        {
            neededAmt = 15000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 25000;
        }


        GameObject slider = ach5.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach5, useLevel, currAmt, neededAmt, achSlider5);
    }
    /// <summary>
    /// Ladder 3 up to 2,000 over the equipment-found count.
    /// </summary>
    private void refreshAch6()
    {
        GameObject ach6 = contentPanel.transform.FindChild("Ach6").gameObject;
        int useLevel = GameManager.Instance.achEquipFoundLevel;
        int currAmt = GameManager.Instance.achEquipFound;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 3;
        }
        else if (useLevel == 1)
        {
            neededAmt = 15;
        }
        else if (useLevel == 2)
        {
            neededAmt = 50;
        }
        else if (useLevel == 3)
        {
            neededAmt = 200;
        }
        else if (useLevel == 4)
        {
            neededAmt = 500;
        }
        else if (useLevel == 5)
        {
            neededAmt = 1000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 2000;
        }

        GameObject slider = ach6.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach6, useLevel, currAmt, neededAmt, achSlider6);
    }
    /// <summary>
    /// Ladder 5 up to 1,750 over the aura-levels count.
    /// </summary>
    private void refreshAch7()
    {
        GameObject ach7 = contentPanel.transform.FindChild("Ach7").gameObject;
        int useLevel = GameManager.Instance.achAuraLevelsLevel;
        int currAmt = GameManager.Instance.achAuraLevels;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 5;
        }
        else if (useLevel == 1)
        {
            neededAmt = 40;
        }
        else if (useLevel == 2)
        {
            neededAmt = 125;
        }
        else if (useLevel == 3)
        {
            neededAmt = 250;
        }
        else if (useLevel == 4)
        {
            neededAmt = 500;
        }
        else if (useLevel == 5)
        {
            neededAmt = 1000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 1750;
        }

        GameObject slider = ach7.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach7, useLevel, currAmt, neededAmt, achSlider7);
    }
    /// <summary>
    /// The only ladder with an even step: goals rise by exactly 3 per tier, from 2 to 20.
    /// </summary>
    private void refreshAch8()
    {
        GameObject ach8 = contentPanel.transform.FindChild("Ach8").gameObject;
        int useLevel = GameManager.Instance.achBlueprintsLevel;
        int currAmt = GameManager.Instance.achBlueprints;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 2;
        }
        else if (useLevel == 1)
        {
            neededAmt = 5;
        }
        else if (useLevel == 2)
        {
            neededAmt = 8;
        }
        else if (useLevel == 3)
        {
            neededAmt = 11;
        }
        else if (useLevel == 4)
        {
            neededAmt = 14;
        }
        else if (useLevel == 5)
        {
            neededAmt = 17;
        }
        else if (useLevel == 6)
        {
            neededAmt = 20;
        }


        GameObject slider = ach8.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach8, useLevel, currAmt, neededAmt, achSlider8);
    }
    /// <summary>
    /// Largest ladder in the panel, reaching 150,000 at level 6, which still fits easily in the int
    /// used for goals.
    /// </summary>
    private void refreshAch9()
    {
        GameObject ach9 = contentPanel.transform.FindChild("Ach9").gameObject;
        int useLevel = GameManager.Instance.achEnemiesKilledLevel;
        int currAmt = GameManager.Instance.achEnemiesKilled;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 100;
        }
        else if (useLevel == 1)
        {
            neededAmt = 750;
        }
        else if (useLevel == 2)
        {
            neededAmt = 2500;
        }
        else if (useLevel == 3)
        {
            neededAmt = 15000;
        }
        else if (useLevel == 4)
        {
            neededAmt = 35000;
        }
        else if (useLevel == 5)
        {
            neededAmt = 75000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 150000;
        }

        GameObject slider = ach9.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach9, useLevel, currAmt, neededAmt, achSlider9);
    }
    /// <summary>
    /// Ladder 10 up to 10,000 over the bosses-killed count.
    /// </summary>
    private void refreshAch10()
    {
        GameObject ach10 = contentPanel.transform.FindChild("Ach10").gameObject;
        int useLevel = GameManager.Instance.achBossesKilledLevel;
        int currAmt = GameManager.Instance.achBossesKilled;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 10;
        }
        else if (useLevel == 1)
        {
            neededAmt = 75;
        }
        else if (useLevel == 2)
        {
            neededAmt = 250;
        }
        else if (useLevel == 3)
        {
            neededAmt = 1000;
        }
        else if (useLevel == 4)
        {
            neededAmt = 2500;
        }
        else if (useLevel == 5)
        {
            neededAmt = 5000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 10000;
        }

        GameObject slider = ach10.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach10, useLevel, currAmt, neededAmt, achSlider10);
    }
    /// <summary>
    /// Ladder 30 up to 75,000 over the critical-hit count.
    /// </summary>
    private void refreshAch11()
    {
        GameObject ach11 = contentPanel.transform.FindChild("Ach11").gameObject;
        int useLevel = GameManager.Instance.achCritHitsLevel;
        int currAmt = GameManager.Instance.achCritHits;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 30;
        }
        else if (useLevel == 1)
        {
            neededAmt = 250;
        }
        else if (useLevel == 2)
        {
            neededAmt = 750;
        }
        else if (useLevel == 3)
        {
            neededAmt = 2500;
        }
        else if (useLevel == 4)
        {
            neededAmt = 10000;
        }
        else if (useLevel == 5)
        {
            neededAmt = 25000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 75000;
        }

        GameObject slider = ach11.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach11, useLevel, currAmt, neededAmt, achSlider11);
    }
    /// <summary>
    /// Ladder 10 up to 25,000 over the chests-found count.
    /// </summary>
    private void refreshAch12()
    {
        GameObject ach12 = contentPanel.transform.FindChild("Ach12").gameObject;
        int useLevel = GameManager.Instance.achChestsFoundLevel;
        int currAmt = GameManager.Instance.achChestsFound;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 10;
        }
        else if (useLevel == 1)
        {
            neededAmt = 50;
        }
        else if (useLevel == 2)
        {
            neededAmt = 250;
        }
        else if (useLevel == 3)
        {
            neededAmt = 1000;
        }
        else if (useLevel == 4)
        {
            neededAmt = 5000;
        }
        else if (useLevel == 5)
        {
            neededAmt = 10000;
        }
        else if (useLevel == 6)
        {
            neededAmt = 25000;
        }

        GameObject slider = ach12.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach12, useLevel, currAmt, neededAmt, achSlider12);
    }
    /// <summary>
    /// Level and count come from differently named members: the level is achDailyMissionsLevel and
    /// the count is totalMissionsDone. This method is what pairs them, and collectAch13 raises the
    /// same level field. The ladder matches refreshAch15's.
    /// </summary>
    private void refreshAch13()
    {
        GameObject ach13 = contentPanel.transform.FindChild("Ach13").gameObject;
        int useLevel = GameManager.Instance.achDailyMissionsLevel;
        int currAmt = GameManager.Instance.totalMissionsDone;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 2;
        }
        else if (useLevel == 1)
        {
            neededAmt = 10;
        }
        else if (useLevel == 2)
        {
            neededAmt = 20;
        }
        else if (useLevel == 3)
        {
            neededAmt = 35;
        }
        else if (useLevel == 4)
        {
            neededAmt = 50;
        }
        else if (useLevel == 5)
        {
            neededAmt = 75;
        }
        else if (useLevel == 6)
        {
            neededAmt = 100;
        }

        GameObject slider = ach13.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach13, useLevel, currAmt, neededAmt, achSlider13);
    }
    /// <summary>
    /// The level is achSkillPointsLevel, but the count is totalOrbsEarned; this method pairs them,
    /// and collectAch14 raises the same level field.
    /// </summary>
    private void refreshAch14()
    {
        GameObject ach14 = contentPanel.transform.FindChild("Ach14").gameObject;
        int useLevel = GameManager.Instance.achSkillPointsLevel;
        int currAmt = GameManager.Instance.totalOrbsEarned;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 3;
        }
        else if (useLevel == 1)
        {
            neededAmt = 15;
        }
        else if (useLevel == 2)
        {
            neededAmt = 30;
        }
        else if (useLevel == 3)
        {
            neededAmt = 50;
        }
        else if (useLevel == 4)
        {
            neededAmt = 80;
        }
        else if (useLevel == 5)
        {
            neededAmt = 125;
        }
        else if (useLevel == 6)
        {
            neededAmt = 200;
        }

        GameObject slider = ach14.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach14, useLevel, currAmt, neededAmt, achSlider14);
    }
    /// <summary>
    /// Same ladder as refreshAch13 (2 up to 100), over the achSkillTrees count.
    /// </summary>
    private void refreshAch15()
    {
        GameObject ach15 = contentPanel.transform.FindChild("Ach15").gameObject;
        int useLevel = GameManager.Instance.achSkillTreesLevel;
        int currAmt = GameManager.Instance.achSkillTrees;
        int neededAmt = 0;
        if (useLevel == 0)
        {
            neededAmt = 2;
        }
        else if (useLevel == 1)
        {
            neededAmt = 10;
        }
        else if (useLevel == 2)
        {
            neededAmt = 20;
        }
        else if (useLevel == 3)
        {
            neededAmt = 35;
        }
        else if (useLevel == 4)
        {
            neededAmt = 50;
        }
        else if (useLevel == 5)
        {
            neededAmt = 75;
        }
        else if (useLevel == 6)
        {
            neededAmt = 100;
        }

        GameObject slider = ach15.transform.Find("Slider").gameObject;
        GameObject sText = slider.transform.FindChild("Slider Text").gameObject;
        if (useLevel < 7)
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / " + neededAmt.ToString("n0");
        }
        else
        {
            sText.GetComponent<Text>().text = "" + currAmt.ToString("n0") + " / complete";
        }


        updateTheRest(ach15, useLevel, currAmt, neededAmt, achSlider15);
    }



    



    /// <summary>
    /// Draws the parts of a row that depend only on the level and on whether the goal is met: the
    /// bar range and value, the button, seven stars and the reward label. The caller must pass the
    /// row together with its matching Slider. neededAmt is 0 whenever the level is outside 0 to 6.
    /// </summary>
    private void updateTheRest(GameObject ach, int useLevel, int currAmt, int neededAmt, Slider slider)
    {
        GameObject s1g = ach.transform.Find("Star1").gameObject;
        GameObject s2g = ach.transform.Find("Star2").gameObject;
        GameObject s3g = ach.transform.Find("Star3").gameObject;
        GameObject s4g = ach.transform.Find("Star4").gameObject;
        GameObject s5g = ach.transform.Find("Star5").gameObject;
        GameObject s6g = ach.transform.Find("Star6").gameObject;
        GameObject s7g = ach.transform.Find("Star7").gameObject;
        GameObject bg = ach.transform.Find("Button").gameObject;
        GameObject txtg = bg.transform.Find("Text").gameObject;
        GameObject txt2g = bg.transform.Find("Text (1)").gameObject;

        // cont keeps the raw count for the bar, while currAmt is clamped down to the goal. For
        // example, a count of 80 against a goal of 75 leaves cont at 80 and currAmt at 75, so the
        // next test is true exactly when the goal is reached.
        int cont = currAmt;
        if (currAmt > neededAmt)
        {
            currAmt = neededAmt;
        }
        // The range is set before the value so that the value is clamped against this row's goal.
        // Unity's Slider clamps into its range, so a count above the goal draws as a full bar.
        slider.minValue = 0;
        slider.maxValue = neededAmt;
        slider.value = cont;

        // When the goal is met the button is enabled and turns green. At level 7 or more neededAmt
        // is 0, so this branch runs for any non-negative count, and the maximum-level block below
        // has to override it.
        if (currAmt >= neededAmt)
        {
            bg.GetComponent<Button>().enabled = true;
            bg.GetComponent<Image>().sprite = greenButton;
        }
        else
        {
            bg.GetComponent<Button>().enabled = false;
            bg.GetComponent<Image>().sprite = greyButton;
        }

        // Must come after the goal check. It disables and greys the button again, labels it Max
        // and lights the seventh star. It also replaces the 0..0 range left by a zero goal with
        // 0..1 at value 1, so the bar reads full.
        if (useLevel > 6)
        {
            bg.GetComponent<Button>().enabled = false;
            bg.GetComponent<Image>().sprite = greyButton;

            txtg.GetComponent<Text>().text = "Max";
            s7g.GetComponent<Image>().sprite = yellowStar;
            slider.minValue = 0;
            slider.maxValue = 1;
            slider.value = 1;
        }
        else
        {
            // Below the maximum level the label always reads Claim. Only the sprite and the
            // Button's enabled flag show whether a claim is possible.
            txtg.GetComponent<Text>().text = "Claim";
            s7g.GetComponent<Image>().sprite = greyStar;
        }
        // Star k is yellow exactly when the level is greater than k - 1, so the number of yellow
        // stars equals the level, capped at 7. For example, level 3 lights Star1 to Star3 and
        // leaves Star4 to Star7 grey.
        if (useLevel > 5)
        {
            s6g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s6g.GetComponent<Image>().sprite = greyStar;
        }
        if (useLevel > 4)
        {
            s5g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s5g.GetComponent<Image>().sprite = greyStar;
        }
        if (useLevel > 3)
        {
            s4g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s4g.GetComponent<Image>().sprite = greyStar;
        }
        if (useLevel > 2)
        {
            s3g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s3g.GetComponent<Image>().sprite = greyStar;
        }
        if (useLevel > 1)
        {
            s2g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s2g.GetComponent<Image>().sprite = greyStar;
        }
        if (useLevel > 0)
        {
            s1g.GetComponent<Image>().sprite = yellowStar;
        }
        else
        {
            s1g.GetComponent<Image>().sprite = greyStar;
        }


        // The reward label shows 10 × (level + 1) for levels 0 to 6; for example, level 2 shows
        // 30. Any other level, including 7 and above, shows "--". This is display text only; the
        // claim methods pass the level number to giveAchReward.
        if (useLevel == 0)
        {
            txt2g.GetComponent<Text>().text = "10";
        }
        else if (useLevel == 1)
        {
            txt2g.GetComponent<Text>().text = "20";
        }
        else if (useLevel == 2)
        {
            txt2g.GetComponent<Text>().text = "30";
        }
        else if (useLevel == 3)
        {
            txt2g.GetComponent<Text>().text = "40";
        }
        else if (useLevel == 4)
        {
            txt2g.GetComponent<Text>().text = "50";
        }
        else if (useLevel == 5)
        {
            txt2g.GetComponent<Text>().text = "60";
        }
        else if (useLevel == 6)
        {
            txt2g.GetComponent<Text>().text = "70";
        }
        else
        {
            txt2g.GetComponent<Text>().text = "--";
        }
    }



    
    //actual achievement collecting
    public void collectAch1()
    {
        // Raises the tier first, so giveAchReward receives the newly reached level and the next
        // frame's refresh shows the next goal. Neither the goal nor the cap is checked here; in
        // this class only the Button's enabled state, set by updateTheRest, depends on them.
        GameManager.Instance.achTimePlayedLevel = GameManager.Instance.achTimePlayedLevel + 1;
        // The argument is the label multiplier. A claim made while the row shows "30" at level 2
        // passes 3, so the label always equals ten times the value passed here.
        UIManager.Instance.giveAchReward(GameManager.Instance.achTimePlayedLevel);
    }
    public void collectAch2()
    {
        // Same as collectAch1 for the highest-wave tier. The level is not capped, and any value
        // above 6 is drawn as Max.
        GameManager.Instance.achHighestWaveLevel = GameManager.Instance.achHighestWaveLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achHighestWaveLevel);
    }
    public void collectAch3()
    {
        GameManager.Instance.achPrestigesLevel = GameManager.Instance.achPrestigesLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achPrestigesLevel);
    }
    public void collectAch4()
    {
        GameManager.Instance.achSkillsUsedLevel = GameManager.Instance.achSkillsUsedLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achSkillsUsedLevel);
    }
    public void collectAch5()
    {
        GameManager.Instance.achTowerLevelsLevel = GameManager.Instance.achTowerLevelsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achTowerLevelsLevel);
    }
    public void collectAch6()
    {
        GameManager.Instance.achEquipFoundLevel = GameManager.Instance.achEquipFoundLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achEquipFoundLevel);
    }
    public void collectAch7()
    {
        GameManager.Instance.achAuraLevelsLevel = GameManager.Instance.achAuraLevelsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achAuraLevelsLevel);
    }
    public void collectAch8()
    {
        GameManager.Instance.achBlueprintsLevel = GameManager.Instance.achBlueprintsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achBlueprintsLevel);
    }
    public void collectAch9()
    {
        GameManager.Instance.achEnemiesKilledLevel = GameManager.Instance.achEnemiesKilledLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achEnemiesKilledLevel);
    }
    public void collectAch10()
    {
        GameManager.Instance.achBossesKilledLevel = GameManager.Instance.achBossesKilledLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achBossesKilledLevel);
    }
    public void collectAch11()
    {
        GameManager.Instance.achCritHitsLevel = GameManager.Instance.achCritHitsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achCritHitsLevel);
    }
    public void collectAch12()
    {
        GameManager.Instance.achChestsFoundLevel = GameManager.Instance.achChestsFoundLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achChestsFoundLevel);
    }
    public void collectAch13()
    {
        // Raises achDailyMissionsLevel, the level that refreshAch13 pairs with totalMissionsDone.
        GameManager.Instance.achDailyMissionsLevel = GameManager.Instance.achDailyMissionsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achDailyMissionsLevel);
    }
    public void collectAch14()
    {
        // Raises achSkillPointsLevel, the level that refreshAch14 pairs with totalOrbsEarned.
        GameManager.Instance.achSkillPointsLevel = GameManager.Instance.achSkillPointsLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achSkillPointsLevel);
    }
    public void collectAch15()
    {
        // Same as the others for the skill-tree tier. The fifteen collect methods differ only in
        // which GameManager level field they raise.
        GameManager.Instance.achSkillTreesLevel = GameManager.Instance.achSkillTreesLevel + 1;
        UIManager.Instance.giveAchReward(GameManager.Instance.achSkillTreesLevel);
    }

}
