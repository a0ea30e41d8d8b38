/*
 * Drives the character select screen. Start clears saved level progress, blackens locked costumes
 * when not on the main menu and shows character 0. Each frame the shown character walks, and each
 * left-stick push steps the selection once, wrapping at both ends. currentCharacterNumber indexes
 * both characterArray and CharacterMainMenuAnimations, so the two arrays must line up entry for
 * entry.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	/// <summary>
	/// Set after a stick step so that holding the stick does not step again every frame; cleared
	/// when the stick returns near the centre.
	/// </summary>
	public bool analogueStickMoved;
	
	public int currentCharacterNumber;
	
	public GameObject[] characterArray = new GameObject[7];
	
	public SkinnedMeshRenderer[] meshrenderers = new SkinnedMeshRenderer[6];
	
	public MainmenuAnimations[] CharacterMainMenuAnimations = new MainmenuAnimations[0];
	
	public GameObject AnimationObject;
	
	public bool[] costumeUnlockedVar = new bool[6];
	
	public bool mainMenu;

	// Use this for initialization
	void Start () {
		DeletePreviousGameProgress();
		currentCharacterNumber = 0;
		DisplayMostRecentSelectedCostume();
		AnimationObject = GameObject.Find("ScenetransitionAnimationObject");
	}
	
	// Update is called once per frame
	void Update () {
	CharacterMainMenuAnimations[currentCharacterNumber].PlayWalkAnimation();
		if (Input.GetAxis("PC360_LeftStick_Horizontal") < -0.1 && !analogueStickMoved)
        {
            analogueStickMoved = true;
			SelectLastCostume();
        } 
		else if(Input.GetAxis("PC360_LeftStick_Horizontal") > -0.1 && analogueStickMoved && Input.GetAxis("PC360_LeftStick_Horizontal") <= 0.0f)
        {
            analogueStickMoved = false;
        }
		
		if (Input.GetAxis("PC360_LeftStick_Horizontal") > 0.1 && !analogueStickMoved)
        {
            analogueStickMoved = true;
			SelectnextCostume();
        } 
		else if(Input.GetAxis("PC360_LeftStick_Horizontal") < 0.1 && analogueStickMoved && Input.GetAxis("PC360_LeftStick_Horizontal") > 0.0f)
        {
            analogueStickMoved = false;
        }
	}
	
	public void SelectnextCostume ()
	{
		currentCharacterNumber++;
		// Wraps past the last entry back to 0, so with 7 characters index 6 goes to 0;
		// SelectLastCostume wraps 0 to 6.
		if (currentCharacterNumber >= characterArray.Length) {
			currentCharacterNumber = 0;
		}
		DisplayMostRecentSelectedCostume ();
	}
	
	public void SelectLastCostume ()
	{
		if (currentCharacterNumber > 0) {
			currentCharacterNumber--;
		} else {
			currentCharacterNumber = characterArray.Length - 1;
		}
		DisplayMostRecentSelectedCostume ();
	}
		
	public void DisplayMostRecentSelectedCostume ()
	{
		for (int i = 0; i < characterArray.Length; i++) {
			if(currentCharacterNumber ==i){
			characterArray[i].gameObject.SetActive(true);
			}else{
				characterArray[i].gameObject.SetActive(false);
			}
		}
	}
	
	public void PlaySelectionAnimation(){
		// The message is sent by name, so AnimationObject needs a component with an
		// IncreaseIntroSize method, such as IntroOutroAnimation.
		AnimationObject.SendMessage("IncreaseIntroSize");
		CharacterMainMenuAnimations[currentCharacterNumber].PlayVictoryAnimation();
	}
	
	private void DeletePreviousGameProgress(){
		
		if(PlayerPrefs.HasKey("Level1CandyCount")){
			PlayerPrefs.DeleteKey("Level1CandyCount");
		}
		if(PlayerPrefs.HasKey("Level2CandyCount")){
			PlayerPrefs.DeleteKey("Level2CandyCount");
		}
		if(PlayerPrefs.HasKey("Level3CandyCount")){
			PlayerPrefs.DeleteKey("Level3CandyCount");
		}
		if(PlayerPrefs.HasKey("EnteredSecretLevel1")){
			PlayerPrefs.DeleteKey("EnteredSecretLevel1");
		}
		if(PlayerPrefs.HasKey("EnteredSecretLevel2")){
			PlayerPrefs.DeleteKey("EnteredSecretLevel2");
		}
		if(PlayerPrefs.HasKey("EnteredSecretLevel3")){
			PlayerPrefs.DeleteKey("EnteredSecretLevel3");
		}
		if(PlayerPrefs.HasKey("lastLevelLoaded")){
			PlayerPrefs.DeleteKey("lastLevelLoaded");
		}
		if(PlayerPrefs.HasKey("CharacterNumber")){
			PlayerPrefs.DeleteKey("CharacterNumber");
		}
		// Candy IDs 0 to 200 inclusive are cleared; keys above 200 are left in place.
		for(int i=0; i<=200; i++){
			if(PlayerPrefs.HasKey("CandyID" + i.ToString())){
				PlayerPrefs.DeleteKey("CandyID" + i);
			}
		}
		if(!mainMenu){
		EvaluatePlayerPrefs();
		}
	}
	
	// evaluates the player prefs and appies colours to the non unlocked costumes.
	public void EvaluatePlayerPrefs(){
		// verify that lenzo default costume has been stored in the playerprefs system- needed this to check within all the levels
		if(!PlayerPrefs.HasKey("UnlockedLenzoCostume0")){
			PlayerPrefs.SetString("UnlockedLenzoCostume0", string.Empty);
		}		
		// evaluate the costumes and apply the black colour or default colour
		for(int i=1; i < costumeUnlockedVar.Length; i++){
			if(PlayerPrefs.HasKey("UnlockedLenzoCostume" + i.ToString())){
				costumeUnlockedVar[i] = true;
			}else{
				costumeUnlockedVar[i] = false;
				meshrenderers[i].material.color = Color.black;
			}
		}
	}
}
