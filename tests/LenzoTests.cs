/*
 * Spawns Lenzo in Level1 with a chosen costume and unlocked costumes, then drives him with keys,
 * mouse buttons and axes and checks position, facing, clips, costumes, pause state and
 * PlayerPrefs. Spawn resets the host before writing PlayerPrefs and loading, so the level starts
 * with those settings. AssertWears checks that only the expected one of seven costumes is shown.
 */
using UnityEngine;
using Xunit;

public class LenzoTests
{
	// Lenzo spawned in Level1 wearing that costume, with those costumes unlocked.
	static PlayerGameObject Spawn(int costume, params int[] unlocked)
	{
		Host.Reset();
		PlayerPrefs.SetInt("CharacterNumber", costume);
		foreach (int number in unlocked)
		{
			PlayerPrefs.SetString("UnlockedLenzoCostume" + number, "CostumeCollected");
		}
		Play.Load("Level1", () =>
		{
			Scenes.LevelWithLenzo("Level1");
		});
		Host.Run(0.1f);
		return Play.Lenzo.GetComponent<PlayerGameObject>();
	}

	static void AssertWears(PlayerGameObject lenzo, int costume)
	{
		for (int i = 0; i < 7; i++)
		{
			Assert.Equal(i == costume, lenzo.LenzoCostumeArray[i].activeSelf);
		}
		Assert.Equal(costume, lenzo.lenzosCostumeNumber);
	}

	[Fact]
	public void LenzoWalksSprintsIdlesJumpsAndLandsInHisCostume()
	{
		PlayerGameObject lenzo = Spawn(3);
		Animation clips = lenzo.animationsController[3].animation;
		Assert.Same(lenzo.gameObject, GameController.instance.LenzoGameObject);
		AssertWears(lenzo, 3);

		Play.Hold(1, "w");
		// Holding w for 1 s lands near z -4: 4 units per second toward negative z.
		Assert.InRange(lenzo.transform.position.z, -4.1f, -3.9f);
		Assert.True(clips.IsPlaying("Running"));
		Play.Hold(0.5f, "w", "e");
		// With e also held, 0.5 s takes him from z -4 to -8, twice the walking speed, and the
		// Running clip plays at speed 2.
		Assert.InRange(lenzo.transform.position.z, -8.1f, -7.9f);
		Assert.Equal(2f, clips["Running"].speed);
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("Idle"));

		Play.Hold(0.1f, "space");
		Assert.True(lenzo.transform.position.y > 1.3f);
		Assert.True(clips.IsPlaying("DoubleJump"));
		Assert.False(GameController.instance.audioController.SFX_LenzoDrop.isPlaying);
		Host.Run(1.5f);
		Assert.InRange(lenzo.transform.position.y, 0.99f, 1.01f);
		Assert.False(lenzo.IsJumping);
		Assert.True(GameController.instance.audioController.SFX_LenzoDrop.isPlaying);

		lenzo.transform.position = new Vector3(0, 9, 0);
		Host.Run(1f);
		Assert.True(clips.IsPlaying("Fall"));
	}

	[Fact]
	public void LenzoMovesRelativeToHisCamera()
	{
		PlayerGameObject lenzo = Spawn(0);
		lenzo.LenzoCam.transform.localEulerAngles = new Vector3(0, 90, 0);
		Play.Hold(0.5f, "w");
		Assert.InRange(lenzo.transform.eulerAngles.y, 89.9f, 90.1f);
		// With the camera turned 90 degrees, the same w moves him 2 units toward negative x in 0.5
		// s instead of toward negative z.
		Assert.InRange(lenzo.transform.position.x, -2.1f, -1.9f);
		Assert.InRange(lenzo.transform.position.z, -0.1f, 0.1f);

		Application.platform = RuntimePlatform.OSXPlayer;
		lenzo.LenzoCam.transform.localEulerAngles = new Vector3(0, 180, 0);
		Play.Hold(0.1f, "d");
		Assert.InRange(lenzo.transform.eulerAngles.y, 179.9f, 180.1f);
		lenzo.LenzoCam.transform.localEulerAngles = new Vector3(0, 270, 0);
		Play.Hold(0.1f, "a");
		Assert.InRange(lenzo.transform.eulerAngles.y, 269.9f, 270.1f);
	}

	// A held button punches again only after attackDelay; defending holds while standing.
	[Fact]
	public void LenzoPunchesAndDefends()
	{
		PlayerGameObject lenzo = Spawn(0);
		lenzo.attackDelay = 1;
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsPlayer, RuntimePlatform.OSXPlayer })
		{
			Application.platform = platform;
			Play.Hold(0.1f, "mouse0");
			Assert.Equal("LenzoPunch", lenzo.AttackScript[0].name);
			Assert.True(lenzo.animationsController[0].animation.IsPlaying("Punch01"));
			Play.Hold(0.4f, "mouse0", "mouse1");
			Assert.Equal("LenzoHand", lenzo.AttackScript[0].name);
			Assert.True(lenzo.Defending);
			// This 1 s outlasts attackDelay, so the next platform's first punch is not held back.
			Host.Run(1f);
		}
	}

	[Fact]
	public void CostumeKeysAndTriggersSkipCostumesNotUnlocked()
	{
		PlayerGameObject lenzo = Spawn(0, 0, 3, 5);
		// With 0, 3 and 5 unlocked, 2 steps 0 to 3 to 5 and 1 steps 5 back to 3, skipping locked
		// costumes; the left trigger then steps 3 down to 0.
		Play.Hold(0.1f, "2");
		AssertWears(lenzo, 3);
		Host.Run(0.5f);
		Play.Hold(0.1f, "2");
		AssertWears(lenzo, 5);
		Assert.Equal(5, PlayerPrefs.GetInt("CharacterNumber"));
		Host.Run(0.5f);
		Play.Hold(0.1f, "1");
		AssertWears(lenzo, 3);
		Host.Run(0.5f);
		Host.SetAxis("PC360_LeftTrigger", 1);
		Host.Run(0.1f);
		AssertWears(lenzo, 0);
	}

	[Fact]
	public void OnOSXTheMacAxesMoveLenzoAndQPauses()
	{
		PlayerGameObject lenzo = Spawn(0);
		Application.platform = RuntimePlatform.OSXPlayer;
		Host.SetAxis("MAC360_LeftStick_Vertical", -1);
		Host.Run(0.5f);
		// A Mac stick value of -1 moves him about 2 units toward negative z in 0.5 s, as w does.
		Assert.InRange(lenzo.transform.position.z, -2.1f, -1.9f);
		Host.SetAxis("MAC360_LeftStick_Vertical", 0);
		Play.Hold(0.1f, "q");
		Host.Run(0.02f);
		Assert.True(GameController.instance.GamePaused);
		Assert.Equal(0.01f, Time.timeScale);
	}

	[Fact]
	public void QOrTheStartButtonPausesOncePerPress()
	{
		Spawn(0);
		Play.Hold(0.1f, "q");
		Host.Run(0.1f);
		Assert.Equal(0.01f, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseLabel"));
		Play.Hold(0.1f, "q");
		Host.Run(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);

		Application.platform = RuntimePlatform.OSXPlayer;
		Host.SetAxis("MAC360_Startbutton", 1);
		// Held for 0.4 s, the start button leaves the game paused once instead of toggling while
		// held; a new press unpauses.
		Host.Run(0.4f);
		Host.SetAxis("MAC360_Startbutton", 0);
		Host.Run(0.1f);
		Assert.True(GameController.instance.GamePaused);
		Host.SetAxis("MAC360_Startbutton", 1);
		Host.Run(0.1f);
		Assert.False(GameController.instance.GamePaused);
	}

	[Fact]
	public void AnActiveAttackSphereDestroysLenzo()
	{
		PlayerGameObject lenzo = Spawn(0);
		Play.Hold(0.75f, "w");
		// The sphere sits one unit beyond Lenzo along negative z, the way w moved him, and is
		// expected to destroy him within 0.04 s.
		GameObject sphere = Scenes.Make("activeAttackSphere", lenzo.transform.position + new Vector3(0, 0, -1));
		Scenes.Box(sphere, Vector3.one, false);
		Host.Run(0.04f);
		Assert.True(lenzo == null);
	}
}
