/*
 * Plays the level-complete and game-win panels through Play with typed waits and clicks. The tests
 * check PlayerPrefs, the on-screen texts, the native calls printed to the output, the addresses
 * opened and the scene loaded next. Play.Scene loads a scene and returns what it printed, while
 * Play.Run carries on in the same scene, so its output holds only what came after.
 */
using UnityEngine;
using Xunit;

public class PanelTests {
	public PanelTests()
	{
		// xUnit builds a new instance for each test, so this wipe keeps one test's saved level,
		// scores or unlocks out of the next, and classic mode starts off every time.
		PlayerPrefs.DeleteAll();
		menuPage2015.ClassicMode = false;
	}

	[Fact]
	public void LevelCompleteScoresUnlocksTheNextLevelAndAsksForTheAd()
	{
		PlayerPrefs.SetInt("Level", 4);
		PlayerPrefs.SetInt("TotalScore", 5000);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		// With 5000 carried in, the panel awards 3000, so TotalScore becomes 8000 and both texts
		// show the new figures. Level 4 is also the top unlocked level, so LevelsUnlocked rises to
		// 5.
		string output = Play.Scene("levelComplete2015", "wait 3.5");
		Assert.Equal(3000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(8000, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("3000", GameObject.Find("scoreTxt").GetComponent<GUIText>().text);
		Assert.Equal("8000", GameObject.Find("totalScoreTxt").GetComponent<GUIText>().text);
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The ad request appears as a static call printed to the output, and no rating prompt is
		// asked for on level 4.
		Assert.Contains("CallStatic com.example.passmsg.MainActivity.SHOWADS(2)", output);
		Assert.DoesNotContain("SHOWRATING", output);

		// More opens the more-games address and Menu loads the menu scene.
		output = Play.Run("click levelComplMore", "click levelComplMenu");
		Assert.Contains("OpenURL http://share.example/apples3d/more/", output);
		Assert.Equal("Menu_AS2015", Application.loadedLevelName);
	}

	/// <summary>
	/// Unlocks rise only when the played level equals LevelsUnlocked: level 2 with 4 unlocked stays
	/// at 4, while level 5 with 5 unlocked goes to 6. The rating call is absent by 2.9 s and
	/// printed within the next 0.2 s.
	/// </summary>
	[Theory]
	[InlineData(2, 4, 4)]
	[InlineData(5, 5, 6)]
	[InlineData(7, 7, 8)]
	public void RatingPromptComesOnLevels2_5_7AndOnlyTheTopLevelUnlocks(int level, int unlocked, int unlockedAfter)
	{
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		Assert.DoesNotContain("SHOWRATING", Play.Scene("levelComplete2015", "wait 2.9"));
		Assert.Contains("CallStatic com.example.passmsg.MainActivity.SHOWRATING()", Play.Run("wait 0.2"));
		Assert.Equal(unlockedAfter, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	/// <summary>
	/// Reset keeps the level and Play raises it by one, except at level 10, where it stays. Classic
	/// mode picks the classicmode scene instead of NewGame and remains set only there.
	/// </summary>
	[Theory]
	[InlineData("levelComplReset", 4, false, 4, "NewGame")]
	[InlineData("levelComplReset", 4, true, 4, "classicmode")]
	[InlineData("levelComplPlay", 4, false, 5, "NewGame")]
	[InlineData("levelComplPlay", 10, false, 10, "NewGame")]
	[InlineData("levelComplPlay", 4, true, 5, "classicmode")]
	public void ReplayAndNextChooseTheLevelAndTheScene(string button, int level, bool classic, int levelAfter, string scene)
	{
		PlayerPrefs.SetInt("Level", level);
		menuPage2015.ClassicMode = classic;
		Play.Scene("levelComplete2015", "wait 1", "click " + button);
		Assert.Equal(levelAfter, PlayerPrefs.GetInt("Level"));
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(scene == "classicmode", menuPage2015.ClassicMode);
	}

	[Theory]
	[InlineData("levelComplete2015")]
	[InlineData("gameWin2015")]
	public void SharesOpenTheirAddressesWithTheTextEscaped(string scene)
	{
		// The same four addresses are expected from both panels, with the share text
		// percent-escaped: spaces become %20, and the link's colon and slashes become %3A and %2F.
		string output = Play.Scene(scene, "wait 1.5", "click faceBookShare", "click facebookMess", "click whatsapp", "click twitter");
		Assert.Contains("OpenURL https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fshare.example%2Fapples3d%2Ffb%2F", output);
		Assert.Contains("OpenURL fb-messenger://share?link=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fapples3d%2Ffm%2F", output);
		Assert.Contains("OpenURL whatsapp://send?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fapples3d%2Fwa%2F", output);
		Assert.Contains("OpenURL https://twitter.com/intent/tweet?text=I%20am%20Playing%20this%20game%20http%3A%2F%2Fshare.example%2Fapples3d%2Ftw%2F", output);
	}

	[Fact]
	public void GameWinSlidesInAnimatesTheStarsAndAsksForTheAdAfterOneSecond()
	{
		// No ad is requested before 0.9 s. By 3.4 s it has been, the panel has slid to y 0.03 to
		// three decimals, and star3 ends at zero x scale.
		Assert.DoesNotContain("SHOWADS", Play.Scene("gameWin2015", "wait 0.9"));
		string output = Play.Run("wait 2.5");
		Assert.Contains("CallStatic com.example.passmsg.MainActivity.SHOWADS(2)", output);
		Assert.Equal(0.03f, GameObject.Find("levelCompleteGameObj").transform.position.y, 3);
		Assert.Equal(0f, GameObject.Find("star3").transform.localScale.x);

		output = Play.Run("click levelComplMore", "click levelComplMenu");
		Assert.Contains("OpenURL http://share.example/apples3d/more/", output);
		Assert.Equal("Menu_AS2015", Application.loadedLevelName);
	}
}
