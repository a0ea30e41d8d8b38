/*
 * Keeps one helicopter here. While active, Update starts a coroutine (one at a time) whenever none
 * exists; the coroutine waits spawnDelay seconds, then instantiates the prefab here under the name
 * "helicopter". Once the instance is destroyed, Unity reports the reference as null and the flag
 * is cleared, so a new cycle begins.
 */
using UnityEngine;
using System.Collections;

public class SpawnPoints : MonoBehaviour {
	
	public GameObject helicopterPrefab;
	public GameObject activeHelicopter;

	public bool SpawnPointActive       = true;
	public bool spawningHelicopter     = false;
	public bool helicopterExists       = false;
	public bool gameIsOver			   = false;
	public float spawnDelay 			 = 30f; 
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
		
		if(SpawnPointActive)
		{
			if(activeHelicopter == null && !helicopterExists && !spawningHelicopter)
			{
				spawningHelicopter = true;
				StartCoroutine(SpawnNewHelicopter());
			}
			
			else if(activeHelicopter == null && helicopterExists)
			{
				
				helicopterExists = false;
				
			}
		}
		else
		{
			// Destroys only this component, not its GameObject, which ends further spawning.
			Destroy(this);
		}
	}
	
	
	
	
	IEnumerator SpawnNewHelicopter()
	{
		// Game is not over, it is time to spawn a new helicoper 
		if(!gameIsOver)
		{
			if(helicopterPrefab == null)
			{
				Debug.LogWarning("helicopter prefab is null!!!!!!!!!!!!!!");
			}
			
			yield return new WaitForSeconds(spawnDelay);
			spawningHelicopter = false;
			// Rechecked after the wait so that a coroutine still pending when the game ended does
			// not add a helicopter.
			if(!helicopterExists && !gameIsOver)
			{
				helicopterExists = true;
				activeHelicopter = Instantiate(helicopterPrefab, gameObject.transform.position, Quaternion.identity) as GameObject;
				activeHelicopter.gameObject.name = "helicopter";
				helicopterExists = true;
			}
		}
	}
	
	
	public void Removehelicopters()
	{
		// destroy helicopter
		if(activeHelicopter != null)
		{
			Destroy(activeHelicopter);
			
		}
		
	}

	public void RemovehelicoptersGameIsOver()
	{
		// destroy helicopter
		if(activeHelicopter != null)
		{
			Destroy(activeHelicopter);
			
		}
		
		// Once this is set, later spawn coroutines skip their whole body and pending ones spawn
		// nothing, so no more helicopters appear.
		gameIsOver = true;
	}
}
