/*
 * Handles the placing and moving of towers on numbered map slots, and keeps twenty per-spot fields
 * in GameManager in step with the scene. showTowerSlots shows the empty slots. slotClicked
 * previews the chosen tower on a slot and opens a confirm panel. confirmPlacementClicked or
 * deniedPlacementClicked then closes that flow. Shared state carries the choice between these
 * calls: rowClicked for a new tower, isMovingTower, savedMovingTower, savedMovingTowerNum and
 * savedMovingSlotNum for a move, and savedTowerClicked and savedTowerSlotClicked for the pending
 * slot. preloadTowers rebuilds the scene from the stored spot fields, with 0 marking an empty
 * spot.
 */
using System;
using UnityEngine;

public partial class TowerManager : MonoBehaviour {

	/// <summary>
	/// Shows only the slots whose matching GameManager spot field is 0. A slot is matched by its
	/// GameObject name ("TowerSlot_01" to "TowerSlot_20"), not by its index in towerSlots. Slots
	/// that are already occupied are left in whatever active state they had and are never switched
	/// off here.
	/// </summary>
	void showTowerSlots() {

		// Closes other UI first, so the slot picker is the only open view.
		UIManager.Instance.closeEverything ();
		// Each slot is checked against all twenty names. A slot whose name matches none of them
		// stays as it is.
		foreach (GameObject g in towerSlots) {
			if (g.name == "TowerSlot_01" && GameManager.Instance.towerAtSpot1 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_02" && GameManager.Instance.towerAtSpot2 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_03" && GameManager.Instance.towerAtSpot3 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_04" && GameManager.Instance.towerAtSpot4 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_05" && GameManager.Instance.towerAtSpot5 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_06" && GameManager.Instance.towerAtSpot6 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_07" && GameManager.Instance.towerAtSpot7 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_08" && GameManager.Instance.towerAtSpot8 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_09" && GameManager.Instance.towerAtSpot9 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_10" && GameManager.Instance.towerAtSpot10 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_11" && GameManager.Instance.towerAtSpot11 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_12" && GameManager.Instance.towerAtSpot12 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_13" && GameManager.Instance.towerAtSpot13 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_14" && GameManager.Instance.towerAtSpot14 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_15" && GameManager.Instance.towerAtSpot15 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_16" && GameManager.Instance.towerAtSpot16 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_17" && GameManager.Instance.towerAtSpot17 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_18" && GameManager.Instance.towerAtSpot18 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_19" && GameManager.Instance.towerAtSpot19 == 0) {
				g.SetActive (true);
			}
			if (g.name == "TowerSlot_20" && GameManager.Instance.towerAtSpot20 == 0) {
				g.SetActive (true);
			}
		}
		GameObject[] lockedButtons;
		// Every object tagged "ButtonLock" found at this moment loses its Button component's
		// interactivity. Nothing in this method turns those buttons back on.
		lockedButtons = GameObject.FindGameObjectsWithTag ("ButtonLock");
		foreach (GameObject g in lockedButtons) {
			g.GetComponent<UnityEngine.UI.Button>().enabled = false;
		}
	} //end showTowerSlots

	/// <summary>
	/// Previews a tower on the clicked slot and opens the confirm panel. A new placement takes
	/// towers[rowClicked]. A move takes the tower and number saved when the move began. The chosen
	/// tower and slot are stored so that the confirm or deny handler can finish the action.
	/// </summary>
	public void slotClicked(GameObject slot) {

		GameObject towerGo = null;
		int towerNum = 0;

		// rowClicked doubles as the tower number, which is the index into towers, so it must
		// already be set before a new placement reaches this method.
		if (isMovingTower == false) {
			towerGo = towers [rowClicked];
			towerNum = rowClicked;
		} else {
			towerGo = savedMovingTower;
			towerNum = savedMovingTowerNum;
		}

		// Some models are lowered so they sit on the slot: Snowblower and Flamethrower by 0.15
		// units, Rocket Turret by 0.75 units, and every other tower uses the slot position as is.
		// The same offsets appear in deniedPlacementClicked and loadTowerPos, so changing one
		// means changing all three.
		if(towerGo.name == "Snowblower") {
			towerGo.transform.position = slot.transform.position - new Vector3 (0f, 0.15f, 0f);
		} else if(towerGo.name == "Flamethrower") {
			towerGo.transform.position = slot.transform.position - new Vector3 (0f, 0.15f, 0f);
		} else if(towerGo.name == "Rocket Turret") {
			towerGo.transform.position = slot.transform.position - new Vector3 (0f, 0.75f, 0f);

		} else {
			towerGo.transform.position = slot.transform.position;
		}
		towerGo.SetActive (true);
		// The range indicator is expected under the child path "Range Parent/Range". If that path
		// is missing, FindChild returns null and reading .gameObject throws.
		GameObject rangeParent = towerGo.transform.FindChild ("Range Parent").gameObject;
		GameObject rangeGo = rangeParent.transform.FindChild ("Range").gameObject;
		// The range is doubled because the indicator is scaled as a diameter. For example, a range
		// of 2.5 gives a scale of (5, 0, 5), and the zero Y keeps the indicator flat.
		float scaleAmt = getTowerRange (towerNum) * 2;
		rangeGo.transform.localScale = new Vector3 (scaleAmt, 0f, scaleAmt);

		// These two fields are what confirmPlacementClicked and deniedPlacementClicked read, so
		// they must be set before the panel can be answered.
		savedTowerClicked = towerGo;
		savedTowerSlotClicked = slot;

		// The panel is placed on the side opposite the tower so it does not cover it. A tower at x
		// = -2 (or exactly 0) puts the panel at +305, and a tower at x = 3 puts it at -305.
		if (savedTowerClicked.transform.position.x <= 0f) {
			confirmTowerPanel.transform.localPosition = new Vector3 (305f, 0f, 0f);
		} else {
			confirmTowerPanel.transform.localPosition = new Vector3 (-305f, 0f, 0f);
		}

		// Shows the dimming background and the panel, and locks other buttons so no second action
		// can start while a placement is pending.
		UIManager.Instance.blackBg.SetActive (true);
		confirmTowerPanel.SetActive (true);
		UIManager.Instance.lockButtons ();

		GameObject deniedButton = confirmTowerPanel.transform.FindChild ("ButtonNo").gameObject;
		GameObject tutorialArrow = confirmTowerPanel.transform.FindChild ("Arrow1").gameObject;
		// When firstPlay is 1, the No button is disabled and a guide arrow is shown, which forces
		// the player to confirm. Otherwise both are restored, because the panel object is reused
		// across calls.
		if (GameManager.Instance.firstPlay == 1) {
			deniedButton.GetComponent<UnityEngine.UI.Button> ().enabled = false;
			tutorialArrow.SetActive (true);
		} else {
			deniedButton.GetComponent<UnityEngine.UI.Button> ().enabled = true;
			tutorialArrow.SetActive (false);
		}

		// All slots are hidden once one is picked, including the slot the tower now sits on.
		foreach (GameObject g in towerSlots) {
			g.SetActive (false);
		}

	} //end slotClicked

	/// <summary>
	/// Commits the pending placement or move into GameManager, then resets all shared selection
	/// state. tempRow uses the same new-versus-move choice as slotClicked so the effect spawns at
	/// the right tower.
	/// </summary>
	public void confirmPlacementClicked() {

		int tempRow = 0;
		if (isMovingTower == false) {
			tempRow = rowClicked;
		} else {
			tempRow = savedMovingTowerNum;
		}

		// The build effect is a fresh instance at the tower's position. It is destroyed after 2
		// seconds whether or not the particles have finished.
		GameObject tempBuildParticles = Instantiate (buildParticles);
		ParticleSystem tempPs = tempBuildParticles.GetComponent<ParticleSystem> ();
		tempPs.transform.position = towers [tempRow].transform.position;
		tempPs.Play ();
		Destroy (tempBuildParticles, 2f);
		SoundManager.Instance.playSpawn ();

		// For a new tower, the slot chosen by name gets rowClicked, and the tower's tier, level
		// and mana are initialised. In the move branch below, the first spot that holds the moving
		// tower's number is cleared before the new slot is written. That order matters: if the
		// write came first, the search could clear the new slot when it is lower numbered than the
		// old one, or when the tower is dropped back onto its own slot.
		if (isMovingTower == false) {
			//Save tower to its placed slot
			if (savedTowerSlotClicked.name == "TowerSlot_01") {
				GameManager.Instance.towerAtSpot1 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_02") {
				GameManager.Instance.towerAtSpot2 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_03") {
				GameManager.Instance.towerAtSpot3 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_04") {
				GameManager.Instance.towerAtSpot4 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_05") {
				GameManager.Instance.towerAtSpot5 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_06") {
				GameManager.Instance.towerAtSpot6 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_07") {
				GameManager.Instance.towerAtSpot7 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_08") {
				GameManager.Instance.towerAtSpot8 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_09") {
				GameManager.Instance.towerAtSpot9 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_10") {
				GameManager.Instance.towerAtSpot10 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_11") {
				GameManager.Instance.towerAtSpot11 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_12") {
				GameManager.Instance.towerAtSpot12 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_13") {
				GameManager.Instance.towerAtSpot13 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_14") {
				GameManager.Instance.towerAtSpot14 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_15") {
				GameManager.Instance.towerAtSpot15 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_16") {
				GameManager.Instance.towerAtSpot16 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_17") {
				GameManager.Instance.towerAtSpot17 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_18") {
				GameManager.Instance.towerAtSpot18 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_19") {
				GameManager.Instance.towerAtSpot19 = rowClicked;
			} else if (savedTowerSlotClicked.name == "TowerSlot_20") {
				GameManager.Instance.towerAtSpot20 = rowClicked;
			}

			// The tower takes the current tier before currentTier is raised below. For example,
			// with currentTier at 3 this tower gets tier 3 and the next new tower gets tier 4.
			// Every new tower starts at level 1 with full mana. A rowClicked outside 1 to 20 skips
			// this setup but still reaches the gold and tier changes below.
			switch (rowClicked) {
			case 1:
				GameManager.Instance.tower1Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower1Level = 1;
				GameManager.Instance.tower1CurrentMana = getTowerMaxMana (1);
				break;
			case 2:
				GameManager.Instance.tower2Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower2Level = 1;
				GameManager.Instance.tower2CurrentMana = getTowerMaxMana (2);
				break;
			case 3:
				GameManager.Instance.tower3Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower3Level = 1;
				GameManager.Instance.tower3CurrentMana = getTowerMaxMana (3);
				break;
			case 4:
				GameManager.Instance.tower4Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower4Level = 1;
				GameManager.Instance.tower4CurrentMana = getTowerMaxMana (4);
				break;
			case 5:
				GameManager.Instance.tower5Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower5Level = 1;
				GameManager.Instance.tower5CurrentMana = getTowerMaxMana (5);
				break;
			case 6:
				GameManager.Instance.tower6Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower6Level = 1;
				GameManager.Instance.tower6CurrentMana = getTowerMaxMana (6);
				break;
			case 7:
				GameManager.Instance.tower7Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower7Level = 1;
				GameManager.Instance.tower7CurrentMana = getTowerMaxMana (7);
				break;
			case 8:
				GameManager.Instance.tower8Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower8Level = 1;
				GameManager.Instance.tower8CurrentMana = getTowerMaxMana (8);
				break;
			case 9:
				GameManager.Instance.tower9Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower9Level = 1;
				GameManager.Instance.tower9CurrentMana = getTowerMaxMana (9);
				break;
			case 10:
				GameManager.Instance.tower10Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower10Level = 1;
				GameManager.Instance.tower10CurrentMana = getTowerMaxMana (10);
				break;
			case 11:
				GameManager.Instance.tower11Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower11Level = 1;
				GameManager.Instance.tower11CurrentMana = getTowerMaxMana (11);
				break;
			case 12:
				GameManager.Instance.tower12Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower12Level = 1;
				GameManager.Instance.tower12CurrentMana = getTowerMaxMana (12);
				break;
			case 13:
				GameManager.Instance.tower13Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower13Level = 1;
				GameManager.Instance.tower13CurrentMana = getTowerMaxMana (13);
				break;
			case 14:
				GameManager.Instance.tower14Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower14Level = 1;
				GameManager.Instance.tower14CurrentMana = getTowerMaxMana (14);
				break;
			case 15:
				GameManager.Instance.tower15Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower15Level = 1;
				GameManager.Instance.tower15CurrentMana = getTowerMaxMana (15);
				break;
			case 16:
				GameManager.Instance.tower16Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower16Level = 1;
				GameManager.Instance.tower16CurrentMana = getTowerMaxMana (16);
				break;
			case 17:
				GameManager.Instance.tower17Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower17Level = 1;
				GameManager.Instance.tower17CurrentMana = getTowerMaxMana (17);
				break;
			case 18:
				GameManager.Instance.tower18Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower18Level = 1;
				GameManager.Instance.tower18CurrentMana = getTowerMaxMana (18);
				break;
			case 19:
				GameManager.Instance.tower19Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower19Level = 1;
				GameManager.Instance.tower19CurrentMana = getTowerMaxMana (19);
				break;
			case 20:
				GameManager.Instance.tower20Tier = GameManager.Instance.currentTier;
				GameManager.Instance.tower20Level = 1;
				GameManager.Instance.tower20CurrentMana = getTowerMaxMana (20);
				break;
			}

			// Charges the level-1 cost of this tower. No balance check is made in this method.
			GameManager.Instance.goldAmt -= getTowerCost (rowClicked, 1);
			GameManager.Instance.currentTier++;

			// Runs after the gold and tier changes so that it sees the updated values.
			updateBaseNumbers ();
		} else {
			//Search and destroy what slot the tower was in before
			if (GameManager.Instance.towerAtSpot1 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot1 = 0;
			} else if (GameManager.Instance.towerAtSpot2 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot2 = 0;
			} else if (GameManager.Instance.towerAtSpot3 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot3 = 0;
			} else if (GameManager.Instance.towerAtSpot4 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot4 = 0;
			} else if (GameManager.Instance.towerAtSpot5 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot5 = 0;
			} else if (GameManager.Instance.towerAtSpot6 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot6 = 0;
			} else if (GameManager.Instance.towerAtSpot7 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot7 = 0;
			} else if (GameManager.Instance.towerAtSpot8 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot8 = 0;
			} else if (GameManager.Instance.towerAtSpot9 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot9 = 0;
			} else if (GameManager.Instance.towerAtSpot10 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot10 = 0;
			} else if (GameManager.Instance.towerAtSpot11 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot11 = 0;
			} else if (GameManager.Instance.towerAtSpot12 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot12 = 0;
			} else if (GameManager.Instance.towerAtSpot13 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot13 = 0;
			} else if (GameManager.Instance.towerAtSpot14 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot14 = 0;
			} else if (GameManager.Instance.towerAtSpot15 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot15 = 0;
			} else if (GameManager.Instance.towerAtSpot16 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot16 = 0;
			} else if (GameManager.Instance.towerAtSpot17 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot17 = 0;
			} else if (GameManager.Instance.towerAtSpot18 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot18 = 0;
			} else if (GameManager.Instance.towerAtSpot19 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot19 = 0;
			} else if (GameManager.Instance.towerAtSpot20 == savedMovingTowerNum) {
				GameManager.Instance.towerAtSpot20 = 0;
			}
			//Save tower to its placed slot
			if (savedTowerSlotClicked.name == "TowerSlot_01") {
				GameManager.Instance.towerAtSpot1 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_02") {
				GameManager.Instance.towerAtSpot2 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_03") {
				GameManager.Instance.towerAtSpot3 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_04") {
				GameManager.Instance.towerAtSpot4 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_05") {
				GameManager.Instance.towerAtSpot5 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_06") {
				GameManager.Instance.towerAtSpot6 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_07") {
				GameManager.Instance.towerAtSpot7 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_08") {
				GameManager.Instance.towerAtSpot8 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_09") {
				GameManager.Instance.towerAtSpot9 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_10") {
				GameManager.Instance.towerAtSpot10 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_11") {
				GameManager.Instance.towerAtSpot11 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_12") {
				GameManager.Instance.towerAtSpot12 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_13") {
				GameManager.Instance.towerAtSpot13 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_14") {
				GameManager.Instance.towerAtSpot14 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_15") {
				GameManager.Instance.towerAtSpot15 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_16") {
				GameManager.Instance.towerAtSpot16 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_17") {
				GameManager.Instance.towerAtSpot17 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_18") {
				GameManager.Instance.towerAtSpot18 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_19") {
				GameManager.Instance.towerAtSpot19 = savedMovingTowerNum;
			} else if (savedTowerSlotClicked.name == "TowerSlot_20") {
				GameManager.Instance.towerAtSpot20 = savedMovingTowerNum;
			}
			// Only a move sets this timer; deniedPlacementClicked sets it back to 0.
			moveRefreshTimer = 15;
		}

		// Undoes the UI lock and the overlay that slotClicked set up.
		UIManager.Instance.unlockButtons ();
		UIManager.Instance.blackBg.SetActive (false);
		confirmTowerPanel.SetActive (false);

		// All selection and move state is cleared so the next placement starts fresh. rowClicked =
		// 0 also means "no tower chosen", because 0 is the empty marker in the spot fields.
		savedTowerClicked = null;
		savedTowerSlotClicked = null;
		hideTowerRange ();
		rowClicked = 0;
		savedMovingTowerNum = 0;
		savedMovingSlotNum = 0;
		savedMovingTower = null;
		isMovingTower = false;

		// During first play the tutorial moves on only after a confirmed placement.
		if (GameManager.Instance.firstPlay == 1) {
			UIManager.Instance.doTutorial ();
		}

	} //end confirmPlacementClicked

	/// <summary>
	/// Cancels the pending action. A new tower's preview is hidden again. A moved tower goes back
	/// to the slot it came from, and its spot field is left untouched because
	/// confirmPlacementClicked was never reached.
	/// </summary>
	public void deniedPlacementClicked() {

		UIManager.Instance.unlockButtons ();
		UIManager.Instance.blackBg.SetActive (false);
		confirmTowerPanel.SetActive (false);

		// This check must run before isMovingTower is reset below.
		if (isMovingTower == false) {
			savedTowerClicked.SetActive (false);
		}

		// savedTowerClicked is cleared only after its SetActive call above.
		savedTowerClicked = null;
		savedTowerSlotClicked = null;
		hideTowerRange ();
		rowClicked = 0;

		//Send tower back to original spot
		if (isMovingTower == true) {
			// savedMovingSlotNum counts from 1, so slot 1 is towerSlots[0]. This relies on
			// towerSlots being ordered by slot number. A value of 0 here would index -1 and throw.
			GameObject originalSlot = towerSlots [savedMovingSlotNum-1];
			if(savedMovingTower.name == "Snowblower") {
				savedMovingTower.transform.position = originalSlot.transform.position - new Vector3 (0f, 0.15f, 0f);
			} else if(savedMovingTower.name == "Flamethrower") {
				savedMovingTower.transform.position = originalSlot.transform.position - new Vector3 (0f, 0.15f, 0f);
			} else if(savedMovingTower.name == "Rocket Turret") {
				savedMovingTower.transform.position = originalSlot.transform.position - new Vector3 (0f, 0.75f, 0f);
			} else {
				savedMovingTower.transform.position = originalSlot.transform.position;
			}
		}
		// The move fields are reset after the tower is put back, because the return step above
		// reads them.
		savedMovingTowerNum = 0;
		savedMovingSlotNum = 0;
		savedMovingTower = null;
		isMovingTower = false;
		// The slot objects hidden by slotClicked are not shown again here.
		moveRefreshTimer = 0;
	} //end deniedPlacementClicked

	/// <summary>
	/// Returns the slot position with the same per-model offset as slotClicked, so towers restored
	/// on load sit exactly as they did when placed.
	/// </summary>
	Vector3 loadTowerPos(GameObject newTower,GameObject slot) {

		Vector3 temp = slot.transform.position;

		if(newTower.name == "Snowblower") {
			temp = slot.transform.position - new Vector3 (0f, 0.15f, 0f);
		} else if(newTower.name == "Flamethrower") {
			temp = slot.transform.position - new Vector3 (0f, 0.15f, 0f);
		} else if(newTower.name == "Rocket Turret") {
			temp = slot.transform.position - new Vector3 (0f, 0.75f, 0f);
		}

		return temp;
	}

	/// <summary>
	/// Puts every stored tower back on its slot, for example after loading saved data. Spot N is
	/// paired with towerSlots[N-1] by array order, while showTowerSlots and confirmPlacementClicked
	/// find slots by name, so the array order must match the slot names. Spots holding 0 are
	/// skipped. Any positive value is used directly as an index into towers.
	/// </summary>
	public void preloadTowers() {
		//Tower 1
		if (GameManager.Instance.towerAtSpot1 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot1];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [0]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot2 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot2];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [1]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot3 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot3];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [2]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot4 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot4];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [3]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot5 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot5];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [4]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot6 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot6];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [5]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot7 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot7];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [6]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot8 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot8];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [7]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot9 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot9];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [8]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot10 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot10];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [9]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot11 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot11];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [10]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot12 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot12];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [11]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot13 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot13];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [12]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot14 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot14];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [13]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot15 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot15];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [14]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot16 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot16];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [15]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot17 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot17];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [16]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot18 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot18];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [17]);
			tempTower.SetActive (true);
		}
		if (GameManager.Instance.towerAtSpot19 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot19];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [18]);
			tempTower.SetActive (true);
		}
		// A tower number stored in two spots would be moved twice, and it ends up at the later
		// spot.
		if (GameManager.Instance.towerAtSpot20 > 0) {
			GameObject tempTower = towers [GameManager.Instance.towerAtSpot20];
			tempTower.transform.position = loadTowerPos(tempTower,towerSlots [19]);
			tempTower.SetActive (true);
		}
	}

}
