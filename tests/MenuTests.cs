/*
 * xUnit tests play the menu scene through the host's commands and check what it prints, what
 * PlayerPrefs holds and which buttons end on screen. PlayerPrefs and menuPage2015.ClassicMode
 * outlive a test, so the constructor resets both. A purchase succeeds only when a test raises the
 * billing success event itself.
 */
using System.Text.RegularExpressions;
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every one; DeleteAll also
	/// rewrites the file, so no unlock or no-ads flag carries over from an earlier test or run.
	/// </summary>
	public MenuTests()
	{
		PlayerPrefs.DeleteAll();
		menuPage2015.ClassicMode = false;
	}

	[Fact]
	public void MenuOpensWithLockedLevelsAndTheAdUnlessNoAdsIsBought()
	{
		// GetInt gives 0 for a missing key, so expecting 1 checks that opening the menu stores the
		// count.
		string output = Play.Scene("Menu_AS2015", "wait 8");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Contains("CallStatic com.example.passmsg.MainActivity.SHOWADS(1)", output);
		// Level n is the button Select_Levels(n - 1), so levels 2 to 10 are buttons 1 to 9.
		for (int level = 2; level <= 10; level++)
			Assert.Equal("lock" + level, GameObject.Find("Select_Levels" + (level - 1)).guiTexture.texture.name);
		Assert.All(new[] { "playButton", "settingsBtn", "moreGamesBtn", "StoreBtn", "Btn_Classic" }, name => Assert.True(Play.OnScreen(name), name));
		Assert.Equal(GameObject.Find("camFirstPos").transform.position, GameObject.Find("mainCam").transform.position);
		Assert.Equal(85.84686f, GameObject.Find("Board_3D").transform.position.y, 3);

		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		Assert.DoesNotContain("SHOWADS", Play.Scene("Menu_AS2015", "wait 1"));
	}

	[Fact]
	public void LevelSelectLoadsOnlyUnlockedLevelsAndGoesBack()
	{
		// With 3 levels unlocked, Select_Levels3 is level 4 and must not load, while
		// Select_Levels2 is level 3 and must.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		menuPage2015.ClassicMode = true;
		string output = Play.Scene("Menu_AS2015", "wait 3", "click playButton", "wait 1", "click Select_Levels3");
		Assert.DoesNotContain("LoadLevel", output);
		Assert.Equal(0.5f, GameObject.Find("Select_Levels3").guiTexture.color.a, 3);
		Assert.False(Play.OnScreen("settingsBtn"));

		Play.Run("click selectLevelMenu", "wait 3");
		Assert.True(Play.OnScreen("settingsBtn"));
		Assert.False(Play.OnScreen("selectLevelMenu"));

		// The cover is taken from the list because GameObject.Find skips it while it is still
		// inactive.
		GameObject loading = Player.objects.Find(o => o.name == "loadingTexture");
		output = Play.Run("click playButton", "wait 1", "click Select_Levels2", "wait 0.1");
		Assert.True(loading.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.False(menuPage2015.ClassicMode);
		Assert.Contains("LoadLevel Loading", output);
		// The Loading scene's script loads the stored level name in its first frame.
		Assert.Equal("NewGame", Application.loadedLevelName);
	}

	[Fact]
	public void ClassicModeSetsTheFlagAndLoadsClassicmode()
	{
		string output = Play.Scene("Menu_AS2015", "wait 3", "click Btn_Classic");
		Assert.True(menuPage2015.ClassicMode);
		Assert.Contains("LoadLevel classicmode", output);
	}

	[Theory]
	[InlineData("PROMO2015", 10, "unlock10")]
	[InlineData("PROMO", 1, "lock10")]
	public void PromoCodeUnlocksAllLevelsOnlyWhenRight(string code, int unlocked, string texture)
	{
		// type finishes the keyboard and runs one frame, so the code is checked before
		// settingsMenu is clicked.
		string output = Play.Scene("Menu_AS2015", "wait 3", "click settingsBtn", "wait 1", "click PromoCode", "type " + code, "click settingsMenu", "wait 3");
		Assert.Contains("Keyboard: Enter Promo Code to unlock all Levels", output);
		Assert.Equal(unlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(texture, GameObject.Find("Select_Levels9").guiTexture.texture.name);
		Assert.False(Play.OnScreen("PromoCode"));
		Assert.True(Play.OnScreen("settingsBtn"));
	}

	[Fact]
	public void MoreGamesOpensFromTheMenuTheSettingsAndTheStore()
	{
		string output = Play.Scene("Menu_AS2015", "wait 3", "click moreGamesBtn", "click settingsBtn", "wait 1", "click settingsMore", "click settingsMenu", "wait 3", "click StoreBtn", "wait 1", "click storeMore");
		// One link comes from each of the menu, the settings and the store.
		Assert.Equal(3, Regex.Matches(output, "OpenURL http://share.example/apples3d/more/").Count);
	}

	[Fact]
	public void StoreAsksBillingAndUnlocksOnlyWhatIsPaid()
	{
		// Billing here fails every purchase, so neither flag may change.
		string output = Play.Scene("Menu_AS2015", "wait 3", "click StoreBtn", "wait 1", "click storeAdsBuy", "click storeLevelsBuy");
		Assert.Contains("purchaseProduct com.integer.appleshooting3d.noads", output);
		Assert.Contains("purchaseProduct com.integer.appleshooting3d.unlockalllevels", output);
		Assert.Equal("", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(Play.OnScreen("storeAdsBuy") && Play.OnScreen("storeLevelsBuy"));

		// Raising the success event directly marks the product as paid, and the bought button must
		// then be gone.
		GoogleIABManager.purchaseSucceeded("com.integer.appleshooting3d.noads");
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		Assert.Null(GameObject.Find("storeAdsBuy"));
		GoogleIABManager.purchaseSucceeded("com.integer.appleshooting3d.unlockalllevels");
		Assert.Equal(10, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Null(GameObject.Find("storeLevelsBuy"));

		Play.Run("click storeMenu", "wait 1");
		Assert.False(Play.OnScreen("storeMenu"));
	}
}
