/*
 * Drives the boost shop: a one-time skip-ads purchase and four boosts (damage, coins, gems, orbs)
 * that each triple on purchase. For each boost, the purchase count is recovered from the current
 * multiplier by dividing by 3, and the next ruby price is derived from that count. The button then
 * shows whether it is affordable, or shows "Max Level" after 15 steps. Refresh runs at Start, on
 * OnEnable and about once a second from Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPBoostsManager : MonoBehaviour
{
	public GameObject skipAdsButton;
	public Text skipsAdsText;
	public GameObject dmgButton;
	public GameObject coinsButton;
	public GameObject gemsButton;
	public GameObject orbsButton;
	public Sprite buttonGreen;
	public Sprite buttonGrey;
	public Sprite buttonRightGreen;
	public Sprite buttonRightGrey;
	public Text dmgText;
	public Text coinsText;
	public Text gemsText;
	public Text orbsText;
	/// <summary>
	/// Frame time accumulated since the last refresh. It resets to 0 at each one-second refresh.
	/// </summary>
	private float refreshTimer;

	// Use this for initialization
	void Start ()
    {
		refreshTable();
	}
	
	// Update is called once per frame
	void Update ()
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
	/// Each section sits in its own block so the same local names, such as increaseRubyCount, can
	/// be reused without clashing.
	/// </summary>
	void refreshTable()
	{
		//ads
		{
			GameObject skipAdsRightBag = skipAdsButton.transform.FindChild("Right Bg").gameObject;
			GameObject skipAdsPurchaseRightBag = skipAdsButton.transform.FindChild("Purchase").gameObject;
			// Zero means skip-ads is unbought and the button is live. Any other value greys it out
			// and shows Purchased and N/A. The 0.99 price is fixed text.
			if (GameManager.Instance.iapSkipAds == 0)
			{
				skipAdsButton.GetComponent<Image>().sprite = buttonGreen;
				skipAdsRightBag.GetComponent<Image>().sprite = buttonRightGreen;
				skipAdsButton.GetComponent<Button>().enabled = true;
				skipAdsPurchaseRightBag.GetComponent<Text>().text = "Purchase";
				skipsAdsText.text = "0.99";
			}
			else
			{
				skipAdsButton.GetComponent<Image>().sprite = buttonGrey;
				skipAdsRightBag.GetComponent<Image>().sprite = buttonRightGrey;
				skipAdsButton.GetComponent<Button>().enabled = false;
				skipAdsPurchaseRightBag.GetComponent<Text>().text = "Purchased";
				skipsAdsText.text = "N/A";
			}
		}

		//dmg
		{
			// With a boost of 1 or less these defaults stand: the label reads 0x and the next cost
			// is the base 500 rubies.
			int nextDamageBoostAmt = 0;
			int nextDamageBoostRubyCost = 500;
			int increaseRubyCount = 0;

			if (GameManager.Instance.iapDmgBoost > 1)
			{
				nextDamageBoostAmt = GameManager.Instance.iapDmgBoost;
				nextDamageBoostRubyCost = 500;
				increaseRubyCount = 0;

				int temp = nextDamageBoostAmt;
				// Counts divisions by 3 until the value is at most 1, which for a power of 3
				// equals the number of triplings. Boost 3 gives count 1 and cost 600, boost 9
				// gives 2 and 700, and boost 27 gives 3 and 800. The do-while runs at least once,
				// so any boost above 1 counts at least one step.
				do
				{
					temp /= 3;
					increaseRubyCount++;
					nextDamageBoostRubyCost += 100;
				}
				while (temp > 1);
			}

			// The variable named nextDamageBoostAmt holds the current boost, and that current
			// value is what the label shows.
			dmgText.text = "+3x Damage Boost\nCurrent Boost: " + nextDamageBoostAmt + "x";

			GameObject dmgRightBg = dmgButton.transform.FindChild("Right Bg").gameObject;
			GameObject dmgPurchase = dmgButton.transform.FindChild("Purchase").gameObject;
			GameObject dmgCost = dmgButton.transform.FindChild("Cost").gameObject;

			// Fifteen counted steps mark the top level, reached at a boost of 3^15 = 14,348,907.
			// From then on the button stays grey and disabled whatever the ruby balance.
			if (increaseRubyCount < 15)
			{
				// Affordability is inclusive: having exactly the cost in rubies enables the
				// button.
				if (GameManager.Instance.rubiesAmt >= nextDamageBoostRubyCost)
				{
					dmgButton.GetComponent<Image>().sprite = buttonGreen;
					dmgRightBg.GetComponent<Image>().sprite = buttonRightGreen;
					dmgButton.GetComponent<Button>().enabled = true;
				}
				else
				{
					dmgButton.GetComponent<Image>().sprite = buttonGrey;
					dmgRightBg.GetComponent<Image>().sprite = buttonRightGrey;
					dmgButton.GetComponent<Button>().enabled = false;
				}

				dmgPurchase.GetComponent<Text>().text = "Purchase";
				dmgCost.GetComponent<Text>().text = nextDamageBoostRubyCost.ToString();
			}
			else
			{
				dmgButton.GetComponent<Image>().sprite = buttonGrey;
				dmgRightBg.GetComponent<Image>().sprite = buttonRightGrey;
				dmgButton.GetComponent<Button>().enabled = false;
				dmgPurchase.GetComponent<Text>().text = "Max Level";
				dmgCost.GetComponent<Text>().text = "N/A";
			}
		}

		//coins
		{
			// Uses the same scheme as damage: a base of 500 plus 100 per counted step.
			int nextCoinsBoostAmt = 0;
			int nextCoinsBoostRubyCost = 500;
			int increaseRubyCount = 0;

			if (GameManager.Instance.iapCoinsBoost > 1)
			{
				nextCoinsBoostAmt = GameManager.Instance.iapCoinsBoost;
				nextCoinsBoostRubyCost = 500;
				increaseRubyCount = 0;

				int temp = nextCoinsBoostAmt;
				do
				{
					temp /= 3;
					increaseRubyCount++;
					nextCoinsBoostRubyCost += 100;
				}
				while (temp > 1);
			}

			coinsText.text = "+3x Coins Boost\nCurrent Boost: " + nextCoinsBoostAmt + "x";

			GameObject coinsRightBg = coinsButton.transform.FindChild("Right Bg").gameObject;
			GameObject coinsPurchase = coinsButton.transform.FindChild("Purchase").gameObject;
			GameObject coinsCost = coinsButton.transform.FindChild("Cost").gameObject;

			if (increaseRubyCount < 15)
			{
				if (GameManager.Instance.rubiesAmt >= nextCoinsBoostRubyCost)
				{
					coinsButton.GetComponent<Image>().sprite = buttonGreen;
					coinsRightBg.GetComponent<Image>().sprite = buttonRightGreen;
					coinsButton.GetComponent<Button>().enabled = true;
				}
				else
				{
					coinsButton.GetComponent<Image>().sprite = buttonGrey;
					coinsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
					coinsButton.GetComponent<Button>().enabled = false;
				}

				coinsPurchase.GetComponent<Text>().text = "Purchase";
				coinsCost.GetComponent<Text>().text = nextCoinsBoostRubyCost.ToString();
			}
			else
			{
				coinsButton.GetComponent<Image>().sprite = buttonGrey;
				coinsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
				coinsButton.GetComponent<Button>().enabled = false;
				coinsPurchase.GetComponent<Text>().text = "Max Level";
				coinsCost.GetComponent<Text>().text = "N/A";
			}
		}
		
		//gems
		{
			int nextGemsBoostAmt = 0;
			// Gems are priced from a base of 1000 plus 200 per step, so a gems boost of 9 costs
			// 1400 next. At the default, the label reads 0x and the cost is 1000.
			int nextGemsBoostRubyCost = 1000;
			int increaseRubyCount = 0;

			if (GameManager.Instance.iapGemsBoost > 1)
			{
				nextGemsBoostAmt = GameManager.Instance.iapGemsBoost;
				nextGemsBoostRubyCost = 1000;
				increaseRubyCount = 0;

				int temp = nextGemsBoostAmt;
				do
				{
					temp /= 3;
					increaseRubyCount++;
					nextGemsBoostRubyCost += 200;
				}
				while (temp > 1);
			}

			gemsText.text = "+3x Diamonds Boost\nCurrent Boost: " + nextGemsBoostAmt + "x";

			GameObject gemsRightBg = gemsButton.transform.FindChild("Right Bg").gameObject;
			GameObject gemsPurchase = gemsButton.transform.FindChild("Purchase").gameObject;
			GameObject gemsCost = gemsButton.transform.FindChild("Cost").gameObject;

			if (increaseRubyCount < 15)
			{
				if (GameManager.Instance.rubiesAmt >= nextGemsBoostRubyCost)
				{
					gemsButton.GetComponent<Image>().sprite = buttonGreen;
					gemsRightBg.GetComponent<Image>().sprite = buttonRightGreen;
					gemsButton.GetComponent<Button>().enabled = true;
				}
				else
				{
					gemsButton.GetComponent<Image>().sprite = buttonGrey;
					gemsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
					gemsButton.GetComponent<Button>().enabled = false;
				}

				gemsPurchase.GetComponent<Text>().text = "Purchase";
				gemsCost.GetComponent<Text>().text = nextGemsBoostRubyCost.ToString();
			}
			else
			{
				gemsButton.GetComponent<Image>().sprite = buttonGrey;
				gemsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
				gemsButton.GetComponent<Button>().enabled = false;
				gemsPurchase.GetComponent<Text>().text = "Max Level";
				gemsCost.GetComponent<Text>().text = "N/A";
			}
		}


		//orbs
		{
			int nextOrbsBoostAmt = 0;
			// Orbs share the gems pricing, a base of 1000 plus 200 per step, so a boost of 3 costs
			// 1200 next.
			int nextOrbsBoostRubyCost = 1000;
			int increaseRubyCount = 0;

			if (GameManager.Instance.iapOrbsBoost > 1)
			{
				nextOrbsBoostAmt = GameManager.Instance.iapOrbsBoost;
				nextOrbsBoostRubyCost = 1000;
				increaseRubyCount = 0;

				int temp = nextOrbsBoostAmt;
				do
				{
					temp /= 3;
					increaseRubyCount++;
					nextOrbsBoostRubyCost += 200;
				}
				while (temp > 1);
			}

			// The label calls these Skill Points and shows the current multiplier, not the one
			// after purchase.
			orbsText.text = "+3x Skill Points Boost\nCurrent Boost: " + nextOrbsBoostAmt + "x";

			GameObject orbsRightBg = orbsButton.transform.FindChild("Right Bg").gameObject;
			GameObject orbsPurchase = orbsButton.transform.FindChild("Purchase").gameObject;
			GameObject orbsCost = orbsButton.transform.FindChild("Cost").gameObject;

			if (increaseRubyCount < 15)
			{
				if (GameManager.Instance.rubiesAmt >= nextOrbsBoostRubyCost)
				{
					orbsButton.GetComponent<Image>().sprite = buttonGreen;
					orbsRightBg.GetComponent<Image>().sprite = buttonRightGreen;
					orbsButton.GetComponent<Button>().enabled = true;
				}
				else
				{
					orbsButton.GetComponent<Image>().sprite = buttonGrey;
					orbsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
					orbsButton.GetComponent<Button>().enabled = false;
				}

				orbsPurchase.GetComponent<Text>().text = "Purchase";
				orbsCost.GetComponent<Text>().text = nextOrbsBoostRubyCost.ToString();
			}
			else
			{
				orbsButton.GetComponent<Image>().sprite = buttonGrey;
				orbsRightBg.GetComponent<Image>().sprite = buttonRightGrey;
				orbsButton.GetComponent<Button>().enabled = false;
				orbsPurchase.GetComponent<Text>().text = "Max Level";
				orbsCost.GetComponent<Text>().text = "N/A";
			}
		}
	}
}
