/*
 * The host's setup of the build's scenes, in place of Unity's scene files: each scene is built in
 * code from the game's own components, with the names, tags and inspector values a scene would
 * hold, and plain empty objects where art would be. Prefabs are kept inactive, as the stand-in
 * engine expects.
 */
using System;
using UnityEngine;

/// <summary>
/// Each scene builder runs at the end of the frame in which its level is loaded, after every object
/// of the previous scene has been destroyed, so a builder makes its whole scene from nothing.
/// </summary>
public static class Scenes
{
	public static readonly string[] LenzoPicNames = { "LenzoDefault", "LenzoExplorer", "LenzoLuchador", "LenzoAstronaut", "LenzoZombie", "LenzoCop", "LenzoNinja" };

	// Build order: the menu is 0 and the levels 1 to 3, as SaveCharacterSelectAndLoadLevel expects.
	public static void Register()
	{
		Host.AddScene("MainMenu", () => Menu());
		Host.AddScene("Level1", () => Level("Level1"));
		Host.AddScene("Level2", () => Level("Level2"));
		Host.AddScene("Level3", () => Level("Level3"));
		// EndOfGame builds nothing, so loading it leaves a scene with no objects at all.
		Host.AddScene("EndOfGame", () => { });
	}

	// The position is local to the parent, when there is one.
	public static GameObject Make(string name, Vector3 position, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		if (parent != null)
		{
			made.transform.parent = parent.transform;
		}
		made.transform.localPosition = position;
		return made;
	}

	public static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		// Deactivated before any component is added, so AddComponent does not wake its behaviours
		// and frames skip them; Instantiate gives an active copy, which does start.
		prefab.SetActive(false);
		return prefab;
	}

	/// <summary>
	/// The inspector runs after AddComponent, so on an active object Awake and OnEnable have
	/// already run with default field values; on an inactive prefab they wait until activation and
	/// see the inspector values.
	/// </summary>
	public static T Add<T>(GameObject gameObject, Action<T> inspector = null) where T : Component
	{
		T component = gameObject.AddComponent<T>();
		if (inspector != null)
		{
			inspector(component);
		}
		return component;
	}

	public static Collider Box(GameObject gameObject, Vector3 size, bool trigger)
	{
		return Add<Collider>(gameObject, c => { c.size = size; c.isTrigger = trigger; });
	}

	/// <summary>
	/// namesAndLengths alternates a clip name and a float length, as in ("a", 0.4f, "b", 0.6f); a
	/// length written as a double or int fails the unboxing cast, and an odd count fails on the
	/// last name.
	/// </summary>
	public static Animation Clips(GameObject gameObject, params object[] namesAndLengths)
	{
		Animation animation = Add<Animation>(gameObject);
		for (int i = 0; i < namesAndLengths.Length; i += 2)
		{
			animation[(string)namesAndLengths[i]].length = (float)namesAndLengths[i + 1];
		}
		return animation;
	}

	public static AudioSource Sound(GameObject gameObject)
	{
		// Each source gets a clip of its own because the stub's AudioSource.Play marks it playing
		// only when a clip is set.
		return Add<AudioSource>(gameObject, s => s.clip = new AudioClip());
	}

	// The character menu: seven costumes, the transition object and the three buttons.
	public static MainMenuController Menu()
	{
		GameObject transition = Make("ScenetransitionAnimationObject", Vector3.one);
		Add<IntroOutroAnimation>(transition, t => { t.IntroOutroObjectGO = transition; t.ShrinkAtStart = true; t.SizeIncreaseScale = new Vector3(10, 10, 10); t.timeToShrink = 2; });
		MainMenuController menu = Add<MainMenuController>(Make("MainMenuController", Vector3.zero), m =>
		{
			m.characterArray = new GameObject[7];
			m.meshrenderers = new SkinnedMeshRenderer[7];
			m.CharacterMainMenuAnimations = new MainmenuAnimations[7];
			m.costumeUnlockedVar = new bool[7];
			m.costumeUnlockedVar[0] = true;
		});
		for (int i = 0; i < 7; i++)
		{
			GameObject costume = Make("MenuLenzo" + i, Vector3.zero);
			Clips(costume, MainmenuAnimations.animationLenzoVictory, 1.5f);
			menu.characterArray[i] = costume;
			menu.meshrenderers[i] = Add<SkinnedMeshRenderer>(costume);
			// The inspector lambda runs inside Add before the loop advances, so it reads this
			// pass's i even though every pass shares the one loop variable.
			menu.CharacterMainMenuAnimations[i] = Add<MainmenuAnimations>(costume, a => a.LenzonsCurrentCostume = (MainmenuAnimations.LenzosCostumes)i);
		}
		// These object names are the ones the host's press command finds with GameObject.Find.
		Add<NextCharacterButton>(Make("NextCharacterButton", Vector3.zero), b => b.characterSelectController = menu);
		Add<PreivousCharacterSelectButton>(Make("PreviousCharacterButton", Vector3.zero), b => b.characterSelectController = menu);
		Add<SaveCharacterSelectAndLoadLevel>(Make("StartButton", Vector3.zero), b => { b.characterSelectcontroller = menu; b.sceneToLoad = "Level1"; });
		return menu;
	}

	public static void Level(string name)
	{
		// The level number is the name's last character: "Level2" gives '2' - '0' = 2, so its
		// candies get IDs 21, 22 and 23; only one final digit is read.
		int firstCandyID = (name[name.Length - 1] - '0') * 10;
		LevelWithLenzo(name);
		Candy(firstCandyID + 1, new Vector3(-4, 1, 0));
		Candy(firstCandyID + 2, new Vector3(-8, 1, 0));
		Candy(firstCandyID + 3, new Vector3(0, 1, -6));
		Enemy(EnemyAnimation.EnemyType.Ghost, new Vector3(0, 1, 20));
	}

	// The HUD, the GameController with its sounds, the ground and the exit portal.
	public static GameController LevelBase(string name)
	{
		GameObject face = Make("LenzoFaceSprite", Vector3.zero);
		UISprite faceSprite = Add<UISprite>(face);
		Add<RenderLenzoSelectionPic>(face, r => r.lenzoFace = faceSprite);
		Add<UILabel>(Make("CandyCountLabel", Vector3.zero));
		Add<UILabel>(Make("CollectedAllCandyLabel", Vector3.zero));
		// The unlock panel starts at x = -500, the same value as the GameController's startingX
		// below.
		GameObject panel = Make("CharacterUnLockPanel", new Vector3(-500, 0, 0));
		Add<UISprite>(Make("CharacterUnLock_LenzoImageSprite", Vector3.zero, panel));
		Add<UILabel>(Make("CharacterUnLock_textLabel", Vector3.zero, panel));
		GameObject pauseLabel = Make("PauseLabel", Vector3.zero);
		Add<UILabel>(pauseLabel, l => l.text = "Paused");
		GameObject timer = Make("TimerLabel", Vector3.zero);

		GameObject gameObject = Make("GameController", Vector3.zero);
		AudioController audio = Add<AudioController>(gameObject, a =>
		{
			a.SFX_EatingCandy = Sound(gameObject);
			a.SFX_LenzoDrop = Sound(gameObject);
			a.SFX_UnlockNotification = Sound(gameObject);
			a.SFX_LenzoDiedLaugh = Sound(gameObject);
		});
		GameController controller = Add<GameController>(gameObject, g =>
		{
			g.audioController = audio;
			g.pauseTitleLabel = pauseLabel;
			g.timergameObject = timer;
			g.timerTextLabel = Add<UILabel>(timer);
			g.minutes = 2;
			g.LenzoPicNames = LenzoPicNames;
			g.timeToDisplayUnlockPanel = 3;
			g.startingX = -500;
			g.endingX = 0;
			g.timeToMove = 5;
			g.level2 = name == "Level2";
			g.level3 = name == "Level3";
			// Level1 lists costumes 1 and 2, Level2 lists 3 and 4, and any other name, Level3
			// included, lists 5, 6 and 1.
			g.unlokableCharsForThisLevel = name == "Level1" ? new[] { 1, 2 } : name == "Level2" ? new[] { 3, 4 } : new[] { 5, 6, 1 };
		});

		GameObject ground = Make("Ground", new Vector3(0, -0.5f, 0));
		ground.tag = "Ground";
		Box(ground, new Vector3(200, 1, 200), false);

		// Add returns the NextLevelPortal component, whose gameObject then takes a 2-unit trigger
		// box; the portal behaviour is added before its collider exists.
		Box(Add<NextLevelPortal>(Make("NextLevelPortal", new Vector3(10, 1, 0))).gameObject, new Vector3(2, 2, 2), true);
		return controller;
	}

	// A level whose starting checkpoint spawns Lenzo at the origin.
	public static void LevelWithLenzo(string name)
	{
		LevelBase(name);
		Checkpoint("RespawnCylinder", new Vector3(0, 1, 0), true);
	}

	public static RespawnCylinder Checkpoint(string name, Vector3 position, bool starting)
	{
		GameObject checkpoint = Make(name, position);
		checkpoint.tag = "Respawns";
		Box(checkpoint, new Vector3(1, 2, 1), true);
		// Every checkpoint builds its own inactive Lenzo prefab, so checkpoints share no prefab
		// object.
		return Add<RespawnCylinder>(checkpoint, r => { r.startingCheckPoint = starting; r.LenzoPrefab = LenzoPrefab(); });
	}

	public static GameObject LenzoPrefab()
	{
		GameObject lenzo = Prefab("Lenzo");
		Box(lenzo, new Vector3(1, 2, 1), false);
		Add<Rigidbody>(lenzo);
		PlayerGameObject player = Add<PlayerGameObject>(lenzo, p =>
		{
			p.testingCharCostumes = false;
			// The camera is a child placed at (0, 3, 8) relative to Lenzo, and the field keeps its
			// GameObject, not the LenzoCameraGO component.
			p.LenzoCam = Add<LenzoCameraGO>(Make("LenzoCam", new Vector3(0, 3, 8), lenzo)).gameObject;
			p.walkSpeed = 4;
			p.Sprintspeed = 8;
			p.timeForRotation = 10;
			p.jumpheight = 6;
			p.attackDelay = 0.3f;
			p.hitForce = 10;
			p.hitExplosionradius = 5;
			p.animationsController = new Playeranimations[7];
			p.AttackScript = new LenzoFist[7];
		});
		// Costumes fills these three arrays in place, so each must already exist with at least
		// seven slots; LenzoCostumeArray is not set here, so it must already hold them when the
		// inspector ends.
		player.animationGameObject = Costumes(lenzo, player.LenzoCostumeArray, player.animationsController, player.AttackScript);
		return lenzo;
	}

	// A Lenzo's model: one child per costume, each with its animations and a fist in front.
	public static GameObject Costumes(GameObject lenzo, GameObject[] costumes, Playeranimations[] animations, LenzoFist[] fists)
	{
		GameObject model = Make("LenzoModel", Vector3.zero, lenzo);
		for (int i = 0; i < 7; i++)
		{
			GameObject costume = Make("LenzoCostume" + i, Vector3.zero, model);
			Clips(costume, Playeranimations.animationPunchName, 0.4f, Playeranimations.animationWasHitName, 0.5f, Playeranimations.animationJumpName, 0.6f, Playeranimations.animationHitGroundName, 0.2f);
			costumes[i] = costume;
			// As in Menu, the lambda runs at once inside Add, so the cast reads this pass's i.
			animations[i] = Add<Playeranimations>(costume, a => a.LenzonsCurrentCostume = (Playeranimations.LenzosCostumes)i);
			GameObject hand = Make("LenzoHand", new Vector3(0, 0, -0.8f), costume);
			Box(hand, new Vector3(0.5f, 0.5f, 0.5f), true);
			fists[i] = Add<LenzoFist>(hand, f => f.resetPunchTime = 0.3f);
		}
		return model;
	}

	public static CandyCollectible Candy(int id, Vector3 position)
	{
		GameObject candy = Make("Candy" + id, position);
		Box(candy, Vector3.one, false);
		// Each candy gets three fresh inactive prefabs of its own, so no two candies share a
		// prefab object.
		return Add<CandyCollectible>(candy, c => { c.IDNum = id; c.candyGameObjects = new[] { Prefab("GummiBears"), Prefab("Peppermints"), Prefab("CandyCorn") }; });
	}

	// An enemy with its sight trigger, attack spheres and punch sound.
	public static EnemyAI Enemy(EnemyAnimation.EnemyType type, Vector3 position)
	{
		EnemyAnimation animation = EnemyBody(type, position);
		GameObject particle = Prefab("DeathParticle");
		// The death particle prefab is inactive, so its TimedSuicide starts only in copies made
		// from it.
		Add<TimedSuicide>(particle, t => t.timeTilDeath = 1);
		return Add<EnemyAI>(animation.gameObject, e =>
		{
			e.animationController = animation;
			e.distancethreshold = 1.5f;
			e.roamingMovementSpeed = 1;
			e.pursuitMovementSpeed = 2;
			e.movementRadius = 5;
			e.timeToTurn = 1;
			e.SFX_lenzoPunchsource = Sound(animation.gameObject);
			e.deathParticle = particle;
		});
	}

	// A ghost has one attack sphere, which also fills the right-paw slot.
	public static EnemyAnimation EnemyBody(EnemyAnimation.EnemyType type, Vector3 position)
	{
		GameObject enemy = Make(type.ToString(), position);
		Box(enemy, new Vector3(8, 4, 8), true);
		// Both the ghost and the jack attack clips are given one second, whatever the type.
		Clips(enemy, EnemyAnimation.ghostAttackAnimation, 1f, EnemyAnimation.jackAttackAnimation, 1f);
		GameObject sphere = Make("attackSphere", new Vector3(0, 0, 1), enemy);
		GameObject paw = type == EnemyAnimation.EnemyType.Ghost ? sphere : Make("attackSphere", new Vector3(1, 0, 1), enemy);
		Box(sphere, Vector3.one, false);
		// For a ghost, paw is the same object as sphere, so this check keeps it from getting a
		// second Collider.
		if (paw != sphere)
		{
			Box(paw, Vector3.one, false);
		}
		return Add<EnemyAnimation>(enemy, a => { a.currentEnemyType = type; a.attackCollider = sphere; a.attackColliderrightPaw = paw; });
	}
}
