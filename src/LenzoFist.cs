/*
 * Renames its object to LenzoPunch for resetPunchTime seconds after a punch request, then back to
 * LenzoHand.
 */
using UnityEngine;
using System.Collections;

public class LenzoFist : MonoBehaviour {

	bool Punching;
    public float resetPunchTime;
    

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Punching){
			gameObject.name = "LenzoPunch";
		}else{
			gameObject.name = "LenzoHand";
		}
	}
	
	public void LenzoThrowAPunch(){
		StartCoroutine(SetAndResetPunch());
	}
	
	IEnumerator SetAndResetPunch(){
		// A request made while already punching ends at once, so repeated requests do not extend
		// the window.
		if(!Punching){
		Punching = true;
		
		yield return new WaitForSeconds(resetPunchTime);
		Punching = false;
		
		StopCoroutine("SetAndResetPunch");
		}
	}
}
