/*
 * Plays legacy Animation clips by name for one menu character and picks the walk clip from the
 * costume set in LenzonsCurrentCostume. Every play method uses CrossFade, which MainMenuController
 * calls on the selected character every frame through PlayWalkAnimation.
 */
using UnityEngine;

public class MainmenuAnimations : MonoBehaviour {
	
	/// <summary>
	/// Default, Explorer and Cop share the plain Walk clip; Wrestler, Astronaut, Zombie and Ninja
	/// each get their own walk or run clip in PlayWalkAnimation.
	/// </summary>
	public enum LenzosCostumes
	{
	DefaultLenzo,
	ExplorerLenzo,
	WrestlerLenzo,	
	AstronautLenzo,	
	ZombieLenzo,	
	CopLenzo,	
	NinjaLenzo	

	}
	
	public LenzosCostumes LenzonsCurrentCostume;


	public const string animationIdleName = "Idle";
	
	public const string animationJumpName = "DoubleJump";
	
	
	public const string animationwalkName = "Walk";
	
	public const string animationRunName = "Running";
	
	public const string animationAttackName = "attack";
	
	public const string animationDefendName = "resist";
	
	public const string animationRunningDefendName = "charge";
	
	//costume animations
	public const string animationZombieWalk = "ZombieWalk";	
	public const string animationAstronautWalk = "AstronautWalk";
	
	
	public const string animationNinjaRun = "NinjaRun";
	public const string animationStrongManWalk = "StrongManWalk";
	
	public const string animationLenzoVictory = "Victory";

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void PlayIdleAnimation(){
		// Idle starts only when none of attack, resist, Idle or DoubleJump is playing, so it does
		// not cut off those clips or fade into itself again.
		if(!gameObject.animation.IsPlaying(animationAttackName) 
		&& !gameObject.animation.IsPlaying(animationDefendName) 
		&& !gameObject.animation.IsPlaying(animationIdleName)
		&&!gameObject.animation.IsPlaying(animationJumpName))
		{
			animation.CrossFade(animationIdleName);
		}
	}
	
	public void PlayWalkAnimation(){
		// Skipping while Victory plays lets the clip started by PlaySelectionAnimation run to its
		// end, even though this method is called every frame.
		if(!gameObject.animation.IsPlaying(animationLenzoVictory)){
		
		switch (LenzonsCurrentCostume){
		case LenzosCostumes.DefaultLenzo:	
		animation.CrossFade(animationwalkName);
		break;
		case LenzosCostumes.ExplorerLenzo:	
		animation.CrossFade(animationwalkName);
		break;
		case LenzosCostumes.WrestlerLenzo:
		animation.CrossFade(animationStrongManWalk);
		break;
		case LenzosCostumes.AstronautLenzo:	
		animation.CrossFade(animationAstronautWalk);
		break;
		case LenzosCostumes.ZombieLenzo:	
		animation.CrossFade(animationZombieWalk);
		break;
		case LenzosCostumes.CopLenzo:	
		animation.CrossFade(animationwalkName);
		break;
		case LenzosCostumes.NinjaLenzo:	
		animation.CrossFade(animationNinjaRun);
		break;
		default:
		animation.CrossFade(animationwalkName);
		break;
		
		}
	}
	}
	
	public void PlayRunAnimation(){
		animation.CrossFade(animationRunName);
	}
	
	public void PlayAttackAnimation(){
	}
	
	public void PlayJumpAnimation(){
		animation.CrossFade(animationJumpName);
	}

	public void PlayVictoryAnimation(){
		animation.CrossFade(animationLenzoVictory);
	}
}
