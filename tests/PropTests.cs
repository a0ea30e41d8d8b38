/*
 * Builds small scenes with the Scenes helpers and checks props as time passes: moving platforms
 * against redirection triggers, rotation and self-destruct timers, the helicopter spawn point and
 * the audio controller's play calls. Scene builders pass the components back through captured
 * locals, so the test body can read them after Host.Run advances the clock.
 */
using UnityEngine;
using Xunit;

public class PropTests
{
	/// <summary>
	/// Places a trigger box at redirectAt and a solid platform at position, with speed 2 and a
	/// one-second pause when pauses is set; it starts moving up or right, toward the trigger.
	/// </summary>
	static PlatfformMovement Platform(Vector3 position, PlatfformMovement.PlatformMovementType type, bool pauses, Vector3 redirectAt)
	{
		Scenes.Box(Scenes.Make("RedirectionTrigger", redirectAt), Vector3.one, true);
		GameObject platform = Scenes.Make("MovingPlatform", position);
		Scenes.Box(platform, Vector3.one, false);
		return Scenes.Add<PlatfformMovement>(platform, m =>
		{
			m.currentPlatformMovenementtype = type;
			m.StartingMovementdirection = PlatfformMovement.initialMovementDirection.MoveUpOrMoveRight;
			m.movementSpeed = 2;
			m.platformPausesBeforeChangingDirections = pauses;
			m.timeForPlatformToPause = 1;
		});
	}

	[Fact]
	public void PlatformsMoveFromTheirStartingDirectionAndReverseAtARedirectionTrigger()
	{
		PlatfformMovement across = null, up = null;
		Play.Scene("Platforms", () =>
		{
			across = Platform(Vector3.zero, PlatfformMovement.PlatformMovementType.Horizontal, false, new Vector3(3, 0, 0));
			up = Platform(new Vector3(20, 0, 0), PlatfformMovement.PlatformMovementType.Vertical, true, new Vector3(20, 3, 0));
		});
		// Loading already ran 0.1 seconds, so after 0.9 more each platform has moved 2 units at
		// speed 2.
		Host.Run(0.9f);
		Assert.InRange(across.transform.position.x, 1.9f, 2.1f);
		Assert.InRange(up.transform.position.y, 1.9f, 2.1f);
		// After another second the horizontal platform has turned at its trigger and come back to
		// 0, while the vertical one holds at 2 through its one-second pause.
		Host.Run(1f);
		Assert.InRange(across.transform.position.x, -0.1f, 0.1f);
		Assert.InRange(up.transform.position.y, 1.9f, 2.1f);
		// Once its pause ends, the vertical platform also returns to 0.
		Host.Run(1f);
		Assert.InRange(up.transform.position.y, -0.1f, 0.1f);
	}

	[Fact]
	public void RotateObjectSpinsAboutItsAxisAndTimedSuicideRemovesItsObject()
	{
		RotateObject spinner = null, flipper = null;
		GameObject effect = null;
		Play.Scene("Props", () =>
		{
			spinner = Scenes.Add<RotateObject>(Scenes.Make("Spinner", Vector3.zero), r => { r.currentRotationType = RotateObject.rotationType.Horizontal; r.rotationSpeed = 90; });
			flipper = Scenes.Add<RotateObject>(Scenes.Make("Flipper", Vector3.zero), r => { r.currentRotationType = RotateObject.rotationType.Vertical; r.rotationSpeed = 45; });
			effect = Scenes.Add<TimedSuicide>(Scenes.Make("Effect", Vector3.zero), t => t.timeTilDeath = 1).gameObject;
		});
		// At 0.5 seconds the one-second timer has not yet removed the effect; at 1.0 seconds the
		// rotators reach 90 and 45 degrees, one second of their per-second speeds.
		Host.Run(0.4f);
		Assert.False(effect == null);
		Host.Run(0.5f);
		Assert.InRange(spinner.transform.localEulerAngles.y, 89.9f, 90.1f);
		Assert.InRange(flipper.transform.localEulerAngles.x, 44.9f, 45.1f);
		// Past its timer the effect is destroyed, which Unity's overloaded == reports as null.
		Host.Run(1f);
		Assert.True(effect == null);
	}

	[Fact]
	public void ASpawnPointKeepsOneHelicopterUntilTheGameIsOver()
	{
		SpawnPoints spawnPoint = null;
		Play.Scene("Props", () => spawnPoint = Scenes.Add<SpawnPoints>(Scenes.Make("SpawnPoint", new Vector3(3, 4, 5)), s => { s.helicopterPrefab = Scenes.Prefab("Helicopter"); s.spawnDelay = 1; }));
		Assert.Null(GameObject.Find("helicopter"));
		// With spawnDelay 1 nothing exists at load; by one second the helicopter appears at the
		// spawn point's position.
		Host.Run(1f);
		GameObject helicopter = GameObject.Find("helicopter");
		Assert.Equal(new Vector3(3, 4, 5), helicopter.transform.position);
		// While one helicopter exists no other is spawned, so the same object is still found.
		Host.Run(0.2f);
		Assert.Same(helicopter, GameObject.Find("helicopter"));
		// Removehelicopters removes it within 0.7 seconds and another spawns 0.5 seconds later;
		// RemovehelicoptersGameIsOver leaves none for at least three seconds.
		spawnPoint.Removehelicopters();
		Host.Run(0.7f);
		Assert.True(helicopter == null);
		Assert.Null(GameObject.Find("helicopter"));
		Host.Run(0.5f);
		Assert.NotNull(GameObject.Find("helicopter"));

		spawnPoint.RemovehelicoptersGameIsOver();
		Host.Run(3f);
		Assert.Null(GameObject.Find("helicopter"));
	}

	[Fact]
	public void SoundsPlayOnlyWhenTheirClipIsSet()
	{
		// No scene is loaded here; the controller is built on a bare object.
		GameObject gameObject = new GameObject("Audio");
		AudioController audio = Scenes.Add<AudioController>(gameObject, a =>
		{
			a.SFX_EatingCandy = Scenes.Sound(gameObject);
			a.SFX_UnlockNotification = Scenes.Sound(gameObject);
			a.SFX_LenzoDiedLaugh = Scenes.Sound(gameObject);
			// SFX_LenzoDrop gets a source with no clip, so its play call must leave it silent.
			a.SFX_LenzoDrop = Scenes.Add<AudioSource>(gameObject);
		});
		audio.SFX_PlayCandyEaten();
		audio.SFX_PlayLenzoUnlockedCostume();
		audio.SFX_PlayLenzoDiedLaugh();
		audio.SFX_PlayLenzoDrop();
		Assert.True(audio.SFX_EatingCandy.isPlaying && audio.SFX_UnlockNotification.isPlaying && audio.SFX_LenzoDiedLaugh.isPlaying);
		Assert.False(audio.SFX_LenzoDrop.isPlaying);
	}
}
