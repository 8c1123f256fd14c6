using UnityEngine;
using Xunit;

public class MenuTests {
	public MenuTests()
	{
		PlayerPrefs.DeleteAll();
		menuPage2015.ClassicMode = false;
	}

	[Fact]
	public void MenuOpensWithLockedLevelsAndTheAdUnlessNoAdsIsBought()
	{
		string output = Play.Scene("Menu_AS2015", "wait 8");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Contains("CallStatic com.example.passmsg.MainActivity.SHOWADS(1)", output);
		for (int level = 2; level <= 10; level++)
			Assert.Equal("lock" + level, GameObject.Find("Select_Levels" + (level - 1)).guiTexture.texture.name);
		Assert.All(new[] { "playButton", "settingsBtn", "moreGamesBtn", "StoreBtn", "Btn_Classic" }, name => Assert.True(Play.OnScreen(name), name));
		Assert.Equal(GameObject.Find("camFirstPos").transform.position, GameObject.Find("mainCam").transform.position);
		Assert.Equal(85.84686f, GameObject.Find("Board_3D").transform.position.y, 3);

		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		Assert.DoesNotContain("SHOWADS", Play.Scene("Menu_AS2015", "wait 1"));
	}
}
