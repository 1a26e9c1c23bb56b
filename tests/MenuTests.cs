/*
 * Checks settings, menus, sounds and shown text through taps, reading each effect both on
 * GameManager flags and on the components they switch. Settings are checked again after
 * Engine.Quit and Play.Restart on the same PlayerPrefs file, so they have to be saved on quit and
 * read on start. Sounds and opened links are read from lists the Engine records.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SettingsToggleMusicSoundWeatherAndSpeedAndAreSaved()
	{
		Play.Field();
		Play.Wait(0.1f);
		Assert.True(PlayManager.Instance.weather.activeSelf);
		Play.Tap("UIManager.clickedSettingsButton");
		// Each toggle flips its setting once: music, sound and weather go from on to off, and
		// speed boost goes from off to on.
		foreach (string toggle in new[] { "doMusicToggle", "doSoundToggle", "doWeatherToggle", "doSpeedToggle" })
		{
			Play.Tap("SettingsManager." + toggle);
		}
		Assert.Equal(0, GameManager.Instance.bgMusicOn);
		// Music is played from the main camera's AudioSource and effects from SoundManager's own
		// AudioSource, so each is switched separately.
		Assert.False(SoundManager.Instance.mainCamera.GetComponent<AudioSource>().enabled);
		Assert.Equal(0, GameManager.Instance.soundEffectsOn);
		Assert.False(SoundManager.Instance.GetComponent<AudioSource>().enabled);
		Assert.Equal(0, GameManager.Instance.weatherEffectsOn);
		Assert.False(PlayManager.Instance.weather.activeSelf);
		Assert.Equal(1, GameManager.Instance.speedBoostOn);

		// Quitting saves the settings; Restart reads them back from the same file.
		Engine.Quit();
		Play.Restart();
		Play.Wait(0.1f);
		Assert.Equal(0, GameManager.Instance.bgMusicOn);
		Assert.False(SoundManager.Instance.GetComponent<AudioSource>().enabled);
		Assert.False(PlayManager.Instance.weather.activeSelf);
		Assert.Equal(1, GameManager.Instance.speedBoostOn);
	}

	[Theory]
	[InlineData(1, 1f)]
	[InlineData(0, 2.25f)]
	public void TheSpeedBoostSpawnsTwiceAsOften(int speedBoost, float seconds)
	{
		Play.Playing(() => PlayerPrefs.SetInt("Speed Boost", speedBoost));
		Play.Wait(seconds);
		Assert.Equal(13, WaveManager.Instance.enemiesToSpawn.listOfEnemies.Count);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void GameEventsPlayTheirSoundsOnlyWhileSoundIsOn(int soundOn)
	{
		Play.Field(() => PlayerPrefs.SetInt("Sound Effects", soundOn));
		Play.Build(1, "TowerSlot_01");
		// With health 1 the first hit kills; the 4-second wait covers spawn, hit, death and the
		// coin.
		Play.Enemy(-9, 0).health = 1;
		Play.Wait(4);
		// Crits and chests come by chance.
		string[] sounds = { "spawn", "hit", "death", "coin" };
		if (soundOn == 1)
		{
			// With sound on these four must play once each and in this order, leaving out the
			// chance sounds; with sound off nothing is recorded.
			Assert.Equal(sounds, Engine.playedSounds.FindAll(s => s != "crit" && s != "chest"));
		}
		else
		{
			Assert.Empty(Engine.playedSounds);
		}
	}

	[Fact]
	public void TheTablesAndStatsShowTheTowersFigures()
	{
		Play.Field();
		Play.Build(1, "TowerSlot_01");
		Play.Tap("UIManager.clickedTowersButton");
		// Table cells are named by tower number; cell 1 shows the Knight with base damage 8 and
		// range 2.50 m.
		Transform cell = TowersTableManager.Instance.tableCellParent.transform.Find("1");
		Assert.Equal("Knight", cell.Find("Header").Find("Title").GetComponent<Text>().text);
		Assert.Equal("Damage: 8", cell.Find("Panel Dmg").Find("Damage").GetComponent<Text>().text);
		Assert.Equal("Range: 2.50m", cell.Find("Panel Other").Find("Range").GetComponent<Text>().text);

		Play.Tap("UIManager.clickedItemsButton");
		Play.Tap("UIManager.menuEquipment");
		Transform equipCell = EquipmentTableManager.Instance.tableCellParent.transform.Find("1");
		Assert.Equal("Knight", equipCell.Find("Header").Find("Title").GetComponent<Text>().text);

		Play.Tap("UIManager.clickedStatsButton");
		Assert.Contains("Tower Levels: 0", UIManager.Instance.statsPanel.GetComponent<StatsTableManager>().generalText.text);
		Assert.Contains("Base Dmg: 8", UIManager.Instance.statsPanel.GetComponent<StatsTableManager>().towerStatsTexts[0].text);
	}

	[Fact]
	public void MenusOpenAndCloseAndLinksOpenInTheBrowser()
	{
		Play.Field();
		Play.Tap("UIManager.clickedFaqButton");
		Assert.True(UIManager.Instance.faqPanel.activeSelf);
		// Opening the IAP menu closes the FAQ and opens on the rubies page; the aura tab then
		// replaces it.
		Play.Tap("UIManager.clickedIAPButton");
		Assert.False(UIManager.Instance.faqPanel.activeSelf);
		Assert.Equal("Buy Rubies", UIManager.Instance.menuTitle.text);
		Play.Tap("UIManager.menuIAPAuras");
		Assert.True(UIManager.Instance.iapAurasTable.activeSelf);
		Assert.False(UIManager.Instance.iapRubiesTable.activeSelf);
		// closeEverything hides the menu, and reopening IAP returns to the last page shown, the
		// auras.
		Play.Tap("UIManager.closeEverything");
		Assert.False(UIManager.Instance.iapAurasTable.activeSelf);
		Assert.False(UIManager.Instance.menuPanel.activeSelf);
		Play.Tap("UIManager.clickedIAPButton");
		Assert.Equal("Buy Auras", UIManager.Instance.menuTitle.text);

		foreach (string link in new[] { "rateButtonClicked", "facebookButtonClicked", "twitterButtonClicked", "communityButtonClicked" })
		{
			Play.Tap("UIManager." + link);
		}
		Assert.Equal(4, Engine.openedUrls.Count);
		Assert.StartsWith("market://", Engine.openedUrls[0]);
		Assert.Equal(1, GameManager.Instance.hasRatedYet);
	}
}
