/*
 * Drives a player character from mouse and keyboard input on every frame. On Start it picks a
 * costume index, either from the test value or from the saved "CharacterNumber" preference, and
 * switches off every other costume object. That index then chooses which animationsController
 * entry plays the run, idle and jump animations. Update keeps z at 0, turns the mouse buttons into
 * the attacking and Defending flags, plays idle when no movement key is held, and moves left or
 * right.
 */
using UnityEngine;
using System.Collections;

public class PlayerGameObjectCandyCollector : MonoBehaviour
{
		public bool testingCharCostumes = true;
		public int testCostumeNum = 0;
		/// <summary>
		/// Set together with lenzosCostumeNumber by AssignLenzoCurrentCostume; the number, not the
		/// enum, is what indexes the arrays.
		/// </summary>
		public LenzosCostumes	LenzonsCurrentCostume;
	
		public int 			lenzosCostumeNumber;  
	
		public Animator animator;
	
		public GameObject animationGameObject;
	

		
	
	
		[SerializeField]
		private Vector3 MovementVector = new Vector3 (0, 0, 0);// set individually by every moveX function
		//movement speed will be equal for all.
		public float MovementSpeed = 0f;
	
		public float JumpSpeed;
	
		public bool IsJumping = false;
	
		public bool attacking; //player attack state
		
		public bool moving = false; 
	
		public bool Defending;//player defend
	
		public float attackDelay;
	
		/// <summary>
		/// Slot i must hold the costume object for enum value i, and every slot must be filled,
		/// because ActivateLenzoCostumecharacter calls SetActive on each entry except the chosen
		/// one.
		/// </summary>
		public GameObject[] LenzoCostumeArray = new GameObject[7];
	
		/// <summary>
		/// Must hold an entry at lenzosCostumeNumber, since every animation call below indexes this
		/// array by that number.
		/// </summary>
		public Playeranimations[] animationsController = new Playeranimations[0];
		
		public GameObject LenzoCam;
	
		public enum LenzosCostumes {
				DefaultLenzo = 0,
				ExplorerLenzo = 1,
				WrestlerLenzo = 2,
				AstronautLenzo = 3,
				ZombieLenzo = 4,
				CopLenzo = 5,
				NinjaLenzo = 6
	
		}
	
		/// <summary>
		/// Maps 0 to 6 onto the matching enum value; any other number, such as 9 or -1, falls to
		/// the default case, so the index used afterwards stays within 0 to 6.
		/// </summary>
		void AssignLenzoCurrentCostume (int costumeNum)
		{
				switch (costumeNum) {
				case 0:
						LenzonsCurrentCostume = LenzosCostumes.DefaultLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				case 1:
						LenzonsCurrentCostume = LenzosCostumes.ExplorerLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				case 2:
						LenzonsCurrentCostume = LenzosCostumes.WrestlerLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				case 3:
						LenzonsCurrentCostume = LenzosCostumes.AstronautLenzo;			
						lenzosCostumeNumber = costumeNum;
						break;
				case 4:
						LenzonsCurrentCostume = LenzosCostumes.ZombieLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				case 5:
						LenzonsCurrentCostume = LenzosCostumes.CopLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				case 6:
						LenzonsCurrentCostume = LenzosCostumes.NinjaLenzo;
						lenzosCostumeNumber = costumeNum;
						break;
				default:
						LenzonsCurrentCostume = LenzosCostumes.DefaultLenzo;
						lenzosCostumeNumber = 0;
						break;
				}
				ActivateLenzoCostumecharacter (lenzosCostumeNumber);
		}
	
		/// <summary>
		/// Only deactivates the others. With costumeNum 3 and seven entries, slots 0, 1, 2, 4, 5
		/// and 6 are turned off, and slot 3 keeps whatever active state it had in the scene.
		/// </summary>
		void ActivateLenzoCostumecharacter (int costumeNum)
		{
				for (int i = 0; i < LenzoCostumeArray.Length; i++) {
						
						if (i != costumeNum) {
								LenzoCostumeArray [i].SetActive (false);	// only item selected in cockpit in main menu will be activated in the level
						}				
				}
		}
	
		void Start ()
		{
				if (testingCharCostumes) {
						AssignLenzoCurrentCostume (testCostumeNum);
				} else {
						// GetInt returns the fallback 0 when the key was never saved, which
						// selects the default costume.
						AssignLenzoCurrentCostume (PlayerPrefs.GetInt ("CharacterNumber", 0));
				}
		
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Resets z on every frame, so the character stays in one plane even though MoveUp
				// and MoveDown translate along z.
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 0);
				//ATTACK CONTROLS

				if (Input.GetMouseButton (0)) { 

						// Only starts an attack when not already attacking; holding the right
						// button also counts as attacking, so it blocks this.
						if (!attacking) {
								PlayerAttack ();
						}
						// Starts another delay coroutine on each frame the button is held. Each
						// one clears attacking attackDelay seconds after it began.
						StartCoroutine (StartAttackDelay ());
				}
		
				//DEFEND CONTROLS

				if (Input.GetMouseButton (1)) { 
						// Defending also sets attacking, so a left click during a defend does not
						// trigger PlayerAttack.
						attacking = true;
						Defending = true; 
				} else if (!Input.GetMouseButton (1)) {
						Defending = false;
				}
				// Releasing both buttons clears attacking at once, without waiting for any pending
				// delay coroutine.
				if (!Input.GetMouseButton (0) && !Input.GetMouseButton (1)) {
						attacking = false;
				}
			
				//IDLE CONTROLS
		
				if (!Input.GetKey (KeyCode.UpArrow) &&
						!Input.GetKey (KeyCode.DownArrow) &&
						!Input.GetKey (KeyCode.LeftArrow) &&
						!Input.GetKey (KeyCode.RightArrow) &&
						!Input.GetKey (KeyCode.W) &&
						!Input.GetKey (KeyCode.A) &&
						!Input.GetKey (KeyCode.S) &&
						!Input.GetKey (KeyCode.D)
						) {
						// Runs before the directional checks, so any held arrow or WASD key skips
						// the idle animation for that frame.
						standStill ();
				}
		
				// DIRECTIONAL CONTROLS

				if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {			
						// supposed to be left
						MoveLeft ();
				} else if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
						//supposed to be Right
						MoveRight ();
				}
		
		}
	
		void MoveUp ()
		{
				
		
				// Moves MovementSpeed units per frame with no Time.deltaTime scaling, so the
				// distance depends on frame rate.
				MovementVector = new Vector3 (0, 0, -1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}


				// Rotates only the child animationGameObject, so the model's facing changes while
				// this transform's local axes used by Translate stay fixed.
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 0, 0);


				transform.Translate (MovementVector * MovementSpeed, Space.Self);
			
				playerIsMoving ();

		}	
		void MoveDown ()
		{
				
		
				MovementVector = new Vector3 (0, 0, 1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
				
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 180, 0);
				
				transform.Translate (MovementVector * MovementSpeed, Space.Self);
				
				playerIsMoving ();
		}	
	
		void MoveLeft ()
		{
		
		
				MovementVector = new Vector3 (1, 0, 0);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 270, 0);
		
				// Scaled by deltaTime: with MovementSpeed 5 at 60 fps, the step is about 0.083
				// units per frame. Local +x is left here, and MoveRight uses -x.
				transform.Translate (MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
				playerIsMoving ();
		
		}	
		void MoveRight ()
		
		{
		
		
				MovementVector = new Vector3 (-1, 0, 0);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 90, 0);
		
				transform.Translate (MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
				playerIsMoving ();
		}	
		void MoveUpperRight ()
		{
				playerIsMoving ();
				// A diagonal vector such as (-1,0,-1) has a length of about 1.41, so it covers
				// more distance per frame than a single-axis move at the same speed.
				MovementVector = new Vector3 (-1, 0, -1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 45, 0);
		
				transform.Translate (MovementVector * MovementSpeed, Space.Self);		
		
		}	
		void MoveUpperLeft ()
		{
				playerIsMoving ();
				MovementVector = new Vector3 (1, 0, -1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 315, 0);
		
				transform.Translate (MovementVector * MovementSpeed, Space.Self);
	
		}	
		void MoveLowerRight ()
		{
				playerIsMoving ();
				MovementVector = new Vector3 (-1, 0, 1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 135, 0);
	
				transform.Translate (MovementVector * MovementSpeed, Space.Self);
		}	
		void MoveLowerLeft ()
		{
	
				playerIsMoving ();
				MovementVector = new Vector3 (1, 0, 1);
		
				if (!IsJumping) {
						animationsController [lenzosCostumeNumber].PlayRunAnimation ();
				}
		
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 225, 0);
		
				transform.Translate (MovementVector * MovementSpeed, Space.Self);
	
		}	
		void standStill ()
		{
				moving = false;
				// Idle turns the model to 180, the same facing that MoveDown uses.
				animationGameObject.transform.localEulerAngles = new Vector3 (0, 180, 0);
				animationsController [lenzosCostumeNumber].PlayIdleAnimation ();
				if (!Input.GetMouseButton (1)) {
						Defending = false;
				}
		}
	
		void Jump ()
		{

				// IsJumping blocks a second jump until ResetJumpVariable clears it.
				if (!IsJumping) {
			
						animationsController [lenzosCostumeNumber].PlayJumpAnimation ();
						IsJumping = true;
			
			
						MovementVector = new Vector3 (0, 30, 0);
						// A single world-space jump upward by 30 × MovementSpeed; with
						// MovementSpeed 0.1 that is 3 units.
						transform.Translate (MovementVector * MovementSpeed, Space.World);
			
						// Invoke looks the method up by its string name, so this text must match
						// ResetJumpVariable exactly; the flag clears 1 second later.
						Invoke ("ResetJumpVariable", 1);
			
			
			
				}
		}
		void PlayerAttack ()
		{
				
				StartCoroutine (StartAttackDelay ());
		
				attacking = true;
		
		}
		void playerDefend ()
		{
	
				StartCoroutine (StartAttackDelay ());
		
				attacking = true;
	
			
		}
		void playerRunningDefend ()
		{
				animationsController [lenzosCostumeNumber].PlayRunningDefendAnimation ();
		}
	
		void playerIsMoving ()
		{
				moving = true;
		}
	
		void ResetJumpVariable ()
		{
				IsJumping = false;
		
		}	
		public void PlayerIsDead ()
		{
				Debug.Log (" Player 1 is dead!!!");

		}
		void OnCollisionEnter (Collision other)
		{
	
		}
	
		IEnumerator StartAttackDelay ()
		{
				// Waits attackDelay seconds of scaled game time before clearing attacking.
				yield return new WaitForSeconds (attackDelay);
				attacking = false;
		}

		public void AssignLenzoCam (GameObject LenzoCamera)
		{
				LenzoCam = LenzoCamera;
		}
	
		public void SnapLenzoRotationToCam ()
		{
				// Copies only the camera's local y angle and keeps this object's own x and z;
				// LenzoCam must be set, by AssignLenzoCam or in the inspector, before this is
				// called.
				gameObject.transform.localEulerAngles = new Vector3 (gameObject.transform.localEulerAngles.x, LenzoCam.transform.localEulerAngles.y, gameObject.transform.localEulerAngles.z);
		}
}
