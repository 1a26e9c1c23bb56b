/*
 * Covers starting, quitting, pausing and in-app purchases. The loading test sets up the Engine
 * itself instead of using Play, because it has to start from the Loading scene that Scenes
 * registers; the other tests start through Play. They then quit, restart or pause to see which
 * values come back from the PlayerPrefs file.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StartTests
{
	[Fact]
	public void LoadingSceneLoadsTheGameAndTheHudShowsTheSave()
	{
		Engine.Reset();
		Engine.prefsPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".json");
		Scenes.Register();
		Engine.LoadScene("Loading");
		LoadingScreenManager loading = (LoadingScreenManager)Engine.FindAll(typeof(LoadingScreenManager))[0];
		List<string> texts = new List<string>();
		// Runs one frame at a time while the loading screen object exists, recording its text; it
		// must pass 50% and end on the ready text.
		while (loading)
		{
			Engine.Frame();
			texts.Add(loading.loadingText.text);
		}
		Assert.Contains("Loading: 50%", texts);
		Assert.Equal("Ready to play!", texts[texts.Count - 1]);

		// One more frame lets the HUD show the new save: 50 gold, wave 1.
		Engine.Frame();
		Assert.Equal("50", UIManager.Instance.goldAmtText.text);
		Assert.Equal("Wave 1", UIManager.Instance.waveNumText.text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SavedProgressComesBackOnTheNextStart()
	{
		Play.Fresh();
		Assert.Equal(50, GameManager.Instance.goldAmt);
		Assert.Equal(0, GameManager.Instance.gemsAmt);

		GameManager.Instance.goldAmt = 1234;
		GameManager.Instance.gemsAmt = 7;
		GameManager.Instance.tower3Level = 12;
		GameManager.Instance.tower3Range = 2.75f;
		GameManager.Instance.mission2Title = "chests";
		// Quit saves the changed values, and Restart reads them back from the same file, a float
		// range and a mission title included.
		Engine.Quit();
		Play.Restart();

		Assert.Equal(1234, GameManager.Instance.goldAmt);
		Assert.Equal(7, GameManager.Instance.gemsAmt);
		Assert.Equal(12, GameManager.Instance.tower3Level);
		Assert.Equal(2.75f, GameManager.Instance.tower3Range);
		Assert.Equal("chests", GameManager.Instance.mission2Title);
	}

	[Fact]
	public void PauseSavesAndResumeLoadsTheSave()
	{
		Play.Fresh();
		GameManager.Instance.rubiesAmt = 40;
		// Pausing saves 40 rubies; resuming loads the save, so the 0 set during the pause is
		// replaced.
		Engine.Pause(true);
		GameManager.Instance.rubiesAmt = 0;
		Engine.Pause(false);
		Assert.Equal(40, GameManager.Instance.rubiesAmt);
	}

	[Fact]
	public void ARealMoneyPurchaseIsAnsweredUnpaidUnlessATestPays()
	{
		Play.Playing();
		Play.Tap("UIManager.clickedIAPButton");
		Play.Tap("UIManager.IAPRuby1Clicked");
		// Without payNextPurchase a purchase is answered as failed and grants nothing.
		Assert.Equal("Purchase Failed :(", UIManager.Instance.iapBgText.text);
		Assert.Equal(0, GameManager.Instance.rubiesAmt);

		Play.Tap("UIManager.menuIAPBoosts");
		Play.Tap("UIManager.IAPSkipAdsClicked");
		Assert.Equal("Purchase Failed :(", UIManager.Instance.iapBgText.text);
		Assert.Equal(0, GameManager.Instance.iapSkipAds);

		// payNextPurchase is set before each purchase that should succeed; the first ruby pack
		// then gives 125 rubies.
		IAPButton.payNextPurchase = true;
		Play.Tap("UIManager.IAPSkipAdsClicked");
		Assert.Equal(1, GameManager.Instance.iapSkipAds);
		Play.Tap("UIManager.menuIAPRubies");
		IAPButton.payNextPurchase = true;
		Play.Tap("UIManager.IAPRuby1Clicked");
		Assert.Equal("Success!", UIManager.Instance.iapBgText.text);
		Assert.Equal(125, GameManager.Instance.rubiesAmt);
	}
}
