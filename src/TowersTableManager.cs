/*
 * Builds and refreshes a horizontal row of tower cards in a UI panel, one card for each tier below
 * the current tier. refreshTable destroys the old cards and creates a prefab for each tier,
 * spacing them 420 units apart. It then moves the notice cell past the last card and widens the
 * parent; it runs on Start and on every OnEnable. Each card's name holds its tower number as text,
 * which updateTable parses to fill the card's named children from TowerManager and UIManager.
 * Update calls updateTable once a second, and updateBonusKillSlider shows kill progress toward the
 * next damage bonus from GameManager counters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using System;

public class TowersTableManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake, so other scripts can reach this component only after it has woken; a later
	/// instance overwrites it.
	/// </summary>
	public static TowersTableManager Instance;

	//Table
	public GameObject tableCellParent;
	public GameObject tableCellPrefab;
	/// <summary>
	/// Holds the cards made by refreshTable. Each card's name is its tower number, which
	/// updateTable parses back, so a card must keep that name.
	/// </summary>
	public List <GameObject> towerTableList = new List <GameObject>();
	public GameObject noticeCell;

	//Button BG Sprites
	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonRed;
	public Sprite buttonYellow;
	public Sprite buttonBlue;
	
	public Sprite buttonLeftGreen;
	public Sprite buttonLeftGrey;
	public Sprite buttonLeftRed;
	public Sprite buttonLeftYellow;
	public Sprite buttonLeftBlue;

	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;
	public Sprite buttonRightRed;
	public Sprite buttonRightYellow;
	public Sprite buttonRightBlue;
	
	//Misc Stuff
	private float refreshTimer = 0;

	private void Awake ()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		refreshTable ();
	}

	private void OnEnable ()
	{
		// On first activation OnEnable runs before Start, so the table is rebuilt twice; the
		// second build first destroys the cards from the first.
		refreshTable ();
	}

	private void refreshTable ()
	{
		//Destroy past cells if there are any
		foreach (GameObject cell in towerTableList)
		{
			// Destroy takes effect at the end of the frame, but clearing the list right after
			// stops updateTable from touching these cards again.
			Destroy (cell);
		}

		towerTableList.Clear ();

		// The width starts with one 420 slot for the notice cell and grows by one slot per card; x
		// starts with a 10 unit margin.
		float panelWidthPlus = 420;
		float cellXPos = 10;


		//Create a new cell for each new tier
		for (int i = 1; i < GameManager.Instance.currentTier; i++)
		{
			// Tiers run from 1 to currentTier minus 1. With currentTier 3, cards go at x 10 and
			// 430, the notice at 850, and the width becomes 1260. With currentTier 1 or less there
			// are no cards, the notice sits at 10 and the width is 420.
			int newTowerInt = TowerManager.Instance.getTowerNumOfTier (i);
			GameObject towerCell = Instantiate (tableCellPrefab);
			
			// The tower number is kept in the name so updateTable can map a card back to its
			// tower.
			towerCell.name = newTowerInt.ToString ();
			// Passing false keeps the prefab's local values under the new parent instead of
			// preserving its world position.
			towerCell.transform.SetParent (tableCellParent.transform, false);

			var towerCellPos = towerCell.transform.localPosition;
			towerCellPos.x = cellXPos;
			towerCell.transform.localPosition = towerCellPos;

			towerTableList.Add (towerCell);

			panelWidthPlus += 420;
			cellXPos += 420;

		}


		var noticeCellPos = noticeCell.transform.localPosition;
		noticeCellPos.x = cellXPos;
		noticeCell.transform.localPosition = noticeCellPos;
		//Set the size of the cell parent
		tableCellParent.transform.GetComponent<RectTransform>().sizeDelta = new Vector2 (panelWidthPlus,tableCellParent.transform.GetComponent<RectTransform>().sizeDelta.y);
		
		// Fills the new cards at once, so they do not show prefab defaults until the next
		// one-second tick.
		updateTable ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		refreshTimer = refreshTimer + Time.deltaTime;

		if (refreshTimer >= 1)
		{
			// Resetting to 0 drops any time past one second, so updates come at intervals of at
			// least a second.
			refreshTimer = 0;
			updateTable ();
		}
	}


	public void updateTable ()
	{

		foreach (GameObject cell in towerTableList)
		{
			// Int32.Parse throws if a card's name is not a plain integer.
			int towerInt = Int32.Parse (cell.name);
			//Header stuff
			GameObject header = cell.transform.FindChild ("Header").gameObject;
			GameObject title = header.transform.FindChild ("Title").gameObject;
			// The tower number indexes TowerManager's lists directly.
			title.GetComponent <Text>().text = TowerManager.Instance.towerTitleList[towerInt];

			//Icon
			GameObject towerIcon = cell.transform.FindChild ("Icon").gameObject;
			towerIcon.GetComponent <Image>().sprite = TowerManager.Instance.towerIconList[towerInt];

			//Tier Level Display
			GameObject towerTier = cell.transform.FindChild ("Tier").gameObject;
			towerTier.GetComponent <Text>().text = "Tier: " + TowerManager.Instance.getTowerTier (towerInt);

			GameObject towerLevel = cell.transform.FindChild ("Level").gameObject;
			towerLevel.GetComponent <Text>().text = "Level: " + TowerManager.Instance.getTowerLevel (towerInt);


			//Panel Dmg
			GameObject panelDmg = cell.transform.FindChild ("Panel Dmg").gameObject;
			GameObject dmgTitle = panelDmg.transform.FindChild ("Damage").gameObject;
			dmgTitle.GetComponent <Text>().text = "Damage: " + UIManager.Instance.convertDoubleToString (TowerManager.Instance.getTowerDmg (towerInt));
			
			GameObject dpsTitle = panelDmg.transform.FindChild ("DPS").gameObject;
			dpsTitle.GetComponent <Text>().text = "DPS: " + UIManager.Instance.convertDoubleToString (TowerManager.Instance.getTowerDPS (towerInt));

			GameObject killSliderObj = panelDmg.transform.FindChild ("Kill Slider").gameObject;
			Slider killSlider = killSliderObj.GetComponent <Slider>();
			updateBonusKillSlider (towerInt, killSlider);




			//Panel Stats

			GameObject panelOther = cell.transform.FindChild ("Panel Other").gameObject;
			GameObject atkSpeed = panelOther.transform.FindChild ("Speed").gameObject;
			// Speed and range are shown with two decimals.
			atkSpeed.GetComponent <Text>().text = "Speed: " + TowerManager.Instance.getTowerSpeed (towerInt).ToString("F2") + "s";

			GameObject range = panelOther.transform.FindChild ("Range").gameObject;
			range.GetComponent <Text>().text = "Range: " + TowerManager.Instance.getTowerRange (towerInt).ToString("F2") + "m";

			GameObject maxMana = panelOther.transform.FindChild ("Mana").gameObject;
			maxMana.GetComponent <Text>().text = "Mana: " + TowerManager.Instance.getTowerMaxMana (towerInt);

			//Panel Types

			GameObject panelType = cell.transform.FindChild ("Panel Type").gameObject;
			GameObject typeList = panelType.transform.FindChild ("Type List").gameObject;
			typeList.GetComponent <Text>().text = TowerManager.Instance.getTowerTypes (towerInt);

			GameObject upgradeButton = cell.transform.FindChild ("Upgrade Button").gameObject;
			// TowerManager decides the upgrade button's look and behaviour for this tower.
			TowerManager.Instance.doUpgButtonStuff (towerInt, upgradeButton);

			GameObject tutArrow = cell.transform.FindChild ("Arrow1").gameObject;
			// The tutorial arrow shows only while firstPlay is 1 and this tower is still at level
			// 1.
			if (GameManager.Instance.firstPlay == 1 && TowerManager.Instance.getTowerLevel (towerInt) == 1)
			{
				tutArrow.SetActive (true);
			}
			else
			{
				tutArrow.SetActive (false);
			}
		}
	}


	private void updateBonusKillSlider (int towerNum, Slider killSlider)
	{
		// Tower numbers outside 1 to 20 hit the default case and keep both values at 0, so the
		// slider reads 0/30.
		int currBonus = 0;
		int tmpKills = 0;
		switch (towerNum)
		{
		case 1:
			currBonus = GameManager.Instance.tower1Bonus;
			tmpKills = GameManager.Instance.tower1Kills;
			break;
		case 2:
			currBonus = GameManager.Instance.tower2Bonus;
			tmpKills = GameManager.Instance.tower2Kills;
			break;
		case 3:
			currBonus = GameManager.Instance.tower3Bonus;
			tmpKills = GameManager.Instance.tower3Kills;
			break;
		case 4:
			currBonus = GameManager.Instance.tower4Bonus;
			tmpKills = GameManager.Instance.tower4Kills;
			break;
		case 5:
			currBonus = GameManager.Instance.tower5Bonus;
			tmpKills = GameManager.Instance.tower5Kills;
			break;
		case 6:
			currBonus = GameManager.Instance.tower6Bonus;
			tmpKills = GameManager.Instance.tower6Kills;
			break;
		case 7:
			currBonus = GameManager.Instance.tower7Bonus;
			tmpKills = GameManager.Instance.tower7Kills;
			break;
		case 8:
			currBonus = GameManager.Instance.tower8Bonus;
			tmpKills = GameManager.Instance.tower8Kills;
			break;
		case 9:
			currBonus = GameManager.Instance.tower9Bonus;
			tmpKills = GameManager.Instance.tower9Kills;
			break;
		case 10:
			currBonus = GameManager.Instance.tower10Bonus;
			tmpKills = GameManager.Instance.tower10Kills;
			break;
		case 11:
			currBonus = GameManager.Instance.tower11Bonus;
			tmpKills = GameManager.Instance.tower11Kills;
			break;
		case 12:
			currBonus = GameManager.Instance.tower12Bonus;
			tmpKills = GameManager.Instance.tower12Kills;
			break;
		case 13:
			currBonus = GameManager.Instance.tower13Bonus;
			tmpKills = GameManager.Instance.tower13Kills;
			break;
		case 14:
			currBonus = GameManager.Instance.tower14Bonus;
			tmpKills = GameManager.Instance.tower14Kills;
			break;
		case 15:
			currBonus = GameManager.Instance.tower15Bonus;
			tmpKills = GameManager.Instance.tower15Kills;
			break;
		case 16:
			currBonus = GameManager.Instance.tower16Bonus;
			tmpKills = GameManager.Instance.tower16Kills;
			break;
		case 17:
			currBonus = GameManager.Instance.tower17Bonus;
			tmpKills = GameManager.Instance.tower17Kills;
			break;
		case 18:
			currBonus = GameManager.Instance.tower18Bonus;
			tmpKills = GameManager.Instance.tower18Kills;
			break;
		case 19:
			currBonus = GameManager.Instance.tower19Bonus;
			tmpKills = GameManager.Instance.tower19Kills;
			break;
		case 20:
			currBonus = GameManager.Instance.tower20Bonus;
			tmpKills = GameManager.Instance.tower20Kills;
			break;
		default:
			break;
		}

		killSlider.minValue = 0;
		// Each bonus raises the next threshold by 10: bonus 0 needs 30 kills, bonus 2 needs 50.
		killSlider.maxValue = 30 + (10 * currBonus);

		// The if is needed because a do-while body always runs once. The loop subtracts the
		// thresholds of the bonuses already earned. For example, with bonus 2 and 85 kills: 85 -
		// 30 - 40 = 15, so the slider shows 15/50.
		if (currBonus > 0)
		{
			int index = 0;
			do
			{
				tmpKills = tmpKills - (30 + (10 * index));
				index++;
			}while (index < currBonus);
		}

		// Unity's Slider clamps the value to its range, but the text below uses the unclamped
		// tmpKills.
		killSlider.value = tmpKills;

		GameObject killSliderText = killSlider.transform.FindChild ("Slider Text").gameObject;
		Text killText = killSliderText.GetComponent <Text>();
		killText.text = tmpKills + "/" + killSlider.maxValue + " kills for +3% dmg";
	}
}
