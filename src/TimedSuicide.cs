/*
 * Destroys the whole GameObject timeToDelete seconds after InitDestroyDelay is called, by waiting
 * in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class TimedSuicide : MonoBehaviour {
	public float  timeTilDeath;
	// Use this for initialization
	void Start () {
	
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
