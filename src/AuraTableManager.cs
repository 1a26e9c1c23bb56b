/*
 * Runs the aura and blueprint reward tables, reading and writing the level fields on the
 * GameManager singleton. Once a second, Update checks whether an aura can be claimed, which
 * toggles the notification markers, and rewrites every aura card's level and stat text. Claiming
 * an aura rolls one random aura at the wave-milestone level, or two random auras at the prestige
 * level, and adds that level to the rolled aura's stored level. The blueprint flow picks a random
 * blueprint whose level is still zero and keeps its field name in newBpName until the keep or sell
 * button ends the popup. Both buttons restore the table menus and re-enable the buttons tagged
 * ButtonLock, which getNewBlueprint disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class AuraTableManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other scripts can only reach it once this component has woken. If several
	/// instances exist, the last one to wake replaces the earlier ones.
	/// </summary>
	public static AuraTableManager Instance;

	/// <summary>
	/// These three markers are always switched on or off together by checkAuraAvailable.
	/// </summary>
	public GameObject notifAura1;
	public GameObject notifAura2;
	public GameObject notifAura3;
	/// <summary>
	/// Mirrors the last result of checkAuraAvailable and is rewritten at least once a second from
	/// Update.
	/// </summary>
	public bool newAuraAvailable = false;
	/// <summary>
	/// The wave-milestone claim fills this popup through newAura, while the prestige claim uses
	/// auraClaimPrestigeMenu with newAura1 and newAura2.
	/// </summary>
	public GameObject auraClaimMenu;
	public GameObject newAura;
	public GameObject auraClaimPrestigeMenu;
	public GameObject newAura1;
	public GameObject newAura2;
	/// <summary>
	/// The nine sprites line up with the roll values 1 to 9 in the claim switches, and with
	/// aura1Level to aura9Level on GameManager.
	/// </summary>
	public Sprite aura1Sprite;
	public Sprite aura2Sprite;
	public Sprite aura3Sprite;
	public Sprite aura4Sprite;
	public Sprite aura5Sprite;
	public Sprite aura6Sprite;
	public Sprite aura7Sprite;
	public Sprite aura8Sprite;
	public Sprite aura9Sprite;

	/// <summary>
	/// Counts seconds since the last refresh, so the UI rewrite runs about once per second and not
	/// every frame.
	/// </summary>
	private float refreshTimer;

	/// <summary>
	/// Position matters here: the first card shows aura 1, the second aura 2, and so on. Any card
	/// past the ninth reads level 0 and is never written.
	/// </summary>
	public List<GameObject> auraTableList  = new List<GameObject>();

	public GameObject tableMenus;
	public GameObject bpNewMenu;
	/// <summary>
	/// Written by getNewBlueprint and read by keepBlueprintClicked. It holds the GameManager field
	/// name of the offered blueprint, not its display title.
	/// </summary>
	public string newBpName;

	void Awake() {
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		
	}

	void OnEnable() {

	}
	
	// Update is called once per frame
	void Update () {
		// The timer is reset to zero, not reduced by one second, so any overshoot is dropped and
		// the real interval is slightly longer than a second.
		refreshTimer += Time.deltaTime;

		if(refreshTimer >= 1f) {
			refreshTimer = 0f;
			checkAuraAvailable();
			// The availability check runs before the card refresh, but each reads GameManager on
			// its own, so their order does not affect the result.
			refreshAuras();
		}
	}

	/// <summary>
	/// Walks auraTableList in order and writes each card's "Level", "Stat 1" and "Stat 2" children
	/// by name. Renaming a child breaks the lookup, because the missing Transform makes .gameObject
	/// throw.
	/// </summary>
	public void refreshAuras() {
		// A 1-based counter kept in step with the list position; it is passed to getAuraLevel and
		// picks the stat formula below.
		int auraNum = 1;
		foreach(GameObject auraTable in auraTableList) {
			int auraLevel = getAuraLevel(auraNum);

			// Cards for auras at level 0 are skipped entirely, so they keep whatever text the
			// scene gave them.
			if(auraLevel > 0) {
				GameObject levelStatObj = auraTable.transform.FindChild("Level").gameObject;
				Text levelStatTxt = levelStatObj.GetComponent<Text>();
				levelStatTxt.text = "Level " + auraLevel;

				GameObject stat1Obj = auraTable.transform.FindChild("Stat 1").gameObject;
				Text stat1Txt = stat1Obj.GetComponent<Text>();
				int intStat = 0;
				float floatStat = 0f;
				// Each aura scales its first stat linearly with level. For example, aura 3 at
				// level 3 gives 0.2 × 3 = 0.60 and shows "Crit Chance: +0.60%", while aura 1 at
				// level 3 shows "Base Dmg: +30%". These formulas repeat in the claim methods, so
				// any change must be made there too.
				switch (auraNum)	{
				case 1:
					intStat = 10 * auraLevel;
					stat1Txt.text = "Base Dmg: +" + intStat + "%";
					break;
				case 2:
					intStat = 10 * auraLevel;
					stat1Txt.text = "Crit Dmg: +" + intStat + "%";
					break;
				case 3:
					floatStat = 0.2f * auraLevel;
					stat1Txt.text = "Crit Chance: +" + floatStat.ToString("F2") + "%";
					break;
				case 4:
					intStat = 2 * auraLevel;
					stat1Txt.text = "Gold Drop: +" + intStat + "%";
					break;
				case 5:
					intStat = 2 * auraLevel;
					stat1Txt.text = "Chest Gold: +" + intStat + "%";
					break;
				case 6:
					floatStat = 0.2f * auraLevel;
					stat1Txt.text = "Chest Chance: +" + floatStat.ToString("F2") + "%";
					break;
				case 7:
					intStat = 1 * auraLevel;
					stat1Txt.text = "Mana: +" + intStat;
					break;
				case 8:
					floatStat = 0.1f * auraLevel;
					stat1Txt.text = "Skill Length: +" + floatStat.ToString("F2") + "s";
					break;
				case 9:
					intStat = 1 * auraLevel;
					stat1Txt.text = "Diamonds: +" + intStat + "%";
					break;
				default:
					break;
				}

				GameObject stat2Obj = auraTable.transform.FindChild("Stat 2").gameObject;
				Text stat2Txt = stat2Obj.GetComponent<Text>();
				// Every aura's second stat is a flat base-damage bonus equal to its level,
				// whatever the aura type.
				stat2Txt.text = "Base Dmg: +" + auraLevel + "%";
			}
			auraNum++;
		}
	}

	/// <summary>
	/// Maps an aura number from 1 to 9 to the matching GameManager level field. Any other number
	/// falls through to the default case and returns 0.
	/// </summary>
	public int getAuraLevel(int auraNum) {
		int auraLevel = 0;
		switch (auraNum) {
		case 1:
			auraLevel = GameManager.Instance.aura1Level;
			break;
		case 2:
			auraLevel = GameManager.Instance.aura2Level;
			break;
		case 3:
			auraLevel = GameManager.Instance.aura3Level;
			break;
		case 4:
			auraLevel = GameManager.Instance.aura4Level;
			break;
		case 5:
			auraLevel = GameManager.Instance.aura5Level;
			break;
		case 6:
			auraLevel = GameManager.Instance.aura6Level;
			break;
		case 7:
			auraLevel = GameManager.Instance.aura7Level;
			break;
		case 8:
			auraLevel = GameManager.Instance.aura8Level;
			break;
		case 9:
			auraLevel = GameManager.Instance.aura9Level;
			break;
		default:
			break;
		}

		return auraLevel;
	}

	/// <summary>
	/// Called from Update and again at the end of each claim, so the markers turn off as soon as a
	/// claim uses up the condition.
	/// </summary>
	public void checkAuraAvailable() {
		// A wave claim opens every ten waves: with auraOnLevel at 3, it needs achHighestWave of at
		// least 30. Any pending prestige level also counts as available.
		if(GameManager.Instance.achHighestWave >= (10 * GameManager.Instance.auraOnLevel) || GameManager.Instance.prestigeAuraLevel > 0 ) {
			notifAura1.SetActive(true);
			notifAura2.SetActive(true);
			notifAura3.SetActive(true);
			newAuraAvailable = true;
		}
		else {
			notifAura1.SetActive(false);
			notifAura2.SetActive(false);
			notifAura3.SetActive(false);
			newAuraAvailable = false;
		}
	}

	/// <summary>
	/// Grants an aura every time it is called; the method does not test newAuraAvailable itself.
	/// Prestige takes priority, so when both conditions hold, the wave milestone waits for a later
	/// claim.
	/// </summary>
	public void getNewAura() {
		// Closes the other menus before the claim popup is shown over the black background.
		UIManager.Instance.closeEverything();

		if (GameManager.Instance.prestigeAuraLevel > 0) {
			getNewAuraFromPrestige();
		}
		else {
			UIManager.Instance.blackBg.SetActive(true);
			auraClaimMenu.SetActive(true);
			SoundManager.Instance.playReward();

			// Setup reason
			GameObject reasonObj = auraClaimMenu.transform.FindChild("Reason").gameObject;
			// The granted level equals the milestone count, and the popup reason shows ten times
			// that. For example, auraOnLevel 4 grants level 4 "for passing wave 40".
			int newLevel = GameManager.Instance.auraOnLevel;
			int wave = newLevel * 10;
			reasonObj.GetComponent<Text>().text = "For passing wave " + wave + "!";

			GameObject imgObj = newAura.transform.FindChild("Icon").gameObject;
			Image img = imgObj.GetComponent<Image>();
			GameObject titleObj = newAura.transform.FindChild("Title").gameObject;
			Text title = titleObj.GetComponent<Text>();
			GameObject levelStatObj = newAura.transform.FindChild("Level").gameObject;
			Text levelStatTxt = levelStatObj.GetComponent<Text>();
			levelStatTxt.text = "Level " + newLevel;

			GameObject stat1Obj = newAura.transform.FindChild("Stat 1").gameObject;
			Text stat1Txt = stat1Obj.GetComponent<Text>();
			GameObject stat2Obj = newAura.transform.FindChild("Stat 2").gameObject;
			Text stat2Txt = stat2Obj.GetComponent<Text>();

			stat2Txt.text = "Base Dmg: +" + newLevel + "%";

			int intStat = 0;
			float floatStat = 0f;
			// Unity's integer Random.Range excludes its upper bound, so the roll is 1 to 9 with
			// equal odds and the default case is never taken.
			switch (Random.Range(1,10)) {
			case 1:
				img.sprite = aura1Sprite;
				title.text = "Aura of Ruin";

				intStat = 10 * newLevel;
				stat1Txt.text = "Base Dmg: +" + intStat + "%";

				// The granted level is added to the stored level, so repeated rolls of the same
				// aura stack. For example, level 2, then a roll at milestone 5, gives level 7.
				GameManager.Instance.aura1Level += newLevel;
				break;
			case 2:
				img.sprite = aura2Sprite;
				title.text = "Aura of Dominance";

				intStat = 10 * newLevel;
				stat1Txt.text = "Crit Dmg: +" + intStat + "%";

				GameManager.Instance.aura2Level += newLevel;
				break;
			case 3:
				img.sprite = aura3Sprite;
				title.text = "Aura of Valor";

				floatStat = 0.2f * newLevel;
				stat1Txt.text = "Crit Chance: +" + floatStat.ToString("F2") + "%";

				GameManager.Instance.aura3Level += newLevel;
				break;
			case 4:
				img.sprite = aura4Sprite;
				title.text = "Aura of Prosperity";

				intStat = 2 * newLevel;
				stat1Txt.text = "Gold Drop: +" + intStat + "%";

				GameManager.Instance.aura4Level += newLevel;
				break;
			case 5:
				img.sprite = aura5Sprite;
				title.text = "Aura of Fortune";

				intStat = 2 * newLevel;
				stat1Txt.text = "Chest Gold: +" + intStat + "%";

				GameManager.Instance.aura5Level += newLevel;
				break;
			case 6:
				img.sprite = aura6Sprite;
				title.text = "Aura of Chance";

				floatStat = 0.2f * newLevel;
				stat1Txt.text = "Chest Chance: +" + floatStat.ToString("F2") + "%";

				GameManager.Instance.aura6Level += newLevel;
				break;
			case 7:
				img.sprite = aura7Sprite;
				title.text = "Aura of Sorcery";

				intStat = 1 * newLevel;
				stat1Txt.text = "Mana: +" + intStat;

				GameManager.Instance.aura7Level += newLevel;
				break;
			case 8:
				img.sprite = aura8Sprite;
				title.text = "Aura of Devotion";

				floatStat = 0.1f * newLevel;
				stat1Txt.text = "Skill Length: +" + floatStat.ToString("F2") + "s";

				GameManager.Instance.aura8Level += newLevel;
				break;
			case 9:
				img.sprite = aura9Sprite;
				title.text = "Aura of Paradise";

				intStat = 1 * newLevel;
				stat1Txt.text = "Diamonds: +" + intStat + "%";

				GameManager.Instance.aura9Level += newLevel;
				break;
			default:
				break;
			}

			// The milestone advances only after the popup text, which uses the old value, has been
			// written. That raises the next wave threshold by ten.
			GameManager.Instance.auraOnLevel++;

			// Re-checking right away hides the markers if the new threshold is not yet reached,
			// and the refresh shows the raised level on the table cards.
			checkAuraAvailable();
			refreshAuras();
		}
	}

	/// <summary>
	/// Grants two independent random auras, each at the full prestigeAuraLevel. Both rolls can land
	/// on the same aura, which then gains twice that level.
	/// </summary>
	public void getNewAuraFromPrestige() {
		UIManager.Instance.blackBg.SetActive(true);
		auraClaimPrestigeMenu.SetActive(true);
		SoundManager.Instance.playReward();

		// Setup reason
		GameObject reasonObj = auraClaimPrestigeMenu.transform.FindChild("Reason").gameObject;
		// Read once before the rolls, so both cards and both level increases use the same value
		// even though the field is cleared at the end.
		int newLevel = GameManager.Instance.prestigeAuraLevel;
		reasonObj.GetComponent<Text>().text = "For prestiging!";

		GameObject imgObj1 = newAura1.transform.FindChild("Icon").gameObject;
		Image img1 = imgObj1.GetComponent<Image>();
		GameObject titleObj1 = newAura1.transform.FindChild("Title").gameObject;
		Text title1 = titleObj1.GetComponent<Text>();
		GameObject levelStatObj1 = newAura1.transform.FindChild("Level").gameObject;
		Text levelStatTxt1 = levelStatObj1.GetComponent<Text>();
		levelStatTxt1.text = "Level " + newLevel;

		GameObject stat1Obj1 = newAura1.transform.FindChild("Stat 1").gameObject;
		Text stat1Txt1 = stat1Obj1.GetComponent<Text>();
		GameObject stat2Obj1 = newAura1.transform.FindChild("Stat 2").gameObject;
		Text stat2Txt1 = stat2Obj1.GetComponent<Text>();

		stat2Txt1.text = "Base Dmg: +" + newLevel + "%";

		int intStat1 = 0;
		float floatStat1 = 0f;
		// This is the first of two rolls, each from 1 to 9. The case bodies match the wave-claim
		// switch, but they write to the newAura1 card.
		switch (Random.Range(1,10)) {
		case 1:
			img1.sprite = aura1Sprite;
			title1.text = "Aura of Ruin";

			intStat1 = 10 * newLevel;
			stat1Txt1.text = "Base Dmg: +" + intStat1 + "%";

			GameManager.Instance.aura1Level += newLevel;
			break;
		case 2:
			img1.sprite = aura2Sprite;
			title1.text = "Aura of Dominance";

			intStat1 = 10 * newLevel;
			stat1Txt1.text = "Crit Dmg: +" + intStat1 + "%";

			GameManager.Instance.aura2Level += newLevel;
			break;
		case 3:
			img1.sprite = aura3Sprite;
			title1.text = "Aura of Valor";

			floatStat1 = 0.2f * newLevel;
			stat1Txt1.text = "Crit Chance: +" + floatStat1.ToString("F2") + "%";

			GameManager.Instance.aura3Level += newLevel;
			break;
		case 4:
			img1.sprite = aura4Sprite;
			title1.text = "Aura of Prosperity";

			intStat1 = 2 * newLevel;
			stat1Txt1.text = "Gold Drop: +" + intStat1 + "%";

			GameManager.Instance.aura4Level += newLevel;
			break;
		case 5:
			img1.sprite = aura5Sprite;
			title1.text = "Aura of Fortune";

			intStat1 = 2 * newLevel;
			stat1Txt1.text = "Chest Gold: +" + intStat1 + "%";

			GameManager.Instance.aura5Level += newLevel;
			break;
		case 6:
			img1.sprite = aura6Sprite;
			title1.text = "Aura of Chance";

			floatStat1 = 0.2f * newLevel;
			stat1Txt1.text = "Chest Chance: +" + floatStat1.ToString("F2") + "%";

			GameManager.Instance.aura6Level += newLevel;
			break;
		case 7:
			img1.sprite = aura7Sprite;
			title1.text = "Aura of Sorcery";

			intStat1 = 1 * newLevel;
			stat1Txt1.text = "Mana: +" + intStat1;

			GameManager.Instance.aura7Level += newLevel;
			break;
		case 8:
			img1.sprite = aura8Sprite;
			title1.text = "Aura of Devotion";

			floatStat1 = 0.1f * newLevel;
			stat1Txt1.text = "Skill Length: +" + floatStat1.ToString("F2") + "s";

			GameManager.Instance.aura8Level += newLevel;
			break;
		case 9:
			img1.sprite = aura9Sprite;
			title1.text = "Aura of Paradise";

			intStat1 = 1 * newLevel;
			stat1Txt1.text = "Diamonds: +" + intStat1 + "%";

			GameManager.Instance.aura9Level += newLevel;
			break;
		default:
			break;
		}

		GameObject imgObj2 = newAura2.transform.FindChild("Icon").gameObject;
		Image img2 = imgObj2.GetComponent<Image>();
		GameObject titleObj2 = newAura2.transform.FindChild("Title").gameObject;
		Text title2 = titleObj2.GetComponent<Text>();
		GameObject levelStatObj2 = newAura2.transform.FindChild("Level").gameObject;
		Text levelStatTxt2 = levelStatObj2.GetComponent<Text>();
		levelStatTxt2.text = "Level " + newLevel;

		GameObject stat1Obj2 = newAura2.transform.FindChild("Stat 1").gameObject;
		Text stat1Txt2 = stat1Obj2.GetComponent<Text>();
		GameObject stat2Obj2 = newAura2.transform.FindChild("Stat 2").gameObject;
		Text stat2Txt2 = stat2Obj2.GetComponent<Text>();

		stat2Txt2.text = "Base Dmg: +" + newLevel + "%";

		int intStat2 = 0;
		float floatStat2 = 0f;
		// This second roll is independent of the first and fills the newAura2 card.
		switch (Random.Range(1,10)) {
		case 1:
			img2.sprite = aura1Sprite;
			title2.text = "Aura of Ruin";

			intStat2 = 10 * newLevel;
			stat1Txt2.text = "Base Dmg: +" + intStat2 + "%";

			GameManager.Instance.aura1Level += newLevel;
			break;
		case 2:
			img2.sprite = aura2Sprite;
			title2.text = "Aura of Dominance";

			intStat2 = 10 * newLevel;
			stat1Txt2.text = "Crit Dmg: +" + intStat2 + "%";

			GameManager.Instance.aura2Level += newLevel;
			break;
		case 3:
			img2.sprite = aura3Sprite;
			title2.text = "Aura of Valor";

			floatStat2 = 0.2f * newLevel;
			stat1Txt2.text = "Crit Chance: +" + floatStat2.ToString("F2") + "%";

			GameManager.Instance.aura3Level += newLevel;
			break;
		case 4:
			img2.sprite = aura4Sprite;
			title2.text = "Aura of Prosperity";

			intStat2 = 2 * newLevel;
			stat1Txt2.text = "Gold Drop: +" + intStat2 + "%";

			GameManager.Instance.aura4Level += newLevel;
			break;
		case 5:
			img2.sprite = aura5Sprite;
			title2.text = "Aura of Fortune";

			intStat2 = 2 * newLevel;
			stat1Txt2.text = "Chest Gold: +" + intStat2 + "%";

			GameManager.Instance.aura5Level += newLevel;
			break;
		case 6:
			img2.sprite = aura6Sprite;
			title2.text = "Aura of Chance";

			floatStat2 = 0.2f * newLevel;
			stat1Txt2.text = "Chest Chance: +" + floatStat2.ToString("F2") + "%";

			GameManager.Instance.aura6Level += newLevel;
			break;
		case 7:
			img2.sprite = aura7Sprite;
			title2.text = "Aura of Sorcery";

			intStat2 = 1 * newLevel;
			stat1Txt2.text = "Mana: +" + intStat2;

			GameManager.Instance.aura7Level += newLevel;
			break;
		case 8:
			img2.sprite = aura8Sprite;
			title2.text = "Aura of Devotion";

			floatStat2 = 0.1f * newLevel;
			stat1Txt2.text = "Skill Length: +" + floatStat2.ToString("F2") + "s";

			GameManager.Instance.aura8Level += newLevel;
			break;
		case 9:
			img2.sprite = aura9Sprite;
			title2.text = "Aura of Paradise";

			intStat2 = 1 * newLevel;
			stat1Txt2.text = "Diamonds: +" + intStat2 + "%";

			GameManager.Instance.aura9Level += newLevel;
			break;
		default:
			break;
		}

		// Clearing the prestige level makes later claims fall back to the wave-milestone path.
		GameManager.Instance.prestigeAuraLevel = 0;

		checkAuraAvailable();
		refreshAuras();
	}

	/// <summary>
	/// Opens the blueprint popup and disables every active object tagged ButtonLock until keep or
	/// sell runs. Each tagged object must carry a Button, or GetComponent returns null and the loop
	/// throws.
	/// </summary>
	public void getNewBlueprint() {
		tableMenus.SetActive(false);
		bpNewMenu.SetActive(true);
		UIManager.Instance.blackBg.SetActive(true);
		SoundManager.Instance.playReward();

		// FindGameObjectsWithTag only returns active objects, so buttons that are inactive at this
		// moment are left alone.
		GameObject[] buttonLockList = GameObject.FindGameObjectsWithTag("ButtonLock");

		foreach (GameObject button in buttonLockList) {
			button.GetComponent<Button>().enabled = false;
		}

		// Only blueprints with level 0 go into the pool, so a kept blueprint is never offered
		// again. If all twenty-one are owned, the list is empty and indexing element 0 throws.
		List<string> bpNameList = new List<string>();
		if(GameManager.Instance.bpHeavyAssaultLevel == 0) {
			bpNameList.Add("bpHeavyAssaultLevel");
		}
		if(GameManager.Instance.bpAssassinBladeLevel == 0) {
			bpNameList.Add("bpAssassinBladeLevel");
		}
		if(GameManager.Instance.bpEvilEyesLevel == 0) {
			bpNameList.Add("bpEvilEyesLevel");
		}
		if(GameManager.Instance.bpLockedOnLevel == 0) {
			bpNameList.Add("bpLockedOnLevel");
		}
		if(GameManager.Instance.bpMysticStaffLevel == 0) {
			bpNameList.Add("bpMysticStaffLevel");
		}
		if(GameManager.Instance.bpShamansSpiritLevel == 0) {
			bpNameList.Add("bpShamansSpiritLevel");
		}
		if(GameManager.Instance.bpEnchantmentsLevel == 0) {
			bpNameList.Add("bpEnchantmentsLevel");
		}
		if(GameManager.Instance.bpMagicStoneLevel == 0) {
			bpNameList.Add("bpMagicStoneLevel");
		}
		if(GameManager.Instance.bpInvigorateLevel == 0) {
			bpNameList.Add("bpInvigorateLevel");
		}
		if(GameManager.Instance.bpRetentionLevel == 0) {
			bpNameList.Add("bpRetentionLevel");
		}
		if(GameManager.Instance.bpPillageLevel == 0) {
			bpNameList.Add("bpPillageLevel");
		}
		if(GameManager.Instance.bpRagsToRichesLevel == 0) {
			bpNameList.Add("bpRagsToRichesLevel");
		}
		if(GameManager.Instance.bpFavoredLevel == 0) {
			bpNameList.Add("bpFavoredLevel");
		}
		if(GameManager.Instance.bpFortuitousLevel == 0) {
			bpNameList.Add("bpFortuitousLevel");
		}
		if(GameManager.Instance.bpOpulenceLevel == 0) {
			bpNameList.Add("bpOpulenceLevel");
		}
		if(GameManager.Instance.bpNegotiatorLevel == 0) {
			bpNameList.Add("bpNegotiatorLevel");
		}
		if(GameManager.Instance.bpDeceptionLevel == 0) {
			bpNameList.Add("bpDeceptionLevel");
		}
		if(GameManager.Instance.bpFearTacticsLevel == 0) {
			bpNameList.Add("bpFearTacticsLevel");
		}
		if(GameManager.Instance.bpTreasureHunterLevel == 0) {
			bpNameList.Add("bpTreasureHunterLevel");
		}
		if(GameManager.Instance.bpBusinessmanLevel == 0) {
			bpNameList.Add("bpBusinessmanLevel");
		}
		if(GameManager.Instance.bpPreservationLevel == 0) {
			bpNameList.Add("bpPreservationLevel");
		}


		// The upper bound is exclusive, so every index in the list is possible and each unowned
		// blueprint has equal odds.
		int randIndex = Random.Range(0,bpNameList.Count);
		newBpName = bpNameList[randIndex];

		GameObject bpMenu = bpNewMenu.transform.FindChild("Blueprint").gameObject;
		GameObject bpHeader = bpMenu.transform.FindChild("Header").gameObject;
		GameObject bpTitle = bpHeader.transform.FindChild("Title").gameObject;
		GameObject imgHolder = bpMenu.transform.FindChild("Icon").gameObject;
		GameObject stat1 = bpMenu.transform.FindChild("Stat 1").gameObject;
		GameObject stat2 = bpMenu.transform.FindChild("Stat 2").gameObject;

		string newBpTitle = "";
		Sprite newSprite = null;
		string newStat1 = "";
		string newStat2 = "";

		// Maps the chosen field name to its display title, sprite (taken from
		// BlueprintTableManager) and fixed stat text. A name with no branch here leaves the popup
		// with empty text and a null sprite.
		if(newBpName == "bpHeavyAssaultLevel") {
			newBpTitle = "Heavy Assault";
			newSprite = BlueprintTableManager.Instance.bpHeavyAssaultSprite;
			newStat1 = "Base Dmg: +25%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpAssassinBladeLevel") {
			newBpTitle = "Assassin's Blade";
			newSprite = BlueprintTableManager.Instance.bpAssassinBladeSprite;
			newStat1 = "Crit Dmg: +25%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpEvilEyesLevel") {
			newBpTitle = "Evil Eyes";
			newSprite = BlueprintTableManager.Instance.bpEvilEyesSprite;
			newStat1 = "Crit Chance: +0.5%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpLockedOnLevel") {
			newBpTitle = "Locked On";
			newSprite = BlueprintTableManager.Instance.bpLockedOnSprite;
			newStat1 = "Range: +0.05m";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpMysticStaffLevel") {
			newBpTitle = "Mystic Staff";
			newSprite = BlueprintTableManager.Instance.bpMysticStaffSprite;
			newStat1 = "Mana: +2";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpShamansSpiritLevel") {
			newBpTitle = "Shaman's Spirit";
			newSprite = BlueprintTableManager.Instance.bpShamansSpiritSprite;
			newStat1 = "Skill Strength: +5%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpEnchantmentsLevel") {
			newBpTitle = "Enchantments";
			newSprite = BlueprintTableManager.Instance.bpEnchantmentsSprite;
			newStat1 = "Skill Length: +0.25s";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpMagicStoneLevel") {
			newBpTitle = "Magic Stone";
			newSprite = BlueprintTableManager.Instance.bpMagicStoneSprite;
			newStat1 = "Skill Cooldown: -1s";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpInvigorateLevel") {
			newBpTitle = "Invigorate";
			newSprite = BlueprintTableManager.Instance.bpInvigorateSprite;
			newStat1 = "Mana Regen: -0.5s";
			newStat2 = "Base Dmg: +10%";
		}
		else if(newBpName == "bpRetentionLevel") {
			newBpTitle = "Retention";
			newSprite = BlueprintTableManager.Instance.bpRetentionSprite;
			newStat1 = "Mana Cost: -1";
			newStat2 = "Base Dmg: +10%";
		}
		else if(newBpName == "bpPillageLevel") {
			newBpTitle = "Pillage";
			newSprite = BlueprintTableManager.Instance.bpPillageSprite;
			newStat1 = "Gold Drop: +5%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpRagsToRichesLevel") {
			newBpTitle = "Rags to Riches";
			newSprite = BlueprintTableManager.Instance.bpRagsToRichesSprite;
			newStat1 = "Chest Gold: +5%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpFavoredLevel") {
			newBpTitle = "Favored";
			newSprite = BlueprintTableManager.Instance.bpFavoredSprite;
			newStat1 = "Chest Chance: +0.5%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpFortuitousLevel") {
			newBpTitle = "Fortuitous";
			newSprite = BlueprintTableManager.Instance.bpFortuitousSprite;
			newStat1 = "Boss Gold: +10%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpOpulenceLevel") {
			newBpTitle = "Opulence";
			newSprite = BlueprintTableManager.Instance.bpOpulenceSprite;
			newStat1 = "Diamonds: +5%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpNegotiatorLevel") {
			newBpTitle = "Negotiator";
			newSprite = BlueprintTableManager.Instance.bpNegotiatorSprite;
			newStat1 = "Upgrade Cost: -2%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpDeceptionLevel") {
			newBpTitle = "Deception";
			newSprite = BlueprintTableManager.Instance.bpDeceptionSprite;
			newStat1 = "Enemy Health: -1%";
			newStat2 = "Base Dmg: +7%";
		}
		else if(newBpName == "bpFearTacticsLevel") {
			newBpTitle = "Fear Tactics";
			newSprite = BlueprintTableManager.Instance.bpFearTacticsSprite;
			newStat1 = "Enemies Per Wave: -1";
			newStat2 = "Base Dmg: +10%";
		}
		else if(newBpName == "bpTreasureHunterLevel") {
			newBpTitle = "Treasure Hunter";
			newSprite = BlueprintTableManager.Instance.bpTreasureHunterSprite;
			newStat1 = "Rare Equip Chance: +1%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpBusinessmanLevel") {
			newBpTitle = "Businessman";
			newSprite = BlueprintTableManager.Instance.bpBusinessmanSprite;
			newStat1 = "Offline Gold: +2%";
			newStat2 = "Base Dmg: +5%";
		}
		else if(newBpName == "bpPreservationLevel") {
			newBpTitle = "Preservation";
			newSprite = BlueprintTableManager.Instance.bpPreservationSprite;
			newStat1 = "Starting Wave (Prestige): +1%";
			newStat2 = "Base Dmg: +7%";
		}

		bpTitle.GetComponent<Text>().text = newBpTitle;
		imgHolder.GetComponent<Image>().sprite = newSprite;
		stat1.GetComponent<Text>().text = newStat1;
		stat2.GetComponent<Text>().text = newStat2;

		// The sell value is 25 × 1.5^(bpOnLevel − 1) × 0.75, truncated. For example, bpOnLevel 3
		// gives 25 × 2.25 = 56.25, then 42.1875, shown as 42 gems, and bpOnLevel 1 gives 18.
		// sellBlueprintClicked repeats this formula, so the two must stay identical for the payout
		// to match the label.
		float newSellAmt = 25;
		if(GameManager.Instance.bpOnLevel > 1) {
			for (int i = 1; i < GameManager.Instance.bpOnLevel; i++) {
				newSellAmt *= 1.5f;
			}
		}
		newSellAmt *= 0.75f;
		// The cast drops the fraction instead of rounding, so 18.75 becomes 18.
		int newSellAmtInt = (int)newSellAmt;

		GameObject sellButton = bpNewMenu.transform.FindChild("Button Sell").gameObject;
		GameObject sellAmount = sellButton.transform.FindChild("Sell Amt").gameObject;
		sellAmount.GetComponent<Text>().text = "for +" + newSellAmtInt + " gems";
	}

	/// <summary>
	/// Keeps the blueprint offered by the last getNewBlueprint call by adding one to the
	/// GameManager level named in newBpName.
	/// </summary>
	public void keepBlueprintClicked() {
		GameManager.Instance.achBlueprints++;
		SoundManager.Instance.playReward();
		// bpOnLevel rises only on keep, never on sell, so selling leaves the next blueprint's sell
		// value unchanged.
		GameManager.Instance.bpOnLevel++;

		// The match is on exact field-name strings, and they must equal the ones added in
		// getNewBlueprint. If nothing matches, no level changes, but the counters above have
		// already gone up.
		if(newBpName == "bpHeavyAssaultLevel") {
			GameManager.Instance.bpHeavyAssaultLevel++;
		}
		else if(newBpName == "bpAssassinBladeLevel") {
			GameManager.Instance.bpAssassinBladeLevel++;
		}
		else if(newBpName == "bpEvilEyesLevel") {
			GameManager.Instance.bpEvilEyesLevel++;
		}
		else if(newBpName == "bpLockedOnLevel") {
			GameManager.Instance.bpLockedOnLevel++;
		}
		else if(newBpName == "bpMysticStaffLevel") {
			GameManager.Instance.bpMysticStaffLevel++;
		}
		else if(newBpName == "bpShamansSpiritLevel") {
			GameManager.Instance.bpShamansSpiritLevel++;
		}
		else if(newBpName == "bpEnchantmentsLevel") {
			GameManager.Instance.bpEnchantmentsLevel++;
		}
		else if(newBpName == "bpMagicStoneLevel") {
			GameManager.Instance.bpMagicStoneLevel++;
		}
		else if(newBpName == "bpInvigorateLevel") {
			GameManager.Instance.bpInvigorateLevel++;
		}
		else if(newBpName == "bpRetentionLevel") {
			GameManager.Instance.bpRetentionLevel++;
		}
		else if(newBpName == "bpPillageLevel") {
			GameManager.Instance.bpPillageLevel++;
		}
		else if(newBpName == "bpRagsToRichesLevel") {
			GameManager.Instance.bpRagsToRichesLevel++;
		}
		else if(newBpName == "bpFavoredLevel") {
			GameManager.Instance.bpFavoredLevel++;
		}
		else if(newBpName == "bpFortuitousLevel") {
			GameManager.Instance.bpFortuitousLevel++;
		}
		else if(newBpName == "bpOpulenceLevel") {
			GameManager.Instance.bpOpulenceLevel++;
		}
		else if(newBpName == "bpNegotiatorLevel") {
			GameManager.Instance.bpNegotiatorLevel++;
		}
		else if(newBpName == "bpDeceptionLevel") {
			GameManager.Instance.bpDeceptionLevel++;
		}
		else if(newBpName == "bpFearTacticsLevel") {
			GameManager.Instance.bpFearTacticsLevel++;
		}
		else if(newBpName == "bpTreasureHunterLevel") {
			GameManager.Instance.bpTreasureHunterLevel++;
		}
		else if(newBpName == "bpBusinessmanLevel") {
			GameManager.Instance.bpBusinessmanLevel++;
		}
		else if(newBpName == "bpPreservationLevel") {
			GameManager.Instance.bpPreservationLevel++;
		}

		// Closes the popup and returns to the table menus, then re-enables the ButtonLock buttons
		// that are active again.
		tableMenus.SetActive(true);
		bpNewMenu.SetActive(false);
		UIManager.Instance.blackBg.SetActive(true);

		GameObject[] buttonLockList = GameObject.FindGameObjectsWithTag("ButtonLock");

		foreach (GameObject button in buttonLockList) {
			button.GetComponent<Button>().enabled = true;
		}
	}

	/// <summary>
	/// Recomputes the value shown by getNewBlueprint from the same, still unchanged bpOnLevel. With
	/// bpOnLevel 2, for example, 25 × 1.5 × 0.75 = 28.125 pays 28 gems.
	/// </summary>
	public void sellBlueprintClicked() {
		float newSellAmt = 25;
		if(GameManager.Instance.bpOnLevel > 1) {
			for (int i = 1; i < GameManager.Instance.bpOnLevel; i++) {
				newSellAmt *= 1.5f;
			}
		}
		newSellAmt *= 0.75f;
		int newSellAmtInt = (int)newSellAmt;

		// Only gems are awarded; newBpName and every blueprint level stay as they were, so the
		// same blueprint stays in the pool for later offers.
		GameManager.Instance.gemsAmt += newSellAmtInt;

		tableMenus.SetActive(true);
		bpNewMenu.SetActive(false);
		UIManager.Instance.blackBg.SetActive(true);

		GameObject[] buttonLockList = GameObject.FindGameObjectsWithTag("ButtonLock");

		foreach (GameObject button in buttonLockList) {
			button.GetComponent<Button>().enabled = true;
		}
	}
}
