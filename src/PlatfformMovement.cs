/*
 * Moves a platform at constant speed along its local x or y axis and reverses whenever it enters a
 * trigger object named RedirectionTrigger, optionally waiting timeForPlatformToPause seconds
 * first. The sign of currentmovementSpeed carries the direction, while movementSpeed stays the
 * unsigned magnitude.
 */
using UnityEngine;
using System.Collections;

public class PlatfformMovement : MonoBehaviour {

    public enum PlatformMovementType
	{
		None,
		Horizontal,
		Vertical
	}
	
	public enum initialMovementDirection
	{
		DontMove,
		MoveUpOrMoveRight,
		MoveDownOrMoveLeft
	}
	// let the designer decide which way the platform is going to move!
	public initialMovementDirection StartingMovementdirection;
	
	public float movementSpeed;
	private float currentmovementSpeed;
	public PlatformMovementType currentPlatformMovenementtype = PlatformMovementType.Horizontal;
	
    public bool platformPausesBeforeChangingDirections;
    
    public float timeForPlatformToPause;
    
    private bool pausePlatformMovement;

	// Use this for initialization
	void Start () {
	// With DontMove neither branch runs, so currentmovementSpeed stays 0; reversing 0 changes
	// nothing, so the platform never moves.
	if(StartingMovementdirection == initialMovementDirection.MoveDownOrMoveLeft){
		currentmovementSpeed = movementSpeed * -1f;
	}else if(StartingMovementdirection == initialMovementDirection.MoveUpOrMoveRight){
		currentmovementSpeed = movementSpeed * 1f;
	}
	}
	
	// Update is called once per frame
	void Update () {
	if(!pausePlatformMovement){
	UpdateMovementDirection();
	}
	}
	
	private void UpdateMovementDirection ()
	{
		if (currentPlatformMovenementtype == PlatformMovementType.Horizontal) {
			transform.Translate (new Vector3 (currentmovementSpeed, 0, 0) * Time.deltaTime);
		} else if (currentPlatformMovenementtype == PlatformMovementType.Vertical) {
			transform.Translate (new Vector3 (0, currentmovementSpeed, 0) * Time.deltaTime);
		}
	}

	void ReverseMovementDirection (float movementDirection)
	{
		// Sets the opposite sign from the magnitude instead of negating, e.g. with movementSpeed 3
		// a current speed of 3 becomes -3 and -3 becomes 3.
		if (movementDirection > 0) {
			currentmovementSpeed = movementSpeed * -1;
		} else if (movementDirection < 0) {
			currentmovementSpeed = movementSpeed;
		}
	}
	
	IEnumerator DelayPlatformMovement(){
		// Update skips translation while this is set, so the platform holds still at the trigger
		// for the whole pause.
		pausePlatformMovement = true;
		yield return new WaitForSeconds(timeForPlatformToPause);
		ReverseMovementDirection(currentmovementSpeed);
		pausePlatformMovement = false;
		StopCoroutine("DelayPlatformMovement");
	}
	
	void OnTriggerEnter(Collider other ){
		if(other.gameObject.name == "RedirectionTrigger"){
			if(platformPausesBeforeChangingDirections){
				StartCoroutine(DelayPlatformMovement());
			}else{
			ReverseMovementDirection(currentmovementSpeed);
			}
		}
	}
}
