/*
 * Holds the PlayerPrefs key names as inspector-editable string fields on a component, grouping
 * keys for the chosen character, costume unlocks, the last level loaded, per-level candy counts,
 * secret-level entry and candy IDs.
 */
using UnityEngine;

public class PlayePrefsKeysLibrary : MonoBehaviour {

	public string CurrentCharacterNumber  	 = "CharacterNumber";

	/// <summary>
	/// These six values match the "UnlockedLenzoCostume" plus number keys that LoadLevelTrigger
	/// builds from numberOfCostumeUnlockedWithTrigger.
	/// </summary>
	public string UnlockedLenzoCostume1      = "UnlockedLenzoCostume1";
	public string UnlockedLenzoCostume2      = "UnlockedLenzoCostume2";
	public string UnlockedLenzoCostume3      = "UnlockedLenzoCostume3";
	public string UnlockedLenzoCostume4      = "UnlockedLenzoCostume4";
	public string UnlockedLenzoCostume5      = "UnlockedLenzoCostume5";
	public string UnlockedLenzoCostume6      = "UnlockedLenzoCostume6";

	public string lastLevelLoaded 		 	 = " lastLevelLoaded";

	public string Level1CollectedCandys 	 = "Level1CandyCount";
	public string Level2CollectedCandys 	 = "Level2CandyCount";
	public string Level3CollectedCandys 	 = "Level3CandyCount";

	public string accessedLevel1SecretLevel  = "EnteredSecretLevel1";
	public string accessedLevel2SecretLevel  = "EnteredSecretLevel2";
	public string accessedLevel3SecretLevel  = "EnteredSecretLevel3";

	public string CandyIDs					 = "CandyID";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
