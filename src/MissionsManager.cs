/*
 * Drives the daily missions panel: six mission rows and a countdown to local midnight. Each row
 * mirrors a missionN set of fields on GameManager.Instance: type string, current count Value1,
 * target Value2, ruby reward and a Completed flag. refreshTable rebuilds every row and the
 * countdown from that shared state. Start, OnEnable and a one-second timer in Update call it, and
 * each collectMissionN calls it right after changing the state so the row greys out at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MissionsManager : MonoBehaviour
{
	/// <summary>
	/// Green marks a reward ready to claim; grey marks one not yet reached or already collected.
	/// </summary>
	public Sprite greenButton;
	public Sprite greyButton;

	/// <summary>
	/// Each mission row from m1 to m6 has the same six widgets: title, progress bar, progress text,
	/// reward text, claim button and button label.
	/// </summary>
	public Text m1Title;
	public Slider m1Slider;
	public Text m1Progress;
	public Text m1Reward;
	public Button m1Button;
	public Text m1ButtonText;

	public Text m2Title;
	public Slider m2Slider;
	public Text m2Progress;
	public Text m2Reward;
	public Button m2Button;
	public Text m2ButtonText;

	public Text m3Title;
	public Slider m3Slider;
	public Text m3Progress;
	public Text m3Reward;
	public Button m3Button;
	public Text m3ButtonText;

	public Text m4Title;
	public Slider m4Slider;
	public Text m4Progress;
	public Text m4Reward;
	public Button m4Button;
	public Text m4ButtonText;

	public Text m5Title;
	public Slider m5Slider;
	public Text m5Progress;
	public Text m5Reward;
	public Button m5Button;
	public Text m5ButtonText;

	public Text m6Title;
	public Slider m6Slider;
	public Text m6Progress;
	public Text m6Reward;
	public Button m6Button;
	public Text m6ButtonText;

	/// <summary>
	/// Shows the hours, minutes and seconds left until the next local midnight.
	/// </summary>
	public Text refreshText;

	/// <summary>
	/// Seconds since the last timed refresh; Update resets it once it reaches one.
	/// </summary>
	private float refreshTimer;

	// Use this for initialization
	void Start ()
	{
		refreshTable ();
	}

	void OnEnable ()
	{
		refreshTable ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The one-second refresh keeps the midnight countdown ticking and picks up progress
		// changes made to GameManager.
		refreshTimer += Time.deltaTime;
		if (refreshTimer >= 1f) {
			refreshTimer = 0f;
			refreshTable ();
		}
	}

	private void refreshTable ()
	{
		// Mission 1
		if (GameManager.Instance.mission1Title == "bosses") {
			// Only the exact, case-sensitive type strings tested in this chain set a title. Any
			// other mission1Title leaves m1Title with whatever text it already had.
			m1Title.text = "Kill " + GameManager.Instance.mission1Value2.ToString () + " bosses.";
		} else if (GameManager.Instance.mission1Title == "enemies") {
			m1Title.text = "Kill " + GameManager.Instance.mission1Value2.ToString () + " enemies.";
		} else if (GameManager.Instance.mission1Title == "crits") {
			m1Title.text = "Do " + GameManager.Instance.mission1Value2.ToString () + " critical hits.";
		} 
		// The bar value is capped at the target so the slider never runs past full; for example,
		// 12 kills of 10 sets the bar to 10. The raw "12 / 10" text is never seen, because any
		// count at or above the target is replaced by "Complete" below.
		int value1 = GameManager.Instance.mission1Value1;
		if (GameManager.Instance.mission1Value1 > GameManager.Instance.mission1Value2) {
			value1 = GameManager.Instance.mission1Value2;
		}
		// maxValue follows the target on every refresh, so a target that changes between refreshes
		// rescales the bar.
		m1Slider.minValue = 0f;
		m1Slider.maxValue = GameManager.Instance.mission1Value2;
		m1Slider.value = value1;
		m1Progress.text = "Progress: " + GameManager.Instance.mission1Value1.ToString () + " / " + GameManager.Instance.mission1Value2.ToString ();
		m1Reward.text = "Reward:\n+" + GameManager.Instance.mission1Reward.ToString () + " Rubies";
		// A Completed value of exactly 1 means the reward was collected; any other value falls
		// through to the claimable check. Collected rows show Complete and a grey, disabled button
		// whatever the counts are.
		if (GameManager.Instance.mission1Completed == 1) {
			m1Progress.text = "Progress: Complete";
			m1ButtonText.text = "Already Collected";
			m1Button.enabled = false;
			m1Button.image.sprite = greyButton;
		} else {
			m1ButtonText.text = "Claim Reward";
			// Claimable rows are the only ones whose Button component is enabled. An uncollected
			// row below its target keeps the label Claim Reward but is grey and disabled.
			if (GameManager.Instance.mission1Value1 >= GameManager.Instance.mission1Value2) {
				m1Progress.text = "Progress: Complete";
				m1Button.enabled = true;
				m1Button.image.sprite = greenButton;
			} else {
				m1Button.enabled = false;
				m1Button.image.sprite = greyButton;
			}
		}

		// Mission 2
		if (GameManager.Instance.mission2Title == "skills") {
			// Mission 2 accepts skills, chests and prestige; as with mission 1, an unrecognised
			// type leaves the old title.
			m2Title.text = "Use " + GameManager.Instance.mission2Value2.ToString () + " tower skills.";
		} else if (GameManager.Instance.mission2Title == "chests") {
			m2Title.text = "Find " + GameManager.Instance.mission2Value2.ToString () + " chests.";
		} else if (GameManager.Instance.mission2Title == "prestige") {
			m2Title.text = "Prestige " + GameManager.Instance.mission2Value2.ToString () + " times.";
		} 
		int value2 = GameManager.Instance.mission2Value1;
		if (GameManager.Instance.mission2Value1 > GameManager.Instance.mission2Value2) {
			value2 = GameManager.Instance.mission2Value2;
		}
		m2Slider.minValue = 0f;
		m2Slider.maxValue = GameManager.Instance.mission2Value2;
		m2Slider.value = value2;
		m2Progress.text = "Progress: " + GameManager.Instance.mission2Value1.ToString () + " / " + GameManager.Instance.mission2Value2.ToString ();
		m2Reward.text = "Reward:\n+" + GameManager.Instance.mission2Reward.ToString () + " Rubies";
		if (GameManager.Instance.mission2Completed == 1) {
			m2Progress.text = "Progress: Complete";
			m2ButtonText.text = "Already Collected";
			m2Button.enabled = false;
			m2Button.image.sprite = greyButton;
		} else {
			m2ButtonText.text = "Claim Reward";
			if (GameManager.Instance.mission2Value1 >= GameManager.Instance.mission2Value2) {
				m2Progress.text = "Progress: Complete";
				m2Button.enabled = true;
				m2Button.image.sprite = greenButton;
			} else {
				m2Button.enabled = false;
				m2Button.image.sprite = greyButton;
			}
		}

		// Mission 3
		m3Title.text = "Get " + GameManager.Instance.mission3Value2.ToString () + " kills with " + GameManager.Instance.mission3Title + ".";
		// Mission 3's title, set just above, inserts mission3Title as given instead of matching it
		// against fixed types, so that field holds display text.
		int value3 = GameManager.Instance.mission3Value1;
		if (GameManager.Instance.mission3Value1 > GameManager.Instance.mission3Value2) {
			value3 = GameManager.Instance.mission3Value2;
		}
		m3Slider.minValue = 0f;
		m3Slider.maxValue = GameManager.Instance.mission3Value2;
		m3Slider.value = value3;
		m3Progress.text = "Progress: " + GameManager.Instance.mission3Value1.ToString () + " / " + GameManager.Instance.mission3Value2.ToString ();
		m3Reward.text = "Reward:\n+" + GameManager.Instance.mission3Reward.ToString () + " Rubies";
		if (GameManager.Instance.mission3Completed == 1) {
			m3Progress.text = "Progress: Complete";
			m3ButtonText.text = "Already Collected";
			m3Button.enabled = false;
			m3Button.image.sprite = greyButton;
		} else {
			m3ButtonText.text = "Claim Reward";
			if (GameManager.Instance.mission3Value1 >= GameManager.Instance.mission3Value2) {
				m3Progress.text = "Progress: Complete";
				m3Button.enabled = true;
				m3Button.image.sprite = greenButton;
			} else {
				m3Button.enabled = false;
				m3Button.image.sprite = greyButton;
			}
		}

		// Mission 4
		if (GameManager.Instance.mission4Title == "waves") {
			// Mission 4 accepts waves, equipment and towers; missions 5 and 6 below each accept
			// only two types.
			m4Title.text = "Beat " + GameManager.Instance.mission4Value2.ToString () + " new waves.";
		} else if (GameManager.Instance.mission4Title == "equipment") {
			m4Title.text = "Earn " + GameManager.Instance.mission4Value2.ToString () + " new equipment.";
		} else if (GameManager.Instance.mission4Title == "towers") {
			m4Title.text = "Purchase " + GameManager.Instance.mission4Value2.ToString () + " tower levels.";
		} 
		int value4 = GameManager.Instance.mission4Value1;
		if (GameManager.Instance.mission4Value1 > GameManager.Instance.mission4Value2) {
			value4 = GameManager.Instance.mission4Value2;
		}
		m4Slider.minValue = 0f;
		m4Slider.maxValue = GameManager.Instance.mission4Value2;
		m4Slider.value = value4;
		m4Progress.text = "Progress: " + GameManager.Instance.mission4Value1.ToString () + " / " + GameManager.Instance.mission4Value2.ToString ();
		m4Reward.text = "Reward:\n+" + GameManager.Instance.mission4Reward.ToString () + " Rubies";
		if (GameManager.Instance.mission4Completed == 1) {
			m4Progress.text = "Progress: Complete";
			m4ButtonText.text = "Already Collected";
			m4Button.enabled = false;
			m4Button.image.sprite = greyButton;
		} else {
			m4ButtonText.text = "Claim Reward";
			if (GameManager.Instance.mission4Value1 >= GameManager.Instance.mission4Value2) {
				m4Progress.text = "Progress: Complete";
				m4Button.enabled = true;
				m4Button.image.sprite = greenButton;
			} else {
				m4Button.enabled = false;
				m4Button.image.sprite = greyButton;
			}
		}

		// Mission 5
		if (GameManager.Instance.mission5Title == "waves") {
			m5Title.text = "Beat " + GameManager.Instance.mission5Value2.ToString () + " new waves.";
		} else if (GameManager.Instance.mission5Title == "enemies") {
			m5Title.text = "Kill " + GameManager.Instance.mission5Value2.ToString () + " enemies.";
		} 
		int value5 = GameManager.Instance.mission5Value1;
		if (GameManager.Instance.mission5Value1 > GameManager.Instance.mission5Value2) {
			value5 = GameManager.Instance.mission5Value2;
		}
		m5Slider.minValue = 0f;
		m5Slider.maxValue = GameManager.Instance.mission5Value2;
		m5Slider.value = value5;
		m5Progress.text = "Progress: " + GameManager.Instance.mission5Value1.ToString () + " / " + GameManager.Instance.mission5Value2.ToString ();
		m5Reward.text = "Reward:\n+" + GameManager.Instance.mission5Reward.ToString () + " Rubies";
		if (GameManager.Instance.mission5Completed == 1) {
			m5Progress.text = "Progress: Complete";
			m5ButtonText.text = "Already Collected";
			m5Button.enabled = false;
			m5Button.image.sprite = greyButton;
		} else {
			m5ButtonText.text = "Claim Reward";
			if (GameManager.Instance.mission5Value1 >= GameManager.Instance.mission5Value2) {
				m5Progress.text = "Progress: Complete";
				m5Button.enabled = true;
				m5Button.image.sprite = greenButton;
			} else {
				m5Button.enabled = false;
				m5Button.image.sprite = greyButton;
			}
		}

		// Mission 6
		if (GameManager.Instance.mission6Title == "prestige") {
			m6Title.text = "Prestige " + GameManager.Instance.mission6Value2.ToString () + " times.";
		} else if (GameManager.Instance.mission6Title == "equipment") {
			m6Title.text = "Earn " + GameManager.Instance.mission6Value2.ToString () + " new equipment.";
		} 
		int value6 = GameManager.Instance.mission6Value1;
		if (GameManager.Instance.mission6Value1 > GameManager.Instance.mission6Value2) {
			value6 = GameManager.Instance.mission6Value2;
		}
		m6Slider.minValue = 0f;
		m6Slider.maxValue = GameManager.Instance.mission6Value2;
		m6Slider.value = value6;
		m6Progress.text = "Progress: " + GameManager.Instance.mission6Value1.ToString () + " / " + GameManager.Instance.mission6Value2.ToString ();
		m6Reward.text = "Reward:\n+" + GameManager.Instance.mission6Reward.ToString () + " Rubies";
		if (GameManager.Instance.mission6Completed == 1) {
			m6Progress.text = "Progress: Complete";
			m6ButtonText.text = "Already Collected";
			m6Button.enabled = false;
			m6Button.image.sprite = greyButton;
		} else {
			m6ButtonText.text = "Claim Reward";
			if (GameManager.Instance.mission6Value1 >= GameManager.Instance.mission6Value2) {
				m6Progress.text = "Progress: Complete";
				m6Button.enabled = true;
				m6Button.image.sprite = greenButton;
			} else {
				m6Button.enabled = false;
				m6Button.image.sprite = greyButton;
			}
		}

		// The countdown targets the start of the next calendar day in local time: AddDays(1).Date
		// drops the time of day from tomorrow's date. Now is read once, so every part of the
		// countdown comes from the same instant.
		DateTime date = DateTime.Now;
		DateTime midnight = date.AddDays(1).Date;
		double secondsLeft = (midnight - date).TotalSeconds;
		// Whole hours come first, then the remaining minutes and seconds, all truncated. Example:
		// at 22:14:30 there are 6330 seconds left, giving 1 hour, 105 % 60 = 45 minutes and 30
		// seconds, shown as 01:45:30 with D2 padding.
		int hours = (int)(secondsLeft / 3600);
		int minutes = (int)(secondsLeft / 60) % 60;
		int seconds = (int)(secondsLeft) % 60;
		refreshText.text = "Missions refresh in: " + hours.ToString ("D2") + ":" + minutes.ToString ("D2") + ":" + seconds.ToString ("D2");
	}

	/// <summary>
	/// Claims mission 1. It marks the mission collected, counts it in totalMissionsDone, plays the
	/// reward sound, and adds the reward to both rubiesAmt and totalRubiesEarned. It checks neither
	/// the completed flag nor the counts, so each call adds the reward again and increments
	/// totalMissionsDone again.
	/// </summary>
	public void collectMission1 ()
	{
		// The flag is set before refreshTable runs at the end, so that refresh already shows the
		// row as collected.
		GameManager.Instance.mission1Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission1Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission1Reward;
		
		// Refreshing here updates the row immediately instead of waiting for the next one-second
		// tick in Update.
		refreshTable ();
	}

	/// <summary>
	/// Same steps as collectMission1, applied to mission 2's fields; collectMission3 to
	/// collectMission6 below follow the same pattern.
	/// </summary>
	public void collectMission2 ()
	{
		GameManager.Instance.mission2Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission2Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission2Reward;

		refreshTable ();
	}

	public void collectMission3 ()
	{
		GameManager.Instance.mission3Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission3Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission3Reward;

		refreshTable ();
	}

	public void collectMission4 ()
	{
		GameManager.Instance.mission4Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission4Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission4Reward;

		refreshTable ();
	}

	public void collectMission5 ()
	{
		GameManager.Instance.mission5Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission5Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission5Reward;

		refreshTable ();
	}

	/// <summary>
	/// Last of the six claim handlers; each one touches only its own mission's flag and reward,
	/// plus the shared counters.
	/// </summary>
	public void collectMission6 ()
	{
		GameManager.Instance.mission6Completed = 1;
		GameManager.Instance.totalMissionsDone++;

		// play reward sfx
		SoundManager.Instance.playReward ();

		GameManager.Instance.rubiesAmt += GameManager.Instance.mission6Reward;
		GameManager.Instance.totalRubiesEarned += GameManager.Instance.mission6Reward;

		// Rebuilds all six rows and the countdown, not only mission 6's row.
		refreshTable ();
	}
}
