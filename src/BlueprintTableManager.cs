/*
 * Builds and refreshes a scrollable table of the player's blueprints, reading every level from
 * GameManager.Instance. getCurrentBlueprints rebuilds the table whenever the object starts or is
 * enabled: it clears the old cells, gathers a key string for each blueprint whose level is above
 * zero, and creates one named cell per key. updateTable then fills each cell's text, icon, cost
 * and button state, plus the "Purchase New" header. It runs after each rebuild, after each
 * upgrade, and once a second from Update. upgradeBlueprintClicked and newBlueprintButtonClicked
 * spend gems and change GameManager state, so the table always shows live values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BlueprintTableManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake so that BlueprintUpgradeButton and other scripts can reach the table without a
	/// scene reference; only the most recently awakened instance is kept.
	/// </summary>
	public static BlueprintTableManager Instance;

	/// <summary>
	/// Container for the header and the cells; the children at index 0 and 1, and any child named
	/// "Blueprint List", survive each rebuild, and new cells are appended after them.
	/// </summary>
	public GameObject tableCellParent;
	public GameObject tableCellPrefab;
	/// <summary>
	/// Button skins: blue marks an affordable purchase, green marks an affordable upgrade, and grey
	/// marks a button that is unaffordable or at max; the Left/Right variants skin the end caps.
	/// </summary>
	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonBlue;
	public Sprite buttonLeftGreen;
	public Sprite buttonLeftGrey;
	public Sprite buttonLeftBlue;
	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;
	public Sprite buttonRightBlue;
	/// <summary>
	/// Icons chosen in updateTable by matching the cell name to a blueprint key.
	/// </summary>
	public Sprite bpHeavyAssaultSprite;
	public Sprite bpAssassinBladeSprite;
	public Sprite bpEvilEyesSprite;
	public Sprite bpLockedOnSprite;
	public Sprite bpMysticStaffSprite;
	public Sprite bpShamansSpiritSprite;
	public Sprite bpEnchantmentsSprite;
	public Sprite bpMagicStoneSprite;
	public Sprite bpInvigorateSprite;
	public Sprite bpRetentionSprite;
	public Sprite bpPillageSprite;
	public Sprite bpRagsToRichesSprite;
	public Sprite bpFavoredSprite;
	public Sprite bpFortuitousSprite;
	public Sprite bpOpulenceSprite;
	public Sprite bpNegotiatorSprite;
	public Sprite bpDeceptionSprite;
	public Sprite bpFearTacticsSprite;
	public Sprite bpTreasureHunterSprite;
	public Sprite bpBusinessmanSprite;
	public Sprite bpPreservationSprite;
	/// <summary>
	/// Keys of owned blueprints, rebuilt by getCurrentBlueprints in the fixed order of its checks;
	/// its Count also decides whether the purchase button shows Max.
	/// </summary>
	public List<string> blueprintHaveList = new List<string>();
	/// <summary>
	/// One instantiated cell per entry of blueprintHaveList, in the same order; updateTable walks
	/// this list rather than the parent's children.
	/// </summary>
	public List<GameObject> blueprintTableList = new List<GameObject>();
	/// <summary>
	/// Two further table entries placed after the last cell by getCurrentBlueprints, 420 units
	/// apart.
	/// </summary>
	public GameObject listBlueprints1;
	public GameObject listBlueprints2;
	/// <summary>
	/// Seconds since the last periodic updateTable call.
	/// </summary>
	private float refreshTimer = 0.0f;

	void Awake() {
		BlueprintTableManager.Instance = this;
	}
	
	void Start () {
		getCurrentBlueprints ();
	}

	/// <summary>
	/// Runs every time the panel becomes active, so blueprints gained while it was hidden show up;
	/// on the first activation it runs before Start, so the table is built twice.
	/// </summary>
	void OnEnable() {
		getCurrentBlueprints ();
	}

	/// <summary>
	/// Deletes the previous cells, rebuilds the owned-key list, lays out one cell per key at a
	/// spacing of 420, then resizes the parent and calls updateTable. All later lookups depend on
	/// each cell's name being exactly its key string.
	/// </summary>
	void getCurrentBlueprints() {
		int childCount = tableCellParent.transform.childCount;
		// Starting at index 2 keeps the first two children; Destroy is deferred to the end of the
		// frame, so childCount and the indexes stay valid while the loop runs.
		for (int i = 2; i < childCount; i++) {
			GameObject child = tableCellParent.transform.GetChild (i).gameObject;
			if (child != null) {
				if (child.name != "Blueprint List") {
					GameObject.Destroy (tableCellParent.transform.GetChild (i).gameObject);
				}
			}
		}

		// Cleared before refilling, so repeated calls never duplicate keys.
		blueprintHaveList.Clear ();

		// Each key string must match the branches in updateTable and upgradeBlueprintClicked
		// exactly; a blueprint whose level is 0 gets no cell and so cannot be upgraded from this
		// table.
		if (GameManager.Instance.bpHeavyAssaultLevel > 0) {
			blueprintHaveList.Add ("bpHeavyAssaultLevel");
		}
		if (GameManager.Instance.bpAssassinBladeLevel > 0) {
			blueprintHaveList.Add ("bpAssassinBladeLevel");
		}
		if (GameManager.Instance.bpEvilEyesLevel > 0) {
			blueprintHaveList.Add ("bpEvilEyesLevel");
		}
		if (GameManager.Instance.bpLockedOnLevel > 0) {
			blueprintHaveList.Add ("bpLockedOnLevel");
		}
		if (GameManager.Instance.bpMysticStaffLevel > 0) {
			blueprintHaveList.Add ("bpMysticStaffLevel");
		}
		if (GameManager.Instance.bpShamansSpiritLevel > 0) {
			blueprintHaveList.Add ("bpShamansSpiritLevel");
		}
		if (GameManager.Instance.bpEnchantmentsLevel > 0) {
			blueprintHaveList.Add ("bpEnchantmentsLevel");
		}
		if (GameManager.Instance.bpMagicStoneLevel > 0) {
			blueprintHaveList.Add ("bpMagicStoneLevel");
		}
		if (GameManager.Instance.bpInvigorateLevel > 0) {
			blueprintHaveList.Add ("bpInvigorateLevel");
		}
		if (GameManager.Instance.bpRetentionLevel > 0) {
			blueprintHaveList.Add ("bpRetentionLevel");
		}
		if (GameManager.Instance.bpOpulenceLevel > 0) {
			blueprintHaveList.Add ("bpOpulenceLevel");
		}
		if (GameManager.Instance.bpPillageLevel > 0) {
			blueprintHaveList.Add ("bpPillageLevel");
		}
		if (GameManager.Instance.bpRagsToRichesLevel > 0) {
			blueprintHaveList.Add ("bpRagsToRichesLevel");
		}
		if (GameManager.Instance.bpFavoredLevel > 0) {
			blueprintHaveList.Add ("bpFavoredLevel");
		}
		if (GameManager.Instance.bpFortuitousLevel > 0) {
			blueprintHaveList.Add ("bpFortuitousLevel");
		}
		if (GameManager.Instance.bpBusinessmanLevel > 0) {
			blueprintHaveList.Add ("bpBusinessmanLevel");
		}
		if (GameManager.Instance.bpNegotiatorLevel > 0) {
			blueprintHaveList.Add ("bpNegotiatorLevel");
		}
		if (GameManager.Instance.bpDeceptionLevel > 0) {
			blueprintHaveList.Add ("bpDeceptionLevel");
		}
		if (GameManager.Instance.bpFearTacticsLevel > 0) {
			blueprintHaveList.Add ("bpFearTacticsLevel");
		}
		if (GameManager.Instance.bpPreservationLevel > 0) {
			blueprintHaveList.Add ("bpPreservationLevel");
		}
		if (GameManager.Instance.bpTreasureHunterLevel > 0) {
			blueprintHaveList.Add ("bpTreasureHunterLevel");
		}

		// The old GameObjects were destroyed above, so only the references are dropped here.
		blueprintTableList.Clear ();
		// Width starts at three 420-wide slots and grows by 420 per cell. With 2 blueprints the
		// cells sit at x 420 and 840, listBlueprints1 at 1260, listBlueprints2 at 1680, and the
		// width is 2100.
		float tableWidth = (420 * 3);
		int newCellPosX = 420;
		if (blueprintHaveList.Count > 0) {
			for (int i = 0; i < blueprintHaveList.Count; i++) {
				GameObject cell = Instantiate (tableCellPrefab);
				// The cell name doubles as the blueprint key; BlueprintUpgradeButton reads it from
				// its parent and updateTable matches it.
				cell.name = blueprintHaveList[i];
				// Passing false keeps the prefab's local layout instead of preserving its world
				// position, so only x needs setting below.
				cell.transform.SetParent (tableCellParent.transform, false);
				Vector3 cellPos = cell.transform.localPosition;
				cellPos.x = newCellPosX;
				cell.transform.localPosition = cellPos;
				blueprintTableList.Add (cell);
				tableWidth += 420.0f;
				newCellPosX += 420;
			}
		}

		// newCellPosX now points one slot past the last cell (420 when there are none), so the two
		// list entries always follow the cells.
		Vector3 bpListPos = listBlueprints1.transform.localPosition;
		bpListPos.x = newCellPosX;
		listBlueprints1.transform.localPosition = bpListPos;
		newCellPosX += 420;

		Vector3 bpList2Pos = listBlueprints2.transform.localPosition;
		bpList2Pos.x = newCellPosX;
		listBlueprints2.transform.localPosition = bpList2Pos;

		// Only the width changes; the height is copied from the current sizeDelta.
		tableCellParent.transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (tableWidth, tableCellParent.transform.GetComponent<RectTransform> ().sizeDelta.y);
		// Fills the freshly created cells, which are blank prefab copies until now.
		updateTable ();
	}

	void Update() {
		refreshTimer += Time.deltaTime;
		// Polling once a second keeps the affordability colours in step with gem changes made
		// elsewhere, without refreshing every frame.
		if (refreshTimer >= 1.00f) {
			// Reset to zero rather than subtracting 1, so any overshoot past one second is
			// dropped.
			refreshTimer = 0.00f;
			updateTable ();
		}
	}

	/// <summary>
	/// Recomputes every label, sprite and button state from GameManager's current values; it keeps
	/// no state between calls, so calling it extra times is harmless.
	/// </summary>
	public void updateTable() {
		// Purchase price is 25 × 1.5^(bpOnLevel − 1), truncated; for example, bpOnLevel 3 gives 25
		// × 2.25 = 56.25, shown as 56, and bpOnLevel 0 or 1 gives 25. newBlueprintButtonClicked
		// repeats this formula, so the two must change together.
		float tempAmt = 25.0f;
		if (GameManager.Instance.bpOnLevel > 1) {
			for (int i = 1; i < GameManager.Instance.bpOnLevel; i++) {
				tempAmt *= 1.50f;
			}
		}
		int gemCost = (int)tempAmt;

		// Children are found by exact name; renaming any of them in the scene or prefab makes
		// .gameObject throw on a null Transform.
		GameObject purchaseHeader = tableCellParent.transform.FindChild("Purchase New").gameObject;
		GameObject purchaseButton = purchaseHeader.transform.FindChild ("Upgrade Button").gameObject;
		GameObject purchaseLeft = purchaseButton.transform.FindChild ("Left Bg").gameObject;
		GameObject purchaseRight = purchaseButton.transform.FindChild ("Right Bg").gameObject;
		GameObject purchaseButtonTitle = purchaseButton.transform.FindChild ("Button Title").gameObject;
		GameObject purchaseButtonDesc = purchaseButton.transform.FindChild ("Button Desc").gameObject;
		GameObject purchaseButtonCost = purchaseButton.transform.FindChild ("Button Cost").gameObject;
		// 21 equals the number of level fields checked in getCurrentBlueprints, so reaching it
		// means every blueprint is owned and the button switches to Max.
		if (blueprintHaveList.Count < 21) {
			purchaseButtonTitle.GetComponent<Text> ().text = "Purchase";
			purchaseButtonDesc.GetComponent<Text> ().text = "Purchase a random new Blueprint!";
			if (GameManager.Instance.gemsAmt >= gemCost) {
				purchaseButton.GetComponent<Image> ().sprite = buttonBlue;
				purchaseLeft.GetComponent<Image> ().sprite = buttonLeftBlue;
				purchaseRight.GetComponent<Image> ().sprite = buttonRightBlue;
				// Toggling the Button component decides whether clicks fire;
				// newBlueprintButtonClicked does no gem check of its own.
				purchaseButton.GetComponent<Button> ().enabled = true;
			} else {
				purchaseButton.GetComponent<Image> ().sprite = buttonGrey;
				purchaseLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
				purchaseRight.GetComponent<Image> ().sprite = buttonRightGrey;
				purchaseButton.GetComponent<Button> ().enabled = false;
			}
			// "n0" formats with group separators and no decimals, following the current culture.
			purchaseButtonCost.GetComponent<Text> ().text = gemCost.ToString("n0");
		} else {
			purchaseButtonTitle.GetComponent<Text> ().text = "Max";
			purchaseButtonDesc.GetComponent<Text> ().text = "You have every Blueprint.";
			purchaseButton.GetComponent<Image> ().sprite = buttonGrey;
			purchaseLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
			purchaseRight.GetComponent<Image> ().sprite = buttonRightGrey;
			purchaseButton.GetComponent<Button> ().enabled = false;
			purchaseButtonCost.GetComponent<Text> ().text = "N/A";
		}

		// Each cell is filled from the branch whose key equals its name.
		foreach (GameObject b in blueprintTableList) {
			GameObject header = b.transform.FindChild ("Header").gameObject;
			GameObject title = header.transform.FindChild ("Title").gameObject;
			GameObject icon = b.transform.FindChild ("Icon").gameObject;
			GameObject level = b.transform.FindChild ("Level").gameObject;
			GameObject stat1 = b.transform.FindChild ("Stat 1").gameObject;
			GameObject stat2 = b.transform.FindChild ("Stat 2").gameObject;

			GameObject upgradeButton = b.transform.FindChild ("Upgrade Button").gameObject;
			GameObject buttonTitle = upgradeButton.transform.FindChild ("Button Title").gameObject;
			GameObject buttonCost = upgradeButton.transform.FindChild ("Button Cost").gameObject;
			GameObject buttonDesc = upgradeButton.transform.FindChild ("Button Desc").gameObject;
			GameObject buttonLeft = upgradeButton.transform.FindChild ("Left Bg").gameObject;
			GameObject buttonRight = upgradeButton.transform.FindChild ("Right Bg").gameObject;

			// If no branch matches, these defaults leave the cell with an empty title, level 0 and
			// cost 0.
			string titleStr = string.Empty;
			Sprite iconSprite = null;
			int levelInt = 0;
			string stat1Str = string.Empty;
			string stat2Str = string.Empty;
			int maxLevel = 0;
			float costStartAmt = 0.00f;
			float costMultiplierAmt = 0.00f;
			string buttonTooltip = string.Empty;
			string dmgTooltip = string.Empty;

			// Start amounts and multipliers in each branch must equal those in
			// upgradeBlueprintClicked, or the price shown will differ from the gems charged.
			// stat1Str and stat2Str are totals for the current level; the tooltips show the gain
			// from one more level.
			if (b.name == "bpHeavyAssaultLevel") {
				titleStr = "Heavy Assault";
				iconSprite = bpHeavyAssaultSprite;
				levelInt = GameManager.Instance.bpHeavyAssaultLevel;
				maxLevel = 999;
				stat1Str = "Base Dmg: +" + (25 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 20.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Base Dmg: +25%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpAssassinBladeLevel") {
				titleStr = "Assassin's Blade";
				iconSprite = bpAssassinBladeSprite;
				levelInt = GameManager.Instance.bpAssassinBladeLevel;
				maxLevel = 999;
				stat1Str = "Crit Dmg: +" + (25 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 20.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Crit Dmg: +25%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpEvilEyesLevel") {
				titleStr = "Evil Eyes";
				iconSprite = bpEvilEyesSprite;
				levelInt = GameManager.Instance.bpEvilEyesLevel;
				maxLevel = 50;
				// At level 3 this reads "Crit Chance: +1.50%" and the second stat reads "Base Dmg:
				// +21%".
				stat1Str = "Crit Chance: +" + ((0.5f * levelInt).ToString ("F2")) + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Crit Chance: +0.5%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpLockedOnLevel") {
				titleStr = "Locked On";
				iconSprite = bpLockedOnSprite;
				levelInt = GameManager.Instance.bpLockedOnLevel;
				maxLevel = 20;
				stat1Str = "Range: +" + ((0.05f * levelInt).ToString ("F2")) + "m";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 40.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Range: +0.05m";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpMysticStaffLevel") {
				titleStr = "Mystic Staff";
				iconSprite = bpMysticStaffSprite;
				levelInt = GameManager.Instance.bpMysticStaffLevel;
				maxLevel = 999;
				stat1Str = "Mana: +" + (2 * levelInt);
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 15.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Mana: +2";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpShamansSpiritLevel") {
				titleStr = "Shaman's Spirit";
				iconSprite = bpShamansSpiritSprite;
				levelInt = GameManager.Instance.bpShamansSpiritLevel;
				maxLevel = 999;
				stat1Str = "Skill Strength: +" + ((5.00f * levelInt).ToString ("F0")) + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 30.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Skill Strength: +5%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpEnchantmentsLevel") {
				titleStr = "Enchantments";
				iconSprite = bpEnchantmentsSprite;
				levelInt = GameManager.Instance.bpEnchantmentsLevel;
				maxLevel = 999;
				stat1Str = "Skill Length: +" + ((0.25f * levelInt).ToString ("F2")) + "s";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Skill Length: +0.25s";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpMagicStoneLevel") {
				titleStr = "Magic Stone";
				iconSprite = bpMagicStoneSprite;
				levelInt = GameManager.Instance.bpMagicStoneLevel;
				maxLevel = 10;
				stat1Str = "Skill Cooldown: -" + levelInt + "s";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 20.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Skill Cooldown: -1s";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpInvigorateLevel") {
				titleStr = "Invigorate";
				iconSprite = bpInvigorateSprite;
				levelInt = GameManager.Instance.bpInvigorateLevel;
				maxLevel = 15;
				// At level 3 this reads "Mana Regen: -1.50s".
				stat1Str = "Mana Regen: -" + ((0.5f*levelInt).ToString("F2")) + "s";
				stat2Str = "Base Dmg: +" + (10 * levelInt) + "%";
				costStartAmt = 50.00f;
				costMultiplierAmt = 1.50f;
				buttonTooltip = "Mana Regen: -0.5s";
				dmgTooltip = "Base Dmg: +10%";
			} else if (b.name == "bpRetentionLevel") {
				titleStr = "Retention";
				iconSprite = bpRetentionSprite;
				levelInt = GameManager.Instance.bpRetentionLevel;
				maxLevel = 10;
				stat1Str = "Mana Cost: -" + levelInt;
				stat2Str = "Base Dmg: +" + (10 * levelInt) + "%";
				costStartAmt = 50.00f;
				costMultiplierAmt = 1.50f;
				buttonTooltip = "Mana Cost: -1";
				dmgTooltip = "Base Dmg: +10%";
			} else if (b.name == "bpPillageLevel") {
				titleStr = "Pillage";
				iconSprite = bpPillageSprite;
				levelInt = GameManager.Instance.bpPillageLevel;
				maxLevel = 999;
				stat1Str = "Gold Drop: +" + (5 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Gold Drop: +5%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpRagsToRichesLevel") {
				titleStr = "Rags to Riches";
				iconSprite = bpRagsToRichesSprite;
				levelInt = GameManager.Instance.bpRagsToRichesLevel;
				maxLevel = 999;
				stat1Str = "Chest Gold: +" + (5 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 15.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Chest Gold: +5%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpFavoredLevel") {
				titleStr = "Favored";
				iconSprite = bpFavoredSprite;
				levelInt = GameManager.Instance.bpFavoredLevel;
				maxLevel = 50;
				stat1Str = "Chest Chance: +" + ((0.5f * levelInt).ToString ("F2")) + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 40.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Chest Chance: +0.5%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpFortuitousLevel") {
				titleStr = "Fortuitous";
				iconSprite = bpFortuitousSprite;
				levelInt = GameManager.Instance.bpFortuitousLevel;
				maxLevel = 999;
				stat1Str = "Boss Gold: +" + (10 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Boss Gold: +10%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpOpulenceLevel") {
				titleStr = "Opulence";
				iconSprite = bpOpulenceSprite;
				levelInt = GameManager.Instance.bpOpulenceLevel;
				maxLevel = 999;
				stat1Str = "Diamonds: +" + (5 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 50.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Diamonds: +5%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpNegotiatorLevel") {
				titleStr = "Negotiator";
				iconSprite = bpNegotiatorSprite;
				levelInt = GameManager.Instance.bpNegotiatorLevel;
				maxLevel = 15;
				stat1Str = "Upgrade Cost: -" + (2 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 40.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Upgrade Cost: -2%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpDeceptionLevel") {
				titleStr = "Deception";
				iconSprite = bpDeceptionSprite;
				levelInt = GameManager.Instance.bpDeceptionLevel;
				maxLevel = 25;
				stat1Str = "Enemy Health: -" + levelInt + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 20.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Enemy Health: -1%";
				dmgTooltip = "Base Dmg: +7%";
			} else if (b.name == "bpFearTacticsLevel") {
				titleStr = "Fear Tactics";
				iconSprite = bpFearTacticsSprite;
				levelInt = GameManager.Instance.bpFearTacticsLevel;
				maxLevel = 10;
				stat1Str = "Enemies Per Wave: -" + levelInt;
				stat2Str = "Base Dmg: +" + (10 * levelInt) + "%";
				costStartAmt = 50.00f;
				costMultiplierAmt = 1.50f;
				buttonTooltip = "Enemies Per Wave: -1";
				dmgTooltip = "Base Dmg: +10%";
			} else if (b.name == "bpTreasureHunterLevel") {
				titleStr = "Treasure Hunter";
				iconSprite = bpTreasureHunterSprite;
				levelInt = GameManager.Instance.bpTreasureHunterLevel;
				maxLevel = 50;
				stat1Str = "Rare Equip Chance: +" + levelInt + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Rare Equip Chance: +1%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpBusinessmanLevel") {
				titleStr = "Businessman";
				iconSprite = bpBusinessmanSprite;
				levelInt = GameManager.Instance.bpBusinessmanLevel;
				maxLevel = 25;
				stat1Str = "Offline Gold: +" + (2 * levelInt) + "%";
				stat2Str = "Base Dmg: +" + (5 * levelInt) + "%";
				costStartAmt = 20.00f;
				costMultiplierAmt = 1.18f;
				buttonTooltip = "Offline Gold: +2%";
				dmgTooltip = "Base Dmg: +5%";
			} else if (b.name == "bpPreservationLevel") {
				titleStr = "Preservation";
				iconSprite = bpPreservationSprite;
				levelInt = GameManager.Instance.bpPreservationLevel;
				maxLevel = 25;
				stat1Str = "Starting Wave (Prestige): +" + levelInt + "%";
				stat2Str = "Base Dmg: +" + (7 * levelInt) + "%";
				costStartAmt = 25.00f;
				costMultiplierAmt = 1.25f;
				buttonTooltip = "Starting Wave: +1%";
				dmgTooltip = "Base Dmg: +7%";
			}

			// Level shows the raw value, with no cap applied for display.
			title.GetComponent<Text> ().text = titleStr;
			icon.GetComponent<Image> ().sprite = iconSprite;
			level.GetComponent<Text> ().text = "Level " + levelInt;
			stat1.GetComponent<Text> ().text = stat1Str;
			stat2.GetComponent<Text> ().text = stat2Str;

			// Cost for the next level is start × multiplier^(level − 1). Heavy Assault at level 3
			// gives 20 × 1.18² = 27.848, shown as 27; at level 1 the loop does not run and the
			// cost is the start amount.
			for (int i = 1; i < levelInt; i++) {
				costStartAmt *= costMultiplierAmt;
				// Capping at 1.25E+09 keeps the value inside int range before the cast below, and
				// also stops it from growing further at very high levels.
				if (costStartAmt >= 1.25E+09f) {
					costStartAmt = 1.25E+09f;
				}
			}

			// The cast truncates toward zero, so fractional gems are always dropped.
			int upgradeCost = (int)costStartAmt;

			// A level equal to or above maxLevel shows Max; levels above it are not lowered here.
			if (levelInt < maxLevel) {
				buttonTitle.GetComponent<Text> ().text = "Level Up";
				// upgradeBlueprintClicked checks neither gems nor max level, so this enabled state
				// decides whether a click can reach it.
				if (GameManager.Instance.gemsAmt >= upgradeCost) {
					upgradeButton.GetComponent<Image> ().sprite = buttonGreen;
					buttonLeft.GetComponent<Image> ().sprite = buttonLeftGreen;
					buttonRight.GetComponent<Image> ().sprite = buttonRightGreen;
					upgradeButton.GetComponent<Button> ().enabled = true;
				} else {
					upgradeButton.GetComponent<Image> ().sprite = buttonGrey;
					buttonLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
					buttonRight.GetComponent<Image> ().sprite = buttonRightGrey;
					upgradeButton.GetComponent<Button> ().enabled = false;
				}
				buttonCost.GetComponent<Text> ().text = upgradeCost.ToString ("n0");
				// Two lines: the stat gain per level, then the damage gain per level.
				buttonDesc.GetComponent<Text> ().text = buttonTooltip + "\n" + dmgTooltip;
			} else {
				buttonTitle.GetComponent<Text> ().text = "Max";
				upgradeButton.GetComponent<Image> ().sprite = buttonGrey;
				buttonLeft.GetComponent<Image> ().sprite = buttonLeftGrey;
				buttonRight.GetComponent<Image> ().sprite = buttonRightGrey;
				upgradeButton.GetComponent<Button> ().enabled = false;
				buttonCost.GetComponent<Text> ().text = "N/A";
				buttonDesc.GetComponent<Text> ().text = "This Blueprint is at its max level.";
			}
		}
	}

	/// <summary>
	/// Reads the level for bpName, raises it by one, then charges the cost computed from the level
	/// before the raise, using the same formula as updateTable. An unknown name changes no level
	/// and charges int cast of 0, which is 0.
	/// </summary>
	public void upgradeBlueprintClicked(string bpName) {
		int currentLevel = 0;
		float costAmtStart = 0.00f;
		float costAmtMultiplier = 0.00f;
		if (bpName == "bpHeavyAssaultLevel") {
			currentLevel = GameManager.Instance.bpHeavyAssaultLevel;
			costAmtStart = 20.00f;
			costAmtMultiplier = 1.18f;
			// currentLevel was captured before this increment, so the charge matches the price
			// that was displayed for this upgrade.
			GameManager.Instance.bpHeavyAssaultLevel += 1;
		} else if (bpName == "bpAssassinBladeLevel") {
			currentLevel = GameManager.Instance.bpAssassinBladeLevel;
			costAmtStart = 20.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpAssassinBladeLevel += 1;
		} else if (bpName == "bpEvilEyesLevel") {
			currentLevel = GameManager.Instance.bpEvilEyesLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpEvilEyesLevel += 1;
		} else if (bpName == "bpLockedOnLevel") {
			currentLevel = GameManager.Instance.bpLockedOnLevel;
			costAmtStart = 40.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpLockedOnLevel += 1;
		} else if (bpName == "bpMysticStaffLevel") {
			currentLevel = GameManager.Instance.bpMysticStaffLevel;
			costAmtStart = 15.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpMysticStaffLevel += 1;
		} else if (bpName == "bpShamansSpiritLevel") {
			currentLevel = GameManager.Instance.bpShamansSpiritLevel;
			costAmtStart = 30.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpShamansSpiritLevel += 1;
		} else if (bpName == "bpEnchantmentsLevel") {
			currentLevel = GameManager.Instance.bpEnchantmentsLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpEnchantmentsLevel += 1;
		} else if (bpName == "bpMagicStoneLevel") {
			currentLevel = GameManager.Instance.bpMagicStoneLevel;
			costAmtStart = 20.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpMagicStoneLevel += 1;
		} else if (bpName == "bpInvigorateLevel") {
			currentLevel = GameManager.Instance.bpInvigorateLevel;
			costAmtStart = 50.00f;
			costAmtMultiplier = 1.50f;
			GameManager.Instance.bpInvigorateLevel += 1;
		} else if (bpName == "bpRetentionLevel") {
			currentLevel = GameManager.Instance.bpRetentionLevel;
			costAmtStart = 50.00f;
			costAmtMultiplier = 1.50f;
			GameManager.Instance.bpRetentionLevel += 1;
		} else if (bpName == "bpPillageLevel") {
			currentLevel = GameManager.Instance.bpPillageLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpPillageLevel += 1;
		} else if (bpName == "bpRagsToRichesLevel") {
			currentLevel = GameManager.Instance.bpRagsToRichesLevel;
			costAmtStart = 15.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpRagsToRichesLevel += 1;
		} else if (bpName == "bpFavoredLevel") {
			currentLevel = GameManager.Instance.bpFavoredLevel;
			costAmtStart = 40.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpFavoredLevel += 1;
		} else if (bpName == "bpFortuitousLevel") {
			currentLevel = GameManager.Instance.bpFortuitousLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpFortuitousLevel += 1;
		} else if (bpName == "bpOpulenceLevel") {
			currentLevel = GameManager.Instance.bpOpulenceLevel;
			costAmtStart = 50.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpOpulenceLevel += 1;
		} else if (bpName == "bpNegotiatorLevel") {
			currentLevel = GameManager.Instance.bpNegotiatorLevel;
			costAmtStart = 40.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpNegotiatorLevel += 1;
		} else if (bpName == "bpDeceptionLevel") {
			currentLevel = GameManager.Instance.bpDeceptionLevel;
			costAmtStart = 20.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpDeceptionLevel += 1;
		} else if (bpName == "bpFearTacticsLevel") {
			currentLevel = GameManager.Instance.bpFearTacticsLevel;
			costAmtStart = 50.00f;
			costAmtMultiplier = 1.50f;
			GameManager.Instance.bpFearTacticsLevel += 1;
		} else if (bpName == "bpTreasureHunterLevel") {
			currentLevel = GameManager.Instance.bpTreasureHunterLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpTreasureHunterLevel += 1;
		} else if (bpName == "bpBusinessmanLevel") {
			currentLevel = GameManager.Instance.bpBusinessmanLevel;
			costAmtStart = 20.00f;
			costAmtMultiplier = 1.18f;
			GameManager.Instance.bpBusinessmanLevel += 1;
		} else if (bpName == "bpPreservationLevel") {
			currentLevel = GameManager.Instance.bpPreservationLevel;
			costAmtStart = 25.00f;
			costAmtMultiplier = 1.25f;
			GameManager.Instance.bpPreservationLevel += 1;
		}

		// The same cap and truncation as updateTable; for example, Pillage upgraded from level 2
		// costs 25 × 1.18 = 29.5, charged as 29.
		for (int i = 1; i < currentLevel; i++) {
			costAmtStart *= costAmtMultiplier;
			if (costAmtStart >= 1.25E+09f) {
				costAmtStart = 1.25E+09f;
			}
		}

		int upgradeGemCost = (int)costAmtStart;

		// Subtracted with no lower bound here; the button's enabled state in updateTable is what
		// keeps clicks from happening while gems are short.
		GameManager.Instance.gemsAmt -= upgradeGemCost;

		// Refreshes at once so the new level and price show without waiting for the one-second
		// timer.
		updateTable ();
	}

	/// <summary>
	/// Charges the same truncated price that updateTable displays for purchase, then hands off to
	/// AuraTableManager.
	/// </summary>
	public void newBlueprintButtonClicked () {
		float tempAmt = 25.0f;
		if (GameManager.Instance.bpOnLevel > 1) {
			for (int i = 1; i < GameManager.Instance.bpOnLevel; i++) {
				tempAmt *= 1.50f;
			}
		}
		int gemCost = (int)tempAmt;
		GameManager.Instance.gemsAmt -= gemCost;

		// This method does not rebuild the table itself; the new cell appears only when
		// getCurrentBlueprints runs again.
		AuraTableManager.Instance.getNewBlueprint ();
	}
}
