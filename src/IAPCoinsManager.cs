/*
 * Runs the coin-pack panel: four buttons grant 1000, 3000, 10000 or 30000 times the current enemy
 * gold drop and unlock at 100, 250, 600 or 1500 rubies. Each refresh recomputes the reward labels
 * from getEnemyGoldDrop, so the offered amounts follow that value. It then sets each button green
 * and enabled, or grey and disabled. Refresh runs at Start, on OnEnable and about once a second
 * from Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPCoinsManager : MonoBehaviour
{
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
	/// Frame time since the last refresh, reset to 0 at each one-second refresh.
	/// </summary>
	private float refreshTimer;

	// Use this for initialization
	void Start()
	{
		refreshTable();
	}

	// Update is called once per frame
	void Update()
	{
		refreshTimer += Time.deltaTime;
		if (refreshTimer >= 1f)
		{
			refreshTimer = 0;
			refreshTable();
		}
	}

	void OnEnable()
	{
		refreshTable();
	}

	/// <summary>
	/// The drop is fetched again for each pack, so all four labels use the value current at this
	/// refresh. Example: a drop of 25 passes 25000, 75000, 250000 and 750000 to
	/// convertDoubleToString.
	/// </summary>
	void refreshTable()
	{
		//1
		double newCoinsGain = GameManager.Instance.getEnemyGoldDrop();
		newCoinsGain *= 1000;
		text1.text = "+" + UIManager.Instance.convertDoubleToString(newCoinsGain);
		GameObject button1RightBag = button1.transform.FindChild("Right Bg").gameObject;			
		// Thresholds are inclusive, so 250 rubies unlocks packs 1 and 2. Only the Button component
		// is toggled for clicks; the sprites just show the state.
		if (GameManager.Instance.rubiesAmt >= 100)
		{
			button1.GetComponent<Image>().sprite = buttonGreen;
			button1RightBag.GetComponent<Image>().sprite = buttonRightGreen;
			button1.GetComponent<Button>().enabled = true;
		}
		else
		{
			button1.GetComponent<Image>().sprite = buttonGrey;
			button1RightBag.GetComponent<Image>().sprite = buttonRightGrey;
			button1.GetComponent<Button>().enabled = false;
		}

		//2
		double newCoinsGain2 = GameManager.Instance.getEnemyGoldDrop();
		newCoinsGain2 *= 3000;
		text2.text = "+" + UIManager.Instance.convertDoubleToString(newCoinsGain2);
		GameObject button2RightBag = button2.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 250)
		{
			button2.GetComponent<Image>().sprite = buttonGreen;
			button2RightBag.GetComponent<Image>().sprite = buttonRightGreen;
			button2.GetComponent<Button>().enabled = true;
		}
		else
		{
			button2.GetComponent<Image>().sprite = buttonGrey;
			button2RightBag.GetComponent<Image>().sprite = buttonRightGrey;
			button2.GetComponent<Button>().enabled = false;
		}


		//3
		double newCoinsGain3 = GameManager.Instance.getEnemyGoldDrop();
		newCoinsGain3 *= 10000;
		text3.text = "+" + UIManager.Instance.convertDoubleToString(newCoinsGain3);
		GameObject button3RightBag = button3.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 600)
		{
			button3.GetComponent<Image>().sprite = buttonGreen;
			button3RightBag.GetComponent<Image>().sprite = buttonRightGreen;
			button3.GetComponent<Button>().enabled = true;
		}
		else
		{
			button3.GetComponent<Image>().sprite = buttonGrey;
			button3RightBag.GetComponent<Image>().sprite = buttonRightGrey;
			button3.GetComponent<Button>().enabled = false;
		}

		//4
		double newCoinsGain4 = GameManager.Instance.getEnemyGoldDrop();
		newCoinsGain4 *= 30000;
		text4.text = "+" + UIManager.Instance.convertDoubleToString(newCoinsGain4);
		GameObject button4RightBag = button4.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 1500)
		{
			button4.GetComponent<Image>().sprite = buttonGreen;
			button4RightBag.GetComponent<Image>().sprite = buttonRightGreen;
			button4.GetComponent<Button>().enabled = true;
		}
		else
		{
			button4.GetComponent<Image>().sprite = buttonGrey;
			button4RightBag.GetComponent<Image>().sprite = buttonRightGrey;
			button4.GetComponent<Button>().enabled = false;
		}
	}
}
