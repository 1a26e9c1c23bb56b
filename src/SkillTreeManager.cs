/*
 * Runs a skill-tree screen. Tree buttons show each skill's stored level and a border colour for
 * owned, unlockable or locked. A detail panel shows the selected skill's name, its effects and an
 * upgrade button. All levels and the orb balance are held on GameManager.Instance; this class
 * reads them on every redraw and writes them only in clickedUpgButton. Clicking a tree button
 * stores its name as the selected key, and clicking the upgrade button raises that skill and
 * charges orbs. Both clicks, Start and OnEnable end in refreshTable, the one redraw path.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkillTreeManager : MonoBehaviour {
	public Text title;
	public Image icon;
	public Text levelText;
	public Text desc1;
	public Text desc2;
	public Text desc3;
	public Text applies;
	/// <summary>
	/// The upgrade button in the detail panel. doButtonDetails expects child objects named Cost,
	/// Title and Right Bg under it, and recolours both its own Image and the Right Bg image.
	/// </summary>
	public Button upgButton;
	/// <summary>
	/// Green and grey sprite pairs swapped by doButtonDetails. The plain pair goes on the upgrade
	/// button itself and the Right pair goes on its Right Bg child.
	/// </summary>
	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;
	/// <summary>
	/// Border sprites chosen by updLevelAndBorder. Green means the skill has a level, white means
	/// it has none but its prerequisite does, and grey means neither has a level.
	/// </summary>
	public Sprite greenBorder;
	public Sprite whiteBorder;
	public Sprite greyBorder;
	/// <summary>
	/// Key of the skill shown in the detail panel. It is compared with fixed strings in
	/// refreshTable and clickedUpgButton, so it must exactly match a tree button's GameObject name,
	/// such as Frost2 or Support5.
	/// </summary>
	public string selectedSkill = "Normal1";
	//ATTACK TREE
	public Button normal1;
	public Button normal2;
	public Button frost1, frost2;
	public Button speed1, speed2;
	public Button splash1, splash2;
	public Button poison1, poison2;
	public Button multi1, multi2;
	public Button sniper1, sniper2;
	public Button chaos1, chaos2;
	//SUPPORT TREE
	public Button support1, support2, support3, support4;
	public Button support5, support6, support7, support8;
	//SELECTED PICS
	public GameObject selected1, selected2;
	public Sprite selectedSprite;
	
	/// <summary>
	/// OnEnable runs before Start on first activation, so the table is drawn twice then. Later
	/// re-activations redraw through OnEnable alone, which picks up levels or orbs that changed
	/// while the screen was hidden.
	/// </summary>
	void Start ()
	{
		refreshTable ();
	}

	void OnEnable ()
	{
		refreshTable ();
	}

	/// <summary>
	/// Called by each tree button, which passes its own GameObject. The name becomes the selected
	/// key, so button names must match the strings used in the branches below.
	/// </summary>
	public void clickedSkillTreeButton (GameObject button)
	{
		selectedSkill = button.name;
		// Stored here and applied to the detail icon at the end of refreshTable.
		selectedSprite = button.GetComponent<Image> ().sprite;
		// Any name containing Support moves the support marker, and every other name moves the
		// attack marker.
		if (selectedSkill.Contains ("Support")) {
			selected1.SetActive (false);
			selected2.SetActive (true);
			// The button's localPosition is copied straight across, so the marker and the buttons
			// are expected to share the same parent space.
			selected2.transform.localPosition = button.transform.localPosition;
		} else {
			selected1.SetActive (true);
			selected2.SetActive (false);
			selected1.transform.localPosition = button.transform.localPosition;
		}
		refreshTable ();
	}

	/// <summary>
	/// Redraws in two passes. First it sets every tree button's level label and border, then it
	/// fills the detail panel for selectedSkill. Each skill's level and its prerequisite's level
	/// are read fresh from GameManager.Instance, so nothing is cached between calls.
	/// </summary>
	void refreshTable ()
	{
		//Attacks
		updLevelAndBorder (normal1, GameManager.Instance.treeNormal1, 1);
		// A second-level attack skill is gated by its own first-level skill. For example, Normal2
		// stays grey until Normal1 is above 0.
		updLevelAndBorder (normal2, GameManager.Instance.treeNormal2, GameManager.Instance.treeNormal1);
		
		// Frost1 is gated by Normal1, and each later first-level skill by the one before it.
		// Example: with Normal1 = 2, Frost1 = 0 and Frost2 = 0, Frost1 gets a white border and
		// Frost2 a grey one.
		updLevelAndBorder (frost1, GameManager.Instance.treeFrost1, GameManager.Instance.treeNormal1);
		updLevelAndBorder (frost2, GameManager.Instance.treeFrost2, GameManager.Instance.treeFrost1);

		updLevelAndBorder (speed1, GameManager.Instance.treeSpeed1, GameManager.Instance.treeFrost1);
		updLevelAndBorder (speed2, GameManager.Instance.treeSpeed2, GameManager.Instance.treeSpeed1);

		updLevelAndBorder (splash1, GameManager.Instance.treeSplash1, GameManager.Instance.treeSpeed1);
		updLevelAndBorder (splash2, GameManager.Instance.treeSplash2, GameManager.Instance.treeSplash1);

		updLevelAndBorder (poison1, GameManager.Instance.treePoison1, GameManager.Instance.treeSplash1);
		updLevelAndBorder (poison2, GameManager.Instance.treePoison2, GameManager.Instance.treePoison1);
		
		updLevelAndBorder (multi1, GameManager.Instance.treeMulti1, GameManager.Instance.treePoison1);
		updLevelAndBorder (multi2, GameManager.Instance.treeMulti2, GameManager.Instance.treeMulti1);

		updLevelAndBorder (sniper1, GameManager.Instance.treeSniper1, GameManager.Instance.treeMulti1);
		updLevelAndBorder (sniper2, GameManager.Instance.treeSniper2, GameManager.Instance.treeSniper1);
		
		updLevelAndBorder (chaos1, GameManager.Instance.treeChaos1, GameManager.Instance.treeSniper1);
		updLevelAndBorder (chaos2, GameManager.Instance.treeChaos2, GameManager.Instance.treeChaos1);

		// Support1 also passes 1, so it can be unlocked from the start. Each later support skill
		// is gated by the one before it.
		updLevelAndBorder (support1, GameManager.Instance.treeSupport1, 1);
		updLevelAndBorder (support2, GameManager.Instance.treeSupport2, GameManager.Instance.treeSupport1);
		updLevelAndBorder (support3, GameManager.Instance.treeSupport3, GameManager.Instance.treeSupport2);
		updLevelAndBorder (support4, GameManager.Instance.treeSupport4, GameManager.Instance.treeSupport3);
		updLevelAndBorder (support5, GameManager.Instance.treeSupport5, GameManager.Instance.treeSupport4);
		updLevelAndBorder (support6, GameManager.Instance.treeSupport6, GameManager.Instance.treeSupport5);
		updLevelAndBorder (support7, GameManager.Instance.treeSupport7, GameManager.Instance.treeSupport6);
		updLevelAndBorder (support8, GameManager.Instance.treeSupport8, GameManager.Instance.treeSupport7);
		
		//Table
		int thisLevel = 0;
		int shownLevel = 0;
		// rangeAmount holds effects shown with two decimals, in seconds or metres. pctAmount holds
		// whole-number effects.
		float rangeAmount = 0; 
		int pctAmount = 0;
		int baseDmgPct = 0;
		
		// Only the Support8 branch writes desc3, so it is cleared first to keep its text from
		// staying after another skill is picked.
		desc3.text = string.Empty;

		// Every branch follows one pattern: read the level, clamp shownLevel, scale the effects by
		// it, fill the texts, then call doButtonDetails with the same prerequisite used for the
		// border. Example: Normal1 at level 0 shows Level 1, Crit Dmg +100% and Base Dmg +25%; at
		// level 3 it shows +300% and +75%. If no branch matches, the texts keep their earlier
		// values.
		if (selectedSkill == "Normal1") {
			thisLevel = GameManager.Instance.treeNormal1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 100 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Fury";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Crit Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Normal towers only.");
			// The prerequisite is fixed at 1, so Normal1 is never Not Available. The cap flag is
			// false, so this panel never shows Max Level.
			doButtonDetails (thisLevel, 1, false);
		} else if (selectedSkill == "Normal2") {
			thisLevel = GameManager.Instance.treeNormal2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Clarity";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Crit Chance: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Normal towers only.");
			// Second-level attack skills pass true here, which makes doButtonDetails stop them at
			// level 10.
			doButtonDetails (thisLevel, GameManager.Instance.treeNormal1, true);
		} else if (selectedSkill == "Frost1") {
			thisLevel = GameManager.Instance.treeFrost1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			// Shown with two decimals: level 3 gives 0.1f * 3, displayed as +0.30s.
			rangeAmount = 0.1f * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Ice Wave";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Frost Duration: +" + rangeAmount.ToString ("f2") + "s");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Frost towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeNormal1, false);
		} else if (selectedSkill == "Frost2") {
			thisLevel = GameManager.Instance.treeFrost2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			// The slow effect rises 2 per level, so level 5 shows +10%.
			pctAmount = 2 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Daydreaming";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Frost Slow Effect: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Frost towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeFrost1, true);
		} else if (selectedSkill == "Speed1") {
			thisLevel = GameManager.Instance.treeSpeed1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			// Range rises 0.02 per level, so level 4 displays +0.08m.
			rangeAmount = 0.02f * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Static Volley";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Range: +" + rangeAmount.ToString ("f2") + "m");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Speed towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeFrost1, false);
		} else if (selectedSkill == "Speed2") {
			thisLevel = GameManager.Instance.treeSpeed2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Foresight";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Crit Chance: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Speed towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSpeed1, true);
		} else if (selectedSkill == "Splash1") {
			thisLevel = GameManager.Instance.treeSplash1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Atonement";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Splash Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Splash towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSpeed1, false);
		} else if (selectedSkill == "Splash2") {
			thisLevel = GameManager.Instance.treeSplash2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			rangeAmount = 0.05f * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Eruption";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Splash Range: +" + rangeAmount.ToString ("f2") + "m");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Splash towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSplash1, true);
		} else if (selectedSkill == "Poison1") {
			thisLevel = GameManager.Instance.treePoison1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Poison Surge";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Poison Dmg Effect: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Poison towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSplash1, false);
		} else if (selectedSkill == "Poison2") {
			thisLevel = GameManager.Instance.treePoison2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Venom Flare";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Poison Hit Speed: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Poison towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treePoison1, true);
		} else if (selectedSkill == "Multi1") {
			thisLevel = GameManager.Instance.treeMulti1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			rangeAmount = 0.02f * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Mystic Aim";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Range: +" + rangeAmount.ToString ("f2") + "m");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Multi towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treePoison1, false);
		} else if (selectedSkill == "Multi2") {
			thisLevel = GameManager.Instance.treeMulti2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 2 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Triple Bolt";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("3rd Target Chance: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Multi towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeMulti1, true);
		} else if (selectedSkill == "Sniper1") {
			thisLevel = GameManager.Instance.treeSniper1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			// The first effect grows 150 per level, so level 2 shows +300% beside the +50% line.
			pctAmount = 150 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Heavy Blast";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Base Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Sniper towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeMulti1, false);
		} else if (selectedSkill == "Sniper2") {
			thisLevel = GameManager.Instance.treeSniper2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Paralysis";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Stun Chance: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Sniper towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSniper1, true);
		} else if (selectedSkill == "Chaos1") {
			thisLevel = GameManager.Instance.treeChaos1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 20 * shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Dishonored";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Boss Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Chaos towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSniper1, false);
		} else if (selectedSkill == "Chaos2") {
			thisLevel = GameManager.Instance.treeChaos2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = shownLevel;
			baseDmgPct = 25 * shownLevel;
			title.text = "Fatal Touch";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Bleed Chance: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to Chaos towers only.");
			doButtonDetails (thisLevel, GameManager.Instance.treeChaos1, true);
		} else if (selectedSkill == "Support1") {
			thisLevel = GameManager.Instance.treeSupport1;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			// Support skills scale the base damage line by 10 per level instead of 25. Level 2
			// here shows +100% and +20%.
			pctAmount = 50 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Dark Assault";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Base Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, 1, false);
		} else if (selectedSkill == "Support2") {
			thisLevel = GameManager.Instance.treeSupport2;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 50 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Demonic Rage";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Crit Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport1, false);
		} else if (selectedSkill == "Support3") {
			thisLevel = GameManager.Instance.treeSupport3;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 10 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Holy Magics";
			levelText.text = ("Level " + shownLevel);
			// Mana is shown as a flat amount with no percent sign.
			desc1.text = ("Mana: +" + pctAmount);
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport2, false);
		} else if (selectedSkill == "Support4") {
			thisLevel = GameManager.Instance.treeSupport4;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 25 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Alchemist";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Gold Drop: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport3, false);
		} else if (selectedSkill == "Support5") {
			thisLevel = GameManager.Instance.treeSupport5;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 25 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Goldrush";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Chest Gold: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport4, false);
		} else if (selectedSkill == "Support6") {
			thisLevel = GameManager.Instance.treeSupport6;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Rune of Wealth";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Diamonds: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport5, false);
		} else if (selectedSkill == "Support7") {
			thisLevel = GameManager.Instance.treeSupport7;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Mortality";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("Boss Dmg: +" + pctAmount + "%");
			desc2.text = ("Base Dmg: +" + baseDmgPct + "%");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport6, false);
		} else if (selectedSkill == "Support8") {
			// This branch leaves desc2 empty and lists tiered bonuses in desc3 instead. Level 2
			// gives +400% Tier1, +380% Tier2, +360% Tier3 and +20% Tier20.
			thisLevel = GameManager.Instance.treeSupport8;
			shownLevel = thisLevel;
			if (shownLevel < 1)
				shownLevel = 1;
			pctAmount = 5 * shownLevel;
			baseDmgPct = 10 * shownLevel;
			title.text = "Equalizer";
			levelText.text = ("Level " + shownLevel);
			desc1.text = ("+Base dmg based on tiers:");
			desc2.text = string.Empty;
			int dmg1 = 200 * shownLevel;
			int dmg2 = 190 * shownLevel;
			int dmg3 = 180 * shownLevel;
			int dmg4 = 10 * shownLevel;
			desc3.text = ("+" + dmg1 + "% Tier1, +" + dmg2 + "% Tier2,\n+" + dmg3 + "% Tier3 .... +" + dmg4 + "% Tier20");
			applies.text = ("Applies to all towers.");
			doButtonDetails (thisLevel, GameManager.Instance.treeSupport7, false);
		}
		// The icon comes from the sprite stored at click time, not from a branch, so it changes
		// even when no branch matched the key.
		icon.sprite = selectedSprite;
	}

	/// <summary>
	/// Sets one tree button's border and level label. It looks up child objects named Border (with
	/// an Image) and Level (with a Text) on each call; if either is missing, FindChild returns null
	/// and the call throws. The label shows the raw stored level, so an unowned skill reads 0 while
	/// the panel shows Level 1.
	/// </summary>
	void updLevelAndBorder (Button treeButton, int thisLevel, int prevLevel)
	{
		if (thisLevel > 0) {
			treeButton.transform.FindChild ("Border").gameObject.GetComponent<Image> ().sprite = greenBorder;
		} else {
			if (prevLevel > 0) {
				treeButton.transform.FindChild ("Border").gameObject.GetComponent<Image> ().sprite = whiteBorder;
			} else {
				treeButton.transform.FindChild ("Border").gameObject.GetComponent<Image> ().sprite = greyBorder;
			}
		}
		treeButton.transform.FindChild ("Level").gameObject.GetComponent<Text> ().text = thisLevel.ToString ();
	}

	/// <summary>
	/// Sets the upgrade button's title, cost text, colours and enabled state. The next level costs
	/// its own number: from level thisLevel the price is thisLevel + 1 orbs, which is what
	/// clickedUpgButton subtracts. Cases are checked in order: prerequisite missing, capped at 10,
	/// first unlock, then normal level up.
	/// </summary>
	void doButtonDetails (int thisLevel, int prevLevel, bool max10Skill)
	{
		int showLevel = thisLevel + 1;
		Text upgButtonText = upgButton.transform.FindChild ("Cost").gameObject.GetComponent<Text> ();
		Text upgButtonTitle = upgButton.transform.FindChild ("Title").gameObject.GetComponent<Text> ();
		GameObject upgButtonRightBg = upgButton.transform.FindChild ("Right Bg").gameObject;
		// A prerequisite at 0 blocks the skill whatever its own level. The cost still shows the
		// next level's price, and the button turns grey with its Button component disabled.
		if (prevLevel == 0) {
			upgButtonTitle.text = "Not Available";
			upgButtonText.text = showLevel.ToString ();
			upgButton.GetComponent<Image> ().sprite = buttonGrey;
			upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGrey;
			upgButton.GetComponent<Button> ().enabled = false;
		} else {
			// Only skills passed with max10Skill stop here, and only at exactly level 10.
			if ((max10Skill) && thisLevel == 10) {
				upgButtonTitle.text = "Max Level";
				upgButtonText.text = "N/A";
				upgButton.GetComponent<Image> ().sprite = buttonGrey;
				upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGrey;
				upgButton.GetComponent<Button> ().enabled = false;
			} else {
				// At level 0 the title reads Unlock Skill at cost 1, and the button turns green
				// only when orbsAmt is at least 1.
				if (thisLevel == 0) {
					upgButtonTitle.text = "Unlock Skill";
					upgButtonText.text = showLevel.ToString ();
					if (GameManager.Instance.orbsAmt >= showLevel) {
						upgButton.GetComponent<Image> ().sprite = buttonGreen;
						upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGreen;
						upgButton.GetComponent<Button> ().enabled = true;
					} else {
						upgButton.GetComponent<Image> ().sprite = buttonGrey;
						upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGrey;
						upgButton.GetComponent<Button> ().enabled = false;
					}
				} else {
					upgButtonTitle.text = "Level Up";
					upgButtonText.text = showLevel.ToString ();
					// Affordability check: at level 4 the next level costs 5, so 5 orbs enable the
					// button and 4 do not.
					if (GameManager.Instance.orbsAmt >= showLevel) {
						upgButton.GetComponent<Image> ().sprite = buttonGreen;
						upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGreen;
						upgButton.GetComponent<Button> ().enabled = true;
					} else {
						upgButton.GetComponent<Image> ().sprite = buttonGrey;
						upgButtonRightBg.GetComponent<Image> ().sprite = buttonRightGrey;
						upgButton.GetComponent<Button> ().enabled = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Called by the upgrade button. Orbs, prerequisites and the cap are not checked here; they are
	/// enforced only by the button state that doButtonDetails sets. achSkillTrees is raised before
	/// the branch, so it counts every call, including one whose key matches no branch.
	/// </summary>
	public void clickedUpgButton ()
	{
		GameManager.Instance.achSkillTrees++;
		// Each branch raises the level first and then subtracts the new level, so the charge
		// equals the price doButtonDetails showed. Example: level 2 with 10 orbs becomes level 3
		// with 7 orbs.
		if (selectedSkill == "Normal1") {
			GameManager.Instance.treeNormal1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeNormal1;
		} else if (selectedSkill == "Normal2") {
			GameManager.Instance.treeNormal2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeNormal2;
		} else if (selectedSkill == "Frost1") {
			GameManager.Instance.treeFrost1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeFrost1;
		} else if (selectedSkill == "Frost2") {
			GameManager.Instance.treeFrost2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeFrost2;
		} else if (selectedSkill == "Speed1") {
			GameManager.Instance.treeSpeed1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSpeed1;
		} else if (selectedSkill == "Speed2") {
			GameManager.Instance.treeSpeed2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSpeed2;
		} else if (selectedSkill == "Splash1") {
			GameManager.Instance.treeSplash1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSplash1;
		} else if (selectedSkill == "Splash2") {
			GameManager.Instance.treeSplash2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSplash2;
		} else if (selectedSkill == "Poison1") {
			GameManager.Instance.treePoison1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treePoison1;
		} else if (selectedSkill == "Poison2") {
			GameManager.Instance.treePoison2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treePoison2;
		} else if (selectedSkill == "Multi1") {
			GameManager.Instance.treeMulti1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeMulti1;
		} else if (selectedSkill == "Multi2") {
			GameManager.Instance.treeMulti2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeMulti2;
		} else if (selectedSkill == "Sniper1") {
			GameManager.Instance.treeSniper1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSniper1;
		} else if (selectedSkill == "Sniper2") {
			GameManager.Instance.treeSniper2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSniper2;
		} else if (selectedSkill == "Chaos1") {
			GameManager.Instance.treeChaos1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeChaos1;
		} else if (selectedSkill == "Chaos2") {
			GameManager.Instance.treeChaos2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeChaos2;
		} else if (selectedSkill == "Support1") {
			GameManager.Instance.treeSupport1++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport1;
		} else if (selectedSkill == "Support2") {
			GameManager.Instance.treeSupport2++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport2;
		} else if (selectedSkill == "Support3") {
			GameManager.Instance.treeSupport3++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport3;
		} else if (selectedSkill == "Support4") {
			GameManager.Instance.treeSupport4++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport4;
		} else if (selectedSkill == "Support5") {
			GameManager.Instance.treeSupport5++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport5;
		} else if (selectedSkill == "Support6") {
			GameManager.Instance.treeSupport6++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport6;
		} else if (selectedSkill == "Support7") {
			GameManager.Instance.treeSupport7++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport7;
		} else if (selectedSkill == "Support8") {
			GameManager.Instance.treeSupport8++;
			GameManager.Instance.orbsAmt -= GameManager.Instance.treeSupport8;
		}
		// The redraw shows the new level, effect text and next price, and turns the border of any
		// skill this one unlocks from grey to white.
		refreshTable ();
	}
	
	/// <summary>
	/// Returns the stored level for a skill key from GameManager.Instance, using the same names as
	/// the tree buttons. An unknown name returns 0, the same value as an unowned skill.
	/// </summary>
	public int getSkillTreeLevel (string skillName)
	{
		if (skillName == "Normal1")
			return GameManager.Instance.treeNormal1;
		if (skillName == "Normal2")
			return GameManager.Instance.treeNormal2;
		
		if (skillName == "Frost1")
			return GameManager.Instance.treeFrost1;
		if (skillName == "Frost2")
			return GameManager.Instance.treeFrost2;
			
		if (skillName == "Speed1")
			return GameManager.Instance.treeSpeed1;
		if (skillName == "Speed2")
			return GameManager.Instance.treeSpeed2;
			
		if (skillName == "Splash1")
			return GameManager.Instance.treeSplash1;
		if (skillName == "Splash2")
			return GameManager.Instance.treeSplash2;
			
		if (skillName == "Poison1")
			return GameManager.Instance.treePoison1;
		if (skillName == "Poison2")
			return GameManager.Instance.treePoison2;

		if (skillName == "Multi1")
			return GameManager.Instance.treeMulti1;
		if (skillName == "Multi2")
			return GameManager.Instance.treeMulti2;
			
		if (skillName == "Sniper1")
			return GameManager.Instance.treeSniper1;
		if (skillName == "Sniper2")
			return GameManager.Instance.treeSniper2;
		
		if (skillName == "Chaos1")
			return GameManager.Instance.treeChaos1;
		if (skillName == "Chaos2")
			return GameManager.Instance.treeChaos2;
		
		if (skillName == "Support1")
			return GameManager.Instance.treeSupport1;
		if (skillName == "Support2")
			return GameManager.Instance.treeSupport2;
		if (skillName == "Support3")
			return GameManager.Instance.treeSupport3;
		if (skillName == "Support4")
			return GameManager.Instance.treeSupport4;
		if (skillName == "Support5")
			return GameManager.Instance.treeSupport5;
		if (skillName == "Support6")
			return GameManager.Instance.treeSupport6;
		if (skillName == "Support7")
			return GameManager.Instance.treeSupport7;
		if (skillName == "Support8")
			return GameManager.Instance.treeSupport8;

		return 0;
	}
}
