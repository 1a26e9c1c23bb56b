/*
 * Drives one skill button for one tower slot, recolouring it and setting its label every frame
 * from TowerManager state, and uses a two-click flow to cast. refreshTable sorts the skill into
 * one of five states and stores a reason string that updateDescPanel later turns into a message. A
 * first click, or a click on a different bar than the one UIManager last saved, shows the
 * description panel and records this tower and skill. A repeated click on the same bar while the
 * skill is ready hides the panel and fires the skill.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillMenuBar : MonoBehaviour {
	/// <summary>
	/// Awake overwrites this, so with several bars in a scene it refers to whichever one ran Awake
	/// last.
	/// </summary>
	public static SkillMenuBar Instance;

	public int towerNum;
	/// <summary>
	/// A value of 1 selects the first skill; any other value is handled as the second.
	/// </summary>
	public int skillNum;
	public ActiveSkill useSkill;
	public GameObject descPanel;

	private Text buttonText;
	private bool canClickButton;
	private string descUseReason;

	void Awake(){
		Instance = this;
		buttonText = transform.GetChild(0).gameObject.GetComponent<Text>();
		refreshTable ();
	}

	void Start(){
		Button button = gameObject.GetComponent<Button>();
		button.onClick.AddListener(clickedSkill);
	}

	void Update(){
		refreshTable ();
	}

	void refreshTable(){
		// A tier below 1 means no tower, which overrides every other state. After that, active is
		// checked before cooldown, so an active skill shows its remaining time even if a cooldown
		// is also set.
		if (TowerManager.Instance.getTowerTier (towerNum) >= 1) {
			if (useSkill.isActive) {
				canClickButton = false;
				descUseReason = "active";
				GetComponent<Image> ().color = Color.green;
				// "f0" rounds to whole seconds, so 4.6 shows as "5s".
				buttonText.text = useSkill.timeActive.ToString ("f0") + "s";
			} else if (useSkill.cooldown > 0) {
				canClickButton = false;
				descUseReason = "cooldown";
				GetComponent<Image> ().color = Color.gray;
				buttonText.text = useSkill.cooldown.ToString ("f0") + "s";
			} else {
				int tempSkillCost = 0;
				int tempTowerMana = TowerManager.Instance.getTowerCurrentMana(towerNum);
				if (skillNum == 1) {
					tempSkillCost = TowerManager.Instance.getSkillManaCost1 (towerNum);
				} else {
					tempSkillCost = TowerManager.Instance.getSkillManaCost2 (towerNum);
				}
				// Equal mana is enough: 30 mana against a cost of 30 gives the ready state.
				if (tempTowerMana >= tempSkillCost) {
					canClickButton = true;
					descUseReason = "ready";
					GetComponent<Image> ().color = Color.white;
					buttonText.text = "";
				} else {
					canClickButton = false;
					descUseReason = "mana";
					GetComponent<Image> ().color = Color.red;
					buttonText.text = "N/A";
				}
			}
		} else {
			canClickButton = false;
			descUseReason = "no tower";
			GetComponent<Image> ().color = Color.gray;
			buttonText.text = "N/A";
		}
	}

	void updateDescPanel(){

		Image skillIcon = descPanel.transform.FindChild ("Skill Icon").gameObject.GetComponent<Image> ();
		Text towerNameText = descPanel.transform.FindChild ("Tower Name").gameObject.GetComponent<Text> ();
		Text skillNameText = descPanel.transform.FindChild ("Skill Name").gameObject.GetComponent<Text> ();
		Text manaText = descPanel.transform.FindChild ("Mana Text").gameObject.GetComponent<Text> ();
		Text descText = descPanel.transform.FindChild ("Desc").gameObject.GetComponent<Text> ();
		Text reasonText = descPanel.transform.FindChild ("Text").GetComponent<Text> ();

		towerNameText.text = TowerManager.Instance.towers [towerNum].name;
		if (skillNum == 1) {
			skillIcon.sprite = TowerManager.Instance.towerSkillIconList1 [towerNum];
			skillNameText.text = TowerManager.Instance.getTowerSkillName1 (towerNum);
			manaText.text = "Mana: " + TowerManager.Instance.getTowerCurrentMana(towerNum) + "\n" + "Cost: " + TowerManager.Instance.getSkillManaCost1 (towerNum);
			descText.text = TowerManager.Instance.getTowerSkillDesc1 (towerNum);
		} else {
			skillIcon.sprite = TowerManager.Instance.towerSkillIconList2 [towerNum];
			skillNameText.text = TowerManager.Instance.getTowerSkillName2 (towerNum);
			manaText.text = "Mana: " + TowerManager.Instance.getTowerCurrentMana(towerNum) + "\n" + "Cost: " + TowerManager.Instance.getSkillManaCost2 (towerNum);
			descText.text = TowerManager.Instance.getTowerSkillDesc2 (towerNum);
		}
			
		// Reads the reason from the latest refreshTable; any string not listed here leaves the
		// previous text in place.
		if (descUseReason == "active") {
			reasonText.text = "Skill is active.";
		} else if (descUseReason == "cooldown") {
			reasonText.text = "Skill is cooling down.";
		} else if (descUseReason == "ready") {
			reasonText.text = "Click the skill icon again to activate it!";
		} else if (descUseReason == "mana") {
			reasonText.text = "Not enough mana.";
		} else if (descUseReason == "no tower") {
			reasonText.text = "This tower is not active.";
		}
	}

	public void clickedSkill(){
		if ( (canClickButton) && (towerNum == UIManager.Instance.savedSkillMenuTower) && (skillNum == UIManager.Instance.savedSkillMenuSkill) ) {
			descPanel.SetActive (false);
			// Set before skill1Clicked or skill2Clicked, which are given no tower argument.
			TowerManager.Instance.savedTowerSkillClicked = TowerManager.Instance.towers [towerNum];
			if (skillNum == 1) {
				TowerManager.Instance.skill1Clicked ();
			} else {
				TowerManager.Instance.skill2Clicked ();
			}
			// Refreshes straight away so the panel's reason reflects the state after casting,
			// instead of waiting for the next Update.
			refreshTable ();
			updateDescPanel ();
		} else {
			updateDescPanel ();
			descPanel.SetActive (true);
			UIManager.Instance.savedSkillMenuTower = towerNum;
			UIManager.Instance.savedSkillMenuSkill = skillNum;
		}
	}
}
