/*
 * Plays whole levels by setting Lenzo straight onto candies and portals found by name, then checks
 * labels, PlayerPrefs, the loaded level, the unlock panel and GameController's pause and clock.
 * CollectAllCandy finds a level's three candies by the number level × 10 + n.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	static void CollectAllCandy(int level)
	{
		for (int candy = 1; candy <= 3; candy++)
		{
			// For level 1 these are Candy11, Candy12 and Candy13, each given 0.04 s to be
			// collected.
			Play.Lenzo.transform.position = GameObject.Find("Candy" + (level * 10 + candy)).transform.position;
			Host.Run(0.04f);
		}
	}

	[Fact]
	public void WithAllCandyCountedThePortalLeadsToTheNextLevel()
	{
		Play.Scene("Level1");
		Host.Run(0.5f);
		Assert.Null(GameObject.Find("NextLevelPortal"));
		Assert.Null(GameObject.Find("CollectedAllCandyLabel"));
		CollectAllCandy(1);
		GameObject portal = GameObject.Find("NextLevelPortal");
		Assert.NotNull(GameObject.Find("CollectedAllCandyLabel"));

		Play.Lenzo.transform.position = portal.transform.position;
		Host.Run(0.1f);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void Level3sPortalUnlocksTheExplorerAndLeadsToTheEnd()
	{
		Host.Reset();
		PlayerPrefs.SetString("UnlockedLenzoCostume6", "CostumeCollected");
		Play.Load("Level3");
		CollectAllCandy(3);
		Assert.Equal("CostumeCollected", PlayerPrefs.GetString("UnlockedLenzoCostume1"));
		Assert.Equal("Unlocked \n Explorer Lenzo", Play.Find<UILabel>("CharacterUnLock_textLabel").text);

		Play.Lenzo.transform.position = GameObject.Find("NextLevelPortal").transform.position;
		Host.Run(0.1f);
		Assert.Equal("EndOfGame", Application.loadedLevelName);
	}

	[Fact]
	public void AFirstVisitToLevel2UnlocksTheAstronautAndSlidesThePanelInAndOut()
	{
		Play.Scene("Level2");
		GameObject panel = GameObject.Find("CharacterUnLockPanel");
		Assert.Equal("CostumeCollected", PlayerPrefs.GetString("UnlockedLenzoCostume3"));
		Assert.Equal("LenzoAstronaut", Play.Find<UISprite>("CharacterUnLock_LenzoImageSprite").spriteName);
		Assert.Equal("Unlocked \n Astronaut Lenzo", Play.Find<UILabel>("CharacterUnLock_textLabel").text);
		Assert.True(GameController.instance.audioController.SFX_UnlockNotification.isPlaying);
		Host.Run(1.5f);
		// The panel is expected near local x 0 after 1.5 s and between -500 and -490 by 4.5 s,
		// slid back out.
		Assert.InRange(panel.transform.localPosition.x, -1f, 0f);
		Host.Run(3f);
		Assert.InRange(panel.transform.localPosition.x, -500f, -490f);

		// A second load of Level2 no longer shows the panel.
		Host.Load("Level2");
		Host.Run(0.1f);
		Assert.False(GameController.instance.ShowUnlockPanel);
	}

	[Fact]
	public void PausingSlowsTimeAndShowsTheNextLenzoFaceEachTime()
	{
		Play.Scene("Level1");
		GameController.instance.PauseGame();
		Assert.Equal(0.01f, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseLabel"));
		Assert.Equal("LenzoDefault", Play.Find<UISprite>("LenzoFaceSprite").spriteName);
		GameController.instance.StartClock();
		Host.Run(2f);
		// While paused the clock shows nothing; one unpaused second later it reads 1:59, though
		// three seconds have passed since StartClock.
		Assert.Equal(string.Empty, GameController.instance.timerTextLabel.text);

		GameController.instance.PauseGame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("PauseLabel"));
		Assert.Null(GameObject.Find("LenzoFaceSprite"));
		Host.Run(1f);
		Assert.Equal("1:59", GameController.instance.timerTextLabel.text);
		GameController.instance.PauseGame();
		// Each pause shows the next face, LenzoDefault first and LenzoExplorer on the second.
		Assert.Equal("LenzoExplorer", Play.Find<UISprite>("LenzoFaceSprite").spriteName);
	}

	[Fact]
	public void TheClockCountsDownAcrossMinutesAndStopsAtZero()
	{
		Play.Scene("Level1");
		GameController clock = GameController.instance;
		clock.minutes = 1;
		clock.seconds = 1;
		clock.StartClock();
		Host.Run(1f);
		// From 1:01 one second gives 1:00, the next rolls over to 0:59, 49 more reach 0:10 and 10
		// more 0:00, where the clock stays with seconds at 0.
		Assert.Equal("1:00", clock.timerTextLabel.text);
		Host.Run(1f);
		Assert.Equal("0:59", clock.timerTextLabel.text);
		Host.Run(49f);
		Assert.Equal("0:10", clock.timerTextLabel.text);
		Host.Run(10f);
		Assert.Equal("0:00", clock.timerTextLabel.text);
		Host.Run(3f);
		Assert.Equal("0:00", clock.timerTextLabel.text);
		Assert.Equal(0, clock.seconds);
	}
}
