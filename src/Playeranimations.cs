/*
 * Drives the legacy Animation component of the player model. Other scripts call the Play methods,
 * which mostly cross-fade to a clip named by the constants below, while Update keeps the run
 * clip's speed in step with the sprint flag. The costume and candydropLenzo fields change only
 * which run clip plays and how it starts. Each constant must name a clip on the attached Animation
 * component, and Update looks up the run clip by name every frame.
 */
using UnityEngine;

public class Playeranimations : MonoBehaviour {
	/// <summary>
	/// Chooses the run clip in PlayRunAnimation; only NinjaLenzo maps to a different clip, and only
	/// DefaultLenzo honours candydropLenzo.
	/// </summary>
	public enum LenzosCostumes 
	{
		DefaultLenzo,
		ExplorerLenzo,
		WrestlerLenzo,
		AstronautLenzo,
		ZombieLenzo,
		CopLenzo,
		NinjaLenzo,
	}
	
	public const string animationIdleName 				= "Idle";
	public const string animationJumpName 				= "DoubleJump";
	public const string animationFallName 				= "Fall";
	public const string animationHitGroundName 			= "HitGround";
	public const string animationwalkName 				= "walk";
	public const string animationRunName 				= "Running";
	public const string animationRunLeftName 			= "RunLeft";
	public const string animationRunRightName			= "RunRight";
	public const string animationRunStopName 			= "RunStop";
	public const string animationPunchName 				= "Punch01";
	public const string animationWasHitName 			= "Hurt01";
	public const string animationDefendName 			= "resist";
	public const string animationRunningDefendName	 	= "charge";
	public const string animationZombieWalk				= "ZombieWalk";
	public const string animationAstronautWalk 			= "AstronautWalk";
	public const string animationNinjaRun    			= "NinjaRun";
	public const string animationStrongManWalk 			= "StrongManWalk";
	public const string animationLenzoVictory 			= "Victory";
	
	public bool animationSprint = false;
	public bool candydropLenzo  = false;
	public LenzosCostumes LenzonsCurrentCostume;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Set every frame whether or not the run clip is playing, so a sprint toggled mid-run
		// takes effect on the next frame: 2 when sprinting, 1.2 otherwise.
		if(animationSprint)
		{
			animation[animationRunName].speed = 2;
		}
		else
		{
			animation[animationRunName].speed = 1.2f;
		}
	}
	public void PlayIdleAnimation()
	{
		// Idle never interrupts a punch, hit reaction or jump, and it is not restarted while
		// already playing, which would reset its blend on every call.
		if(!gameObject.animation.IsPlaying(animationPunchName)
		&& !gameObject.animation.IsPlaying(animationWasHitName)
		&& !gameObject.animation.IsPlaying(animationIdleName)
		&& !gameObject.animation.IsPlaying(animationJumpName))
		{
			animation.CrossFade(animationIdleName);
		}
	}
	
	public void PlayWalkAnimation()
	{
			animation.CrossFade(animationwalkName);
	}
	
	public void PlayRunAnimation()
	{
		switch(LenzonsCurrentCostume)
		{
			case LenzosCostumes.DefaultLenzo:
				// With candydropLenzo set, the run clip starts at once with Play instead of
				// blending, and only when it is not already playing, so repeated calls do not
				// restart it.
				if(candydropLenzo)
				{
					if(!animation.IsPlaying(animationRunName))
					{
						animation.Play(animationRunName);
					}
				}
				else
				{
					animation.CrossFade(animationRunName);	
				}
			break; 
				
			case LenzosCostumes.ExplorerLenzo:
				animation.CrossFade(animationRunName);	
			break;
			
			case LenzosCostumes.WrestlerLenzo:
				animation.CrossFade(animationRunName);
			break;
			
			case LenzosCostumes.AstronautLenzo:
				animation.CrossFade(animationRunName);
			break;
			
			case LenzosCostumes.ZombieLenzo:
				animation.CrossFade(animationRunName);
			break;
			
			case LenzosCostumes.CopLenzo:
				animation.CrossFade(animationRunName);
			break;
			
			case LenzosCostumes.NinjaLenzo:
				animation.CrossFade(animationNinjaRun);
			break; 
				
			default:
				animation.CrossFade(animationRunName);	
			break; 

		}//end switch LenzonsCurrentCostume

	}
	
	public void PlayLenzoPunchAnimation()
	{
		animation.CrossFade(animationPunchName);
	}
	public void PlayLenzoWasHitAnimation()
	{
		animation.CrossFade(animationWasHitName);

	}
	public void PlayRunningDefendAnimation()
	{
	}

	public void PlayJumpAnimation()
	{
		animation.CrossFade(animationJumpName);
	}
	
	public void PlayRunRightAnimation()
	{
		animation.CrossFade(animationRunRightName);
	}
	
	public void PlayRunLeftAnimation()
	{
		animation.CrossFade(animationRunLeftName);
	}
	
	public void PlayRunStopAnimation()
	{
		// Play switches instantly with no blend, as do the fall and hit-ground methods below, so
		// these clips cut in rather than fade.
		animation.Play(animationRunStopName);
	}

	public void playFallanimations()
	{
		animation.Play(animationFallName);
	}
	
	public void playHitGroundanimations()
	{
		animation.Play(animationHitGroundName);
	}
	
}
