/*
 * Destroys the whole GameObject timeTilDeath seconds after it starts (Start calls
 * InitDestroyDelay), by waiting in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class TimedSuicide : MonoBehaviour {
	public float  timeTilDeath;
	// Use this for initialization
	void Start () {
		InitDestroyDelay(timeTilDeath);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void InitDestroyDelay(float timeToDelete)
	{
		StartCoroutine(TimeTilObjectDeath(timeToDelete));
	}
	
	IEnumerator TimeTilObjectDeath(float timeToDelete)
	{		
		yield return new WaitForSeconds(timeToDelete);
		Destroy(gameObject);
	}
}
