/*
 * Moves a side-scrolling enemy along world X at constant speed and reverses it at
 * EnemyRedirectSphere triggers, optionally after an idle pause. It starts the EnemyAnimation
 * attack when the side-scrolling player enters its trigger. While EnemyAnimation reports
 * attacking, movement stops and the attack animation is requested each frame.
 */
using UnityEngine;
using System.Collections;

public class TwoDEnemy : MonoBehaviour {

public enum StartingDirection
{
None,
Left,
Right
}
public StartingDirection initialMovementDirection = StartingDirection.Right;

public float movementSpeed;
private float currentmovementSpeed;



public bool enemyPausesBeforeChangingDirections;
public float timeForenemyToPause;
private bool pauseEnemyMovement;

public EnemyAnimation enemyAnimationController;
public GameObject deathParticle;

public AudioSource SFX_lenzoPunchsource;
public bool enemyIsDead;
// Use this for initialization
void Start () 
{
	if (initialMovementDirection == StartingDirection.Left)
	{
	// The sign of currentmovementSpeed is the travel direction, and a yaw of 180 turns the model
	// to match.
	currentmovementSpeed = movementSpeed * -1;
	transform.localEulerAngles = new Vector3 (0 , 180 , 0);
	}
	else if (initialMovementDirection == StartingDirection.Right)
	{
	currentmovementSpeed =  movementSpeed * 1;
	transform.localEulerAngles = new Vector3 (0 , 0 , 0);
	}
}

// Update is called once per frame
void Update () 
{
	if(!pauseEnemyMovement && !enemyAnimationController.attacking)
	{
	UpdateMovementDirection();
	}
	else if (enemyAnimationController.attacking)
	{
	
	enemyAnimationController.PlayAttackAnimation();
	}
}

void UpdateMovementDirection()
{
	// Space.World keeps motion on world X even though the model is rotated 180 degrees for
	// leftward travel.
	transform.Translate(new Vector3(currentmovementSpeed, 0, 0) * Time.deltaTime, Space.World);
	
			//Play Move Animation
	enemyAnimationController.PlayMoveAnimation();
}
	
void ReverseMovementDirection(float movementDirection)
{
	
	// The argument is the current signed speed: with movementSpeed 3 and current 3, it becomes -3
	// and turns to 180; a zero speed changes nothing.
	if (movementDirection > 0)
	{
	currentmovementSpeed = movementSpeed * -1;
	transform.localEulerAngles = new Vector3 (0 , 180 , 0);
	}
	else if (movementDirection < 0)
	{
	transform.localEulerAngles = new Vector3 (0 , 0 , 0);
	currentmovementSpeed = movementSpeed;
	}
}

IEnumerator DelayPlatformMovement()
{
	// While paused, Update does not move the enemy or play the move animation.
	pauseEnemyMovement = true;
	enemyAnimationController.PlayIdleAnimation();
	yield return new WaitForSeconds(timeForenemyToPause);
	
	ReverseMovementDirection(currentmovementSpeed);
	pauseEnemyMovement = false;
	StopCoroutine("DelayPlatformMovement");
}

void OnTriggerEnter(Collider other)
{
	if (other.gameObject.name == "EnemyRedirectSphere")
	{
		if (enemyPausesBeforeChangingDirections)
		{
		StartCoroutine(DelayPlatformMovement());
		}
		else
		{
		ReverseMovementDirection(currentmovementSpeed);
		}
	}
	
	if (other.gameObject.name == "Lenzo_GO_SideScrolling")
	{
	enemyAnimationController.PlayAttackAnimation();
	}
}

void OnDestroy()
{
}

}
