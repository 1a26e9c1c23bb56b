/*
 * Tests the reward and purchase paths: the video ad offer, the reward given when ads are skipped,
 * boosts and packs bought with rubies, and promo codes. owned adds up every quantity a reward
 * might raise, so a test can see that some reward arrived without knowing which one was offered.
 * Tower 1's mana is set to 0 first, so a mana reward would also show.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests
{
	static double owned()
	{
		GameManager g = GameManager.Instance;
		return g.aura1Level + g.aura2Level + g.aura3Level + g.aura4Level + g.aura5Level + g.aura6Level + g.aura7Level + g.aura8Level + g.aura9Level
			+ g.goldAmt + g.gemsAmt + g.tower1Kills + g.tower1CurrentMana + g.rubiesAmt;
	}

	[Fact]
	public void AWatchedVideoAdGrantsTheOfferedReward()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		// The ad offer is still hidden at 59 seconds and shown by 61.
		Play.Wait(59);
		Assert.False(UIManager.Instance.videoAdPanel.activeSelf);
		Play.Wait(2);
		Assert.True(UIManager.Instance.videoAdPanel.activeSelf);

		GameManager.Instance.tower1CurrentMana = 0;
		Play.Tap("UIManager.clickedVideoAdButton");
		Assert.True(UIManager.Instance.videoAdPanel2.activeSelf);
		double before = owned();
		// Watching shows the thanks text and raises owned.
		Play.Tap("UIManager.clickedWatchAdButton");
		Assert.Equal("Thanks for watching!", UIManager.Instance.videoAdPanel2.transform.Find("Text").GetComponent<Text>().text);
		Assert.True(owned() > before);
	}

	[Fact]
	public void WithSkipAdsBoughtTheRewardComesWithoutAnAd()
	{
		Play.Field(() => PlayerPrefs.SetInt("IAP Skip Ads", 1));
		Play.Build(1, "TowerSlot_01");
		GameManager.Instance.tower1CurrentMana = 0;
		double before = owned();
		Play.Tap("UIManager.clickedVideoAdButton");
		// With skip ads bought, the ad button gives the reward at once.
		Assert.Equal("Free reward! No video ad needed!", UIManager.Instance.videoAdPanel2.transform.Find("Text").GetComponent<Text>().text);
		Assert.True(owned() > before);
	}

	[Fact]
	public void RubiesBuyBoostsGoldGemsOrbsKillsAndAuras()
	{
		Play.Field(() => PlayerPrefs.SetInt("Rubies", 5000));
		Play.Build(1, "TowerSlot_01");
		GameManager g = GameManager.Instance;
		double damage = TowerManager.Instance.getTowerDmg(1);
		double gold = g.goldAmt;
		Play.Tap("UIManager.clickedIAPButton");
		Play.Tap("UIManager.menuIAPBoosts");
		Play.Tap("UIManager.IAP3xDmgClicked");
		Assert.Equal(3, g.iapDmgBoost);
		// The 3x damage boost sets iapDmgBoost to 3 and makes tower 1's damage exactly three times
		// what it was.
		Assert.Equal(3 * damage, TowerManager.Instance.getTowerDmg(1));
		foreach (string tap in new[] { "menuIAPCoins", "IAPCoins1Clicked", "menuIAPGems", "IAPGems2Clicked",
			"menuIAPSkillPoints", "IAPSkillPoints4Clicked", "menuIAPEquip", "IAPEquip1Clicked", "menuIAPAuras", "IAPAuras1Clicked" })
		{
			Play.Tap("UIManager." + tap);
		}

		// Prices in tap order: damage boost 500, coins 100, gems 275, skill points 2000, equipment
		// 125, auras 200; afterwards tower 1 has 400 kills and the auras hold 25 levels between
		// them.
		Assert.Equal(5000 - 500 - 100 - 275 - 2000 - 125 - 200, g.rubiesAmt);
		Assert.True(g.goldAmt > gold);
		Assert.True(g.gemsAmt > 0);
		Assert.True(g.orbsAmt > 0);
		Assert.Equal(400, g.tower1Kills);
		Assert.Equal(25, g.aura1Level + g.aura2Level + g.aura3Level + g.aura4Level + g.aura5Level + g.aura6Level + g.aura7Level + g.aura8Level + g.aura9Level);
	}

	[Fact]
	public void AnItemTheRubiesDoNotCoverCannotBeBoughtAndEachBoostCostsMore()
	{
		Play.Field(() => PlayerPrefs.SetInt("Rubies", 700));
		Play.Tap("UIManager.clickedIAPButton");
		Play.Tap("UIManager.menuIAPBoosts");
		Play.Tap("UIManager.IAP3xGemsClicked");
		// 700 rubies do not cover the 3x gems boost, so nothing is spent and the boost stays 1.
		Assert.Equal(700, GameManager.Instance.rubiesAmt);
		Assert.Equal(1, GameManager.Instance.iapGemsBoost);

		Play.Tap("UIManager.IAP3xDmgClicked");
		// The first damage boost costs 500 and the next one 600, so 599 is refused, while 600 buys
		// it and takes the boost from 3 to 9.
		Assert.Equal(200, GameManager.Instance.rubiesAmt);
		GameManager.Instance.rubiesAmt = 599;
		Play.Tap("UIManager.clickedIAPButton");
		Play.Tap("UIManager.IAP3xDmgClicked");
		Assert.Equal(599, GameManager.Instance.rubiesAmt);
		GameManager.Instance.rubiesAmt = 600;
		Play.Wait(1.1f);
		Play.Tap("UIManager.IAP3xDmgClicked");
		Assert.Equal(0, GameManager.Instance.rubiesAmt);
		Assert.Equal(9, GameManager.Instance.iapDmgBoost);
	}

	[Theory]
	[InlineData("2000/01/01")]
	[InlineData("2099/01/01")]
	public void APromoCodeIsRefusedOutsideItsDay(string usedCodeDate)
	{
		// A used-code date in the past or the future both refuse the typed code: the error panel
		// shows, no rubies are given and the saved date is left as it was.
		Play.Field(() => PlayerPrefs.SetString("Used Code Date", usedCodeDate));
		Play.Tap("UIManager.clickedSettingsButton");
		Host.Run("type UIManager.tryCodeText OF48HFJF");
		Play.Tap("UIManager.clickedTryCodeButton");
		Assert.True(UIManager.Instance.rewardErrorPanel.activeSelf);
		Assert.Equal(0, GameManager.Instance.rubiesAmt);
		Assert.Equal(usedCodeDate, GameManager.Instance.usedCodeDate);
	}
}
