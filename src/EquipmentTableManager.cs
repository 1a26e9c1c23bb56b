/*
 * Builds and keeps current a horizontal row of UI cells, one for each unlocked tower tier, showing
 * that tower's equipped item, its progress toward new equipment, and an upgrade button.
 * refreshTable rebuilds the cells whenever the object starts or is re-enabled, then hands off to
 * updateTable. Update calls updateTable about once a second to repaint every cell. Each cell's
 * GameObject name carries its tower number, which updateTable parses back to index the equipment
 * list and the TowerManager lists. Per-tower kill counts, tiers and equipment are read from
 * GameManager and EquipmentManager through two helper methods.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Relies on the cell prefab containing children with these exact names: "Header/Title", "Tower
/// Icon", "Button New Equip" (with "Next Equipment" and "Kill Slider/Slider Text"), "Equipped
/// Panel", "Upgrade Button" and "Nothing". A renamed child makes the FindChild lookups fail.
/// </summary>
public class EquipmentTableManager : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Awake, so other scripts can reach this manager by its static reference once
	/// Awake has run.
	/// </summary>
	public static EquipmentTableManager Instance;
    /// <summary>
    /// Scroll content that receives the cells; its RectTransform width is resized in refreshTable
    /// to fit them.
    /// </summary>
    public GameObject tableCellParent;
	/// <summary>
	/// Template cloned once per tier; its child names must match the lookups in updateTable,
	/// doEquipButton and doUpgradeButton.
	/// </summary>
	public GameObject tableCellPrefab;

    /// <summary>
    /// Yellow marks equipment ready to collect, green an affordable upgrade, and grey a disabled
    /// button. The left and right sprites skin the upgrade button's two side backgrounds.
    /// </summary>
    public Sprite buttonYellow;
    public Sprite buttonGreen;
    public Sprite buttonGrey;
    public Sprite buttonLeftGreen;
    public Sprite buttonLeftGrey;
    public Sprite buttonRightGreen;
    public Sprite buttonRightGrey;

	/// <summary>
	/// Holds only the cells created by the latest refreshTable; each rebuild destroys and clears
	/// the previous entries.
	/// </summary>
	public List<GameObject> equipTableList = new List<GameObject>();
	/// <summary>
	/// Indexed directly by tower number, not by tier or cell order, so it needs an entry at every
	/// tower number that a cell can carry.
	/// </summary>
	public List<Equipment> towerEquipList = new List<Equipment>();
	/// <summary>
	/// Seconds since the last periodic repaint in Update.
	/// </summary>
	private float refreshTimer = 0f;

	/// <summary>
	/// Placed directly after the last tier cell on every rebuild.
	/// </summary>
	public GameObject noticeCell;


	void Awake()
	{
		// Runs before Start and before other objects' Start, so the static reference is set before
		// anything reads it there.
		Instance = this;
	}

	void Start()
	{
        // On first activation OnEnable has already built the table once, so this is a second full
        // rebuild; the destroy step at the top of refreshTable stops cells from being duplicated.
        refreshTable();
	}

    void OnEnable()
    {
        // Rebuilds whenever the panel is shown again, so tiers unlocked while it was hidden get
        // their cells.
        refreshTable();
    }

	/// <summary>
	/// The width bookkeeping and the x positions must advance together, or the notice cell and the
	/// content width drift out of step with the cells.
	/// </summary>
	private void refreshTable()
	{
        //delete old table
        foreach (GameObject child in equipTableList)
        {
            // Destroy takes effect at the end of the frame, but the list is cleared immediately,
            // so the old cells are no longer tracked or updated.
            Destroy(child);
        }
        // Clearing here also stops updateTable from touching the old cells while they wait to be
        // destroyed.
        equipTableList.Clear();

        // Cells sit 420 units apart, starting at x = 10. Width starts at one cell's worth, which
        // covers the notice cell after the last tier. With three tiers: cells at 10, 430 and 850,
        // the notice cell at 1270, and width 420 + 3 × 420 = 1680.
        float tableWidth = 420;
        float newCellPosX = 10;
        // Loops over tiers 1 to currentTier − 1 only. A currentTier of 1 makes no cells; a
        // currentTier of 4 makes cells for tiers 1, 2 and 3.
        for(int i = 1; i < GameManager.Instance.currentTier; i++)
		{
            //find tower in the next tier
            int tNum = TowerManager.Instance.getTowerNumOfTier(i);
            
            //create cell and parent
			GameObject cell = Instantiate(tableCellPrefab);
            // updateTable reads the tower number back from this name with int.Parse, so the name
            // must stay a plain integer.
            cell.name = tNum.ToString();
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position under the new parent.
            cell.transform.SetParent(tableCellParent.transform, false);
            Vector3 cellPos = cell.transform.localPosition;
            cellPos.x = newCellPosX;
            cell.transform.localPosition = cellPos;
			equipTableList.Add(cell);
            
            //make room for next tier
            tableWidth += 420;
            newCellPosX += 420;

		}

        // The notice cell takes the slot where the next tier's cell would go.
        Vector3 notePos = noticeCell.transform.localPosition;
        notePos.x = newCellPosX;
        noticeCell.transform.localPosition = notePos;

        // Only the width changes; the existing height is read back and kept.
        tableCellParent.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(tableWidth, tableCellParent.transform.GetComponent<RectTransform>().sizeDelta.y);
        // Fills in the new cells at once, so they don't sit blank until the next timed repaint in
        // Update.
        updateTable();
	}

	/// <summary>
	/// Repaints at most about once per second, not every frame, because updateTable does many child
	/// lookups per cell.
	/// </summary>
	void Update()
	{
		refreshTimer += Time.deltaTime;
		if (refreshTimer >= 1f)
		{
			// Resetting to zero drops any time beyond one second, so the interval is one second or
			// a little longer, never shorter.
			refreshTimer = 0f;
			updateTable();
		}
	}
	
	/// <summary>
	/// Public so other scripts can force an immediate repaint, for example after equipment or
	/// resources change.
	/// </summary>
	public void updateTable()
    {
        foreach (GameObject child in equipTableList)
        {
            // A name that is not an integer makes int.Parse throw, so cells must only come from
            // refreshTable.
            int towerNum = int.Parse(child.name);

            //header - icon and title for Tower
            Equipment equipment = towerEquipList[towerNum];

            GameObject header = child.transform.FindChild("Header").gameObject;
            GameObject headerTitle = header.transform.FindChild("Title").gameObject;
            Text towerTitle = headerTitle.GetComponent<Text>();
            towerTitle.text = TowerManager.Instance.towerTitleList[towerNum];

            GameObject towerIcon = child.transform.FindChild("Tower Icon").gameObject;
            Image towerImage = towerIcon.GetComponent<Image>();
            towerImage.sprite = TowerManager.Instance.towerIconList[towerNum];

            //equip button
            GameObject equipButton = child.transform.FindChild("Button New Equip").gameObject;
            // Updates the kill-progress area of this cell from GameManager's per-tower tier and
            // kill fields.
            doEquipButton(towerNum, equipButton);

            //filled panel - icon, title, and stats of equipment user has
            GameObject panel = child.transform.FindChild("Equipped Panel").gameObject;
            GameObject icon = panel.transform.FindChild("Equip Icon").gameObject;
            Image equipIcon = icon.GetComponent<Image>();
            equipIcon.sprite = equipment.icon;

            GameObject title = panel.transform.FindChild("Equip Name").gameObject;
            Text equipTitle = title.GetComponent<Text>();
            equipTitle.text = equipment.title;

            GameObject rarity = panel.transform.FindChild("Equip Rarity").gameObject;
            Text equipRarity = rarity.GetComponent<Text>();
            equipRarity.text = equipment.rarity;
            // Rarity strings other than these three leave the text color unchanged from its
            // previous value.
            if (equipment.rarity == "Common")
            {
                equipRarity.color = Color.black;
            }
            else if (equipment.rarity == "Rare")
            {
                equipRarity.color = Color.blue;
            }
            else if (equipment.rarity == "Legendary")
            {
                equipRarity.color = Color.red;
            }

            GameObject tier = panel.transform.FindChild("Equip Tier").gameObject;
            Text equipTier = tier.GetComponent<Text>();
            equipTier.text = "Tier: " + equipment.tier;

            GameObject level = panel.transform.FindChild("Equip Level").gameObject;
            Text equipLevel = level.GetComponent<Text>();
            equipLevel.text = "Level: " + equipment.level;

            // "no" marks a stat slot that has not been filled; the later checks compare against
            // it.
            string stat1Name = "no";
            string stat2Name = "no";
            float stat1Value = 0;
            float stat2Value = 0;

            // Picks the first positive stat in a fixed priority order: mana, skill length, skill
            // cooldown, base damage, crit damage, crit chance, range, gold drop, chest gold. Stats
            // beyond the second positive one are never shown.
            if (equipment.manaStat > 0)
            {
                stat1Name = "Mana: +";
                stat1Value = equipment.manaStat;
            }
            else if (equipment.skillLength > 0)
            {
                stat1Name = "Skill Length: +";
                stat1Value = equipment.skillLength;
            }
            else if (equipment.skillCooldown > 0)
            {
                stat1Name = "Skill Cooldown: -";
                stat1Value = equipment.skillCooldown;
            }
            else if (equipment.baseDmg > 0)
            {
                stat1Name = "Base Dmg: +";
                // Base damage, crit damage, gold drop and chest gold are scaled by 100 for percent
                // display; for example, a baseDmg of 0.25 shows as "Base Dmg: +25%".
                stat1Value = equipment.baseDmg * 100;
            }
            else if (equipment.critDmg > 0)
            {
                stat1Name = "Crit Dmg: +";
                stat1Value = equipment.critDmg * 100;
            }
            else if (equipment.critChance > 0)
            {
                stat1Name = "Crit Chance: +";
                stat1Value = equipment.critChance;
            }
            else if (equipment.rangeStat > 0)
            {
                stat1Name = "Range: +";
                stat1Value = equipment.rangeStat;
            }
            else if (equipment.goldDrop > 0)
            {
                stat1Name = "Gold Drop: +";
                stat1Value = equipment.goldDrop * 100;
            }
            else if (equipment.chestGold > 0)
            {
                stat1Name = "Chest Gold: +";
                stat1Value = equipment.chestGold * 100;
            }

            // Same priority order, skipping whichever stat was chosen first, so the second line is
            // the next positive stat.
            if (equipment.manaStat > 0 && stat1Name != "Mana: +")
            {
                stat2Name = "Mana: +";
                stat2Value = equipment.manaStat;
            }
            else if (equipment.skillLength > 0 && stat1Name != "Skill Length: +")
            {
                stat2Name = "Skill Length: +";
                stat2Value = equipment.skillLength;
            }
            else if (equipment.skillCooldown > 0 && stat1Name != "Skill Cooldown: -")
            {
                stat2Name = "Skill Cooldown: -";
                stat2Value = equipment.skillCooldown;
            }
            else if (equipment.baseDmg > 0 && stat1Name != "Base Dmg: +")
            {
                stat2Name = "Base Dmg: +";
                stat2Value = equipment.baseDmg * 100;
            }
            else if (equipment.critDmg > 0 && stat1Name != "Crit Dmg: +")
            {
                stat2Name = "Crit Dmg: +";
                stat2Value = equipment.critDmg * 100;
            }
            else if (equipment.critChance > 0 && stat1Name != "Crit Chance: +")
            {
                stat2Name = "Crit Chance: +";
                stat2Value = equipment.critChance;
            }
            else if (equipment.rangeStat > 0 && stat1Name != "Range: +")
            {
                stat2Name = "Range: +";
                stat2Value = equipment.rangeStat;
            }
            else if (equipment.goldDrop > 0 && stat1Name != "Gold Drop: +")
            {
                stat2Name = "Gold Drop: +";
                stat2Value = equipment.goldDrop * 100;
            }
            else if (equipment.chestGold > 0 && stat1Name != "Chest Gold: +")
            {
                stat2Name = "Chest Gold: +";
                stat2Value = equipment.chestGold * 100;
            }

            // With a single positive stat, both lines show that stat at half its value. For
            // example, manaStat 10 shows "Mana: +5" twice. If no stat is positive, both names stay
            // "no" and neither stat text is rewritten.
            if (stat2Name == "no")
            {
                stat2Name = stat1Name;
                stat1Value = stat1Value / 2;
                stat2Value = stat1Value;
            }

            GameObject stat1 = panel.transform.FindChild("Equip Stat 1").gameObject;
            Text equipStat1 = stat1.GetComponent<Text>();

            // Mana and the percent stats round to whole numbers (F0); the time, crit chance and
            // range stats keep two decimals (F2), with an "s", "%" or "m" suffix.
            if (stat1Name == "Mana: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F0");
            }
            else if (stat1Name == "Skill Length: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F2") + "s";
            }
            else if (stat1Name == "Skill Cooldown: -")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F2") + "s";
            }
            else if (stat1Name == "Base Dmg: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F0") + "%";
            }
            else if (stat1Name == "Crit Dmg: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F0") + "%";
            }
            else if (stat1Name == "Crit Chance: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F2") + "%";
            }
            else if (stat1Name == "Range: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F2") + "m";
            }
            else if (stat1Name == "Gold Drop: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F0") + "%";
            }
            else if (stat1Name == "Chest Gold: +")
            {
                equipStat1.text = stat1Name + stat1Value.ToString("F0") + "%";
            }

            // The second line uses the same formats as the first, so its value and suffix rules
            // stay in step.
            GameObject stat2 = panel.transform.FindChild("Equip Stat 2").gameObject;
            Text equipStat2 = stat2.GetComponent<Text>();
            
            if (stat2Name == "Mana: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F0");
            }
            else if (stat2Name == "Skill Length: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F2") + "s";
            }
            else if (stat2Name == "Skill Cooldown: -")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F2") + "s";
            }
            else if (stat2Name == "Base Dmg: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F0") + "%";
            }
            else if (stat2Name == "Crit Dmg: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F0") + "%";
            }
            else if (stat2Name == "Crit Chance: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F2") + "%";
            }
            else if (stat2Name == "Range: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F2") + "m";
            }
            else if (stat2Name == "Gold Drop: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F0") + "%";
            }
            else if (stat2Name == "Chest Gold: +")
            {
                equipStat2.text = stat2Name + stat2Value.ToString("F0") + "%";
            }

            //Upgrade button
            GameObject upgButton = child.transform.FindChild("Upgrade Button").gameObject;
            // The upgrade button is refreshed even when the branch below hides it.
            doUpgradeButton(towerNum, upgButton);

            //nothing title of Tower
            GameObject nothing = child.transform.FindChild("Nothing").gameObject;
            // An item titled "Nothing" swaps the filled panel and upgrade button for the
            // placeholder. The panel's texts were still written above, just not shown.
            if (equipment.title == "Nothing")
            {
                //make other things !Active
                nothing.SetActive(true);
                panel.SetActive(false);
                upgButton.SetActive(false);
            }
            else
            {
                //make other things Active
                nothing.SetActive(false);
                panel.SetActive(true);
                upgButton.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Each tower's kills add up across tiers; the loop below removes the kills already used by
    /// earlier tiers, so the slider shows progress within the current tier only.
    /// </summary>
    private void doEquipButton(int towerNum, GameObject button)
    {
        int tierNum = 0;
        int kills = 0;
        // Only tower numbers 1 through 20 map to GameManager fields; any other number keeps
        // tierNum and kills at 0.
        switch (towerNum)
        {
            case 1: tierNum = GameManager.Instance.tower1AtEquipTier;
                kills = GameManager.Instance.tower1Kills;
                break;
            case 2: tierNum = GameManager.Instance.tower2AtEquipTier;
                kills = GameManager.Instance.tower2Kills;
                break;
            case 3: tierNum = GameManager.Instance.tower3AtEquipTier;
                kills = GameManager.Instance.tower3Kills;
                break;
            case 4: tierNum = GameManager.Instance.tower4AtEquipTier;
                kills = GameManager.Instance.tower4Kills;
                break;
            case 5: tierNum = GameManager.Instance.tower5AtEquipTier;
                kills = GameManager.Instance.tower5Kills;
                break;
            case 6: tierNum = GameManager.Instance.tower6AtEquipTier;
                kills = GameManager.Instance.tower6Kills;
                break;
            case 7: tierNum = GameManager.Instance.tower7AtEquipTier;
                kills = GameManager.Instance.tower7Kills;
                break;
            case 8: tierNum = GameManager.Instance.tower8AtEquipTier;
                kills = GameManager.Instance.tower8Kills;
                break;
            case 9: tierNum = GameManager.Instance.tower9AtEquipTier;
                kills = GameManager.Instance.tower9Kills;
                break;
            case 10: tierNum = GameManager.Instance.tower10AtEquipTier;
                kills = GameManager.Instance.tower10Kills;
                break;
            case 11: tierNum = GameManager.Instance.tower11AtEquipTier;
                kills = GameManager.Instance.tower11Kills;
                break;
            case 12: tierNum = GameManager.Instance.tower12AtEquipTier;
                kills = GameManager.Instance.tower12Kills;
                break;
            case 13: tierNum = GameManager.Instance.tower13AtEquipTier;
                kills = GameManager.Instance.tower13Kills;
                break;
            case 14: tierNum = GameManager.Instance.tower14AtEquipTier;
                kills = GameManager.Instance.tower14Kills;
                break;
            case 15: tierNum = GameManager.Instance.tower15AtEquipTier;
                kills = GameManager.Instance.tower15Kills;
                break;
            case 16: tierNum = GameManager.Instance.tower16AtEquipTier;
                kills = GameManager.Instance.tower16Kills;
                break;
            case 17: tierNum = GameManager.Instance.tower17AtEquipTier;
                kills = GameManager.Instance.tower17Kills;
                break;
            case 18: tierNum = GameManager.Instance.tower18AtEquipTier;
                kills = GameManager.Instance.tower18Kills;
                break;
            case 19: tierNum = GameManager.Instance.tower19AtEquipTier;
                kills = GameManager.Instance.tower19Kills;
                break;
            case 20: tierNum = GameManager.Instance.tower20AtEquipTier;
                kills = GameManager.Instance.tower20Kills;
                break;
            default: break;
        }

        //which do we update?
        GameObject equipTitle = button.transform.FindChild("Next Equipment").gameObject;
        Text textTitle = equipTitle.GetComponent<Text>();

        GameObject killSliderObj = button.transform.FindChild("Kill Slider").gameObject;
        Slider killSlider = killSliderObj.GetComponent<Slider>();

        GameObject killText = killSliderObj.transform.FindChild("Slider Text").gameObject;
        Text textSlider = killText.GetComponent<Text>();

        // Tier t needs 100 × t kills of its own.
        int maxKills = 100 * tierNum;
        if (tierNum > 1)
        {
            // Subtracts 100 × i for each earlier tier i. At tierNum 3, 100 + 200 = 300 kills are
            // removed and the target is 300. A tower with 450 total kills then shows "150/300
            // kills".
            for (int i = 1; i < tierNum; i++)
            {
                kills -= (100 + (100 * (i - 1)));
            }
        }

        // Reaching the target switches the button to its collect state; the count is not capped,
        // so extra kills still count as ready.
        if (kills >= maxKills)
        {
            button.GetComponent<Image>().sprite = buttonYellow;
            button.GetComponent<Button>().enabled = true;
            textTitle.text = "New Equipment!";
            textTitle.color = Color.black;
            killSlider.minValue = 0f;
            killSlider.maxValue = 1f;
            killSlider.value = 1f;
            textSlider.text = "Collect";
            // The slider is filled and labelled "Collect" but then hidden, so only the yellow
            // button and title show in this state.
            killSliderObj.SetActive(false);
        }
        else
        {
            // Below the target the button stays grey and its Button component is turned off, so it
            // can't be clicked until enough kills are reached.
            button.GetComponent<Image>().sprite = buttonGrey;
            button.GetComponent<Button>().enabled = false;
            textTitle.text = "Next Equipment:";
            textTitle.color = Color.white;
            killSlider.minValue = 0;
            killSlider.maxValue = maxKills;
            killSlider.value = kills;
            textSlider.text = kills + "/" + maxKills + " kills";
            killSliderObj.SetActive(true);
        }
    }

    /// <summary>
    /// Reads the equipment from EquipmentManager's per-tower fields, sets the button's look and
    /// cost from its level and the scraps balance, and writes the per-level gain for its first two
    /// stats.
    /// </summary>
    private void doUpgradeButton(int towerNum, GameObject upgButton)
    {
        GameObject leftBg = upgButton.transform.FindChild("Left Bg").gameObject;
        GameObject rightBg = upgButton.transform.FindChild("Right Bg").gameObject;
        GameObject upgTitle = upgButton.transform.FindChild("Button Title").gameObject;
        Text upgText = upgTitle.GetComponent<Text>();
        GameObject upgCost = upgButton.transform.FindChild("Button Cost").gameObject;
        Text upgCostText = upgCost.GetComponent<Text>();
        GameObject upgDesc = upgButton.transform.FindChild("Button Desc").gameObject;
        Text upgDescText = upgDesc.GetComponent<Text>();

        // Only tower numbers 1 through 20 map to an equipment field.
        Equipment equip = null;
        switch (towerNum)
        {
            case 1: equip = EquipmentManager.Instance.tower1Equip;
                break;
            case 2: equip = EquipmentManager.Instance.tower2Equip;
                break;
            case 3: equip = EquipmentManager.Instance.tower3Equip;
                break;
             case 4: equip = EquipmentManager.Instance.tower4Equip;
                 break;
            case 5: equip = EquipmentManager.Instance.tower5Equip;
                 break;
             case 6: equip = EquipmentManager.Instance.tower6Equip;
                 break;
             case 7: equip = EquipmentManager.Instance.tower7Equip;
                 break;
             case 8: equip = EquipmentManager.Instance.tower8Equip;
                 break;
             case 9: equip = EquipmentManager.Instance.tower9Equip;
                 break;
             case 10: equip = EquipmentManager.Instance.tower10Equip;
                 break;
             case 11: equip = EquipmentManager.Instance.tower11Equip;
                 break;
             case 12: equip = EquipmentManager.Instance.tower12Equip;
                 break;
             case 13: equip = EquipmentManager.Instance.tower13Equip;
                 break;
             case 14: equip = EquipmentManager.Instance.tower14Equip;
                 break;
             case 15: equip = EquipmentManager.Instance.tower15Equip;
                 break;
             case 16: equip = EquipmentManager.Instance.tower16Equip;
                 break;
             case 17: equip = EquipmentManager.Instance.tower17Equip;
                 break;
             case 18: equip = EquipmentManager.Instance.tower18Equip;
                 break;
             case 19: equip = EquipmentManager.Instance.tower19Equip;
                 break;
             case 20: equip = EquipmentManager.Instance.tower20Equip;
                 break;
            default: break;
        }
        // Level 20 is the cap; from there the button is grey and disabled no matter how many
        // scraps there are.
        if (equip.level >= 20)
        {
            //max level
            upgButton.GetComponent<Image>().sprite = buttonGrey;
            leftBg.GetComponent<Image>().sprite = buttonLeftGrey;
            rightBg.GetComponent<Image>().sprite = buttonRightGrey;
            upgButton.GetComponent<Button>().enabled = false;
            // The newline splits the title onto two lines.
            upgText.text = "Max\nLevel";
            upgCostText.text = "N/A";
        }
        else
        {
            // Cost is 2 × level + 1: level 0 costs 1, level 5 costs 11, and level 19, the last
            // upgradable level, costs 39.
            int cost = 1 + equip.level + equip.level;
            // The cost is shown either way; only the sprites and whether the button can be clicked
            // depend on affordability.
            if (cost <= GameManager.Instance.scrapsAmt)
            {
                upgButton.GetComponent<Image>().sprite = buttonGreen;
                leftBg.GetComponent<Image>().sprite = buttonLeftGreen;
                rightBg.GetComponent<Image>().sprite = buttonRightGreen;
                upgButton.GetComponent<Button>().enabled = true;
            }
            else
            {
                upgButton.GetComponent<Image>().sprite = buttonGrey;
                leftBg.GetComponent<Image>().sprite = buttonLeftGrey;
                rightBg.GetComponent<Image>().sprite = buttonRightGrey;
                upgButton.GetComponent<Button>().enabled = false;
            }
            upgText.text = "Level Up";
            upgCostText.text = cost.ToString();
        }
        // Uses the same stat priority as updateTable, so the description lines match the order of
        // the panel's stat lines.
        string stat1Name = "no";
        string stat2Name = "no";

        if (equip.manaStat > 0)
        {
            stat1Name = "Mana: +";
        }
        else if (equip.skillLength > 0)
        {
            stat1Name = "Skill Length: +";
        }
        else if (equip.skillCooldown > 0)
        {
            stat1Name = "Skill Cooldown: -";
        }
        else if (equip.baseDmg > 0)
        {
            stat1Name = "Base Dmg: +";
        }
        else if (equip.critDmg > 0)
        {
            stat1Name = "Crit Dmg: +";
        }
        else if (equip.critChance > 0)
        {
            stat1Name = "Crit Chance: +";
        }
        else if (equip.rangeStat > 0)
        {
            stat1Name = "Range: +";
        }
        else if (equip.goldDrop > 0)
        {
            stat1Name = "Gold Drop: +";
        }
        else if (equip.chestGold > 0)
        {
            stat1Name = "Chest Gold: +";
        }

        // Second positive stat in the same order, skipping the one already chosen as the first.
        if (equip.manaStat > 0 && stat1Name != "Mana: +")
        {
            stat2Name = "Mana: +";
        }
        else if (equip.skillLength > 0 && stat1Name != "Skill Length: +")
        {
            stat2Name = "Skill Length: +";
        }
        else if (equip.skillCooldown > 0 && stat1Name != "Skill Cooldown: -")
        {
            stat2Name = "Skill Cooldown: -";
        }
        else if (equip.baseDmg > 0 && stat1Name != "Base Dmg: +")
        {
            stat2Name = "Base Dmg: +";
        }
        else if (equip.critDmg > 0 && stat1Name != "Crit Dmg: +")
        {
            stat2Name = "Crit Dmg: +";
        }
        else if (equip.critChance > 0 && stat1Name != "Crit Chance: +")
        {
            stat2Name = "Crit Chance: +";
        }
        else if (equip.rangeStat > 0 && stat1Name != "Range: +")
        {
            stat2Name = "Range: +";
        }
        else if (equip.goldDrop > 0 && stat1Name != "Gold Drop: +")
        {
            stat2Name = "Gold Drop: +";
        }
        else if (equip.chestGold > 0 && stat1Name != "Chest Gold: +")
        {
            stat2Name = "Chest Gold: +";
        }

        // With a single stat, the description shows the same gain line twice, not halved values
        // like the panel. With no positive stat, both lines stay empty.
        if (stat2Name == "no")
        {
            stat2Name = stat1Name;
        }

        string stat1Text = string.Empty;
        string stat2Text = string.Empty;
        
        // Fixed per-level gains for each stat, written as display text and not computed from the
        // equipment's values.
        if (stat1Name == "Mana: +")
        {
            stat1Text = "Mana: +1";
        }
        else if (stat1Name == "Skill Length: +")
        {
            stat1Text = "Skill Length: +0.05s";
        }
        else if (stat1Name == "Skill Cooldown: -")
        {
            stat1Text = "Skill Cooldown: -0.10s";
        }
        else if (stat1Name == "Base Dmg: +")
        {
            stat1Text = "Base Dmg: +3%";
        }
        else if (stat1Name == "Crit Dmg: +")
        {
            stat1Text = "Crit Dmg: +5%";
        }
        else if (stat1Name == "Crit Chance: +")
        {
            stat1Text = "Crit Chance: +0.10%";
        }
        else if (stat1Name == "Range: +")
        {
            stat1Text = "Range: +0.01m";
        }
        else if (stat1Name == "Gold Drop: +")
        {
            stat1Text = "Gold Drop: +2%";
        }
        else if (stat1Name == "Chest Gold: +")
        {
            stat1Text = "Chest Gold: +2%";
        }

        if (stat2Name == "Mana: +")
        {
            stat2Text = "Mana: +1";
        }
        else if (stat2Name == "Skill Length: +")
        {
            stat2Text = "Skill Length: +0.05s";
        }
        else if (stat2Name == "Skill Cooldown: -")
        {
            stat2Text = "Skill Cooldown: -0.10s";
        }
        else if (stat2Name == "Base Dmg: +")
        {
            stat2Text = "Base Dmg: +3%";
        }
        else if (stat2Name == "Crit Dmg: +")
        {
            stat2Text = "Crit Dmg: +5%";
        }
        else if (stat2Name == "Crit Chance: +")
        {
            stat2Text = "Crit Chance: +0.10%";
        }
        else if (stat2Name== "Range: +")
        {
            stat2Text = "Range: +0.01m";
        }
        else if (stat2Name == "Gold Drop: +")
        {
            stat2Text = "Gold Drop: +2%";
        }
        else if (stat2Name == "Chest Gold: +")
        {
            stat2Text = "Chest Gold: +2%";
        }

        // Two lines, first stat above second; with no positive stat the text is just the newline.
        upgDescText.text = stat1Text + "\n" + stat2Text;
    }
}
