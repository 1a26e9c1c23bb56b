/*
 * Keeps four ruby-priced buttons in step with the ruby balance. Each button and its "Right Bg"
 * child turn green, with the Button enabled, when rubies reach its threshold of 200, 400, 1000 or
 * 2000; otherwise they are grey and disabled. The check runs at Start, on each OnEnable and about
 * once a second from Update, so a balance change shows within a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPAurasManager : MonoBehaviour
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
	/// Collects frame time between refreshes. It is reset to 0 rather than reduced by 1, so the
	/// fraction past a second is dropped.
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
	/// Thresholds are inclusive, so 400 rubies enables buttons 1 and 2 only. Disabling the Button
	/// component stops clicks, while the sprites only show the state. Each button needs a direct
	/// child named "Right Bg", or the lookup fails.
	/// </summary>
	void refreshTable()
	{
		//1
		GameObject button1RightBag = button1.transform.FindChild("Right Bg").gameObject;
		if (GameManager.Instance.rubiesAmt >= 200)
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
		if (GameManager.Instance.rubiesAmt >= 400)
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
		if (GameManager.Instance.rubiesAmt >= 1000)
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
		if (GameManager.Instance.rubiesAmt >= 2000)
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
