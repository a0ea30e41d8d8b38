/*
 * Plays per-type animations for Ghost and JackOlantern enemies and drives their attack colliders.
 * EnemyAI and TwoDEnemy call the Play methods and read attacking. While an attack sequence runs,
 * the colliders are renamed activeAttackSphere; outside it they go back to attackSphere, so the
 * name reflects whether an attack is live. Setting enemyIsDead switches both colliders off.
 */
using UnityEngine;
using System.Collections;

public class EnemyAnimation : MonoBehaviour {

public const string ghostIdleAnimation = "idle_hover";
public const string jackIdleAnimation = "idle";
public const string ghostMoveAnimation = "idle_side_to_side";
public const string jackMoveAnimation = "walk";
public const string ghostAttackAnimation = "spin_attack";
public const string jackAttackAnimation = "attack";
public const string ghostDeathAnimation = "panic";
public const string jackDeathAnimation = "die";

public enum EnemyType
{
None,
JackOlantern,
Ghost
}
public EnemyType currentEnemyType = EnemyType.None;

public GameObject attackCollider;
public GameObject attackColliderrightPaw;

public bool attacking;
public bool enemyIsDead;

// Use this for initialization
void Start () 
{
	
}

// Update is called once per frame
void Update () 
{
	if (!enemyIsDead)
	{
		// Renaming only when the name is stale means each change happens once per transition, not
		// every frame.
		if (attackCollider.name != "activeAttackSphere" && attacking == true)
		{
		// Activate the attack sphere when the tool is attacking
	
			if(currentEnemyType == EnemyType.JackOlantern)
			{
			attackCollider.name = "activeAttackSphere";
			attackColliderrightPaw.name = "activeAttackSphere";
			}
			else if(currentEnemyType == EnemyType.Ghost)
			{
			attackCollider.gameObject.name = "activeAttackSphere";
			}
		}
		else if (attackCollider.name != "attackSphere" && attacking != true)
		{
		// deactivate the attack sphere when the tool isn't attacking
	
			if(currentEnemyType == EnemyType.JackOlantern)
			{
			attackCollider.SetActive(true);
			attackColliderrightPaw.SetActive(true);
			attackCollider.name = "attackSphere";
			attackColliderrightPaw.name = "attackSphere";
			}
			else if(currentEnemyType == EnemyType.Ghost)
			{
			attackCollider.SetActive(true);
			attackCollider.gameObject.name = "attackSphere";
			}
		}
	}
	else	//if the enemy is dead
	{
		// When dead, colliders found active are switched off each frame; attackColliderrightPaw
		// must be assigned even for ghosts, because it is read here.
		if (attackCollider.activeSelf == true)
		{
		attackCollider.SetActive(false);
		}
		
		if (attackColliderrightPaw.activeSelf == true)
		{
		attackColliderrightPaw.SetActive(false);
		}
	}
}

public void PlayIdleAnimation()
{
	if (currentEnemyType == EnemyType.Ghost)
	{
	// play fly idle
		animation.CrossFade(ghostIdleAnimation);
	}
	else if(currentEnemyType == EnemyType.JackOlantern)
	{
	// play tool idle
		animation.CrossFade(jackIdleAnimation);
	}
}

public void PlayMoveAnimation()
{
	// The move clip is skipped during an attack so it does not cross-fade over the attack clip.
	if (currentEnemyType == EnemyType.Ghost && attacking == false)
	{
		animation.CrossFade(ghostMoveAnimation);
	}
	else if(currentEnemyType == EnemyType.JackOlantern && attacking == false)
	{
		animation.CrossFade(jackMoveAnimation);
	}
}

public void PlayAttackAnimation()
{
	if (currentEnemyType == EnemyType.Ghost)
	{
		animation.CrossFade(ghostAttackAnimation);
		StartCoroutine(InitCharacterAttackSequence ());
	}
	else if(currentEnemyType == EnemyType.JackOlantern)
	{
		animation.CrossFade(jackAttackAnimation);
		
	}

	StartCoroutine(InitCharacterAttackSequence ());
}

public void PlayDeathAnimation()
{
	if (currentEnemyType == EnemyType.Ghost )
	{
		animation.CrossFade(ghostDeathAnimation);
	}
	else if(currentEnemyType == EnemyType.JackOlantern)
	{
		animation.CrossFade(jackDeathAnimation);
	}
}

IEnumerator InitCharacterAttackSequence()
{
	// After the 0.5 s lead-in, the recheck of attacking stops a second concurrent sequence from
	// arming. attacking then holds for the full ghost clip or for half the jack clip.
	if (!enemyIsDead && !attacking)
	{
	yield return new WaitForSeconds(0.5f);

	if (attacking == false)
	{
		attacking = true;
		if(currentEnemyType == EnemyType.Ghost)
		{
		attackCollider.SetActive(true);
		yield return new WaitForSeconds(animation[ghostAttackAnimation].length);
		attacking = false;
		}
		else
		if(currentEnemyType == EnemyType.JackOlantern)
		{
		attackCollider.SetActive(true);
		attackColliderrightPaw.SetActive(true);
		// For example, a 2 s attack clip keeps a JackOlantern attacking for 1 s after the lead-in.
		yield return new WaitForSeconds(animation[jackAttackAnimation].length/2);
		attacking = false;
		}
	}
	}
}

}
