/*
 * Keeps a four-offer orb panel current. The orb amount for each offer comes from the player's
 * highest wave, and each button is green and clickable only while the player's rubies cover its
 * cost. refreshTable runs on Start, on OnEnable and about once a second from Update, reading fresh
 * values from GameManager.Instance each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPSkillPointsManager : MonoBehaviour
{
	/// <summary>
	/// Ruby costs rise through 100, 275, 750 and 2000 across these four buttons. refreshTable looks
	/// up each button's "Right Bg" child, which must exist.
	/// </summary>
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;

	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;

	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;

	/// <summary>
	/// Accumulated frame time; at one second it is zeroed, not reduced, so refreshes run about once
	/// a second.
	/// </summary>
	private float refreshTimer;

    // Use this for initialization
    void Start ()
	{
		refreshTable ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		refreshTimer += Time.deltaTime;
		if (refreshTimer >= 1f) {
			refreshTimer = 0f;
			refreshTable ();
		}
	}

	void OnEnable ()
	{
		refreshTable ();
	}

	private void refreshTable ()
	{
		int highestWave = GameManager.Instance.achHighestWave;
		// Waves up to 50 are treated as 50, so getOrbsAmount is never asked for a lower wave.
		if (highestWave <= 50) {
			highestWave = 50;
		}

		int baseValue = GameManager.Instance.getOrbsAmount (highestWave);
		int value1 = baseValue;
		int value2 = baseValue;
		int value3 = baseValue;
		int value4 = baseValue;
		// The second to fourth offers multiply the base by 3, 9 and 27, unless that would push
		// orbsAmt past 2,000,000,000; in that case they show exactly the headroom. The check
		// divides the headroom instead of multiplying the base, which avoids int overflow.
		// Example: orbsAmt 1,999,990,000 leaves 10,000, and 10,000 / 27 = 370, so a base of 370
		// shows 10,000 for offer 4 instead of 9,990.
		if (value2 >= (2000000000 - GameManager.Instance.orbsAmt) / 3)
		{
			value2 = 2000000000 - GameManager.Instance.orbsAmt;
		} else
		{
			value2 *= 3;
		}

		if (value3 >= (2000000000 - GameManager.Instance.orbsAmt) / 9)
		{
			value3 = 2000000000 - GameManager.Instance.orbsAmt;
		} else
		{
			value3 *= 9;
		}

		if (value4 >= (2000000000 - GameManager.Instance.orbsAmt) / 27)
		{
			value4 = 2000000000 - GameManager.Instance.orbsAmt;
		} else
		{
			value4 *= 27;
		}

		// n0 adds the culture's thousands separators and drops decimals.
		text1.text = "+" + value1.ToString ("n0");
		text2.text = "+" + value2.ToString ("n0");
		text3.text = "+" + value3.ToString ("n0");
		text4.text = "+" + value4.ToString ("n0");
		GameObject RightButton1 = button1.transform.FindChild ("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 100) {
			button1.GetComponent<Image>().sprite = buttonGreen;
			RightButton1.GetComponent<Image>().sprite = buttonRightGreen;
			button1.GetComponent<Button>().enabled = true;
		} else {
			button1.GetComponent<Image>().sprite = buttonGrey;
			RightButton1.GetComponent<Image>().sprite = buttonRightGrey;
			button1.GetComponent<Button>().enabled = false;
		}

		GameObject RightButton2 = button2.transform.FindChild ("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 275) {
			button2.GetComponent<Image>().sprite = buttonGreen;
			RightButton2.GetComponent<Image>().sprite = buttonRightGreen;
			button2.GetComponent<Button>().enabled = true;
		} else {
			button2.GetComponent<Image>().sprite = buttonGrey;
			RightButton2.GetComponent<Image>().sprite = buttonRightGrey;
			button2.GetComponent<Button>().enabled = false;
		}

		GameObject RightButton3 = button3.transform.FindChild ("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 750) {
			button3.GetComponent<Image>().sprite = buttonGreen;
			RightButton3.GetComponent<Image>().sprite = buttonRightGreen;
			button3.GetComponent<Button>().enabled = true;
		} else {
			button3.GetComponent<Image>().sprite = buttonGrey;
			RightButton3.GetComponent<Image>().sprite = buttonRightGrey;
			button3.GetComponent<Button>().enabled = false;
		}

		GameObject RightButton4 = button4.transform.FindChild ("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 2000) {
			button4.GetComponent<Image>().sprite = buttonGreen;
			RightButton4.GetComponent<Image>().sprite = buttonRightGreen;
			button4.GetComponent<Button>().enabled = true;
		} else {
			button4.GetComponent<Image>().sprite = buttonGrey;
			RightButton4.GetComponent<Image>().sprite = buttonRightGrey;
			button4.GetComponent<Button>().enabled = false;
		}
	}
}
