/*
 * Runs the towers of the active map. At start it picks one of five slot lists by map number and
 * shows only that slot group. Each frame it keeps range circles and skill particle effects in step
 * with tower state. It also drives the upgrade buttons: the x1/x25/x100/xMax buttons set a shared
 * multiplier, doUpgButtonStuff paints a button with its title, cost and colour, and
 * doButtonClicked charges gold for the same choice. Both upgrade paths first check whether the
 * tower has reached its next trait level, and if so a trait replaces the level-up.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// Holds the component assigned in Awake; if a scene holds more than one TowerManager, the last
	/// to wake is the one kept.
	/// </summary>
	public static TowerManager Instance;

	/// <summary>
	/// Parents of the five maps' slot groups; Start activates only the one for the chosen map and
	/// deactivates the other four.
	/// </summary>
	public GameObject towerSlots1Object;
	public GameObject towerSlots2Object;
	public GameObject towerSlots3Object;
	public GameObject towerSlots4Object;
	public GameObject towerSlots5Object;
	/// <summary>
	/// Start replaces this with a copy of the chosen map's list, so later changes to it do not
	/// alter towerSlots1 to towerSlots5.
	/// </summary>
	public List <GameObject> towerSlots = new List <GameObject>();
	/// <summary>
	/// Loops here start at index 1, and refreshTowerRange passes the index as the tower number, so
	/// towers[0] is never read and towers[n] is taken as tower number n.
	/// </summary>
	public List <GameObject> towers = new List <GameObject>();
	public List <GameObject> towerSlots1 = new List <GameObject>();
	public List <GameObject> towerSlots2 = new List <GameObject>();
	public List <GameObject> towerSlots3 = new List <GameObject>();
	public List <GameObject> towerSlots4 = new List <GameObject>();
	public List <GameObject> towerSlots5 = new List <GameObject>();
	public List <Sprite> towerIconList = new List <Sprite>();
	public List <string> towerTitleList = new List <string>();
	public List <Sprite> towerSkillIconList1 = new List <Sprite>();
	public List <Sprite> towerSkillIconList2 = new List <Sprite>();
	public GameObject confirmTowerPanel;
	public GameObject buildParticles;
	public GameObject skill1Particles;
	public GameObject skill2Particles;
	public GameObject splashDmgLightParticles;
	public GameObject splashDmgFireParticles;
	public GameObject stunParticles;
	public GameObject slowParticles;
	public GameObject explosionFullScreenParticles;
	public GameObject lightGasFullScreenParticles;
	public GameObject lightFrostFullScreenParticles;
	public GameObject killsLevelUpParticles;
	public GameObject unholyVoidParticles;
	/// <summary>
	/// Tower number of the last upgrade row clicked, parsed from the button's object name in
	/// doButtonClicked.
	/// </summary>
	public int rowClicked = 0;
	public GameObject savedTowerSlotClicked;
	public GameObject savedTowerClicked;
	/// <summary>
	/// Levels bought per click: 1, 25 or 100, or 99999 meaning as many as gold allows, which
	/// getMaxLevelUpAmt resolves before pricing.
	/// </summary>
	public int levelUpAmt = 1;
	public Button buttonX1;
	public Button buttonX25;
	public Button buttonX100;
	public Button buttonXMax;
	public Sprite multYesButton;
	public Sprite multNoButton;
	public Button buttonX1SkillMenu;
	public Button buttonX25SkillMenu;
	public Button buttonX100SkillMenu;
	public Button buttonXMaxSkillMenu;
	public Sprite smallBlackButton;
	public Sprite smallGreenButton;
	/// <summary>
	/// Accumulates frame time so range scaling, the move countdown and the skills menu refresh
	/// roughly once a second rather than every frame.
	/// </summary>
	private float refreshTimer = 0;
	public GameObject activeSkillsMenu;
	public GameObject savedTowerSkillClicked;
	private bool isMovingTower = false;
	public GameObject savedMovingTower;
	public int savedMovingTowerNum;
	public int savedMovingSlotNum;
	/// <summary>
	/// Counted down by one on each roughly one-second tick in Update, stopping at zero.
	/// </summary>
	public int moveRefreshTimer = 0;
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
	public GameObject skillUpgLvlButton;
	/// <summary>
	/// One skill pair per tower type, not per placed tower; Update picks the pair by the tower's
	/// object name.
	/// </summary>
	public ActiveSkill skill1Knight;
	public ActiveSkill skill1Snowblower;
	public ActiveSkill skill1AxeThrower;
	public ActiveSkill skill1Giant;
	public ActiveSkill skill1Spider;
	public ActiveSkill skill1Turret;
	public ActiveSkill skill1Marine;
	public ActiveSkill skill1Minotaur;
	public ActiveSkill skill1IceGiant;
	public ActiveSkill skill1Golem;
	public ActiveSkill skill1Compsognathus;
	public ActiveSkill skill1Sharpshooter;
	public ActiveSkill skill1DragonBoar;
	public ActiveSkill skill1Cyclops;
	public ActiveSkill skill1Tank;
	public ActiveSkill skill1Flamethrower;
	public ActiveSkill skill1RocketTurret;
	public ActiveSkill skill1ForestGuard;
	public ActiveSkill skill1IceRhino;
	public ActiveSkill skill1MageTower;
	public ActiveSkill skill2Knight;
	public ActiveSkill skill2Snowblower;
	public ActiveSkill skill2AxeThrower;
	public ActiveSkill skill2Giant;
	public ActiveSkill skill2Spider;
	public ActiveSkill skill2Turret;
	public ActiveSkill skill2Marine;
	public ActiveSkill skill2Minotaur;
	public ActiveSkill skill2IceGiant;
	public ActiveSkill skill2Golem;
	public ActiveSkill skill2Compsognathus;
	public ActiveSkill skill2Sharpshooter;
	public ActiveSkill skill2DragonBoar;
	public ActiveSkill skill2Cyclops;
	public ActiveSkill skill2Tank;
	public ActiveSkill skill2Flamethrower;
	public ActiveSkill skill2RocketTurret;
	public ActiveSkill skill2ForestGuard;
	public ActiveSkill skill2IceRhino;
	public ActiveSkill skill2MageTower;
	public GameObject rangeHoverCircle;
	
	void Awake () {
		// Assigned in Awake, which Unity runs before any Start, so Start methods elsewhere can
		// already use Instance.
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		// A map number outside 1 to 5 leaves towerSlots as set in the Inspector and toggles no
		// slot group.
		if (GameManager.Instance.mapToUse == 1)
		{
			towerSlots = new List<GameObject>(towerSlots1);
			towerSlots1Object.SetActive(true);
			towerSlots2Object.SetActive(false);
			towerSlots3Object.SetActive(false);
			towerSlots4Object.SetActive(false);
			towerSlots5Object.SetActive(false);
		}
		else if (GameManager.Instance.mapToUse == 2)
		{
			towerSlots = new List<GameObject>(towerSlots2);
			towerSlots1Object.SetActive(false);
			towerSlots2Object.SetActive(true);
			towerSlots3Object.SetActive(false);
			towerSlots4Object.SetActive(false);
			towerSlots5Object.SetActive(false);
		}
		else if (GameManager.Instance.mapToUse == 3)
		{
			towerSlots = new List<GameObject>(towerSlots3);
			towerSlots1Object.SetActive(false);
			towerSlots2Object.SetActive(false);
			towerSlots3Object.SetActive(true);
			towerSlots4Object.SetActive(false);
			towerSlots5Object.SetActive(false);
		}
		else if (GameManager.Instance.mapToUse == 4)
		{
			towerSlots = new List<GameObject>(towerSlots4);
			towerSlots1Object.SetActive(false);
			towerSlots2Object.SetActive(false);
			towerSlots3Object.SetActive(false);
			towerSlots4Object.SetActive(true);
			towerSlots5Object.SetActive(false);
		}
		else if (GameManager.Instance.mapToUse == 5)
		{
			towerSlots = new List<GameObject>(towerSlots5);
			towerSlots1Object.SetActive(false);
			towerSlots2Object.SetActive(false);
			towerSlots3Object.SetActive(false);
			towerSlots4Object.SetActive(false);
			towerSlots5Object.SetActive(true);
		}
		// Called last, once towerSlots holds the chosen map's slots.
		preloadTowers();
	}

	// Update is called once per frame
	void Update () {
		refreshTimer += Time.deltaTime;
		if (refreshTimer >= 1f)
		{
			// Reset to zero rather than reduced by one, so time past the second is dropped: a
			// total of 1.03 starts the next count at 0, not 0.03.
			refreshTimer = 0;
			refreshTowerRange();
			if (moveRefreshTimer > 0)
			{
				moveRefreshTimer--;
			}
			if (activeSkillsMenu.activeSelf)
			{
				updateSkillsMenu();
			}
		}
		// Runs every frame, so hideTowerRange cannot keep the selected tower's circle hidden while
		// savedTowerClicked is set; it reappears on the next frame.
		if (savedTowerClicked != null && !savedTowerClicked.transform.FindChild("Range Parent").gameObject.activeSelf)
		{
			savedTowerClicked.transform.FindChild("Range Parent").gameObject.SetActive(true);
		}
		for (int i = 1; i < towers.Count; i++)
		{
			GameObject currTower = towers[i];
			// Names must equal the GameObject name exactly, spaces included, and a tier of 0 skips
			// the tower entirely. Because the skill pair is shared per name, an effect spawns at
			// the lowest-index tower of that name that is reached while the skill turns on; later
			// towers with that name see particlesActive already set and add nothing.
			if (currTower.name == "Knight" && GameManager.Instance.tower1Tier > 0)
			{
				updateSkillParticles(currTower, skill1Knight, skill2Knight);
			}
			if (currTower.name == "Snowblower" && GameManager.Instance.tower2Tier > 0)
			{
				updateSkillParticles(currTower, skill1Snowblower, skill2Snowblower);
			}
			if (currTower.name == "Axe Thrower" && GameManager.Instance.tower3Tier > 0)
			{
				updateSkillParticles(currTower, skill1AxeThrower, skill2AxeThrower);
			}
			if (currTower.name == "Giant" && GameManager.Instance.tower4Tier > 0)
			{
				updateSkillParticles(currTower, skill1Giant, skill2Giant);
			}
			if (currTower.name == "Spider" && GameManager.Instance.tower5Tier > 0)
			{
				updateSkillParticles(currTower, skill1Spider, skill2Spider);
			}
			if (currTower.name == "Turret" && GameManager.Instance.tower6Tier > 0)
			{
				updateSkillParticles(currTower, skill1Turret, skill2Turret);
			}
			if (currTower.name == "Marine" && GameManager.Instance.tower7Tier > 0)
			{
				updateSkillParticles(currTower, skill1Marine, skill2Marine);
			}
			if (currTower.name == "Minotaur" && GameManager.Instance.tower8Tier > 0)
			{
				updateSkillParticles(currTower, skill1Minotaur, skill2Minotaur);
			}
			if (currTower.name == "Ice Giant" && GameManager.Instance.tower9Tier > 0)
			{
				updateSkillParticles(currTower, skill1IceGiant, skill2IceGiant);
			}
			if (currTower.name == "Golem" && GameManager.Instance.tower10Tier > 0)
			{
				updateSkillParticles(currTower, skill1Golem, skill2Golem);
			}
			if (currTower.name == "Compsognathus" && GameManager.Instance.tower11Tier > 0)
			{
				updateSkillParticles(currTower, skill1Compsognathus, skill2Compsognathus);
			}
			if (currTower.name == "Sharpshooter" && GameManager.Instance.tower12Tier > 0)
			{
				updateSkillParticles(currTower, skill1Sharpshooter, skill2Sharpshooter);
			}
			if (currTower.name == "Dragon Boar" && GameManager.Instance.tower13Tier > 0)
			{
				updateSkillParticles(currTower, skill1DragonBoar, skill2DragonBoar);
			}
			if (currTower.name == "Cyclops" && GameManager.Instance.tower14Tier > 0)
			{
				updateSkillParticles(currTower, skill1Cyclops, skill2Cyclops);
			}
			if (currTower.name == "Tank" && GameManager.Instance.tower15Tier > 0)
			{
				updateSkillParticles(currTower, skill1Tank, skill2Tank);
			}
			if (currTower.name == "Flamethrower" && GameManager.Instance.tower16Tier > 0)
			{
				updateSkillParticles(currTower, skill1Flamethrower, skill2Flamethrower);
			}
			if (currTower.name == "Rocket Turret" && GameManager.Instance.tower17Tier > 0)
			{
				updateSkillParticles(currTower, skill1RocketTurret, skill2RocketTurret);
			}
			if (currTower.name == "Forest Guard" && GameManager.Instance.tower18Tier > 0)
			{
				updateSkillParticles(currTower, skill1ForestGuard, skill2ForestGuard);
			}
			if (currTower.name == "Ice Rhino" && GameManager.Instance.tower19Tier > 0)
			{
				updateSkillParticles(currTower, skill1IceRhino, skill2IceRhino);
			}
			if (currTower.name == "Mage Tower" && GameManager.Instance.tower20Tier > 0)
			{
				updateSkillParticles(currTower, skill1MageTower, skill2MageTower);
			}
		}
	}

	/// <summary>
	/// Scales each tower's Range child to twice getTowerRange of its index on x and z, with y
	/// flattened to 0; a range of 3 gives a scale of 6, 0, 6. Every tower needs a child "Range
	/// Parent" holding "Range", or reading gameObject from the null lookup throws.
	/// </summary>
	private void refreshTowerRange()
	{
		for (int i = 1; i < towers.Count; i++)
		{
			GameObject currTower = towers[i];
			GameObject currRangeParent = currTower.transform.FindChild("Range Parent").gameObject;
			GameObject currRange = currRangeParent.transform.FindChild("Range").gameObject;
			float scaleAmt = getTowerRange(i) * 2;
			currRange.transform.localScale = new Vector3(scaleAmt, 0, scaleAmt);
		}
	}

	/// <summary>
	/// Only deactivates the Range Parent objects; Update turns the selected tower's one back on the
	/// next frame unless savedTowerClicked is cleared.
	/// </summary>
	public void hideTowerRange()
	{
		for (int i = 1; i < towers.Count; i++)
		{
			GameObject currTower = towers[i];
			GameObject currRangeParent = currTower.transform.FindChild("Range Parent").gameObject;
			currRangeParent.SetActive(false);
		}
	}

	/// <summary>
	/// Acts only when isActive and particlesActive differ. It spawns one effect when a skill turns
	/// on and destroys it when the skill turns off, so calling it every frame creates no
	/// duplicates. Skill 1's effect is placed at height 0.75 and skill 2's at 1, over the tower's x
	/// and z, and is not repositioned afterward.
	/// </summary>
	private void updateSkillParticles(GameObject currTower, ActiveSkill skill1Tower, ActiveSkill skill2Tower)
	{
		if (skill1Tower.isActive)
		{
			if (!skill1Tower.particlesActive)
			{
				skill1Tower.particles = Instantiate(skill1Particles);
				skill1Tower.particles.transform.position = new Vector3(currTower.transform.position.x, 0.75f, currTower.transform.position.z);
				skill1Tower.particlesActive = true;
			}
		}
		else
		{
			if (skill1Tower.particlesActive)
			{
				Destroy(skill1Tower.particles);
				skill1Tower.particlesActive = false;
			}
		}
		if (skill2Tower.isActive)
		{
			if (!skill2Tower.particlesActive)
			{
				skill2Tower.particles = Instantiate(skill2Particles);
				skill2Tower.particles.transform.position = new Vector3(currTower.transform.position.x, 1f, currTower.transform.position.z);
				skill2Tower.particlesActive = true;
			}
		}
		else
		{
			if (skill2Tower.particlesActive)
			{
				Destroy(skill2Tower.particles);
				skill2Tower.particlesActive = false;
			}
		}
	}

	/// <summary>
	/// Each multiplier handler sets levelUpAmt and marks its own button in both the main row and
	/// the skills menu row. It then refreshes the towers table and, if open, the skills menu so
	/// shown costs follow the new amount.
	/// </summary>
	public void clickedx1Button()
	{
		levelUpAmt = 1;
		buttonX1.GetComponent<Image>().sprite = multYesButton;
		buttonX25.GetComponent<Image>().sprite = multNoButton;
		buttonX100.GetComponent<Image>().sprite = multNoButton;
		buttonXMax.GetComponent<Image>().sprite = multNoButton;
		buttonX1SkillMenu.GetComponent<Image>().sprite = smallGreenButton;
		buttonX25SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX100SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonXMaxSkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		if (TowersTableManager.Instance != null)
		{
			TowersTableManager.Instance.updateTable();
		}
		if (activeSkillsMenu.activeSelf)
		{
			updateSkillsMenu();
		}
	}

	public void clickedx25Button()
	{
		levelUpAmt = 25;
		buttonX1.GetComponent<Image>().sprite = multNoButton;
		buttonX25.GetComponent<Image>().sprite = multYesButton;
		buttonX100.GetComponent<Image>().sprite = multNoButton;
		buttonXMax.GetComponent<Image>().sprite = multNoButton;
		buttonX1SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX25SkillMenu.GetComponent<Image>().sprite = smallGreenButton;
		buttonX100SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonXMaxSkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		if (TowersTableManager.Instance != null)
		{
			TowersTableManager.Instance.updateTable();
		}
		if (activeSkillsMenu.activeSelf)
		{
			updateSkillsMenu();
		}
	}

	public void clickedx100Button()
	{
		levelUpAmt = 100;
		buttonX1.GetComponent<Image>().sprite = multNoButton;
		buttonX25.GetComponent<Image>().sprite = multNoButton;
		buttonX100.GetComponent<Image>().sprite = multYesButton;
		buttonXMax.GetComponent<Image>().sprite = multNoButton;
		buttonX1SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX25SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX100SkillMenu.GetComponent<Image>().sprite = smallGreenButton;
		buttonXMaxSkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		if (TowersTableManager.Instance != null)
		{
			TowersTableManager.Instance.updateTable();
		}
		if (activeSkillsMenu.activeSelf)
		{
			updateSkillsMenu();
		}
	}

	public void clickedxMaxButton()
	{
		// 99999 is a marker, not a level count; the upgrade code swaps it for getMaxLevelUpAmt
		// before pricing.
		levelUpAmt = 99999;
		buttonX1.GetComponent<Image>().sprite = multNoButton;
		buttonX25.GetComponent<Image>().sprite = multNoButton;
		buttonX100.GetComponent<Image>().sprite = multNoButton;
		buttonXMax.GetComponent<Image>().sprite = multYesButton;
		buttonX1SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX25SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonX100SkillMenu.GetComponent<Image>().sprite = smallBlackButton;
		buttonXMaxSkillMenu.GetComponent<Image>().sprite = smallGreenButton;
		if (TowersTableManager.Instance != null)
		{
			TowersTableManager.Instance.updateTable();
		}
		if (activeSkillsMenu.activeSelf)
		{
			updateSkillsMenu();
		}
	}

	/// <summary>
	/// Fills one tower's upgrade button with title, description, cost and colours. doButtonClicked
	/// repeats the same cost rules when charging, so a change to either must be made in both to
	/// keep the charged price equal to the shown one.
	/// </summary>
	public void doUpgButtonStuff(int towerNum, GameObject upgButton)
	{
		GameObject leftBg = upgButton.transform.FindChild("Left Bg").gameObject;
		GameObject rightBg = upgButton.transform.FindChild("Right Bg").gameObject;
		GameObject buttonTextTitle = upgButton.transform.FindChild("Button Title").gameObject;
		Text buttonTextTitleText = buttonTextTitle.GetComponent<Text>();
		GameObject buttonTextDesc = upgButton.transform.FindChild("Button Desc").gameObject;
		Text buttonTextDescText = buttonTextDesc.GetComponent<Text>();
		GameObject buttonTextCost = upgButton.transform.FindChild("Button Cost").gameObject;
		Text buttonTextCostText = buttonTextCost.GetComponent<Text>();
		int passiveLvl = getTowerPassiveLevel(towerNum);
		// Level at which the next trait is due: passive level 0 gives 25, 3 gives 100, 19 gives
		// 500.
		int lvlNum = 25 + (passiveLvl * 25);
		// At or past that level the button offers a trait instead of levels, whatever the
		// multiplier.
		if (getTowerLevel(towerNum) >= lvlNum)
		{
			// Three kinds: a multiple of 500 is Master (blue, cost x20); otherwise a multiple of
			// 100 is Milestone (red, x5); otherwise a plain trait (yellow, x2). At passive level
			// 119 the due level is 3000, a multiple of 500, but the passive check drops it to
			// Milestone.
			if (lvlNum % 500 == 0 && getTowerPassiveLevel(towerNum) < 119)
			{
				buttonTextTitleText.text = "500 Lvls\nMaster";
			}
			else
			{
				if (lvlNum % 100 == 0)
				{
					buttonTextTitleText.text = "100 Lvls\nMilestone";
				}
				else
				{
					buttonTextTitleText.text = "Learn\nTrait";
				}
			}
			buttonTextDescText.text = getPassiveSkillDesc(towerNum);
			// Starts from the one-level cost at the current level and divides by 1.12 once per
			// level above lvlNum, rounding each step, to recover the cost at lvlNum. Example:
			// level 27, lvlNum 25, cost 126. Then 126 / 1.12 = 112.5, which rounds to 112 because
			// Math.Round takes halves to even; 112 / 1.12 = 100, so a plain trait costs 200.
			double cost = getTowerCost(towerNum, 1);
			int numToCalculate = getTowerLevel(towerNum) - lvlNum;
			if (numToCalculate > 0)
			{
				do
				{
					cost /= 1.12;
					cost = Math.Round(cost, 0);
					numToCalculate--;
				}
				while (numToCalculate > 0);
			}
			if (lvlNum % 500 == 0 && getTowerPassiveLevel(towerNum) < 119)
			{
				cost *= 20;
			}
			else
			{
				if (lvlNum % 100 == 0)
				{
					cost *= 5;
				}
				else
				{
					cost *= 2;
				}
			}
			cost = Math.Round(cost, 0);
			// Affordability sets both the colour and whether the Button component is enabled; a
			// disabled Button ignores clicks, so doButtonClicked is reached only when this check
			// passed.
			if (cost <= GameManager.Instance.goldAmt)
			{
				if (lvlNum % 500 == 0 && getTowerPassiveLevel(towerNum) < 119)
				{
					upgButton.GetComponent<Image>().sprite = buttonBlue;
					leftBg.GetComponent<Image>().sprite = buttonLeftBlue;
					rightBg.GetComponent<Image>().sprite = buttonRightBlue;
					buttonTextTitleText.color = Color.white;
					buttonTextDescText.color = Color.white;
					buttonTextCostText.color = Color.white;
				}
				else
				{
					if (lvlNum % 100 == 0)
					{
						upgButton.GetComponent<Image>().sprite = buttonRed;
						leftBg.GetComponent<Image>().sprite = buttonLeftRed;
						rightBg.GetComponent<Image>().sprite = buttonRightRed;
						buttonTextTitleText.color = Color.white;
						buttonTextDescText.color = Color.white;
						buttonTextCostText.color = Color.white;
					}
					else
					{
						upgButton.GetComponent<Image>().sprite = buttonYellow;
						leftBg.GetComponent<Image>().sprite = buttonLeftYellow;
						rightBg.GetComponent<Image>().sprite = buttonRightYellow;
						// Black text on the yellow background; every other state uses white.
						buttonTextTitleText.color = Color.black;
						buttonTextDescText.color = Color.black;
						buttonTextCostText.color = Color.black;
					}
				}
				upgButton.GetComponent<Button>().enabled = true;
			}
			else
			{
				upgButton.GetComponent<Image>().sprite = buttonGrey;
				leftBg.GetComponent<Image>().sprite = buttonLeftGrey;
				rightBg.GetComponent<Image>().sprite = buttonRightGrey;
				upgButton.GetComponent<Button>().enabled = false;
				buttonTextTitleText.color = Color.white;
				buttonTextDescText.color = Color.white;
				buttonTextCostText.color = Color.white;
			}
			buttonTextCostText.text = UIManager.Instance.convertDoubleToString(cost);
		}
		else
		{
			// Resolved into a local copy so levelUpAmt keeps the 99999 marker for later refreshes.
			int adjLevelUpAmt = levelUpAmt;
			if (adjLevelUpAmt == 99999)
			{
				adjLevelUpAmt = getMaxLevelUpAmt(towerNum);
			}
			buttonTextTitleText.text = "Level Up\n+" + adjLevelUpAmt.ToString();
			// Damage and DPS gains are computed for the resolved count, so under Max they change
			// as gold changes.
			buttonTextDescText.text = "Damage: +" + UIManager.Instance.convertDoubleToString(getTowerDmgChange(towerNum, adjLevelUpAmt)) + "\nDPS: +" + UIManager.Instance.convertDoubleToString(getTowerDPSChange(towerNum, adjLevelUpAmt));
			double cost = getTowerCost(towerNum, adjLevelUpAmt);
			if (cost <= GameManager.Instance.goldAmt)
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
			buttonTextCostText.text = UIManager.Instance.convertDoubleToString(cost);
			buttonTextTitleText.color = Color.white;
			buttonTextDescText.color = Color.white;
			buttonTextCostText.color = Color.white;
		}
	}

	/// <summary>
	/// Called only when levelUpAmt holds the Max marker; the do-while always prices at least one
	/// level before testing.
	/// </summary>
	public int getMaxLevelUpAmt(int towerNum)
	{
		// Levels are counted while the running total stays at or below gold. Each next level
		// costs 12% more, rounded. For example, with a one-level cost of 100 and gold 250: 100 <
		// 250 counts 1, 212 < 250 counts 2, and 337 ends the loop, giving 2.
		int levelsCanAfford = 0;
		double currGoldAmt = GameManager.Instance.goldAmt;
		double totalCostCounter = 0;
		double currCost = getTowerCost(towerNum, 1);
		do
		{
			totalCostCounter += currCost;
			if (totalCostCounter <= currGoldAmt)
			{
				levelsCanAfford++;
			}
			currCost *= 1.12;
			currCost = Math.Round(currCost, 0);
		}
		while (currGoldAmt >= totalCostCounter);
		// With gold below even one level, the count is 0 and becomes 1. Max then shows and prices
		// a single level, and doUpgButtonStuff greys the button as unaffordable.
		if (levelsCanAfford <= 0)
		{
			levelsCanAfford = 1;
		}
		return levelsCanAfford;
	}

	public void skillMenuClickedUpgrade()
	{
		// Uses the skills menu upgrade button's object name as the tower number, then refreshes
		// the menu to show the new level and cost.
		doButtonClicked(skillUpgLvlButton.transform.name);
		updateSkillsMenu();
	}

	public void doButtonClicked(string name)
	{
		// int.Parse throws a FormatException on a non-integer name, so any button routed here must
		// be named by its tower number.
		rowClicked = int.Parse(name);
		// A tier of 0 sends the click to showTowerSlots instead of any purchase.
		if (getTowerTier(rowClicked) == 0)
		{
			showTowerSlots();
		}
		else
		{
			int passiveLvl = getTowerPassiveLevel(rowClicked);
			int lvlNum = 25 + (passiveLvl * 25);
			if (getTowerLevel(rowClicked) >= lvlNum)
			{
				// Same back-off and multiplier rules as doUpgButtonStuff, so the gold taken equals
				// the cost the button displayed.
				double cost = getTowerCost(rowClicked, 1);
				int numToCalculate = getTowerLevel(rowClicked) - lvlNum;
				if (numToCalculate > 0)
				{
					do
					{
						cost /= 1.12;
						cost = Math.Round(cost, 0);
						numToCalculate--;
					}
					while (numToCalculate > 0);
				}
				if (lvlNum % 500 == 0 && getTowerPassiveLevel(rowClicked) < 119)
				{
					cost *= 20;
				}
				else
				{
					if (lvlNum % 100 == 0)
					{
						cost *= 5;
					}
					else
					{
						cost *= 2;
					}
				}
				cost = Math.Round(cost, 0);
				// Gold is subtracted without a comparison here; the affordability test is the
				// disabled button in doUpgButtonStuff.
				GameManager.Instance.goldAmt -= cost;
				levelUpPassive(rowClicked);
				if (TowersTableManager.Instance != null)
				{
					TowersTableManager.Instance.updateTable();
				}
			}
			else
			{
				// Max is resolved against gold before any is spent, so the count and the charge
				// come from the same balance.
				int adjLevelUpAmt = levelUpAmt;
				if (adjLevelUpAmt == 99999)
				{
					adjLevelUpAmt = getMaxLevelUpAmt(rowClicked);
				}
				// Charged before levelUpTower raises the level, since the cost depends on the
				// current level and must match the price the button showed.
				GameManager.Instance.goldAmt -= getTowerCost(rowClicked, adjLevelUpAmt);
				levelUpTower(rowClicked, adjLevelUpAmt);

				if (TowersTableManager.Instance != null)
				{
					TowersTableManager.Instance.updateTable();
				}
			}
		}
		if (TowersTableManager.Instance != null)
		{
			TowersTableManager.Instance.updateTable();
		}
		// While firstPlay is 1, each upgrade click also calls the tutorial step in UIManager.
		if (GameManager.Instance.firstPlay == 1)
		{
			UIManager.Instance.doTutorial();
		}
	}
}
