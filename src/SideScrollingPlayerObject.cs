using UnityEngine;
using System.Collections;

public class SideScrollingPlayerObject : MonoBehaviour {

	public bool testingCharCostumes = true;
	public int testCostumeNum = 0;
	public  LenzosCostumes 	LenzonsCurrentCostume;

	public int 			lenzosCostumeNumber;  

	public Animator animator;

	public GameObject animationGameObject;


	[SerializeField]
	private  Vector3 MovementVector = new Vector3(0,0,0);// set individually by every moveX function
	//movement speed will be equal for all.
	public float MovementSpeed = 0f;
	public float walkSpeed = 0f;
	public float Sprintspeed = 0;
	
	public float timeForSpeedIncrease = 1f;			// value for lerping speed

	
	public float timeForRotation;			// value for lerping rotation

	
	public bool sprinting = false;				// bool wether the player is sprinting or not

	public float	JumpSpeed		= 1;				// unused; jumping uses jumpheight

	
	public bool 	IsJumping		= false;			// bool to prevent double jumping. also being used for playing animations
	
	public float    jumpheight 		=2f;			// jumphight as public variable to set within the inspector
	
	public float initialPlayerjumpHeight;				// height of the player when the jump started

	public bool   attacking; //player attack state

	public bool moving = false; 					// player movement bool
	
	public bool Defending;							// player defend bool

	public float attackDelay;					// time after an attack when the player is staying in the attacking bool, before returning to the running bool

	public LenzoFist[]  AttackScript = new LenzoFist[0];		// cosutume-dependent; therefore an array

	public GameObject[] LenzoCostumeArray = new GameObject[7];	// in order to select the current costume and set the selected costume prefab to enabled

	public GameObject LevelTrigger;


	public Playeranimations[] animationsController = new Playeranimations[0];



	public GameObject animationObject;

	public GameObject LenzoCam;


	public bool lenzoWasHit = false; 

	public float hitForce;					// lenzo explodes when hit by an enemy.
	public float hitExplosionradius;





	public enum LenzosCostumes
	{
		DefaultLenzo 		= 0,
		ExplorerLenzo 		= 1,
		WrestlerLenzo 		= 2,
		AstronautLenzo 		= 3,
		ZombieLenzo 		= 4,
		CopLenzo 			= 5,
		NinjaLenzo 			= 6
		
	}

	void AssignLenzoCurrentCostume(int costumeNum)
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
		ActivateLenzoCostumecharacter(lenzosCostumeNumber);
	}
	void ActivateLenzoCostumecharacter(int costumeNum)
	{
		for (int i = 0; i< LenzoCostumeArray.Length; i++)	// when loading the level, every costume but the selected one is switched off
		{
			if (i != costumeNum)
			{
				LenzoCostumeArray[i].SetActive(false);	// only item selected in cockpit in main menu will be activated in the level
			}				
		}
	}
	
	void Start ()
	{
		if (testingCharCostumes)
		{
			AssignLenzoCurrentCostume(testCostumeNum);
		}
		else 
		{
			AssignLenzoCurrentCostume(PlayerPrefs.GetInt("CharacterNumber", 0));
		}
		
		LevelTrigger = GameObject.Find("LoadSceneTrigger");
		animationObject = GameObject.Find("ScenetransitionAnimationObject");
	
	}

	// Update is called once per frame
	void Update () 
	{
		//Check if we are running on a Windows editor or player.
		if (Application.platform ==RuntimePlatform.WindowsEditor||
		    Application.platform ==RuntimePlatform.WindowsPlayer||
		    Application.platform ==RuntimePlatform.WindowsWebPlayer ||
		    Application.platform ==RuntimePlatform.WP8Player)
		{
			UpdateUserInputPC();
		}
		//Check if we are running inside the OSX editor or on a OSX player.
		else if (Application.platform ==RuntimePlatform.OSXEditor||
		         Application.platform ==RuntimePlatform.OSXPlayer||
		         Application.platform ==RuntimePlatform.OSXDashboardPlayer||
		         Application.platform ==RuntimePlatform.OSXWebPlayer)
		{
			
			UpdateUserInputOSX();
		}
	}

		void UpdateUserInputPC()
		{
		//SPRINTING CONTROLS

		if(Input.GetAxis("PC360_RightBumper") > 0)	// right BUMPER/TRIGGER
		{
			MovementSpeed = Mathf.Lerp(MovementSpeed, Sprintspeed, timeForSpeedIncrease);								// increases the player speed when sprinting
			animationsController[lenzosCostumeNumber].animationSprint = true;
		}																												// therefore it changes the running animation from walking to sprinting
		else 
		{
			MovementSpeed = Mathf.Lerp(MovementSpeed, walkSpeed, timeForSpeedIncrease);
			animationsController[lenzosCostumeNumber].animationSprint = false;
		}
		
		//ATTACK CONTROLS

		if (Input.GetMouseButton(0) || Input.GetAxis("PC360_Xbutton") > 0) // LEFT MOUSE BUTTON / CONTROLLER X-BUTTON
		{

			if (!attacking)
				{
					PlayerAttack();
				}
			StartCoroutine(StartAttackDelay());
		}

		//DEFEND CONTROLS

		if(Input.GetMouseButton(1)) // RIGHT MOUSE BUTTON
		{ 
			attacking = true; 
			Defending = true; 
			} 
			else if (!Input.GetMouseButton(1)) 
			{
    			Defending = false;
			}
		if (!Input.GetMouseButton(0) && Input.GetAxis("PC360_Xbutton") == 0 && !Input.GetMouseButton(1))
		{
			attacking = false;
		}

		//IDLE CONTROLS

		if (!Input.GetKey(KeyCode.UpArrow) && 
		    !Input.GetKey(KeyCode.DownArrow) && 
		    !Input.GetKey(KeyCode.LeftArrow) &&
		    !Input.GetKey(KeyCode.RightArrow) && 
		    !Input.GetKey(KeyCode.W) && 
		    !Input.GetKey(KeyCode.A) && 
		    !Input.GetKey(KeyCode.S) && 
		    !Input.GetKey(KeyCode.D) && 
		    Input.GetAxis("PC360_Abutton") == 0 &&
		    Input.GetAxis("PC360_LeftStick_Vertical") < 0.1f && 
		    Input.GetAxis("PC360_LeftStick_Vertical") > -0.1f && 
		    Input.GetAxis("PC360_LeftStick_Horizontal") > -0.1f && 
		    Input.GetAxis("PC360_LeftStick_Horizontal") < 0.1f
		    		)
		{
			standStill();
		}
			
		//JUMPING CONTROLS
		if (Input.GetKey(KeyCode.Space) || Input.GetAxis("PC360_Abutton") > 0)	// SPACE KEY / CONTROLLER SPECIFIC A-BUTTON
		{
			Jump();
		}


		// DIRECTIONAL CONTROLS

		if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetAxis("PC360_LeftStick_Horizontal") < -0.1f)	// LEFT KEY/ LEFT JOYSTICK
		{			
			// supposed to be left
			MoveLeft();
		}
		else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.GetAxis("PC360_LeftStick_Horizontal") > 0.1f)  // Right KEY / RIGHT JOYSTICK
		{
			//supposed to be Right
			MoveRight();
		}
			
		//ANIMATION CONTROLS

		Vector3 velocity = rigidbody.GetPointVelocity(this.gameObject.transform.position);

		if (velocity.y > 3)
			{
				animationsController[lenzosCostumeNumber].PlayJumpAnimation();
			}
			else if (velocity.y < -5)
			{
				animationsController[lenzosCostumeNumber].playFallanimations();
			}

		}





	void UpdateUserInputOSX()
	{



		//SPRINTING CONTROLS

				if(Input.GetAxis("MAC360_RightBumper") > 0)	// right BUMPER/TRIGGER
				{
					MovementSpeed = Mathf.Lerp(MovementSpeed, Sprintspeed, timeForSpeedIncrease);								// increases the player speed when sprinting
					animationsController[lenzosCostumeNumber].animationSprint = true;
				}																												// therefore it changes the running animation from walking to sprinting
				else 
				{
					MovementSpeed = Mathf.Lerp(MovementSpeed, walkSpeed, timeForSpeedIncrease);
					animationsController[lenzosCostumeNumber].animationSprint = false;
				}
				
				//ATTACK CONTROLS
		
				if (Input.GetMouseButton(0) || Input.GetAxis("MAC360_Xbutton") > 0) // LEFT MOUSE BUTTON / CONTROLLER X-BUTTON
				{
					if (!attacking)
						{
							PlayerAttack();
						}
					StartCoroutine(StartAttackDelay());
				}
		
				//DEFEND CONTROLS
		
				if(Input.GetMouseButton(1)) // RIGHT MOUSE BUTTON
				{ 
					attacking = true; 
					Defending = true; 
					} 
					else if (!Input.GetMouseButton(1)) 
					{
		    			Defending = false;
					}
				if (!Input.GetMouseButton(0) && Input.GetAxis("MAC360_Xbutton") == 0 && !Input.GetMouseButton(1))
				{
					attacking = false;
				}
		
				//IDLE CONTROLS
		
				if (!Input.GetKey(KeyCode.UpArrow) && 
				    !Input.GetKey(KeyCode.DownArrow) && 
				    !Input.GetKey(KeyCode.LeftArrow) &&
				    !Input.GetKey(KeyCode.RightArrow) && 
				    !Input.GetKey(KeyCode.W) && 
				    !Input.GetKey(KeyCode.A) && 
				    !Input.GetKey(KeyCode.S) && 
				    !Input.GetKey(KeyCode.D) && 
				    Input.GetAxis("MAC360_Abutton") == 0 &&
				    Input.GetAxis("MAC360_LeftStick_Vertical") < 0.1f && 
				    Input.GetAxis("MAC360_LeftStick_Vertical") > -0.1f && 
				    Input.GetAxis("MAC360_LeftStick_Horizontal") > -0.1f && 
				    Input.GetAxis("MAC360_LeftStick_Horizontal") < 0.1f
				    		)
				{
					standStill();
				}
					
				//JUMPING CONTROLS
				if (Input.GetKey(KeyCode.Space) || Input.GetAxis("MAC360_Abutton") > 0)	// SPACE KEY / CONTROLLER SPECIFIC A-BUTTON
				{
					Jump();
				}
		
		
				// DIRECTIONAL CONTROLS
		
				if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || Input.GetAxis("MAC360_LeftStick_Horizontal") < -0.1f)	// LEFT KEY/ LEFT JOYSTICK
				{			
					// supposed to be left
					MoveLeft();
				}
				else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || Input.GetAxis("MAC360_LeftStick_Horizontal") > 0.1f)  // Right KEY / RIGHT JOYSTICK
				{
					//supposed to be Right
					MoveRight();
				}
					
				//ANIMATION CONTROLS

		Vector3 velocity = rigidbody.GetPointVelocity(this.gameObject.transform.position);

		if (velocity.y > 3)
			{
				animationsController[lenzosCostumeNumber].PlayJumpAnimation();
			}
			else if (velocity.y < -5)
			{
				animationsController[lenzosCostumeNumber].playFallanimations();
			}

	}

	//MOVEMENT
	void MoveUp ()
	{
		
		
		MovementVector= new Vector3(0,0,-1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}

		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 0, timeForRotation) * Time.deltaTime ,0);

		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
			
		playerIsMoving();
		
		
		
	}	
	//MOVEMENT
	void MoveDown ()
	{
		
		
		MovementVector= new Vector3(0,0,1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 180, timeForRotation* Time.deltaTime) ,0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
		
		playerIsMoving();
		
		
	}	

	void MoveLeft()
	{
		
	
		MovementVector= new Vector3(1,0,0);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 270, timeForRotation* Time.deltaTime),0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
		playerIsMoving();
		
	}	
	void MoveRight()
		
	{
		
		
		MovementVector= new Vector3(-1,0,0);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 90, timeForRotation* Time.deltaTime),0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
		playerIsMoving();
	}	
	void MoveUpperRight()
	{
		playerIsMoving();
		MovementVector= new Vector3(-1,0,-1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 45, timeForRotation* Time.deltaTime) ,0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);		
		
	}	
	void MoveUpperLeft()
	{
		playerIsMoving();
		MovementVector= new Vector3(1,0,-1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 315, timeForRotation* Time.deltaTime) ,0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
	
	}	
	void MoveLowerRight()
	{
		playerIsMoving();
		MovementVector= new Vector3(-1,0,1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 135, timeForRotation* Time.deltaTime) ,0);
	
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
	}	
	void MoveLowerLeft()
	{
	
		playerIsMoving();
		MovementVector= new Vector3(1,0,1);
		
		if(!IsJumping)
		{
			animationsController[lenzosCostumeNumber].PlayRunAnimation();
		}
		
		animationGameObject.transform.localEulerAngles = new Vector3(0,Mathf.Lerp(animationGameObject.transform.localEulerAngles.y, 225, timeForRotation* Time.deltaTime) ,0);
		
		transform.Translate (MovementVector*MovementSpeed*Time.deltaTime,Space.Self);
	
	}	
	void standStill()
	{
		moving = false;
		animationsController[lenzosCostumeNumber].PlayIdleAnimation();
		if (!Input.GetMouseButton(1))
		{
			Defending = false;
		}
	}

	void Jump()
	{

		if(!IsJumping)
		{
			
			IsJumping = true;
			initialPlayerjumpHeight = this.gameObject.transform.position.y;

			this.gameObject.rigidbody.AddForce(0,jumpheight,0,ForceMode.Impulse);
			
		}
	}
	void PlayerAttack()
	{
		AttackScript[lenzosCostumeNumber].LenzoThrowAPunch();
		animationsController[lenzosCostumeNumber].PlayLenzoPunchAnimation();	
		StartCoroutine(StartAttackDelay());
		
		attacking = true;
		
	}

	void playerWasHit()
	{
		animationsController[lenzosCostumeNumber].PlayLenzoWasHitAnimation();

		GameController.instance.audioController.SFX_PlayLenzoDiedLaugh();		// play the death laugh

		LevelTrigger.SendMessage("SecretLevelFailed");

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
	public void  PlayerIsDead()
	{
		Debug.Log(" Player 1 is dead!!!");

	}
	void OnCollisionEnter(Collision other)
	{
		if	(animationsController[lenzosCostumeNumber].animation.IsPlaying("Fall") || animationsController[lenzosCostumeNumber].animation.IsPlaying("DoubleJump"))
		{
			animationsController[lenzosCostumeNumber].playHitGroundanimations();
		}

		if (other.gameObject.tag == "Ground")
		{
			IsJumping = false;
		}

		//if the attack radius hits the player, several things happen.

		if (other.gameObject.name == "activeAttackSphere")
		{
			rigidbody.AddExplosionForce(hitForce, other.transform.position, hitExplosionradius);			// the player will be wrecked
			playerWasHit();																					// and the dying animations play.
			Debug.Log("attack Sphere Collider entered");

		}
		if (other.gameObject.name == "MovingPlatform")
		{
			gameObject.transform.parent = other.gameObject.transform;										// in order to follow the lift in the elevator level
			Debug.Log("attack Sphere Collider entered");
			
		}
	}
	
	void OnCollisionExit(Collision other)
	{
		if (other.gameObject.name == "MovingPlatform")
		{
			gameObject.transform.parent = null;
		}
	}

	void OnCollisionStay(Collision other)
	{
		if (other.gameObject.name == "activeAttackSphere")
		{
			rigidbody.AddExplosionForce(hitForce, other.transform.position, hitExplosionradius, 3f , ForceMode.Impulse);
			Debug.Log("attack Sphere Collider stayed");
		}
	}
	
	IEnumerator StartAttackDelay()
	{
		yield return new WaitForSeconds(attackDelay);			// no shooting for a while
		attacking = false;
	}

	public void AssignLenzoCam(GameObject LenzoCamera)			// in order to make the player rotate with the camera!
	{
		LenzoCam = LenzoCamera;
	}

	public void SnapLenzoRotationToCam()
	{
		gameObject.transform.localEulerAngles = new Vector3(gameObject.transform.localEulerAngles.x, LenzoCam.transform.localEulerAngles.y, gameObject.transform.localEulerAngles.z);
	}




}
