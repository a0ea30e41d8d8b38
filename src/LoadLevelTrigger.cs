/*
 * Acts as the secret-level portal. Start either hides the trigger when its secret key is already
 * in PlayerPrefs or registers it as GameController's SecretAreaTrigger, which SecretLevelIndicator
 * measures against. When the named player object enters, it records progress in PlayerPrefs and
 * loads a scene, using "lastLevelLoaded" to remember where the player came from. SecretLevelFailed
 * runs the same scene change with no collider involved.
 */
using UnityEngine;

/// <summary>
/// This script is similar to the next level portals where the player need to enter the portal
/// to unlock the next area/level. but the difference is that this level gets unlocked automatically.
/// It just notifies the player that a secret level has been unlocked, since secret levels do not appear
/// on the level select menu
/// </summary>

public class LoadLevelTrigger : MonoBehaviour {

	/// <summary>
	/// sceneToLoad is the forward destination; returnToPreviousLevel instead sends the player back
	/// to the scene read from "lastLevelLoaded".
	/// </summary>
	public string sceneToLoad 			  = string.Empty;
	public string secretLevelKeyname 	  = string.Empty;
	public bool returnToPreviousLevel     = false;
	public bool thisSceneIs2D 			  = false;
	public int  numberOfCostumeUnlockedWithTrigger = 0;

	void Start()
	{
		// An empty secretLevelKeyname keeps the trigger active and registered; when several
		// triggers register, GameController keeps only the last one whose Start runs.
		if(secretLevelKeyname != string.Empty && PlayerPrefs.HasKey(secretLevelKeyname))
		{
			gameObject.SetActive(false);
		}
		else
		{
			GameController.instance.SecretAreaTrigger = gameObject;
		}
	}
	
	
	void Update () 
	{
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(thisSceneIs2D)
		{
			// The 2D branch reacts only to the object named exactly "Lenzo_GO_SideScrolling"; the
			// 3D branch below uses "Lenzo_GO".
			if(other.gameObject.name == "Lenzo_GO_SideScrolling")
			{
				// The key is built from the number, for example 3 gives "UnlockedLenzoCostume3",
				// and it is written with an empty value.
				PlayerPrefs.SetString("UnlockedLenzoCostume" + numberOfCostumeUnlockedWithTrigger.ToString(), string.Empty);

				Debug.Log(" Lenzo hit the Trigger");
				if(returnToPreviousLevel)
				{	
					Debug.Log(" returning to previous level named" + PlayerPrefs.GetString("lastLevelLoaded"));
					// The read must come before the overwrite, because the old value is the
					// destination and the current scene replaces it. For example, Level2 stores
					// "Level2" and loads the secret scene; a return trigger there reads "Level2",
					// stores the secret scene's name and loads Level2.
					string whatwastheLastLevelLoaded = PlayerPrefs.GetString("lastLevelLoaded");
					PlayerPrefs.SetString("lastLevelLoaded", Application.loadedLevelName);
					PlayerPrefs.Save();
					Debug.Log(" returning to previous level named " + whatwastheLastLevelLoaded + " , new last level loaded = " + PlayerPrefs.GetString("lastLevelLoaded"));

					Application.LoadLevel(whatwastheLastLevelLoaded);
				}
				else
				{
					PlayerPrefs.SetString("lastLevelLoaded",Application.loadedLevelName);
					Application.LoadLevel(sceneToLoad);
				}
			}
		}
		// All other levels only have one that is accessed by the 3D Lenzo GameObject
		else if(other.gameObject.name == "Lenzo_GO")
		{
			SecretLevelWasAccessed();

			if(returnToPreviousLevel)
			{	
				string whatwastheLastLevelLoaded = PlayerPrefs.GetString("lastLevelLoaded");
				PlayerPrefs.SetString("lastLevelLoaded", Application.loadedLevelName);
				PlayerPrefs.Save();
				Debug.Log(" returning to previous level named" + whatwastheLastLevelLoaded + "new last level loaded = " 
				+ GameController.instance.nameOfLastLevelLoaded);
				Application.LoadLevel(whatwastheLastLevelLoaded);
			}
			else
			{
				
				PlayerPrefs.SetString("lastLevelLoaded",Application.loadedLevelName);
				PlayerPrefs.Save();
				Application.LoadLevel(sceneToLoad);
			}
		}
	}

	void SecretLevelWasAccessed()
	{

		// Keys are chosen by the current scene name; any other scene writes nothing, though Save
		// still runs.
		switch(Application.loadedLevelName)
		{
			case "Level1":
				PlayerPrefs.SetString("EnteredSecretLevel1","Entered");
			break;

			case "Level2":
				PlayerPrefs.SetString("EnteredSecretLevel1","Entered");
				PlayerPrefs.SetString("EnteredSecretLevel2",string.Empty);
			break;

			case "Level3":
				PlayerPrefs.SetString("EnteredSecretLevel1","Entered");
				PlayerPrefs.SetString("EnteredSecretLevel3",string.Empty);
			break;


		}

		PlayerPrefs.Save();
	}


	/// <summary>
	/// Same scene change as OnTriggerEnter for the matching 2D or 3D setting, but with no
	/// object-name check and no costume key written.
	/// </summary>
	public void SecretLevelFailed()
	{
		if(thisSceneIs2D)
		{
			
			Debug.Log(" Lenzo hit the Trigger");
			if(returnToPreviousLevel)
			{	
				Debug.Log(" returning to previous level named" + PlayerPrefs.GetString("lastLevelLoaded"));
				string whatwastheLastLevelLoaded = PlayerPrefs.GetString("lastLevelLoaded");
				PlayerPrefs.SetString("lastLevelLoaded", Application.loadedLevelName);
				PlayerPrefs.Save();
				Debug.Log(" returning to previous level named " + whatwastheLastLevelLoaded + " , new last level loaded = " + PlayerPrefs.GetString("lastLevelLoaded"));
				
				Application.LoadLevel(whatwastheLastLevelLoaded);
			}
			else
			{
				PlayerPrefs.SetString("lastLevelLoaded",Application.loadedLevelName);
				Application.LoadLevel(sceneToLoad);
			}
		}
		// All other levels only have one that is accessed by the 3D Lenzo GameObject
		else 
		{
			SecretLevelWasAccessed();
			
			if(returnToPreviousLevel)
			{	
				string whatwastheLastLevelLoaded = PlayerPrefs.GetString("lastLevelLoaded");
				PlayerPrefs.SetString("lastLevelLoaded", Application.loadedLevelName);
				PlayerPrefs.Save();
				Debug.Log(" returning to previous level named" + whatwastheLastLevelLoaded + "new last level loaded = " 
				          + GameController.instance.nameOfLastLevelLoaded);
				Application.LoadLevel(whatwastheLastLevelLoaded);
			}
			else
			{
				
				PlayerPrefs.SetString("lastLevelLoaded",Application.loadedLevelName);
				PlayerPrefs.Save();
				Application.LoadLevel(sceneToLoad);
			}
		}
		
		
	}
}
