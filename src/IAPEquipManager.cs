/*
 * Keeps four ruby-priced equipment buttons in step with the ruby balance. Each button and its
 * "Right Bg" child turn green and clickable when rubies reach 125, 250, 500 or 1000, and grey and
 * unclickable otherwise. The check runs at Start, on each OnEnable and about once a second from
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPEquipManager : MonoBehaviour
{
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;
	/// <summary>
	/// Accumulated frame time. On reaching one second it resets to 0 and the table refreshes,
	/// dropping any leftover fraction.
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
	/// Thresholds are inclusive and independent, so 500 rubies enables buttons 1 to 3. Enabling the
	/// Button component is what allows clicks; the green and grey sprites only show the state. Each
	/// button needs a direct child named "Right Bg".
	/// </summary>
	void refreshTable()
	{
		//1
		GameObject button1RightBag = button1.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 125)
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
		GameObject button3RightBag = button3.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 500)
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
		GameObject button4RightBag = button4.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 1000)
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
