/*
 * Spawner that wanders along X toward random targets between -10 and 10. On a repeating timer it
 * drops the falling candy prefab at its position, giving each piece a random drag.
 */
using UnityEngine;
using System.Collections;

public class Candydispensary : MonoBehaviour {

public bool droppingCandy;


public float assignedFallSpeed;
public float candyDropDelay = 4f;

public GameObject fallingCandyObjectPefab;
public GameObject currentPieceOfFallingCandy;

public float destinationXPosition;
public float distanceThreshold;
public float speedToMoveTowardsDestination = 0.15f;

// Use this for initialization
void Start () 
{
	destinationXPosition = Random.Range(-10f, 10f);

	InitCandyDropping();
}

// Update is called once per frame
void Update () 
{
	// Only X is compared; once within distanceThreshold, a new random target is picked instead of
	// moving.
	if (Vector2.Distance(new Vector2(gameObject.transform.position.x, 0) , new Vector2(destinationXPosition, 0)) < distanceThreshold)
	{
		AssignPositionToMoveTo();
	}
	else
	{
		// Lerp by speed times deltaTime covers a fraction of the remaining gap, so movement slows
		// near the target.
		gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x, destinationXPosition, (speedToMoveTowardsDestination*Time.deltaTime)) , (gameObject.transform.position.y),(gameObject.transform.position.z));

	
	}
}

void AssignPositionToMoveTo()
{
destinationXPosition = Random.Range(-10f, 10f);	
	
}

void InitCandyDropping()
{

BeginCandyDrop();
}

void BeginCandyDrop()
{

StartCoroutine(DropCandyPieces());
}

IEnumerator DropCandyPieces()
{
// The first wait uses the inspector delay; each later wait uses the 2 to 6 seconds chosen here,
// and every drop starts the next coroutine.
yield return new WaitForSeconds (candyDropDelay);
candyDropDelay = Random.Range(2f , 6f);

currentPieceOfFallingCandy = Instantiate (fallingCandyObjectPefab, gameObject.transform.position, Quaternion.identity) as GameObject;
currentPieceOfFallingCandy.rigidbody.drag = Random.Range(0f , 1f);

BeginCandyDrop();
}

}
