/*
 * Drives the tower skills popup and the start of a tower move, keyed by a tower row number from 1
 * to 20 that is derived from the GameObject's name. towerClicked is the entry point: it places and
 * shows the popup, stores the clicked tower in three fields, and calls updateSkillsMenu.
 * updateSkillsMenu reads that stored tower's mana, cooldowns and active times and redraws every
 * label and button. moveTower later reads the same stored tower, finds the map slot holding it,
 * and hands off to showTowerSlots. getSkill1TimeActive and getSkill2TimeActive compute skill
 * durations from base values plus equipment and global bonuses.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// Reads savedMovingTower, which towerClicked sets, so it must run only after a tower has been
	/// clicked. The move timer is set to 15, and updateSkillsMenu greys out the move button with
	/// "Wait 15s..." until that value reaches zero.
	/// </summary>
	public void moveTower() {
		isMovingTower = true;
		moveRefreshTimer = 15;
		// Maps the tower's display name to its row number, in the same order as updateSkillsMenu.
		// An unknown name matches no branch and leaves savedMovingTowerNum at whatever it held
		// before, so names must match these strings exactly.
		if(savedMovingTower.name == "Knight") {
			savedMovingTowerNum = 1;
		} else if(savedMovingTower.name == "Snowblower") {
			savedMovingTowerNum = 2;
		} else if(savedMovingTower.name == "Axe Thrower") {
			savedMovingTowerNum = 3;
		} else if(savedMovingTower.name == "Giant") {
			savedMovingTowerNum = 4;
		} else if(savedMovingTower.name == "Spider") {
			savedMovingTowerNum = 5;
		} else if(savedMovingTower.name == "Turret") {
			savedMovingTowerNum = 6;
		} else if(savedMovingTower.name == "Marine") {
			savedMovingTowerNum = 7;
		} else if(savedMovingTower.name == "Minotaur") {
			savedMovingTowerNum = 8;
		} else if(savedMovingTower.name == "Ice Giant") {
			savedMovingTowerNum = 9;
		} else if(savedMovingTower.name == "Golem") {
			savedMovingTowerNum = 10;
		} else if(savedMovingTower.name == "Compsognathus") {
			savedMovingTowerNum = 11;
		} else if(savedMovingTower.name == "Sharpshooter") {
			savedMovingTowerNum = 12;
		} else if(savedMovingTower.name == "Dragon Boar") {
			savedMovingTowerNum = 13;
		} else if(savedMovingTower.name == "Cyclops") {
			savedMovingTowerNum = 14;
		} else if(savedMovingTower.name == "Tank") {
			savedMovingTowerNum = 15;
		} else if(savedMovingTower.name == "Flamethrower") {
			savedMovingTowerNum = 16;
		} else if(savedMovingTower.name == "Rocket Turret") {
			savedMovingTowerNum = 17;
		} else if(savedMovingTower.name == "Forest Guard") {
			savedMovingTowerNum = 18;
		} else if(savedMovingTower.name == "Ice Rhino") {
			savedMovingTowerNum = 19;
		} else if(savedMovingTower.name == "Mage Tower") {
			savedMovingTowerNum = 20;
		}

		// The row is copied into rowClicked so that code using rowClicked works on the tower being
		// moved.
		rowClicked = savedMovingTowerNum;

		// Finds the slot by searching for the first spot whose stored tower number equals the row,
		// checking spots 1 to 20 in order. If two spots held the same number, the lower spot wins.
		// If none matches, savedMovingSlotNum keeps its previous value.
		if(GameManager.Instance.towerAtSpot1 == savedMovingTowerNum) {
			savedMovingSlotNum = 1;
		} else if(GameManager.Instance.towerAtSpot2 == savedMovingTowerNum) {
			savedMovingSlotNum = 2;
		} else if(GameManager.Instance.towerAtSpot3 == savedMovingTowerNum) {
			savedMovingSlotNum = 3;
		} else if(GameManager.Instance.towerAtSpot4 == savedMovingTowerNum) {
			savedMovingSlotNum = 4;
		} else if(GameManager.Instance.towerAtSpot5 == savedMovingTowerNum) {
			savedMovingSlotNum = 5;
		} else if(GameManager.Instance.towerAtSpot6 == savedMovingTowerNum) {
			savedMovingSlotNum = 6;
		} else if(GameManager.Instance.towerAtSpot7 == savedMovingTowerNum) {
			savedMovingSlotNum = 7;
		} else if(GameManager.Instance.towerAtSpot8 == savedMovingTowerNum) {
			savedMovingSlotNum = 8;
		} else if(GameManager.Instance.towerAtSpot9 == savedMovingTowerNum) {
			savedMovingSlotNum = 9;
		} else if(GameManager.Instance.towerAtSpot10 == savedMovingTowerNum) {
			savedMovingSlotNum = 10;
		} else if(GameManager.Instance.towerAtSpot11 == savedMovingTowerNum) {
			savedMovingSlotNum = 11;
		} else if(GameManager.Instance.towerAtSpot12 == savedMovingTowerNum) {
			savedMovingSlotNum = 12;
		} else if(GameManager.Instance.towerAtSpot13 == savedMovingTowerNum) {
			savedMovingSlotNum = 13;
		} else if(GameManager.Instance.towerAtSpot14 == savedMovingTowerNum) {
			savedMovingSlotNum = 14;
		} else if(GameManager.Instance.towerAtSpot15 == savedMovingTowerNum) {
			savedMovingSlotNum = 15;
		} else if(GameManager.Instance.towerAtSpot16 == savedMovingTowerNum) {
			savedMovingSlotNum = 16;
		} else if(GameManager.Instance.towerAtSpot17 == savedMovingTowerNum) {
			savedMovingSlotNum = 17;
		} else if(GameManager.Instance.towerAtSpot18 == savedMovingTowerNum) {
			savedMovingSlotNum = 18;
		} else if(GameManager.Instance.towerAtSpot19 == savedMovingTowerNum) {
			savedMovingSlotNum = 19;
		} else if(GameManager.Instance.towerAtSpot20 == savedMovingTowerNum) {
			savedMovingSlotNum = 20;
		}

		// Called last so both savedMovingTowerNum and savedMovingSlotNum are already set when the
		// slot display is built.
		showTowerSlots();
	}

	//called when you click a tower
	public void towerClicked(GameObject towerClicked) {
		// World x at or below zero counts as the left half, so the popup is placed at local x +305
		// on the opposite side; a tower at x = 0.5 gets the popup at -305 instead.
		if(towerClicked.transform.position.x <= 0f) { //tower on left
			activeSkillsMenu.transform.localPosition = new Vector3(305f, -20f, 0f);
		} else {
			activeSkillsMenu.transform.localPosition = new Vector3(-305f, -20f, 0f);
		}
		activeSkillsMenu.SetActive(true);
		UIManager.Instance.blackBg.SetActive(true);
		// The same object goes into three fields because different paths read different ones:
		// updateSkillsMenu reads savedTowerSkillClicked and moveTower reads savedMovingTower. They
		// must be set before updateSkillsMenu runs.
		savedTowerClicked = towerClicked;
		savedTowerSkillClicked = towerClicked;
		savedMovingTower = towerClicked;
		updateSkillsMenu();

		// The tutorial step runs after the menu is filled, so it sees the popup already populated
		// and with its tutorial locks applied.
		if(GameManager.Instance.firstPlay == 1) { //tutorial
			UIManager.Instance.doTutorial();
		}
	}

	/// <summary>
	/// Rebuilds the whole popup from current state each time it is called; nothing is cached
	/// between calls. The row number chosen here indexes the icon lists and every getter below, so
	/// row 0 is the fallback when the name is unknown.
	/// </summary>
	private void updateSkillsMenu() {
		//find the row of this tower
		int rowClick = 0;
		// The per-tower chain gathers current mana plus both skills' remaining cooldown and active
		// time. These stay 0 for an unmatched name, which leaves both skill buttons free of the
		// cooldown and active overrides.
		int manaClick = 0;
		float cool1 = 0f, cool2 = 0f, active1 = 0f, active2 = 0f;
		if(savedTowerSkillClicked.name == "Knight") { 
			rowClick = 1;
			manaClick = GameManager.Instance.tower1CurrentMana;
			cool1 = skill1Knight.cooldown; cool2 = skill2Knight.cooldown;
			active1 = skill1Knight.timeActive; active2 = skill2Knight.timeActive;
		} else if(savedTowerSkillClicked.name == "Snowblower") {
			rowClick = 2;
			manaClick = GameManager.Instance.tower2CurrentMana;
			cool1 = skill1Snowblower.cooldown; cool2 = skill2Snowblower.cooldown;
			active1 = skill1Snowblower.timeActive; active2 = skill2Snowblower.timeActive;
		} else if(savedTowerSkillClicked.name == "Axe Thrower") {
			rowClick = 3;
			manaClick = GameManager.Instance.tower3CurrentMana;
			cool1 = skill1AxeThrower.cooldown; cool2 = skill2AxeThrower.cooldown;
			active1 = skill1AxeThrower.timeActive; active2 = skill2AxeThrower.timeActive;
		} else if(savedTowerSkillClicked.name == "Giant") {
			rowClick = 4;
			manaClick = GameManager.Instance.tower4CurrentMana;
			cool1 = skill1Giant.cooldown; cool2 = skill2Giant.cooldown;
			active1 = skill1Giant.timeActive; active2 = skill2Giant.timeActive;
		} else if(savedTowerSkillClicked.name == "Spider") {
			rowClick = 5;
			manaClick = GameManager.Instance.tower5CurrentMana;
			cool1 = skill1Spider.cooldown; cool2 = skill2Spider.cooldown;
			active1 = skill1Spider.timeActive; active2 = skill2Spider.timeActive;
		} else if(savedTowerSkillClicked.name == "Turret") {
			rowClick = 6;
			manaClick = GameManager.Instance.tower6CurrentMana;
			cool1 = skill1Turret.cooldown; cool2 = skill2Turret.cooldown;
			active1 = skill1Turret.timeActive; active2 = skill2Turret.timeActive;
		} else if(savedTowerSkillClicked.name == "Marine") {
			rowClick = 7;
			manaClick = GameManager.Instance.tower7CurrentMana;
			cool1 = skill1Marine.cooldown; cool2 = skill2Marine.cooldown;
			active1 = skill1Marine.timeActive; active2 = skill2Marine.timeActive;
		} else if(savedTowerSkillClicked.name == "Minotaur") {
			rowClick = 8;
			manaClick = GameManager.Instance.tower8CurrentMana;
			cool1 = skill1Minotaur.cooldown; cool2 = skill2Minotaur.cooldown;
			active1 = skill1Minotaur.timeActive; active2 = skill2Minotaur.timeActive;
		} else if(savedTowerSkillClicked.name == "Ice Giant") {
			rowClick = 9;
			manaClick = GameManager.Instance.tower9CurrentMana;
			cool1 = skill1IceGiant.cooldown; cool2 = skill2IceGiant.cooldown;
			active1 = skill1IceGiant.timeActive; active2 = skill2IceGiant.timeActive;
		} else if(savedTowerSkillClicked.name == "Golem") {
			rowClick = 10;
			manaClick = GameManager.Instance.tower10CurrentMana;
			cool1 = skill1Golem.cooldown; cool2 = skill2Golem.cooldown;
			active1 = skill1Golem.timeActive; active2 = skill2Golem.timeActive;
		} else if(savedTowerSkillClicked.name == "Compsognathus") {
			rowClick = 11;
			manaClick = GameManager.Instance.tower11CurrentMana;
			cool1 = skill1Compsognathus.cooldown; cool2 = skill2Compsognathus.cooldown;
			active1 = skill1Compsognathus.timeActive; active2 = skill2Compsognathus.timeActive;
		} else if(savedTowerSkillClicked.name == "Sharpshooter") {
			rowClick = 12;
			manaClick = GameManager.Instance.tower12CurrentMana;
			cool1 = skill1Sharpshooter.cooldown; cool2 = skill2Sharpshooter.cooldown;
			active1 = skill1Sharpshooter.timeActive; active2 = skill2Sharpshooter.timeActive;
		} else if(savedTowerSkillClicked.name == "Dragon Boar") {
			rowClick = 13;
			manaClick = GameManager.Instance.tower13CurrentMana;
			cool1 = skill1DragonBoar.cooldown; cool2 = skill2DragonBoar.cooldown;
			active1 = skill1DragonBoar.timeActive; active2 = skill2DragonBoar.timeActive;
		} else if(savedTowerSkillClicked.name == "Cyclops") {
			rowClick = 14;
			manaClick = GameManager.Instance.tower14CurrentMana;
			cool1 = skill1Cyclops.cooldown; cool2 = skill2Cyclops.cooldown;
			active1 = skill1Cyclops.timeActive; active2 = skill2Cyclops.timeActive;
		} else if(savedTowerSkillClicked.name == "Tank") {
			rowClick = 15;
			manaClick = GameManager.Instance.tower15CurrentMana;
			cool1 = skill1Tank.cooldown; cool2 = skill2Tank.cooldown;
			active1 = skill1Tank.timeActive; active2 = skill2Tank.timeActive;
		} else if(savedTowerSkillClicked.name == "Flamethrower") {
			rowClick = 16;
			manaClick = GameManager.Instance.tower16CurrentMana;
			cool1 = skill1Flamethrower.cooldown; cool2 = skill2Flamethrower.cooldown;
			active1 = skill1Flamethrower.timeActive; active2 = skill2Flamethrower.timeActive;
		} else if(savedTowerSkillClicked.name == "Rocket Turret") {
			rowClick = 17;
			manaClick = GameManager.Instance.tower17CurrentMana;
			cool1 = skill1RocketTurret.cooldown; cool2 = skill2RocketTurret.cooldown;
			active1 = skill1RocketTurret.timeActive; active2 = skill2RocketTurret.timeActive;
		} else if(savedTowerSkillClicked.name == "Forest Guard") {
			rowClick = 18;
			manaClick = GameManager.Instance.tower18CurrentMana;
			cool1 = skill1ForestGuard.cooldown; cool2 = skill2ForestGuard.cooldown;
			active1 = skill1ForestGuard.timeActive; active2 = skill2ForestGuard.timeActive;
		} else if(savedTowerSkillClicked.name == "Ice Rhino") {
			rowClick = 19;
			manaClick = GameManager.Instance.tower19CurrentMana;
			cool1 = skill1IceRhino.cooldown; cool2 = skill2IceRhino.cooldown;
			active1 = skill1IceRhino.timeActive; active2 = skill2IceRhino.timeActive;
		} else if(savedTowerSkillClicked.name == "Mage Tower") {
			rowClick = 20;
			manaClick = GameManager.Instance.tower20CurrentMana;
			cool1 = skill1MageTower.cooldown; cool2 = skill2MageTower.cooldown;
			active1 = skill1MageTower.timeActive; active2 = skill2MageTower.timeActive;
		}

		GameObject popupTowerName = activeSkillsMenu.transform.FindChild("Header").gameObject;
		GameObject popupTowerNameText = popupTowerName.transform.FindChild("Header Text").gameObject;
		popupTowerNameText.GetComponent<Text> ().text = savedTowerSkillClicked.name;

		GameObject popupManaText = activeSkillsMenu.transform.FindChild("Mana Text").gameObject;
		Text popupMana = popupManaText.GetComponent<Text>();
		// Shows current over maximum mana, for example "Mana: 40/100" when the tower holds 40 and
		// getTowerMaxMana returns 100 for this row.
		popupMana.text = "Mana: " + manaClick + "/" + getTowerMaxMana(rowClick);

		//skill button
		GameObject skillButton = activeSkillsMenu.transform.FindChild("Button 1").gameObject;
		Button skillButtonComp = skillButton.GetComponent<Button>();

		GameObject skillBgLeft = skillButton.transform.FindChild ("Left Bg").gameObject;
		GameObject skillBgRight = skillButton.transform.FindChild ("Right Bg").gameObject;

		// The first pass colours and enables the button purely on affordability; a tower with 40
		// mana and a cost of 50 gets the grey set and a disabled button. The cooldown and active
		// checks below can still override a green result.
		if(manaClick >= getSkillManaCost1(rowClick)) {
			skillButtonComp.GetComponent<Image> ().sprite = buttonGreen;
			skillBgLeft.GetComponent<Image> ().sprite = buttonLeftGreen;
			skillBgRight.GetComponent<Image> ().sprite = buttonRightGreen;
			skillButton.GetComponent<Button>().enabled = true;
		} else {
			skillButtonComp.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton.GetComponent<Button>().enabled = false;
		}
		GameObject skillIconObject = skillButton.transform.FindChild("Skill Icon 1").gameObject;
		Image skillIcon = skillIconObject.GetComponent<Image>();
		// Direct index by row, so towerSkillIconList1 needs an entry at index 0 and at every row
		// up to 20 or this throws.
		skillIcon.sprite = towerSkillIconList1[rowClick];

		GameObject skillTitle = skillButton.transform.FindChild("Title 1").gameObject;
		Text skillTitleText = skillTitle.GetComponent<Text>();
		skillTitleText.text = getTowerSkill1(rowClick);

		GameObject skillDesc = skillButton.transform.FindChild("Desc 1").gameObject;
		Text skillDescText = skillDesc.GetComponent<Text>();
		skillDescText.text = getTowerSkillDesc1(rowClick);

		GameObject skillMana = skillButton.transform.FindChild("Cost 1").gameObject;
		Text skillManaText = skillMana.GetComponent<Text>();
		// The cost is fetched again here rather than reused from the check above, so the label and
		// the enable test always use the same getter.
		skillManaText.text = getSkillManaCost1(rowClick).ToString ();

		// Cooldown overrides affordability: the button is greyed and disabled even with enough
		// mana, and the description is replaced by the seconds left. The "f0" format rounds, so
		// 3.6 seconds shows as "4s".
		if(cool1 > 0f) { //if on cooldown
			skillButtonComp.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton.GetComponent<Button>().enabled = false;
			skillDescText.text = "Cooling down... (" + cool1.ToString("f0") + "s)";
		}

		// Checked after the cooldown test, so if both are positive the "Skill active" text
		// replaces the cooldown text while the button stays disabled.
		if(active1 > 0f) { //if skill is still active
			skillButtonComp.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton.GetComponent<Button>().enabled = false;
			skillDescText.text = "Skill active... (" + active1.ToString ("f0") + "s)";
		}

		//skill 2 button
		GameObject skillButton2 = activeSkillsMenu.transform.FindChild("Button 2").gameObject;
		Button skillButtonComp2 = skillButton2.GetComponent<Button>();

		GameObject skillBgLeft2 = skillButton2.transform.FindChild ("Left Bg").gameObject;
		GameObject skillBgRight2 = skillButton2.transform.FindChild ("Right Bg").gameObject;

		// Second skill follows the same order as the first: affordability first, then cooldown,
		// then active time, with each later check able to grey out the button again.
		if(manaClick >= getSkillManaCost2(rowClick)) {
			skillButtonComp2.GetComponent<Image> ().sprite = buttonGreen;
			skillBgLeft2.GetComponent<Image> ().sprite = buttonLeftGreen;
			skillBgRight2.GetComponent<Image> ().sprite = buttonRightGreen;
			skillButton2.GetComponent<Button>().enabled = true;
		} else {
			skillButtonComp2.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft2.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight2.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton2.GetComponent<Button>().enabled = false;
		}
		GameObject skillIconObject2 = skillButton2.transform.FindChild("Skill Icon 2").gameObject;
		Image skillIcon2 = skillIconObject2.GetComponent<Image>();
		// Same indexing rule as the first list: towerSkillIconList2 must cover rows 0 to 20.
		skillIcon2.sprite = towerSkillIconList2[rowClick];

		GameObject skillTitle2 = skillButton2.transform.FindChild("Title 2").gameObject;
		Text skillTitleText2 = skillTitle2.GetComponent<Text>();
		skillTitleText2.text = getTowerSkill2(rowClick);

		GameObject skillDesc2 = skillButton2.transform.FindChild("Desc 2").gameObject;
		Text skillDescText2 = skillDesc2.GetComponent<Text>();
		skillDescText2.text = getTowerSkillDesc2(rowClick);

		GameObject skillMana2 = skillButton2.transform.FindChild("Cost 2").gameObject;
		Text skillManaText2 = skillMana2.GetComponent<Text>();
		skillManaText2.text = getSkillManaCost2(rowClick).ToString ();

		// The cooldown override for the second skill uses cool2, read from the second skill object
		// in the name chain above.
		if(cool2 > 0f) { //if on cooldown
			skillButtonComp2.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft2.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight2.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton2.GetComponent<Button>().enabled = false;
			skillDescText2.text = "Cooling down... (" + cool2.ToString("f0") + "s)";
		}

		// As with the first skill, an active second skill wins over its cooldown text because this
		// check runs later.
		if(active2 > 0f) { //if skill is still active
			skillButtonComp2.GetComponent<Image> ().sprite = buttonGrey;
			skillBgLeft2.GetComponent<Image> ().sprite = buttonLeftGrey;
			skillBgRight2.GetComponent<Image> ().sprite = buttonRightGrey;
			skillButton2.GetComponent<Button>().enabled = false;
			skillDescText2.text = "Skill active... (" + active2.ToString ("f0") + "s)";
		}

		//level text
		activeSkillsMenu.transform.FindChild ("Level Text").gameObject.GetComponent<Text> ().text = "Level: " + getTowerLevel(rowClick) + "  /  DPS: " + UIManager.Instance.convertDoubleToString(getTowerDPS(rowClick));

		// The upgrade button's name is overwritten with the row number as text, for example "7"
		// for Marine, before doUpgButtonStuff is called with the same row.
		skillUpgLvlButton.name = rowClick.ToString();
		doUpgButtonStuff(rowClick, skillUpgLvlButton);

		//move text
		GameObject moveButton = activeSkillsMenu.transform.FindChild ("Move Button").gameObject;
		Button moveButtonComp = moveButton.GetComponent<Button>();

		GameObject moveText = moveButton.transform.FindChild("Text").gameObject;
		// The move button is only usable when moveRefreshTimer is exactly 0; any other value shows
		// the wait text with the raw timer value, for example "Wait 15s..." right after moveTower.
		if(moveRefreshTimer == 0) {
			moveButtonComp.GetComponent<Image> ().sprite = buttonBlue;
			moveButton.GetComponent<Button>().enabled = true;
			moveText.GetComponent<Text>().text = "Move Tower";
		} else {
			moveButtonComp.GetComponent<Image> ().sprite = buttonGrey;
			moveButton.GetComponent<Button>().enabled = false;
			moveText.GetComponent<Text>().text = "Move Tower\nWait " + moveRefreshTimer + "s...";
		}
		// When the current tier is 21 the move button is forced grey and disabled with "N/A",
		// overriding whatever the timer check set just above.
		if(GameManager.Instance.currentTier == 21) { //special
			moveButtonComp.GetComponent<Image> ().sprite = buttonGrey;
			moveButton.GetComponent<Button>().enabled = false;
			moveText.GetComponent<Text>().text = "Move Tower\nN/A";
		}

		GameObject exitButton = popupTowerName.transform.FindChild ("Exit Button").gameObject;

		// During the tutorial every interactive control, including the exit button, is disabled,
		// overriding the enable decisions made earlier. Outside the tutorial only the multiplier
		// buttons and exit are re-enabled here; the skill, upgrade and move buttons keep the
		// states set above.
		if(GameManager.Instance.firstPlay == 1) { //we're in the tutorial? lock skill upgrades and exit button
			exitButton.GetComponent<Button>().enabled = false;
			skillButton.GetComponent<Button>().enabled = false;
			skillButton2.GetComponent<Button>().enabled = false;
			buttonX1SkillMenu.GetComponent<Button>().enabled = false;
			buttonX25SkillMenu.GetComponent<Button>().enabled = false;
			buttonX100SkillMenu.GetComponent<Button>().enabled = false;
			buttonXMaxSkillMenu.GetComponent<Button>().enabled = false;
			skillUpgLvlButton.GetComponent<Button>().enabled = false;
			moveButton.GetComponent<Button>().enabled = false;
		} else { //I don't think we want to enable the move button here, the player can toggle it in-game
			buttonX1SkillMenu.GetComponent<Button>().enabled = true;
			buttonX25SkillMenu.GetComponent<Button>().enabled = true;
			buttonX100SkillMenu.GetComponent<Button>().enabled = true;
			buttonXMaxSkillMenu.GetComponent<Button>().enabled = true;
			exitButton.GetComponent<Button>().enabled = true;
		}
	}

	/// <summary>
	/// Returns skill 1's duration in seconds for a row: a per-tower base, plus that tower's
	/// equipment skill length, plus 0.1 per aura8Level and 0.25 per bpEnchantmentsLevel. For
	/// example, row 4 with skillLength 2, aura level 3 and enchantment level 2 gives 30 + 2 + 0.3 +
	/// 0.5 = 32.8.
	/// </summary>
	public float getSkill1TimeActive(int towerNum) {
		float returnNum = 0f;
		bool fixedDuration = false;
		switch (towerNum) {
		// Row 0 and out-of-range rows skip the switch body but still reach the two global bonuses
		// below, so they return only the aura and enchantment sum rather than 0.
		case 0:
			break;
		case 1: 
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower1Equip.skillLength;
			break;
		case 2:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower2Equip.skillLength;
			break;
		case 3:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower3Equip.skillLength;
			break;
		case 4:
			returnNum = 30f;
			returnNum += EquipmentManager.Instance.tower4Equip.skillLength;
			break;
		case 5:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower5Equip.skillLength;
			break;
		case 6:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower6Equip.skillLength;
			break;
		case 7:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower7Equip.skillLength;
			break;
		case 8:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower8Equip.skillLength;
			break;
		case 9:
			returnNum = 30f;
			returnNum += EquipmentManager.Instance.tower9Equip.skillLength;
			break;
		case 10:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower10Equip.skillLength;
			break;
		case 11:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower11Equip.skillLength;
			break;
		case 12:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower12Equip.skillLength;
			break;
		case 13:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower13Equip.skillLength;
			break;
		case 14:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower14Equip.skillLength;
			break;
		case 15:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower15Equip.skillLength;
			break;
		case 16:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower16Equip.skillLength;
			break;
		// Row 17 is marked fixed, so the final check replaces the whole sum with 5 and its
		// equipment and global bonuses have no effect.
		case 17:
			returnNum = 5f;
			returnNum += EquipmentManager.Instance.tower17Equip.skillLength;
			fixedDuration = true;
			break;
		case 18:
			returnNum = 10f;
			returnNum += EquipmentManager.Instance.tower18Equip.skillLength;
			break;
		case 19:
			returnNum = 30f;
			returnNum += EquipmentManager.Instance.tower19Equip.skillLength;
			break;
		case 20:
			returnNum = 10f;
			returnNum += EquipmentManager.Instance.tower20Equip.skillLength;
			break;
		default:
			break;
		}
		// Both global bonuses are added to every row, including rows whose result the fixed check
		// then discards.
		returnNum += 0.1f * GameManager.Instance.aura8Level; //booster aura
		returnNum += 0.25f * GameManager.Instance.bpEnchantmentsLevel;
		// Applied last so a fixed-duration skill returns exactly 5 seconds whatever bonuses were
		// summed before it.
		if(fixedDuration) {
			returnNum = 5f;
		}
		return returnNum;
	}

	/// <summary>
	/// Same formula as getSkill1TimeActive but with the second skill's base values. Here row 5 has
	/// the 30-second base, and rows 18, 19 and 20 are fixed at 5 seconds.
	/// </summary>
	public float getSkill2TimeActive(int towerNum) {
		float returnNum = 0f;
		bool fixedDuration = false;
		switch (towerNum) {
		// As in the first-skill method, row 0 and unknown rows fall through to return just the
		// aura and enchantment bonus.
		case 0:
			break;
		case 1: 
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower1Equip.skillLength;
			break;
		case 2:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower2Equip.skillLength;
			break;
		case 3:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower3Equip.skillLength;
			break;
		case 4:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower4Equip.skillLength;
			break;
		case 5:
			returnNum = 30f;
			returnNum += EquipmentManager.Instance.tower5Equip.skillLength;
			break;
		case 6:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower6Equip.skillLength;
			break;
		case 7:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower7Equip.skillLength;
			break;
		case 8:
			returnNum = 4f;
			returnNum += EquipmentManager.Instance.tower8Equip.skillLength;
			break;
		case 9:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower9Equip.skillLength;
			break;
		case 10:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower10Equip.skillLength;
			break;
		case 11:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower11Equip.skillLength;
			break;
		case 12:
			returnNum = 6f;
			returnNum += EquipmentManager.Instance.tower12Equip.skillLength;
			break;
		case 13:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower13Equip.skillLength;
			break;
		case 14:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower14Equip.skillLength;
			break;
		case 15:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower15Equip.skillLength;
			break;
		case 16:
			returnNum = 8f;
			returnNum += EquipmentManager.Instance.tower16Equip.skillLength;
			break;
		case 17:
			returnNum = 10f;
			returnNum += EquipmentManager.Instance.tower17Equip.skillLength;
			break;
		// Rows 18 to 20 add equipment length only for the fixed check to discard it, so their
		// second skill always lasts 5 seconds; with skillLength 3 and aura level 4, row 19 still
		// returns 5, not 8.4.
		case 18:
			returnNum = 5f;
			returnNum += EquipmentManager.Instance.tower18Equip.skillLength;
			fixedDuration = true;
			break;
		case 19:
			returnNum = 5f;
			returnNum += EquipmentManager.Instance.tower19Equip.skillLength;
			fixedDuration = true;
			break;
		case 20:
			returnNum = 5f;
			returnNum += EquipmentManager.Instance.tower20Equip.skillLength;
			fixedDuration = true;
			break;
		default:
			break;
		}
		// These bonuses lengthen every non-fixed second skill; for example, row 9 with no
		// equipment bonus, aura level 5 and enchantment level 1 gives 6 + 0.5 + 0.25 = 6.75.
		returnNum += 0.1f * GameManager.Instance.aura8Level; //booster aura
		returnNum += 0.25f * GameManager.Instance.bpEnchantmentsLevel;
		// The override runs after all additions, which is what makes the fixed rows ignore every
		// bonus.
		if(fixedDuration) {
			returnNum = 5f;
		}
		return returnNum;
	}

}
