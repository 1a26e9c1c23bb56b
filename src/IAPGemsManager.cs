/*
 * Keeps a four-offer gem panel current. From the player's highest wave it works out the gem amount
 * each offer shows. Each offer's button is green and clickable only while the player holds enough
 * rubies for it. Start, OnEnable and a one-second timer in Update all call refreshTable, which
 * reads every value fresh from GameManager.Instance and changes only UI state.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPGemsManager : MonoBehaviour
{
	/// <summary>
	/// Offers in order of ruby cost 100, 275, 750 and 2000. Each needs a child named "Right Bg"
	/// with an Image, or the lookup in refreshTable yields null and throws.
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

	private float refreshTimer;

    // Use this for initialization
    void Start ()
	{
		refreshTable ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The timer is reset to zero rather than reduced by one second, so any overshoot past the
		// second is dropped.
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
		// Waves up to 50 are treated as 50, so getPrestigeGemsAmt is always asked for at least
		// wave 50.
		if (highestWave <= 50) {
			highestWave = 50;
		}

		int baseValue = GameManager.Instance.getPrestigeGemsAmt (highestWave);
		int value1 = baseValue;
		int value2 = baseValue;
		int value3 = baseValue;
		int value4 = baseValue;
		// Offers 2 to 4 show 3, 9 and 27 times the base, capped at the headroom 2,000,000,000 -
		// gemsAmt. Testing against the headroom divided by the factor keeps the product from
		// overflowing int. Example: gemsAmt 1,999,999,000 leaves 1000, and 1000 / 3 = 333, so a
		// base of 400 shows 1000, not 1200.
		if (value2 >= (2000000000 - GameManager.Instance.gemsAmt) / 3)
		{
			value2 = 2000000000 - GameManager.Instance.gemsAmt;
		} else
		{
			value2 *= 3;
		}

		if (value3 >= (2000000000 - GameManager.Instance.gemsAmt) / 9)
		{
			value3 = 2000000000 - GameManager.Instance.gemsAmt;
		} else
		{
			value3 *= 9;
		}

		if (value4 >= (2000000000 - GameManager.Instance.gemsAmt) / 27)
		{
			value4 = 2000000000 - GameManager.Instance.gemsAmt;
		} else
		{
			value4 *= 27;
		}

		text1.text = "+" + value1.ToString ("n0");
		text2.text = "+" + value2.ToString ("n0");
		text3.text = "+" + value3.ToString ("n0");
		text4.text = "+" + value4.ToString ("n0");
		GameObject RightButton1 = button1.transform.FindChild ("Right Bg").gameObject;
		// Disabling the Button component stops it responding to clicks; the grey sprites on the
		// button and its Right Bg child show the state.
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
