using UnityEngine;

// the player respawns at the spawn point he touched last; touching one resets the others through the GameController

public class RespawnCylinder : MonoBehaviour
{	
	public bool startingCheckPoint = false;	// spawnpoint is not touched, but assigned in the beginning
	public bool LastCheckPointTouched;

	public GameObject LenzoPrefab;

	public GameObject respawnParticle;

	public GameObject activeLenzo;
	
	public bool respawningLenzo;
	public bool spawnPointActivated = false;




	void Start () 
	{
		if(startingCheckPoint)		// if this object is selected as starting checkpoint, the player will be respawned here
		{
			spawnPointActivated = true;
		}
	}
	

	void Update () 
	{
		if (activeLenzo == null && respawningLenzo == false && spawnPointActivated)
		{
			respawningLenzo = true;
			RespawningLenzo();
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Lenzo_GO")
		{
			activeLenzo = other.gameObject;
			
			GameController.instance.ResetSpawnpoints();
			MakeCurrentRespawnLastActive() ;
		}
	}
	void RespawningLenzo()
	{
		activeLenzo = Instantiate(LenzoPrefab, this.gameObject.transform.position, Quaternion.identity) as GameObject;
		respawningLenzo = false;

	}
	void SetupLenzoRespawn(GameObject LenzoGameObject)
	{
		activeLenzo = LenzoGameObject;
	}
	public void SetSpawnAsIncactive()
	{
		spawnPointActivated = false;
	}
	void MakeCurrentRespawnLastActive()
	{
		spawnPointActivated = true;
	}
}
