/*
 * Sends the player from a level's exit to the next scene, which Start picks from the loaded scene
 * name; in Level3, Start also stores the first costume key and has GameController re-evaluate
 * unlocked characters.
 */
using UnityEngine;

public class NextLevelPortal : MonoBehaviour {
	public string currentLevelName 		= string.Empty;
	public string nextLevelName    		= string.Empty;

	void Start()
	{
		if(Application.loadedLevelName == "Level3")
		{
			PlayerPrefs.SetString("UnlockedLenzoCostume1",string.Empty);
			GameController.instance.EvaluateUnlockedCharacters();
		}

		SetNextLevelToLoad();
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	
	void SetNextLevelToLoad()
	{
		currentLevelName = Application.loadedLevelName;
		
		// Scene names outside this switch leave nextLevelName at its inspector value.
		switch(currentLevelName)
		{

			case "Level1":
				nextLevelName = "Level2";
			break;
			
			case "Level2":
				nextLevelName = "Level3";
			break;
			
			case "Level3":
				nextLevelName = "EndOfGame";
			break;
			
		}
	}


	void OnTriggerEnter(Collider other)
	{
		
		if(other.name == "Lenzo_GO")
		{
			Application.LoadLevel(nextLevelName);	
		}
	}
}
