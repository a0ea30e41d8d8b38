/*
 * Plays Level1 and a built CandyDrop scene through the Play, Scenes and Host helpers and judges
 * the game only by labels, PlayerPrefs, sounds, clips and objects found by name. CandyTests
 * collects both Level1 candies and reloads the level to see the collection kept. CandyDropTests
 * shares one scene builder between a catch-or-miss run and a movement run, and its later steps
 * depend on the time each Host.Run and Play.Hold lets pass.
 */
using UnityEngine;
using Xunit;

public class CandyTests
{
	[Fact]
	public void LenzoCollectsCandiesAndTheyStayCollectedWhenTheLevelLoadsAgain()
	{
		Play.Scene("Level1", () =>
		{
			Scenes.LevelWithLenzo("Level1");
			// The candies sit 4 and 8 units along negative x, and each one-second hold of d below
			// is expected to reach the next one.
			Scenes.Candy(1, new Vector3(-4, 1, 0));
			Scenes.Candy(2, new Vector3(-8, 1, 0));
		});
		UILabel label = Play.Find<UILabel>("CandyCountLabel");
		Assert.Single(GameObject.Find("Candy1").transform.children);

		Play.Hold(1, "d");
		Assert.Equal("Candy Count: 1/2", label.text);
		Assert.True(Play.Find<AudioController>("GameController").SFX_EatingCandy.isPlaying);
		Assert.Equal("collected", PlayerPrefs.GetString("CandyID1"));
		Play.Hold(1, "d");
		Assert.Equal("Candy Count: 2/2", label.text);
		Assert.Equal(2, PlayerPrefs.GetInt("Level1CandyCount"));

		// The flags and count written to PlayerPrefs above are expected to survive the reload, so
		// Level1 leaves out both candies and shows 2/2.
		Host.Load("Level1");
		Host.Run(0.5f);
		Assert.Null(GameObject.Find("Candy1"));
		Assert.Null(GameObject.Find("Candy2"));
		Assert.Equal("Candy Count: 2/2", Play.Find<UILabel>("CandyCountLabel").text);
	}
}

public class CandyDropTests
{
	static void CandyDrop()
	{
		GameObject candy = Scenes.Prefab("FallingCandy");
		Scenes.Box(candy, new Vector3(0.5f, 0.5f, 0.5f), false);
		Scenes.Add<Rigidbody>(candy);
		Scenes.Add<CandyDropCandyCollectible>(candy, c =>
		{
			c.candyGameObjects = new[] { Scenes.Make("GummiBears", Vector3.zero, candy), Scenes.Make("Peppermints", Vector3.zero, candy), Scenes.Make("CandyCorn", Vector3.zero, candy) };
			c.particleHappyFace = Scenes.Prefab("HappyFace");
			c.particleSadFace = Scenes.Prefab("SadFace");
		});
		Scenes.Add<Candydispensary>(Scenes.Make("Dispenser", new Vector3(0, 10, 0)), d => { d.fallingCandyObjectPefab = candy; d.distanceThreshold = 0.5f; });
		// The floor is centred at y -0.5 with height 1, so its top is y 0, the bottom of Lenzo's
		// 2-high box centred at y 1.
		Scenes.Box(Scenes.Make("CC_frameFloor", new Vector3(0, -0.5f, 0)), new Vector3(100, 1, 10), false);
		Scenes.Add<CandyCollecterController>(Scenes.Make("CandyCollecterController", Vector3.zero), c =>
		{
			for (int i = 0; i < 5; i++)
			{
				// frownFaces must already have at least five slots here, or this assignment
				// throws.
				c.frownFaces[i] = Scenes.Make("FrownFace" + i, Vector3.zero);
			}
		});
		GameObject lenzo = Scenes.Make("Lenzo_GO_CandyDrop", new Vector3(50, 1, 0));
		Scenes.Box(lenzo, new Vector3(2, 2, 1), false);
		Scenes.Add<PlayerGameObjectCandyCollector>(lenzo, l =>
		{
			l.testingCharCostumes = false;
			l.MovementSpeed = 5;
			l.attackDelay = 1;
			l.animationsController = new Playeranimations[7];
			l.animationGameObject = Scenes.Costumes(lenzo, l.LenzoCostumeArray, l.animationsController, new LenzoFist[7]);
		});
	}

	[Fact]
	public void TheDispenserDropsCandyThatLenzoCatchesOrThatFrownsOnTheFloor()
	{
		Play.Scene("CandyDrop", CandyDrop);
		CandyCollecterController collecter = Play.Find<CandyCollecterController>("CandyCollecterController");
		Assert.False(collecter.frownFaces[0].activeSelf);
		Host.Run(4f);
		GameObject candy = GameObject.Find("FallingCandy(Clone)");
		Assert.NotEqual(0f, GameObject.Find("Dispenser").transform.position.x);
		Assert.InRange(candy.rigidbody.drag, 0f, 1f);
		Assert.Single(candy.GetComponent<CandyDropCandyCollectible>().candyGameObjects, model => model.activeSelf);

		GameObject.Find("Lenzo_GO_CandyDrop").transform.position = new Vector3(candy.transform.position.x, 1, 0);
		Host.Run(2f);
		// A destroyed object compares equal to null, as in Unity, so this shows the catch removed
		// the candy.
		Assert.True(candy == null);
		Assert.NotNull(GameObject.Find("HappyFace(Clone)"));
		Assert.Equal(0, collecter.lostCandies);

		GameObject.Find("Lenzo_GO_CandyDrop").transform.position = new Vector3(50, 1, 0);
		Host.Run(8f);
		Assert.NotNull(GameObject.Find("SadFace(Clone)"));
		Assert.Equal(collecter.lostCandies, System.Array.FindAll(collecter.frownFaces, face => face.activeSelf).Length);
		Assert.True(collecter.frownFaces[0].activeSelf);
	}

	[Fact]
	public void TheCollectorMovesLeftAndRightIdlesOtherwiseAndKeepsAHeldAttackAndDefence()
	{
		Play.Scene("CandyDrop", CandyDrop);
		PlayerGameObjectCandyCollector lenzo = Play.Find<PlayerGameObjectCandyCollector>("Lenzo_GO_CandyDrop");
		Animation clips = lenzo.animationsController[0].animation;
		Assert.True(clips.IsPlaying("Idle"));
		Play.Hold(0.5f, "a");
		// MovementSpeed 5 for 0.5 s is 2.5 units, so a takes Lenzo from x 50 to about 52.5 and
		// right brings him back.
		Assert.InRange(lenzo.transform.position.x, 52.4f, 52.6f);
		Assert.True(clips.IsPlaying("Running"));
		Play.Hold(0.5f, "right");
		Assert.InRange(lenzo.transform.position.x, 49.9f, 50.1f);
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("Idle"));
		Play.Hold(0.1f, "mouse0", "mouse1");
		Assert.True(lenzo.attacking && lenzo.Defending);
	}
}
