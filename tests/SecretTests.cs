/*
 * Drives Lenzo through secret-area portals, a side-scrolling level and checkpoints, checking what
 * each writes to PlayerPrefs and which level loads next. SecretLevel2 builds either side of the
 * portal pair: a forward portal that records an entered key and a return portal that goes back to
 * the stored level. Tests that need seeded preferences or a second scene call Host.Reset and
 * Host.AddScene themselves and then Play.Load, so both are in place before the first frames run.
 * Movement comes from Play.Hold with key names and from Host.SetAxis.
 */
using UnityEngine;
using Xunit;

public class SecretTests
{
	/// <summary>
	/// Builds a level with Lenzo, a portal trigger and an indicator label. returnToPreviousLevel
	/// chooses between a portal to SecretArea2 that names the EnteredSecretLevel2 key and a return
	/// portal with sceneToLoad Level3 and an empty key name, which the tests show landing on the
	/// stored last level.
	/// </summary>
	static void SecretLevel2(string name, Vector3 triggerPosition, bool returnToPreviousLevel)
	{
		Scenes.LevelWithLenzo(name);
		GameObject trigger = Scenes.Make("SecretPortal", triggerPosition);
		Scenes.Box(trigger, new Vector3(1, 2, 1), true);
		Scenes.Add<LoadLevelTrigger>(trigger, t =>
		{
			t.returnToPreviousLevel = returnToPreviousLevel;
			t.sceneToLoad = returnToPreviousLevel ? "Level3" : "SecretArea2";
			t.secretLevelKeyname = returnToPreviousLevel ? string.Empty : "EnteredSecretLevel2";
		});
		GameObject indicator = Scenes.Make("SecretIndicator", Vector3.one);
		UILabel label = Scenes.Add<UILabel>(indicator);
		Scenes.Add<SecretLevelIndicator>(indicator, i =>
		{
			i.IndicatorLabel = label;
			i.indicatorLabeLGO = indicator;
			// The indicator reacts within 8 units and scales between the minimal and maximum
			// vectors; the test only checks that the label leaves scale 1.
			i.distancThreshold = 8;
			i.minimumThreshold = 0.9f;
			i.maximumThreshold = 1.1f;
			i.MinimalScale = new Vector3(0.5f, 0.5f, 0.5f);
			i.MaximumScale = new Vector3(1.5f, 1.5f, 1.5f);
			i.ScaleTimeMultiplier = 100;
		});
	}

	[Fact]
	public void TheSecretAreaIsAnnouncedEnteredAndLeftBackToTheLevelThatThenHidesIt()
	{
		Host.Reset();
		// SecretArea2 is registered before Level2 loads so the portal has a scene to go to.
		Host.AddScene("SecretArea2", () => SecretLevel2("SecretArea2", new Vector3(-4, 1, 0), true));
		Play.Load("Level2", () => SecretLevel2("Level2", new Vector3(-10, 1, 0), false));
		UILabel label = Play.Find<UILabel>("SecretIndicator");
		Assert.Same(GameObject.Find("SecretPortal"), GameController.instance.SecretAreaTrigger);
		Assert.Equal(string.Empty, label.text);
		// Holding d for 0.75 seconds brings Lenzo within range of the portal at x -10, which sets
		// the approach text.
		Play.Hold(0.75f, "d");
		Assert.Equal("Approaching SecretArea !!!", label.text);
		Assert.NotEqual(1f, label.transform.localScale.x);

		// Reaching the portal loads SecretArea2 and stores EnteredSecretLevel1 as Entered, an
		// EnteredSecretLevel2 key and Level2 as the last level.
		Play.Hold(2f, "d");
		Assert.Equal("SecretArea2", Application.loadedLevelName);
		Assert.Equal("Entered", PlayerPrefs.GetString("EnteredSecretLevel1"));
		Assert.True(PlayerPrefs.HasKey("EnteredSecretLevel2"));
		Assert.Equal("Level2", PlayerPrefs.GetString("lastLevelLoaded"));

		// The return portal sends Lenzo to the stored Level2, not its own Level3, and stores
		// SecretArea2 as the last level.
		Play.Hold(1.5f, "d");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal("SecretArea2", PlayerPrefs.GetString("lastLevelLoaded"));
		// After one more frame Level2 reacts to its entered key: the portal is gone, the
		// controller's trigger reference is cleared and the label is empty.
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("SecretPortal"));
		Assert.Null(GameController.instance.SecretAreaTrigger);
		Assert.Equal(string.Empty, Play.Find<UILabel>("SecretIndicator").text);
	}

	[Fact]
	public void AFailedSecretAreaSendsLenzoBackToTheStoredLevel()
	{
		Host.Reset();
		PlayerPrefs.SetString("lastLevelLoaded", "Level2");
		Play.Load("SecretArea2", () => SecretLevel2("SecretArea2", new Vector3(-4, 1, 0), true));
		// A failure message on the portal loads whatever lastLevelLoaded holds, here Level2.
		GameObject.Find("SecretPortal").SendMessage("SecretLevelFailed");
		Host.Run(0.1f);
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	/// <summary>
	/// Resets, seeds lastLevelLoaded and loads a side-scrolling level with a rigidbody Lenzo near
	/// the origin, a platform at x -8 moving left at speed 1, and a return trigger at x 20 that
	/// unlocks costume 2. The seven-entry costume arrays are filled by Scenes.Costumes.
	/// </summary>
	static SideScrollingPlayerObject SideScrollingLevel(string lastLevel)
	{
		Host.Reset();
		PlayerPrefs.SetString("lastLevelLoaded", lastLevel);
		SideScrollingPlayerObject player = null;
		Play.Load("SideScrollingLevel1", () =>
		{
			Scenes.LevelBase("SideScrollingLevel1").sideScrollingLevel = true;
			GameObject lenzo = Scenes.Make("Lenzo_GO_SideScrolling", new Vector3(0, 1, 0));
			Scenes.Box(lenzo, new Vector3(1, 2, 1), false);
			Scenes.Add<Rigidbody>(lenzo);
			player = Scenes.Add<SideScrollingPlayerObject>(lenzo, p =>
			{
				p.testingCharCostumes = false;
				p.walkSpeed = 4;
				p.Sprintspeed = 8;
				p.jumpheight = 6;
				p.attackDelay = 1;
				p.animationsController = new Playeranimations[7];
				p.AttackScript = new LenzoFist[7];
				p.animationGameObject = Scenes.Costumes(lenzo, p.LenzoCostumeArray, p.animationsController, p.AttackScript);
			});
			GameObject platform = Scenes.Make("MovingPlatform", new Vector3(-8, 2.5f, 0));
			Scenes.Box(platform, new Vector3(4, 1, 4), false);
			Scenes.Add<PlatfformMovement>(platform, m => { m.StartingMovementdirection = PlatfformMovement.initialMovementDirection.MoveDownOrMoveLeft; m.movementSpeed = 1; });
			GameObject trigger = Scenes.Make("LoadSceneTrigger", new Vector3(20, 1, 0));
			Scenes.Box(trigger, new Vector3(1, 2, 1), true);
			Scenes.Add<LoadLevelTrigger>(trigger, t => { t.thisSceneIs2D = true; t.returnToPreviousLevel = true; t.numberOfCostumeUnlockedWithTrigger = 2; });
		});
		return player;
	}

	[Fact]
	public void SideScrollingLenzoRunsJumpsPunchesDefendsRidesAPlatformAndUnlocksACostumeAtTheTrigger()
	{
		SideScrollingPlayerObject lenzo = SideScrollingLevel("Level1");
		// Holding a for 0.5 seconds at walkSpeed 4 moves 2 units toward +x; with the bumper axis
		// held, d covers 4 units at Sprintspeed 8 back to -2, and the running clip plays at double
		// speed.
		Play.Hold(0.5f, "a");
		Assert.InRange(lenzo.transform.position.x, 1.9f, 2.1f);
		Host.SetAxis("PC360_RightBumper", 1);
		Play.Hold(0.5f, "d");
		Assert.InRange(lenzo.transform.position.x, -2.1f, -1.9f);
		Assert.Equal(2f, lenzo.animationsController[0].animation["Running"].speed);
		Host.SetAxis("PC360_RightBumper", 0);
		// Jump and punch together: Lenzo rises above 1.3 and the attack uses LenzoPunch; 1.5
		// seconds later he has landed.
		Play.Hold(0.1f, "space", "mouse0");
		Assert.True(lenzo.transform.position.y > 1.3f);
		Assert.Equal("LenzoPunch", lenzo.AttackScript[0].name);
		Host.Run(1.5f);
		Assert.False(lenzo.IsJumping);
		// On both desktop players, mouse0 with mouse1 defends and the attack reads LenzoHand; each
		// round ends with a one-second wait, the length of attackDelay.
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsPlayer, RuntimePlatform.OSXPlayer })
		{
			Application.platform = platform;
			Play.Hold(0.5f, "mouse0", "mouse1");
			Assert.Equal("LenzoHand", lenzo.AttackScript[0].name);
			Assert.True(lenzo.Defending);
			Host.Run(1f);
		}

		// Dropped 2 units above the platform, Lenzo becomes its child and is carried about 1 unit
		// left per second; walking off with a leaves him without a parent.
		lenzo.transform.position = GameObject.Find("MovingPlatform").transform.position + new Vector3(0, 2, 0);
		Host.Run(0.5f);
		Assert.Equal("MovingPlatform", lenzo.transform.parent.name);
		float x = lenzo.transform.position.x;
		Host.Run(1f);
		Assert.InRange(lenzo.transform.position.x, x - 1.05f, x - 0.95f);
		Play.Hold(1f, "a");
		Host.Run(1f);
		Assert.Null(lenzo.transform.parent);

		// Placing him at the trigger loads the stored Level1, records this level as the last one
		// and marks costume 2 collected.
		lenzo.transform.position = new Vector3(20, 1, 0);
		Host.Run(0.1f);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal("SideScrollingLevel1", PlayerPrefs.GetString("lastLevelLoaded"));
		Assert.Equal("CostumeCollected", PlayerPrefs.GetString("UnlockedLenzoCostume2"));
	}

	[Fact]
	public void AnEnemysAttackLaughsAtSideScrollingLenzoAndSendsHimBack()
	{
		SideScrollingPlayerObject lenzo = SideScrollingLevel("Level2");
		AudioSource laugh = GameController.instance.audioController.SFX_LenzoDiedLaugh;
		// An object named activeAttackSphere touching Lenzo plays the laugh and sends him to the
		// stored Level2 without unlocking the trigger's costume.
		Scenes.Box(Scenes.Make("activeAttackSphere", lenzo.transform.position + new Vector3(1, 0, 0)), Vector3.one, false);
		Host.Run(0.1f);
		Assert.True(laugh.isPlaying);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("UnlockedLenzoCostume2"));
	}

	[Fact]
	public void TheActiveCheckpointRespawnsLenzo()
	{
		Play.Scene("Level1", () =>
		{
			// Adds a second checkpoint at x -6; the level's own RespawnCylinder starts out holding
			// Lenzo.
			Scenes.LevelWithLenzo("Level1");
			Scenes.Checkpoint("LaterCylinder", new Vector3(-6, 1, 0), false);
		});
		RespawnCylinder first = Play.Find<RespawnCylinder>("RespawnCylinder");
		RespawnCylinder later = Play.Find<RespawnCylinder>("LaterCylinder");
		PlayerGameObject lenzo = Play.Lenzo.GetComponent<PlayerGameObject>();
		Assert.Same(lenzo.gameObject, first.activeLenzo);
		// Walking into the later checkpoint activates it and deactivates the first.
		Play.Hold(1.5f, "d");
		Assert.True(later.spawnPointActivated);
		Assert.False(first.spawnPointActivated);

		// After death the old object is destroyed and a new Lenzo_GO appears at the later
		// checkpoint, registered with the GameController.
		lenzo.PlayerIsDead();
		Host.Run(0.1f);
		Assert.True(lenzo == null);
		Assert.Equal(-6f, Play.Lenzo.transform.position.x, 0.01f);
		Assert.Same(Play.Lenzo, GameController.instance.LenzoGameObject);
	}
}
