/*
 * Controls the player character: it chooses which costume child object is visible, reads keyboard,
 * mouse and controller input every frame, moves and turns the body, jumps with a rigidbody
 * impulse, and drives attack, defend and animation calls on per-costume scripts. Start registers
 * the object with GameController and picks a costume from the inspector test value, the saved
 * "CharacterNumber" preference, or 0. Update hands input to a Windows or an OSX routine depending
 * on the platform. lenzosCostumeNumber is the shared index into LenzoCostumeArray,
 * animationsController and AttackScript, so all three need an element for every costume index in
 * use.
 */
using UnityEngine;
using System.Collections;

public class PlayerGameObject : MonoBehaviour {

/// <summary>
/// AssignLenzoCurrentCostume maps indices 0 to 6 onto these members in this declaration order.
/// </summary>
public enum LenzosCostumes{
	DefaultLenzo,
	ExplorerLenzo,
	WrestlerLenzo,
	AstronautLenzo,
	ZombieLenzo,
	CopLenzo,
	NinjaLenzo
}




/// <summary>
/// When true, Start uses testCostumeNum and ignores the saved costume choice.
/// </summary>
public bool testingCharCostumes = true;
/// <summary>
/// Set when a costume switch starts and cleared 0.5 seconds later by ReEnableCharacterSwitching, so
/// a held key or trigger cycles at most once every half second.
/// </summary>
public bool switchingCostumes;
/// <summary>
/// Edge latch for the pause input, so holding the Start button pauses only once.
/// </summary>
public bool pauseButtonPressed;
public LenzosCostumes LenzonsCurrentCostume;
public int lenzosCostumeNumber;

public int testCostumeNum;

/// <summary>
/// One child object per costume index; every element must be assigned, because the activation loops
/// call SetActive on each one.
/// </summary>
public GameObject[] LenzoCostumeArray = new GameObject[7];


	/// <summary>
	/// Starts empty; it must be filled in the inspector with one entry per costume, since every
	/// animation call indexes it with lenzosCostumeNumber.
	/// </summary>
	public Playeranimations[] animationsController = new Playeranimations[0];

	public LenzoFist[] AttackScript = new LenzoFist[0];

	public Animator animator;

	public GameObject animationGameObject;

	/// <summary>
	/// Current speed, eased each frame toward Sprintspeed or walkSpeed.
	/// </summary>
	public float MovementSpeed;

	public float walkSpeed;
	
	//Velocity (in units) of Player (when sprinting)
	public float Sprintspeed;
	 
	public bool sprinting;
	//bool controls Player Sprint Status

	public float timeForRotation;
	//var controls speed of turning animation when changing direction
	
	//Player Variables Below Control Player Jump
	[SerializeField]
	private Vector3 MovementVector = new Vector3(0,0,0);

	/// <summary>
	/// Used as the Lerp fraction, which Mathf.Lerp clamps to 0..1; with 1 the speed snaps to its
	/// target, while with 0.5 a speed of 4 heading to 8 becomes 6 and then 7.
	/// </summary>
	public float timeForSpeedIncrease = 1f;
	//Player Vector for movement updated by GetAxis Input
	
	//Variable controls speed at which player lifts off ground when pressing Jump Button (default Space)
	public float JumpSpeed = 1;
	 
	//Variable controls max height player will jump
	public float jumpheight = 2;

	/// <summary>
	/// Set by Jump and cleared only by OnCollisionEnter with a Ground-tagged object; while true it
	/// blocks new jumps, run animations and, on Windows, attacks.
	/// </summary>
	public bool IsJumping;

	public float initialPlayerjumpHeight;
	
	//Variables Above Control Player Jump
						
	//Variable keeps track of if player is attacking
	//function as Bool
	//used in an if statement to detemine whether player is attacking
	//if true - player cannot move
	//if false - player can move
	public bool attacking;
	/// <summary>
	/// Set by every move method and cleared by standStill.
	/// </summary>
	public bool moving;

	//Bool keeps track of whether player is defending or not
	public bool Defending;
	
	//var determines how long attack (clicked or button pressed) boolean is active
	//used in IEnumerator function to start a 'wait for seconds' see IEnumerator function on how attackDelay is used
	public float attackDelay;

	public GameObject LenzoCam;


	public bool lenzoWasHit = false;
		/// <summary>
		/// Force and radius applied by the explosion force when touching an object named
		/// "activeAttackSphere".
		/// </summary>
		public float hitForce;
		public float hitExplosionradius;


		/// <summary>
		/// Any index outside 0..6 falls back to DefaultLenzo and index 0; for example, 9 stores 0.
		/// </summary>
		private void AssignLenzoCurrentCostume(int costumeNum)
		{
			switch(costumeNum)
			{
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

			// Passes the stored index rather than the argument, so the fallback 0 is what gets
			// shown for an out-of-range input.
			ActivateLenzoCostumecharacter (lenzosCostumeNumber);
		}


		/// <summary>
		/// Hides every other costume object and shows the chosen one, calling SetActive only when
		/// it is currently inactive.
		/// </summary>
		private void ActivateLenzoCostumecharacter(int costumeNum)
		{

			for(int i = 0; i<LenzoCostumeArray.Length; i++)
			{

				if(i != costumeNum)
				{
					LenzoCostumeArray[i].SetActive(false);
				}

				else if(i == costumeNum && LenzoCostumeArray[i].activeSelf == false)
				{
					LenzoCostumeArray[i].SetActive(true);
				}

			}

		}
	// Use this for initialization
	void Start () {
		// GameController.instance must already exist when Start runs, or this line throws.
		GameController.instance.LenzoGameObject = this.gameObject;
		gameObject.name = "Lenzo_GO";

		// The test index is used first, then the saved preference, and costume 0 only when neither
		// applies.
		if(testingCharCostumes == true)
		{
			//Assign in inspector
				AssignLenzoCurrentCostume(testCostumeNum);

		}else if(PlayerPrefs.HasKey("CharacterNumber"))
		{

			int assignedCostumeNum = PlayerPrefs.GetInt("CharacterNumber", 0);

				AssignLenzoCurrentCostume(assignedCostumeNum);
		}else{
		

				AssignLenzoCurrentCostume(0);
		}

	}
	
	// Update is called once per frame
	void Update () {


		// Platforms outside these two groups get no input handling at all.
		if(Application.platform == RuntimePlatform.WindowsEditor ||  Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WP8Player)
		{
			UpdateUserInputWindows();
			
		}else if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.OSXDashboardPlayer)
		{
			UpdateUserInputOSX();
		}

	

}


		void UpdateUserInputWindows()
		{

		// Because && binds tighter than ||, each side reads as "input && not switching". If both
		// keys are held, this branch sets switchingCostumes first, so the next-costume branch is
		// skipped in the same frame.
		if(Input.GetKey("1") && switchingCostumes == false || Input.GetAxis("PC360_LeftTrigger") > 0 && switchingCostumes == false)
		{
			switchingCostumes = true;
			ChangeToLastCostume();
			
			Debug.Log("Switching Costumes!!!!!");
					
		}

		if(UnityEngine.Input.GetKey("2") && switchingCostumes == false || Input.GetAxis("PC360_RightTrigger") > 0 && switchingCostumes == false)
		{
			switchingCostumes = true;
			ChangeToNextCostume();
			
			Debug.Log("Switching Costumes!!!!!");

		}



		// Holding Start pauses once, and the latch clears on the first frame its axis reads 0.
		// Since that usually happens the frame after a Q release, each Q release pauses again.
		if(Input.GetAxis("PC360_Startbutton") > 0 && pauseButtonPressed == false|| Input.GetKeyUp(KeyCode.Q) && pauseButtonPressed == false)
		{
			
			pauseButtonPressed = true;
			Debug.Log("PauseButtonPessed");
			GameController.instance.PauseGame();
			
			
		}else  if (Input.GetAxis("PC360_Startbutton") == 0 && pauseButtonPressed == true || Input.GetKeyUp(KeyCode.Q) && pauseButtonPressed == true){
			
			pauseButtonPressed = false;
			Debug.Log("PauseButtonPessed");
			
			
		}

		
		
		// Sprint eases speed toward Sprintspeed and flags the sprint animation; otherwise speed
		// eases back toward walkSpeed.
		if(Input.GetAxis("PC360_RightBumper") > 0 || Input.GetKey(KeyCode.E)){
			
			MovementSpeed = Mathf.Lerp(MovementSpeed, Sprintspeed, timeForSpeedIncrease);
			animationsController[lenzosCostumeNumber].animationSprint = true;
			
			
		}else{
			MovementSpeed = Mathf.Lerp(MovementSpeed, walkSpeed ,timeForSpeedIncrease);
			animationsController[lenzosCostumeNumber].animationSprint = false;
		
		}
		
		

		
		// A delay coroutine starts on every frame the button is held, and each one clears
		// attacking attackDelay seconds later. A held button therefore punches again roughly every
		// attackDelay seconds.
		if (UnityEngine.Input.GetMouseButton(0)|| Input.GetAxis("PC360_Xbutton") > 0) {
			
			if(attacking == false && IsJumping == false)
			{
					PlayerAttack();
			}
			StartCoroutine(StartAttackDelay());
			
		}
			
		// Defending also sets attacking, which keeps PlayerAttack from firing while the right
		// button is held.
		if(Input.GetMouseButton(1))
		{
			
			attacking = true;
			Defending = true;


		}else if(Input.GetMouseButton(1) == false)
		{
			
			Defending = false;
			
			
		}

			
		// With all attack and defend inputs released, attacking clears at once, so the delay only
		// throttles held input.
		if(Input.GetMouseButton(0) == false && Input.GetAxis("PC360_Xbutton") == 0 && Input.GetMouseButton(1) == false)
		{
			attacking = false;
		}
		
		// Idle is chosen when no direction key is down, A is released and both stick axes are
		// inside the ±0.1 dead zone.
		if(!Input.GetKey("up") && !Input.GetKey("down") && !Input.GetKey("left") && !Input.GetKey("right") && !Input.GetKey("w") && !Input.GetKey("a") && !Input.GetKey("s") && !Input.GetKey("d") && Input.GetAxis("PC360_Abutton") == 0 && Input.GetAxis("PC360_LeftStick_Vertical") <0.1 && Input.GetAxis("PC360_LeftStick_Vertical") >-0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") > -0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") < 0.1 )
		{
			standStill();
			
		}
		

		
		if (Input.GetKey("space") || Input.GetAxis("PC360_Abutton") > 0) {
			
			Jump();
			
		}
		
		
		
		
		
		//up & left / up & a / stick up & stick left
		if (Input.GetKey("up") && Input.GetKey("left") || (Input.GetKey("w")  && Input.GetKey("a") || (Input.GetAxis("PC360_LeftStick_Vertical") < -0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") < -0.1))){
			
			// The else-if chain tests diagonals before single directions, so only one move runs
			// per frame. A negative vertical stick value counts as up. Snapping to the camera yaw
			// first makes the local-space Translate move relative to the camera.
			SnapLenzoRotationToCam();
			MoveUpperLeft();
			
		}
		
		
		
		//up and right / up & d / stick up & stick right
		else if (Input.GetKey("up") && Input.GetKey("right") || (Input.GetKey("w") && Input.GetKey("d") || (Input.GetAxis("PC360_LeftStick_Vertical") < -0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") > 0.1))){
			
			SnapLenzoRotationToCam();
			MoveUpperRight();
			
		}
		
		
		
		//down and left / down & a / down & stick left
		else if (Input.GetKey("down") && Input.GetKey("left") || (Input.GetKey("s") && Input.GetKey("a") || (Input.GetAxis("PC360_LeftStick_Vertical") > 0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") < -0.1))){
			
			SnapLenzoRotationToCam();
			MoveLowerLeft();
			
		}
		
		
		
		//down & right / down & d / down & stick right
		else if (Input.GetKey("down") && Input.GetKey("right") || (Input.GetKey("s") && Input.GetKey("d") || (Input.GetAxis("PC360_LeftStick_Vertical") > 0.1 && Input.GetAxis("PC360_LeftStick_Horizontal") > 0.1))){
			
			SnapLenzoRotationToCam();
			MoveLowerRight();
			
		}
		
		
		
		//stick up / up / w
		else if (Input.GetKey("up") || Input.GetKey("w") || Input.GetAxis("PC360_LeftStick_Vertical") < -0.1){
			
			SnapLenzoRotationToCam();
			MoveUp();
			
		}
		
		//stick down / down / s
		else if (Input.GetKey("down") || Input.GetKey("s") || Input.GetAxis("PC360_LeftStick_Vertical") > 0.1){
			
			SnapLenzoRotationToCam();
			MoveDown();
			
		}
		
		//stick left / left / a
		else if (Input.GetKey("left") || Input.GetKey("a") || Input.GetAxis("PC360_LeftStick_Horizontal") < -0.1){
			
			SnapLenzoRotationToCam();
			MoveLeft();
			
			
		}
		
		//stick right / right / d
		else if (Input.GetKey("right") || Input.GetKey("d") || Input.GetAxis("PC360_LeftStick_Horizontal") > 0.1){
			
			SnapLenzoRotationToCam();
			MoveRight();
			
		}
		
		
		


			// Upward velocity above 3 plays the jump animation and downward velocity beyond -5
			// plays the fall animation; between those values neither is triggered.
			if(rigidbody.GetPointVelocity(gameObject.transform.position).y > 3){
			
			animationsController[lenzosCostumeNumber].PlayJumpAnimation();
			
			}else if(rigidbody.GetPointVelocity(gameObject.transform.position).y < -5){
			
			animationsController[lenzosCostumeNumber].playFallanimations();
			
			}
		

	
}


		/// <summary>
		/// Mirrors the Windows routine with MAC360 axes, but Q release pauses regardless of the
		/// latch, sprint has no keyboard key, costume switching is absent and attacks are not
		/// blocked while jumping.
		/// </summary>
		void UpdateUserInputOSX()
		{
			
			//Pause Game
			if(Input.GetAxis("MAC360_Startbutton") > 0 && pauseButtonPressed == false || Input.GetKeyUp(KeyCode.Q)){
				
				GameController.instance.PauseGame();
				
				
			}
			// The latch simply follows the axis; Start held for three frames pauses only on the
			// first.
			pauseButtonPressed = Input.GetAxis("MAC360_Startbutton") > 0;
			//Player Speed
			if(Input.GetAxis("MAC360_RightBumper") > 0){
				
				MovementSpeed = Mathf.Lerp(MovementSpeed, Sprintspeed, timeForSpeedIncrease);
				animationsController[lenzosCostumeNumber].animationSprint = true;
				
				
			}else{
				MovementSpeed = Mathf.Lerp(MovementSpeed, walkSpeed ,timeForSpeedIncrease);
				animationsController[lenzosCostumeNumber].animationSprint = false;
				
			}
			
			
			
			//Lenzo Attack
			if (UnityEngine.Input.GetMouseButton(0)|| Input.GetAxis("MAC360_Xbutton") > 0) {
				
				if(attacking == false){
					PlayerAttack();
				}
				StartCoroutine(StartAttackDelay());
				
			}
			
			//Lenzo Defend
			if(Input.GetMouseButton(1))
			{
				
				attacking = true;
				Defending = true;
				
				
			}else if(Input.GetMouseButton(1) == false)
			{
				
				Defending = false;
				
				
			}
			
			
			if(Input.GetMouseButton(0) == false && Input.GetAxis("MAC360_Xbutton") == 0 && Input.GetMouseButton(1) == false)
			{
				attacking = false;
			}
			
			
			
			
			//Player Idle
			
			if(!Input.GetKey("up") && !Input.GetKey("down") && !Input.GetKey("left") && !Input.GetKey("right") && !Input.GetKey("w") && !Input.GetKey("a") && !Input.GetKey("s") && !Input.GetKey("d") && Input.GetAxis("MAC360_Abutton") == 0 && Input.GetAxis("MAC360_LeftStick_Vertical") <0.1 && Input.GetAxis("MAC360_LeftStick_Vertical") >-0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") > -0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") < 0.1 )
			{
				
				standStill();
				
			}
			
			
			
		if (Input.GetKey("space") || Input.GetAxis("MAC360_Abutton") > 0) {
			
			Jump();
				
				}
				

				
				

				//up & left / up & a / stick up & stick left
				if (Input.GetKey("up") && Input.GetKey("left") || (Input.GetKey("w")  && Input.GetKey("a") || (Input.GetAxis("MAC360_LeftStick_Vertical") < -0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") < -0.1))){
					
					SnapLenzoRotationToCam();
					MoveUpperLeft();
					
				}
				
				//up and right / up & d / stick up & stick right
				else if (Input.GetKey("up") && Input.GetKey("right") || (Input.GetKey("w") && Input.GetKey("d") || (Input.GetAxis("MAC360_LeftStick_Vertical") < -0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") > 0.1))){
					
					
					SnapLenzoRotationToCam();
					MoveUpperRight();
					
				}
				
				
				//down and left / down & a / down & stick left
				else if (Input.GetKey("down") && Input.GetKey("left") || (Input.GetKey("s") && Input.GetKey("a") || (Input.GetAxis("MAC360_LeftStick_Vertical") > 0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") < -0.1))){
					
					
					SnapLenzoRotationToCam();
					MoveLowerLeft();
					
				}
				
				//down & right / down & d / down & stick right
				else if (Input.GetKey("down") && Input.GetKey("right") || (Input.GetKey("s") && Input.GetKey("d") || (Input.GetAxis("MAC360_LeftStick_Vertical") > 0.1 && Input.GetAxis("MAC360_LeftStick_Horizontal") > 0.1))){
					
					SnapLenzoRotationToCam();
					MoveLowerRight();
					
				}
				
				//stick up / up / w
				else if (Input.GetKey("up") || Input.GetKey("w") || Input.GetAxis("MAC360_LeftStick_Vertical") < -0.1){
					
					SnapLenzoRotationToCam();
					MoveUp();
					
				}
				
				//stick down / down / s
				else if (Input.GetKey("down") || Input.GetKey("s") || Input.GetAxis("MAC360_LeftStick_Vertical") > 0.1){
					
					SnapLenzoRotationToCam();
					MoveDown();
					
				}
				
				//stick left / left / a
				else if (Input.GetKey("left") || Input.GetKey("a") || Input.GetAxis("MAC360_LeftStick_Horizontal") < -0.1){
					
					SnapLenzoRotationToCam();
					MoveLeft();
					
				}
				
				//stick right / right / d
				else if (Input.GetKey("right") || Input.GetKey("d") || Input.GetAxis("MAC360_LeftStick_Horizontal") > 0.1){
					
					SnapLenzoRotationToCam();
					MoveRight();
					
				}

			if(rigidbody.GetPointVelocity(gameObject.transform.position).y > 3){


				animationsController[lenzosCostumeNumber].PlayJumpAnimation();


			}else if(rigidbody.GetPointVelocity(gameObject.transform.position).y < -5){


				animationsController[lenzosCostumeNumber].playFallanimations();

			}


		}



	//Movement Functions Below For Lenzo

	void MoveUp() {
		
	

			// Local -Z is forward here because the root was just turned to the camera yaw.
			MovementVector = new Vector3(0,0,-1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			// The body child eases its yaw by timeForRotation × deltaTime of the remaining gap;
			// with 10 and 0.02 the fraction is 0.2, so 180 moves to 144. Lerp works on raw
			// degrees, so from 315 it passes through 270 and 180 on its way to 0.
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 0f, timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
			playerIsMoving();
		

		
		

	}
	
	void MoveDown() {
		
		

			
			// Local +Z with body yaw 180 faces the model toward the camera.
			MovementVector = new Vector3(0,0,1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 180f,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
			playerIsMoving();



		
	}
	
	void MoveLeft() {
		
	

			
			// Left is local +X with body yaw 270.
			MovementVector = new Vector3(1,0,0);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 270f,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
			playerIsMoving();
		

		
		
	}
	
	void MoveRight() {
		
		

			// Right is local -X with body yaw 90.
			MovementVector = new Vector3(-1,0,0);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 90f, timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
			playerIsMoving();


		
		
		
	}




	//upper right movement
	
	
	void MoveUpperRight() {
		
	
			playerIsMoving();
			
			// Diagonal vectors have length √2, so at MovementSpeed 5 a diagonal covers about 7.07
			// units per second.
			MovementVector = new Vector3(-1,0, -1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 45f,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
		

		
		
		
	}

	//upper left movement
	
	
	void MoveUpperLeft() {
 
		 
			playerIsMoving();
			
			// Upper left combines +X and -Z with body yaw 315.
			MovementVector = new Vector3(1,0, -1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 315,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
		
		
		
		
		
	}

	//lower right movement


	void MoveLowerRight() {
		
		
 
			playerIsMoving();

			// Lower right combines -X and +Z with body yaw 135.
			MovementVector = new Vector3(-1,0, 1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 135,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
		
		
		
		
		
	}

	//lower left movement
	
	
	void MoveLowerLeft() {
 
			playerIsMoving();

			// Lower left combines +X and +Z with body yaw 225.
			MovementVector = new Vector3(1,0, 1);


		if(IsJumping == false){
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
			animationGameObject.transform.localEulerAngles = new Vector3(0, Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 225,  timeForRotation * Time.deltaTime), 0);
			transform.Translate(MovementVector * MovementSpeed * Time.deltaTime, Space.Self);
			
		
		
		
		
		
		
	}

	//StandStill Function Logic Below
	
	void standStill(){
		// Clears moving and plays idle; Defending stays set while the right mouse button is held.
		moving = false;
		animationsController[lenzosCostumeNumber].PlayIdleAnimation();
		if(Input.GetMouseButton(1) == false)
		{
			Defending = false;
		}
		
	}

	void Jump()
	{

			// IsJumping is set even when the impulse below is skipped, so no new jump starts until
			// a Ground collision.
			if(IsJumping == false)
			 {
				
				IsJumping = true;

				initialPlayerjumpHeight = gameObject.transform.position.y;

				// The impulse is applied only while upward velocity is under half of jumpheight;
				// with jumpheight 2 that means below 1. The impulse adds jumpheight divided by
				// mass to the vertical velocity.
				if (rigidbody.velocity.y <jumpheight * 0.5f){
					gameObject.rigidbody.AddForce(0, jumpheight, 0, ForceMode.Impulse);
				}
				
				
			 }




	}


	//PlayerAttack
	void PlayerAttack()
	{
			// Both the fist script and the animation script for the current costume index are
			// driven together.
			AttackScript[lenzosCostumeNumber].LenzoThrowAPunch();
			animationsController[lenzosCostumeNumber].PlayLenzoPunchAnimation();
			StartCoroutine(StartAttackDelay());
			attacking = true;


	
	
	}
	
	void playerWasHit()
	{

			// Plays the hit animation for the current costume and a sound through GameController's
			// audio controller.
			animationsController[lenzosCostumeNumber].PlayLenzoWasHitAnimation();
			GameController.instance.audioController.SFX_PlayLenzoDiedLaugh();



	}

	
	void playerRunningDefend()
	{
	
			animationsController[lenzosCostumeNumber].PlayRunningDefendAnimation();


		
	}
	
	void playerIsMoving()
	{
		
			moving = true;


		
	}
	
	void ResetJumpVariable()
	{
		
	}

	public void PlayerIsDead()
	{

		Debug.Log (" Player 1 is dead!!!");

		// Destroys the whole player object, children included.
		Destroy(this.gameObject);

	}

	void OnCollisionEnter(Collision other)
	{

			// Landing on anything while the Fall or DoubleJump clip plays switches to the
			// hit-ground animation.
			if(animationsController[lenzosCostumeNumber].animation.IsPlaying("Fall") || animationsController[lenzosCostumeNumber].animation.IsPlaying("DoubleJump"))
			{
				animationsController[lenzosCostumeNumber].playHitGroundanimations();

			}
			if(other.gameObject.tag == "Ground")
			{
				
				
				// The sound check must come before the flag is cleared, or the drop sound would
				// never play.
				if(IsJumping)
				{
					GameController.instance.audioController.SFX_PlayLenzoDrop();
				}
				
				if(IsJumping)
				{
					IsJumping = false;
					
				}
				
				
				
			}
			// The explosion force is applied in the same call that destroys the object.
			if(other.gameObject.name == "activeAttackSphere" )
			{
				
				rigidbody.AddExplosionForce(hitForce, other.transform.position, hitExplosionradius);

				Destroy(this.gameObject);
				Debug.Log("attack Sphere Collider entered");
			}




	}

	void OnCollisionStay(Collision other)
	{

			if (other.gameObject.name == "activeAttackSphere"  ) 
			{
				
				// Applies an impulse on each physics step while contact lasts, with an upward
				// modifier of 3 lifting the body.
				rigidbody.AddExplosionForce(hitForce, other.transform.position, hitExplosionradius, 3.0F, ForceMode.Impulse);
				Debug.Log("attack Sphere Collider stayed");
			}
		
		
		
	}

	
	//IEnumerator is used to add attackDelay for less rapid attacks (Keeps Lenzo from simply punching One time)
	IEnumerator StartAttackDelay() {
		
		// Clears attacking after attackDelay seconds, which allows the next PlayerAttack.
		yield return new WaitForSeconds(attackDelay);
		attacking = false;
		
		
        }

	public void AssignLenzoCam(GameObject LenzoCamera)
	{
		LenzoCam = LenzoCamera;

	}

	public void SnapLenzoRotationToCam()
	{

		if(LenzoCam != null){
		// Copies only the camera's local yaw and keeps this object's pitch and roll; without an
		// assigned camera, the rotation is left unchanged.
		gameObject.transform.localEulerAngles = new Vector3(gameObject.transform.localEulerAngles.x, LenzoCam.transform.localEulerAngles.y, gameObject.transform.localEulerAngles.z);
		}
	}



	/// <summary>
	/// The scan starts from the saved "CharacterNumber" (0 if absent), not from
	/// lenzosCostumeNumber, and takes the first higher index that has an "UnlockedLenzoCostume"
	/// key. With a save of 2 and unlocked keys 0, 2 and 5, it selects 5; at the highest unlocked
	/// index nothing changes, because the scan does not wrap.
	/// </summary>
	public void ChangeToNextCostume()
	{
		switchingCostumes = true;

		StartCoroutine(ReEnableCharacterSwitching());

		Debug.Log("CharCostumeSwitch - enterend change next costume function!!!!");
		bool stopSearch = false;

		for(int i = PlayerPrefs.GetInt("CharacterNumber"); i <= 7; i++)
		{
			
			Debug.Log("CharCostumeSwitch - checking if player has costume");
			
			
			for(int i2 = i + 1; i2 <= 7; i2++)
			{
				
				if(PlayerPrefs.HasKey("UnlockedLenzoCostume" + i2.ToString()))
				{
					
					
					ActivateLenzoCostume(i2);
					AssignLenzoCurrentCostume(i2);
					
					// Saving the choice makes Start restore it next time when testing mode is off.
					PlayerPrefs.SetInt("CharacterNumber" , i2);
					PlayerPrefs.Save();

					stopSearch = true;

					
					break;
				}
				
				
				if(stopSearch == true)
				{
					break;
				}
				
				
			
			}


			if(stopSearch == true)
			{
				break;
			}

			
			
			
		}

	}

	/// <summary>
	/// Mirror of ChangeToNextCostume that scans downward toward 0; at the lowest unlocked index the
	/// costume stays as it is.
	/// </summary>
	public void ChangeToLastCostume()
	{

		switchingCostumes = true;
		
		StartCoroutine(ReEnableCharacterSwitching());

		Debug.Log("CharCostumeSwitch - enterend change next costume function!!!!");
		bool stopSearch = false;
		
		for(int i = PlayerPrefs.GetInt("CharacterNumber"); i >= 0; i--)
		{

			Debug.Log("CharCostumeSwitch - checking if player has costume");
			

				for(int i2 = i - 1; i2 >= 0; i2--)
				{

					if(PlayerPrefs.HasKey("UnlockedLenzoCostume" + i2.ToString()))
					{


						// ActivateLenzoCostume shows the object first, so the following Assign
						// call finds it already active and does not toggle it again.
						ActivateLenzoCostume(i2);
						AssignLenzoCurrentCostume(i2);

						PlayerPrefs.SetInt("CharacterNumber" , i2);
						PlayerPrefs.Save();
						
						stopSearch = true;
						
						
						break;
					}


					if(stopSearch == true)
					{
						break;
					}

					
				
				}

			if(stopSearch == true)
			{
				break;
			}
			
			
			
		}

	}


	private void DeactivateLenzoCostumes()
	{

		for(int i = 0; i < LenzoCostumeArray.Length; i ++ )
		{

			LenzoCostumeArray[i].SetActive(false);

		}


	}

	/// <summary>
	/// No bounds check is made, so the index must be below LenzoCostumeArray.Length.
	/// </summary>
	private void ActivateLenzoCostume(int LenzosCostumeNum)
	{
		DeactivateLenzoCostumes();
		LenzoCostumeArray[LenzosCostumeNum].SetActive(true);

	}

	IEnumerator ReEnableCharacterSwitching()
	{
		
		// Half a second of lockout per switch; because each switch starts its own coroutine, the
		// earliest one to finish re-enables switching.
		yield return new WaitForSeconds(0.5f);
		switchingCostumes = false;
		
		StopCoroutine("ReEnableCharacterSwitching");
		
		
	}
}
