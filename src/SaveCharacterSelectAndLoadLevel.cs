/*
 * Starts the game from the character menu when an NGUI press is released or the controller start
 * axis is pushed. It first requires the main menu or an unlocked costume, then runs a coroutine
 * that plays the selection animation, waits timeToLoadLevel seconds and loads a scene, storing the
 * character number under "CharacterNumber".
 */
using UnityEngine;
using System.Collections;

public class SaveCharacterSelectAndLoadLevel : MonoBehaviour {
	public	string sceneToLoad 			= string.Empty;
	public  MainMenuController characterSelectcontroller;
	public  float timeToLoadLevel  		= 1.5f;
	public  bool loadLevels        		= false;
	public  bool  pressedStartButton 	= false;
	public  bool mainMenu				= false;
	
	void OnPress(bool pressed)
	{
		if(pressed)
		{
			// do nothing
		}
		else if(!pressed)
		{
			// Unless mainMenu is set, currentCharacterNumber must be a valid index into
			// costumeUnlockedVar; the short-circuit skips the lookup only on the main menu.
			if(mainMenu || characterSelectcontroller.costumeUnlockedVar[characterSelectcontroller.currentCharacterNumber] == true)
			{
				PlayerPrefs.SetInt("CharacterNumber",characterSelectcontroller.currentCharacterNumber);
				PlayerPrefs.Save();
					StartCoroutine(PlaySelectionanimationandLoadGame());
			}
		}
	}
	
	IEnumerator PlaySelectionanimationandLoadGame()
	{
		characterSelectcontroller.PlaySelectionAnimation();
		yield return new WaitForSeconds(timeToLoadLevel);

		if(loadLevels)
		{
			// Random.Range with integers excludes the upper bound, so this loads build index 1, 2
			// or 3.
			Application.LoadLevel(Random.Range(1,4));
		}
		else if(mainMenu == true || characterSelectcontroller.costumeUnlockedVar[characterSelectcontroller.currentCharacterNumber] == true)
		{
			PlayerPrefs.SetInt("CharacterNumber",characterSelectcontroller.currentCharacterNumber);
			PlayerPrefs.Save();
			Application.LoadLevel(sceneToLoad);
		}
	}

	void Update()
	{
		// you can quick start the game when player press the start button in a 360 controller.
		if(Input.GetAxis("PC360_Startbutton") > 0 && !pressedStartButton)
		{
			// pressedStartButton latches after the first accepted press, so holding the button
			// does not start a new coroutine every frame; nothing here clears it.
			if(mainMenu || characterSelectcontroller.costumeUnlockedVar[characterSelectcontroller.currentCharacterNumber] == true)
			{
				pressedStartButton = true;
				Debug.Log("PauseButtonPessed");
				StartCoroutine(PlaySelectionanimationandLoadGame());
			}
		}
	}
}
