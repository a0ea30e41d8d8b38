using UnityEngine;
using Xunit;

public class CandyTests
{
	[Fact]
	public void LenzoCollectsCandiesAndTheyStayCollectedWhenTheLevelLoadsAgain()
	{
		Play.Scene("Level1", () =>
		{
			Scenes.LevelBase("Level1");
			Scenes.Checkpoint("RespawnCylinder", new Vector3(0, 1, 0), true);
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

		Host.Load("Level1");
		Host.Run(0.5f);
		Assert.Null(GameObject.Find("Candy1"));
		Assert.Null(GameObject.Find("Candy2"));
		Assert.Equal("Candy Count: 2/2", Play.Find<UILabel>("CandyCountLabel").text);
	}
}
