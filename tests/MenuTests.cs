/*
 * Exercises the main menu scene through the Play helpers and the Host clock and input: costume
 * cycling by buttons and stick, which costumes may start a level, what loading the menu does to
 * stored progress, scene buttons and the transition object. Seven of the nine tests call Menu,
 * which goes through Play.Scene and so resets the host first. The progress test instead resets,
 * seeds keys and then calls Play.Load, so its keys exist when the menu starts. Time passes only
 * through Host.Run, so each check follows the run that lets animations and delayed loads happen.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Loads MainMenu with its first frames already played and returns the controller, so tests can
	/// read its arrays and current costume.
	/// </summary>
	static MainMenuController Menu()
	{
		Play.Scene("MainMenu");
		return Play.Find<MainMenuController>("MainMenuController");
	}

	/// <summary>
	/// Checks all seven costume objects, MenuLenzo0 to MenuLenzo6, relying on GameObject.Find
	/// skipping inactive objects. With costume 2, MenuLenzo2 must be found and the other six must
	/// not.
	/// </summary>
	static void AssertOnlyShown(int costume)
	{
		for (int i = 0; i < 7; i++)
		{
			Assert.Equal(i == costume, GameObject.Find("MenuLenzo" + i) != null);
		}
	}

	[Fact]
	public void NextAndPreviousWrapRoundTheCostumesAndTheShownOneWalks()
	{
		MainMenuController menu = Menu();
		// Previous from costume 0 wraps to the last one, 6.
		Play.Press(GameObject.Find("PreviousCharacterButton"));
		AssertOnlyShown(6);
		// Time is advanced before checking the clip so the menu's update has run.
		Host.Run(0.1f);
		Assert.True(menu.characterArray[6].animation.IsPlaying("NinjaRun"));
		// Three presses of Next walk 6 to 0, 1, 2, so the wrap also works upward.
		Play.Press(GameObject.Find("NextCharacterButton"));
		Play.Press(GameObject.Find("NextCharacterButton"));
		Play.Press(GameObject.Find("NextCharacterButton"));
		AssertOnlyShown(2);
		Host.Run(0.1f);
		Assert.True(menu.characterArray[2].animation.IsPlaying("StrongManWalk"));

		// Victory is triggered directly on the costume's animation script and needs half a second
		// of play before it is the playing clip.
		menu.CharacterMainMenuAnimations[2].PlayVictoryAnimation();
		Host.Run(0.5f);
		Assert.True(menu.characterArray[2].animation.IsPlaying("Victory"));
	}

	[Fact]
	public void TheStickSelectsOnceEachTimeItIsPushed()
	{
		MainMenuController menu = Menu();
		// Holding the stick for half a second moves just one costume, 0 to 1, not one per frame.
		Host.SetAxis("PC360_LeftStick_Horizontal", 1);
		Host.Run(0.5f);
		Assert.Equal(1, menu.currentCharacterNumber);
		// Returning the axis to 0 re-arms the stick, so the next push selects again, 1 to 2.
		Host.SetAxis("PC360_LeftStick_Horizontal", 0);
		Host.Run(0.1f);
		Host.SetAxis("PC360_LeftStick_Horizontal", 1);
		Host.Run(0.1f);
		Assert.Equal(2, menu.currentCharacterNumber);
		Host.SetAxis("PC360_LeftStick_Horizontal", 0);
		Host.Run(0.1f);
		// Pushing left steps back once, 2 to 1, and the shown costume follows.
		Host.SetAxis("PC360_LeftStick_Horizontal", -1);
		Host.Run(0.5f);
		Assert.Equal(1, menu.currentCharacterNumber);
		AssertOnlyShown(1);
	}

	[Fact]
	public void StartDeletesTheLastRunAndKeepsCostumeUnlocks()
	{
		// Host.Reset then Play.Load, rather than Play.Scene, so the seeded keys are present when
		// the menu starts.
		Host.Reset();
		foreach (string key in new[] { "Level1CandyCount", "Level3CandyCount", "EnteredSecretLevel2", "lastLevelLoaded", "CharacterNumber", "CandyID0", "CandyID200" })
		{
			PlayerPrefs.SetString(key, "x");
		}
		PlayerPrefs.SetString("UnlockedLenzoCostume3", "CostumeCollected");
		Play.Load("MainMenu");
		MainMenuController menu = Play.Find<MainMenuController>("MainMenuController");

		// Every seeded run key, including the per-candy keys CandyID0 and CandyID200, must be gone
		// once the menu has loaded.
		Assert.False(PlayerPrefs.HasKey("Level1CandyCount") || PlayerPrefs.HasKey("Level3CandyCount") || PlayerPrefs.HasKey("EnteredSecretLevel2")
			|| PlayerPrefs.HasKey("lastLevelLoaded") || PlayerPrefs.HasKey("CharacterNumber") || PlayerPrefs.HasKey("CandyID0") || PlayerPrefs.HasKey("CandyID200"));
		// Costume unlocks survive the wipe, and costume 0 gets a key even though none was seeded.
		Assert.Equal("CostumeCollected", PlayerPrefs.GetString("UnlockedLenzoCostume3"));
		Assert.True(PlayerPrefs.HasKey("UnlockedLenzoCostume0"));
		// Costume 3's unlock shows as a white material, while locked costumes 1 and 6 are painted
		// black.
		Assert.True(menu.costumeUnlockedVar[3]);
		Assert.Equal(Color.white, menu.meshrenderers[3].material.color);
		Assert.Equal(Color.black, menu.meshrenderers[1].material.color);
		Assert.Equal(Color.black, menu.meshrenderers[6].material.color);
	}

	// The main menu starts with any costume, even one past costumeUnlockedVar's default six.
	[Fact]
	public void TheMainMenuLeavesCostumesUnpaintedAndStartsWithAnyCostume()
	{
		// The build sets both mainMenu flags and shrinks costumeUnlockedVar to six entries before
		// the menu starts.
		Play.Scene("Menu", () =>
		{
			MainMenuController menu = Scenes.Menu();
			menu.mainMenu = true;
			menu.costumeUnlockedVar = new bool[6];
			GameObject.Find("StartButton").GetComponent<SaveCharacterSelectAndLoadLevel>().mainMenu = true;
		});
		// In this mode no unlock key is written and costume 1 stays white instead of black.
		Assert.False(PlayerPrefs.HasKey("UnlockedLenzoCostume0"));
		Assert.Equal(Color.white, Play.Find<MainMenuController>("MainMenuController").meshrenderers[1].material.color);
		// Previous goes to costume 6, outside the six-entry array, yet Start still loads Level1
		// within 1.6 seconds.
		Play.Press(GameObject.Find("PreviousCharacterButton"));
		Play.Press(GameObject.Find("StartButton"));
		Host.Run(1.6f);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void StartingWithAnUnlockedCostumeCelebratesThenLoadsTheLevel()
	{
		MainMenuController menu = Menu();
		IntroOutroAnimation transition = Play.Find<IntroOutroAnimation>("ScenetransitionAnimationObject");
		// Costume 0 starts unlocked, so Start stores CharacterNumber 0 at once and sets the
		// transition growing.
		Play.Press(GameObject.Find("StartButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("CharacterNumber", -1));
		Assert.True(transition.beginGrowing);
		// After one second the costume plays Victory and the level has not changed yet; the load
		// lands within the next 0.6 seconds.
		Host.Run(1f);
		Assert.True(menu.characterArray[0].animation.IsPlaying("Victory"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Host.Run(0.6f);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedCostumeDoesNotStart()
	{
		Menu();
		// Costume 1 is locked with fresh preferences, so neither the button nor the start axis
		// held for two seconds stores a choice or loads a level.
		Play.Press(GameObject.Find("NextCharacterButton"));
		Play.Press(GameObject.Find("StartButton"));
		Host.SetAxis("PC360_Startbutton", 1);
		Host.Run(2f);
		Assert.False(PlayerPrefs.HasKey("CharacterNumber"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TheStartAxisWithLoadLevelsLoadsOneOfTheThreeLevels()
	{
		Menu();
		// With loadLevels set, the start axis loads a level; the test accepts any of the three
		// rather than a specific one.
		Play.Find<SaveCharacterSelectAndLoadLevel>("StartButton").loadLevels = true;
		Host.SetAxis("PC360_Startbutton", 1);
		Host.Run(2f);
		Assert.Contains(Application.loadedLevelName, new[] { "Level1", "Level2", "Level3" });
	}

	[Fact]
	public void ASceneButtonLoadsItsLevelOnRelease()
	{
		Menu();
		GameObject button = new GameObject("Level2Button");
		button.AddComponent<ChangeScenebutton>().LevelName = "Level2";
		// The press alone loads nothing; the level loads only after the release message.
		button.SendMessage("OnPress", true);
		Host.Run(0.04f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		button.SendMessage("OnPress", false);
		Host.Run(0.04f);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void TheTransitionShrinksAtStartAndGrowsOrShrinksOnRequest()
	{
		Menu();
		GameObject transition = GameObject.Find("ScenetransitionAnimationObject");
		// One second after loading, the transition has shrunk below 0.2 on its own.
		Host.Run(1f);
		float shrunk = transition.transform.localScale.x;
		Assert.True(shrunk < 0.2f);
		// IncreaseIntroSize grows it past 8 within a second, and DecreaseIntroSize brings it below
		// half that size within half a second.
		transition.SendMessage("IncreaseIntroSize");
		Host.Run(1f);
		float grown = transition.transform.localScale.x;
		Assert.True(grown > 8f);
		transition.SendMessage("DecreaseIntroSize");
		Host.Run(0.5f);
		Assert.True(transition.transform.localScale.x < grown / 2);
	}
}
