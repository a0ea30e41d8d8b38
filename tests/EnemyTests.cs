/*
 * Drives enemies through Play, Scenes and Host and judges them by their public fields, playing
 * clips and whether an activeAttackSphere object exists. EnemyBesideLenzo builds Level1 with Lenzo
 * and one enemy and finds its EnemyAI by the type's name. The Facts cover chasing inside reach,
 * roaming round a start point, dying to a punch, and the side-scrolling TwoDEnemy walking, turning
 * and attacking.
 */
using System;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static EnemyAI EnemyBesideLenzo(EnemyAnimation.EnemyType type, Vector3 position)
	{
		Play.Scene("Level1", () =>
		{
			Scenes.LevelWithLenzo("Level1");
			Scenes.Enemy(type, position);
		});
		return Play.Find<EnemyAI>(type.ToString());
	}

	[Fact]
	public void AnEnemyChasesAndAttacksLenzoInsideItsTriggerAndStopsWhenHeLeaves()
	{
		EnemyAI ghost = EnemyBesideLenzo(EnemyAnimation.EnemyType.Ghost, new Vector3(0, 1, -30));
		GameObject lenzo = Play.Lenzo;
		lenzo.transform.position = ghost.transform.position + new Vector3(0, 0, 4);
		Host.Run(0.1f);
		Assert.Same(lenzo, ghost.targetObject);
		Assert.True(ghost.animation.IsPlaying("idle_side_to_side"));
		bool attacked = false;
		// Up to 100 runs of 0.02 s give the ghost at most two seconds to start an attack.
		for (int i = 0; i < 100 && !attacked; i++)
		{
			Host.Run(0.02f);
			attacked = GameObject.Find("activeAttackSphere") != null;
		}
		Assert.True(attacked);
		Assert.True(ghost.animation.IsPlaying("spin_attack"));

		// The origin is 30 units from the ghost, far enough for it to drop Lenzo as its target.
		lenzo.transform.position = new Vector3(0, 1, 0);
		Host.Run(0.1f);
		Assert.Null(ghost.targetObject);
	}

	[Fact]
	public void AnEnemyRoamsRoundItsStartSitsStillGoesHomeAndRoamsOn()
	{
		Play.Scene("Roam", () => Scenes.Enemy(EnemyAnimation.EnemyType.Ghost, new Vector3(5, 1, 5)));
		EnemyAI ghost = Play.Find<EnemyAI>("Ghost");
		bool sat = false, wentHome = false, roamedOn = false;
		float farthest = 0;
		for (int i = 0; i < 120; i++)
		{
			Host.Run(0.5f);
			sat |= ghost.sitInTheSamespot && ghost.animation.IsPlaying("idle_hover");
			// roamedOn is updated before wentHome, so it turns true only on a sample not heading
			// home after an earlier one that was.
			roamedOn |= wentHome && !ghost.isMovingToStartingPoint;
			wentHome |= ghost.isMovingToStartingPoint;
			// Distance is sampled every half second, so a brief excursion between samples goes
			// unseen by the range check.
			farthest = Math.Max(farthest, Vector3.Distance(ghost.transform.position, new Vector3(5, 1, 5)));
		}
		Assert.True(sat);
		Assert.True(wentHome);
		Assert.True(roamedOn);
		Assert.InRange(farthest, 1f, 7.1f);
	}

	[Fact]
	public void APunchKillsTheEnemy()
	{
		EnemyAI jack = EnemyBesideLenzo(EnemyAnimation.EnemyType.JackOlantern, new Vector3(0, 1, -7));
		EnemyAnimation animation = jack.animationController;
		Assert.True(animation.attackCollider.activeSelf && animation.attackColliderrightPaw.activeSelf);
		// w and mouse0 stay held through the loop, up to 150 × 0.02 = 3 s to kill; Host.Hold()
		// with no keys is then expected to let them go.
		Host.Hold("w", "mouse0");
		for (int i = 0; i < 150 && !jack.enemyIsDead; i++)
		{
			Host.Run(0.02f);
		}
		Host.Hold();
		Host.Run(0.04f);
		Assert.False(animation.attackCollider.activeSelf || animation.attackColliderrightPaw.activeSelf);
		Assert.True(jack.animation.IsPlaying("die"));
		Assert.True(jack.SFX_lenzoPunchsource.isPlaying);
		Host.Run(0.4f);
		Assert.NotNull(GameObject.Find("DeathParticle(Clone)"));
		Assert.False(jack == null);
		Host.Run(0.1f);
		Assert.True(jack == null);
	}

	[Fact]
	public void A2DEnemyWalksFacingItsWayTurnsAtARedirectSphereAndAttacks()
	{
		TwoDEnemy walker = null, pauser = null;
		Play.Scene("SideScrollingLevel1", () =>
		{
			walker = Scenes.Add<TwoDEnemy>(Scenes.EnemyBody(EnemyAnimation.EnemyType.JackOlantern, new Vector3(0, 1, 0)).gameObject);
			pauser = Scenes.Add<TwoDEnemy>(Scenes.EnemyBody(EnemyAnimation.EnemyType.JackOlantern, new Vector3(0, 1, 20)).gameObject, e => e.enemyPausesBeforeChangingDirections = true);
			foreach (TwoDEnemy enemy in new[] { walker, pauser })
			{
				enemy.initialMovementDirection = TwoDEnemy.StartingDirection.Left;
				enemy.movementSpeed = 2;
				enemy.timeForenemyToPause = 1;
				enemy.enemyAnimationController = enemy.GetComponent<EnemyAnimation>();
				// Each enemy's redirect sphere lies 6 units along negative x, the way its x falls
				// while it walks left.
				Scenes.Box(Scenes.Make("EnemyRedirectSphere", enemy.transform.position + new Vector3(-6, 0, 0)), Vector3.one, true);
			}
		});
		Host.Run(0.4f);
		Assert.InRange(walker.transform.position.x, -1.05f, -0.95f);
		Assert.Equal(180f, walker.transform.eulerAngles.y, 0.01f);
		Assert.True(walker.animation.IsPlaying("walk"));
		Host.Run(1f);
		Assert.Equal(0f, walker.transform.eulerAngles.y, 0.01f);
		Assert.True(walker.transform.position.x > -1f);
		Assert.InRange(pauser.transform.position.x, -1.6f, -1.5f);
		Assert.True(pauser.animation.IsPlaying("idle"));
		Host.Run(1f);
		Assert.True(pauser.transform.position.x > -1.5f);

		GameObject lenzo = Scenes.Make("Lenzo_GO_SideScrolling", walker.transform.position);
		Scenes.Box(lenzo, Vector3.one, false);
		Host.Run(0.6f);
		Assert.True(walker.animation.IsPlaying("attack"));
		Assert.NotNull(GameObject.Find("activeAttackSphere"));
		// Lifting Lenzo 100 units takes him out of reach, so the walker should stop attacking and
		// move more than a unit right in 2 s.
		lenzo.transform.position = new Vector3(0, 100, 0);
		float attackedAt = walker.transform.position.x;
		Host.Run(2f);
		Assert.True(walker.animation.IsPlaying("walk"));
		Assert.True(walker.transform.position.x > attackedAt + 1);
	}
}
