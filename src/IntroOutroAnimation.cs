/*
 * Scales one target object toward one of two preset scales every frame to make a grow or shrink
 * transition. IncreaseIntroSize and DecreaseIntroSize only switch the two flags, and Update does
 * the easing. MainMenuController calls IncreaseIntroSize by name through SendMessage.
 */
using UnityEngine;

public class IntroOutroAnimation : MonoBehaviour {

	// this controls the tweens which reveal the intro and outro animations 

    public GameObject IntroOutroObjectGO;
	
	public bool ShrinkAtStart;
	
	public Vector3 SizeIncreaseScale = new Vector3(0f,0f,0f);
	public Vector3 SizeDecreaseScale = new Vector3(0f,0f,0f);
    
    public bool beginShrinking;
    
    public bool beginGrowing;
	
	public float timeToShrink;

	// Use this for initialization
	void Start () {
		if(ShrinkAtStart){
		DecreaseIntroSize();
		}
	}
	
	// Update is called once per frame
	void Update () {
        
		if (beginShrinking){
            // Lerp with a factor of timeToShrink * deltaTime closes a fixed share of the remaining
            // gap each frame, so the scale eases in and never lands exactly on the target. For
            // example, 2 * 0.02 = 0.04 moves the scale 4% closer per frame. Growing uses the same
            // rate.
            IntroOutroObjectGO.transform.localScale = new Vector3(Mathf.Lerp (IntroOutroObjectGO.transform.localScale.x,SizeDecreaseScale.x,timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.y,SizeDecreaseScale.y,timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.z,SizeDecreaseScale.z,timeToShrink * Time.deltaTime));
			
        }else if(beginGrowing){
         	IntroOutroObjectGO.transform.localScale = new Vector3(Mathf.Lerp (IntroOutroObjectGO.transform.localScale.x,SizeIncreaseScale.x,timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.y,SizeIncreaseScale.y,timeToShrink * Time.deltaTime), Mathf.Lerp (IntroOutroObjectGO.transform.localScale.z,SizeIncreaseScale.z,timeToShrink * Time.deltaTime));
			
		}
	}
	
	public void IncreaseIntroSize(){
		beginShrinking = false;
		beginGrowing = true;
	}
	
	public void DecreaseIntroSize(){
		beginGrowing = false;
		beginShrinking = true;
	}
}
