using UnityEngine;
using System.Collections;

public class EnemyAI : MonoBehaviour {

 
public EnemyAnimation animationController;

public GameObject targetObject;

public Vector3 initialPositionVector = new Vector3(0 , 0 ,0);
public Vector3 targetPositionvector = new Vector3(0 , 0 ,0);
public Vector3 initialTransformRotation = new Vector3(0 , 0 ,0);

public float timeToTurn;
public float distancethreshold;
public float movementSpeed;
public float roamingMovementSpeed;
public float pursuitMovementSpeed;
public float movementRadius;

public bool sitInTheSamespot;
public bool isMovingToStartingPoint;
public bool AssigningMovementDirection;

public int lastMovementNumber;
public AudioSource SFX_lenzoPunchsource;
public AudioClip SFX_lenzoPunchSFXClip;

public bool enemyIsDead;
public GameObject deathParticle;
public int health = 3;
// Use this for initialization
void Start () 
{
	// This is what we are going be fishing back to when the character has been distracted.
	initialPositionVector = gameObject.transform.position;
	initialTransformRotation = gameObject.transform.eulerAngles;
	ChangeTargetPosition();
}

// Update is called once per frame
void Update () 
{
	if (!enemyIsDead)
	{
		if (targetObject != null)
		{
			if (movementSpeed != pursuitMovementSpeed)
			{
			movementSpeed = pursuitMovementSpeed;
			}
			
			float distancefromTarget = Vector3.Distance(gameObject.transform.position , new Vector3(targetObject.transform.position.x , gameObject.transform.position.y , targetObject.transform.position.z));		//if the target Object is not null , chace it !!!
					
					Debug.Log(" Distance from Lenzo = " + distancefromTarget.ToString());
				
					if (distancefromTarget <= distancethreshold)
					{
					animationController.PlayAttackAnimation();
					Debug.Log("Attack1!!!!!!!");
					}
					
					else
					{
						
						Vector3 pointToLookAt = new Vector3 (targetObject.gameObject.transform.position.x , gameObject.transform.position.y , targetObject.transform.position.z);
						
						this.transform.LookAt(pointToLookAt);
	
		
						gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position , targetObject.transform.position , movementSpeed *Time.deltaTime);
						
						
						animationController.PlayMoveAnimation();		
						
						
					}
		}
		else
		{
		  if (movementSpeed != roamingMovementSpeed)
			{
			movementSpeed = roamingMovementSpeed;
			}
			
		  if (!sitInTheSamespot)
		  {
			float distancefromMovementTarget = Vector3.Distance(gameObject.transform.position , new Vector3(targetPositionvector.x , gameObject.transform.position.y , targetPositionvector.z));
		
				if (distancefromMovementTarget <= distancethreshold)
				{				
					// we don't want the enemy to keep moving around all night, so at certain intervals the game will pause for a moment before moving again
					ChangeTargetPosition();
					if(isMovingToStartingPoint)
					{
					transform.eulerAngles = initialTransformRotation;
					ResetMovementVariables();
					}					
								
				}
				
				else
				{
					transform.LookAt(new Vector3(targetPositionvector.x , gameObject.transform.position.y ,targetPositionvector.z));
			
					gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position , targetPositionvector , movementSpeed * Time.deltaTime);
					animationController.PlayMoveAnimation();		
						
						
				
				}
		  }
		}
	}
	else //if the enemy is dead
	{
	  
	}

}

void ChangeTargetPosition()
{
	if (!sitInTheSamespot && !AssigningMovementDirection)
	{
		AssigningMovementDirection = true;
	// chose a random movement direction	
	int randMovement = Random.Range(0 , 5);
		switch (randMovement)
			{
		   case 0:
			MoveIntoOriginalPosition();
			break;
			case 1:
			SetNewTarget();
			break;	
			case 2:
			SetNewTarget();
			break;	
			case 3:
			SetNewTarget();
			break;			
			case 4:
				if (lastMovementNumber != 4)
				{
				StartCoroutine(sitStillTimeDelay());
				}
				else
				{
					ChangeTargetPosition();
				}
			break;
			default:
			
			break;
			}
		
			
	lastMovementNumber = randMovement;	
	AssigningMovementDirection = false;
	}
}

void SetNewTarget()
{			
			// change the target to change the position
		targetPositionvector = new Vector3(initialPositionVector.x + Random.Range(movementRadius * -1 , movementRadius) , initialPositionVector.y , initialPositionVector.z + Random.Range(movementRadius * -1 , movementRadius));
}

void MoveIntoOriginalPosition()
{
isMovingToStartingPoint = true;
targetPositionvector = initialPositionVector;	
}

IEnumerator sitStillTimeDelay()
{	 //if the enemy is not already sitting still, then begin the coroutine
	if (!sitInTheSamespot)
	{	// signal to the controller that you are still
		sitInTheSamespot = true;
		// start idle Animation
		animationController.PlayIdleAnimation();
		// wait for a few seconds
		yield return new WaitForSeconds(Random.Range(4f , 7f));
		// after wait time is up, stop and redirect to last case scenario
		sitInTheSamespot = false;
			
			ChangeTargetPosition();
		
	}
}

void ResetMovementVariables()
{
sitInTheSamespot = false;
isMovingToStartingPoint = false;	
}

void OnTriggerEnter(Collider other)
{
if(!enemyIsDead)
{
	if(other.gameObject.name == "Lenzo_GO")
	{
		Debug.Log(" I see you Lenzo !!!!");
		targetObject = other.gameObject;
	}
}

if (other.gameObject.name == "LenzoPunch")
{
if(!enemyIsDead)
{
	SFX_lenzoPunchsource.Play();
	// spawn particles for when the character has died
	StartCoroutine(PlayDeathParticle());
}
	enemyIsDead = true;
	animationController.enemyIsDead = true;
	Debug.Log("I've Been Hit");
	animationController.PlayDeathAnimation();
	
	// DELETE
	Destroy(gameObject , 0.5f);
}

}

void OnTriggerExit(Collider other)
{
if(other.gameObject.name == "Lenzo_GO")
	{
		Debug.Log(" Lenzo Escaped !!!!");
		targetObject = null;
	}
}

IEnumerator PlayDeathParticle()
{
	yield return new WaitForSeconds (0.4f);

	if (deathParticle != null)
	{
		Instantiate (deathParticle , gameObject.transform.position , Quaternion.identity);
	}
}

void OnCollisionEnter(Collision other)
{

if (other.gameObject.name == "LenzoPunch")
{
if(!enemyIsDead)
{
	SFX_lenzoPunchsource.Play();
	// spawn particles for when the character has died
	StartCoroutine(PlayDeathParticle());
}
	enemyIsDead = true;
	animationController.enemyIsDead = true;
	Debug.Log("I've Been Hit");
	animationController.PlayDeathAnimation();
	
	// DELETE
	Destroy(gameObject , 0.5f);
}

}

}
