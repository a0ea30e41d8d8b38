using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

	public static GameController instance = null;

	public int numberOfCandiesTotal;

	public UILabel candyCountLabel;

	// candy count
	public int PlayerCandyCount;
	
	public GameObject candyCountLabelGO;
	
	//Timer Text
	public GameObject timergameObject;
	
	public UILabel timerTextLabel;
	
	public int minutes;
	
	public int seconds;
	
	// gui display controls
	public bool showCandyCount;
	
	public bool showHealthCount;
	
	// is the game paused
	public bool GamePaused;
	public GameObject pauseTitleLabel;
	public GameObject LenzoCostumeHeadIcon;
	public bool pauseDelay;
	
	// controls audio
	public AudioController audioController;
	
	
	public float timeSincepauseStarted;

	// next level portal
	public GameObject nextLevelPortal;
	
	// end of level label
	public GameObject endOfLevelLabel;
	
	// player characters
	public string[] LenzoPicNames = new string[0];
	
	// Lenzo Object Reference
	public GameObject LenzoGameObject;
	
	
	// secret areas triggers
	public GameObject SecretAreaTrigger;
	
	// end of level references and triggers
	public GameObject unlockPanel;
	public GameObject UnlockedCharacterFaceSpriteGO;
	public UISprite unlockedCharacterFaceUISprite;
	public GameObject unlockedCharacterLabeltextGO;
	public UILabel unlockedCharacterLabeltext;
	public bool ShowUnlockPanel;
	public float timeToDisplayUnlockPanel;
	public float startingX;
	public float endingX;
	public float timeToMove;
	
	// determines if level has been loaded before
	public string nameOfLastLevelLoaded = string.Empty;
	
	// to load custom level on loading upon quit
	public bool load;
	public bool level1;
	public bool level2;
	public bool level3;
	public bool sideScrollingLevel;
	
	public string NotFoundRespawnsName = "RespawnCylinder";
	public string FoundRespawnsName = "FoundRespawnCylinder";
	
	public GameObject[] respawnObjectCollection = new GameObject[0];
	public RespawnCylinder[] respawnClassCollection = new RespawnCylinder[0];
	
	public int[] unlokableCharsForThisLevel = new int[2];
	
	void Awake ()
	{
		if (instance == null) {
			instance = this;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// retrieve candys
		if (Application.loadedLevelName == "Level1" && PlayerPrefs.HasKey ("Level1CandyCount")) {
			PlayerCandyCount = PlayerPrefs.GetInt ("Level1CandyCount");
		} else if (Application.loadedLevelName == "Level2" && PlayerPrefs.HasKey ("Level2CandyCount")) {
			PlayerCandyCount = PlayerPrefs.GetInt ("Level2CandyCount");
		} else if (Application.loadedLevelName == "Level3" && PlayerPrefs.HasKey ("Level3CandyCount")) {
			PlayerCandyCount = PlayerPrefs.GetInt ("Level3CandyCount");
		}
		
		endOfLevelLabel = GameObject.Find ("CollectedAllCandyLabel");
		
		if (endOfLevelLabel != null) {
			endOfLevelLabel.SetActive (false);
		}
		
		// get references for the candy label
		candyCountLabelGO = GameObject.Find ("CandyCountLabel");
		if (candyCountLabelGO != null) {
			candyCountLabel = candyCountLabelGO.GetComponent ("UILabel") as UILabel;
		}
		// call wait function to allow the platformmaster to setup and create platforms
		StartCoroutine (wait ());
		
		// setup respawn points to a players last co-ordinates
		SetUpSpawnPoints ();
		
		// starts the player appropriate stuff
		LenzoCostumeHeadIcon = GameObject.Find ("LenzoFaceSprite");
		if (LenzoCostumeHeadIcon != null) {
			LenzoCostumeHeadIcon.SetActive (false);
		}
		
		ShowPauseLabel (false);
		
		// reveals the portal to the next gate if completed early.
		nextLevelPortal = GameObject.Find ("NextLevelPortal");
		if (nextLevelPortal != null) {
			nextLevelPortal.SetActive (false);
		}
		
		// unlockables check if player has visited the level before! used for the level three secret
		if (load) {
		}
		if (level2) {
			CheckIfVisitedLevelTwo ();
		}
		if (level3) {
			CheckIfVisitedLevelThree ();
		}
		
		// get the object references for the costume unlock panel
		if (!sideScrollingLevel) {
			GetUnlockPanelObjects ();
			
			EvaluateUnlockedCharacters ();
		}
	}
	
	IEnumerator DelayAssignCandycount ()
	{
		
		yield return new WaitForSeconds (0.2f);
		
	}
	
	//Gathers all respawns and prefs for each respawncylinder in the level
	void SetUpSpawnPoints ()
	{
		respawnObjectCollection = GameObject.FindGameObjectsWithTag ("Respawns");
		respawnClassCollection = new RespawnCylinder[respawnObjectCollection.Length];
		for (int i = 0; i < respawnObjectCollection.Length; i++) {
			respawnClassCollection [i] = respawnObjectCollection [i].GetComponent ("RespawnCylinder") as RespawnCylinder;
		}
	}
	// all respawn cylinders need to be
	public void ResetSpawnpoints ()
	{
		for (int i = 0; i < respawnClassCollection.Length; i++) {
			respawnClassCollection [i].SetSpawnAsIncactive ();
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (numberOfCandiesTotal - PlayerCandyCount <= 0 && !nextLevelPortal.activeSelf) {
			nextLevelPortal.SetActive (true);
			// platform portal requirement for secret levels: collect all candys which missing costume panel label
			if (!endOfLevelLabel.activeSelf) {
				UpdatePlayerNextLevelIsAvailable ();	
			}

		}
		
		if (Application.loadedLevelName != "SideScrollingLevel1" &&
			Application.loadedLevelName != "SideScrollingLevel2" &&
			Application.loadedLevelName != "SideScrollingLevel3") {
			if (ShowUnlockPanel) {
				unlockPanel.transform.localPosition = new Vector3 (Mathf.Lerp (unlockPanel.transform.localPosition.x, endingX, timeToMove * Time.deltaTime), unlockPanel.transform.localPosition.y, unlockPanel.transform.localPosition.z);
			} else {
				unlockPanel.transform.localPosition = new Vector3 (Mathf.Lerp (unlockPanel.transform.localPosition.x, startingX, timeToMove * Time.deltaTime), unlockPanel.transform.localPosition.y, unlockPanel.transform.localPosition.z);
			}
		}
	}
	
	public void IncrementCandyCount ()
	{
		PlayerCandyCount++;
		audioController.SFX_PlayCandyEaten ();

		if (Application.loadedLevelName == "Level1") {
			PlayerPrefs.SetInt ("Level1CandyCount", PlayerCandyCount);
		} else if (Application.loadedLevelName == "Level2") {
			PlayerPrefs.SetInt ("Level2CandyCount", PlayerCandyCount);
		}
		if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.SetInt ("Level3CandyCount", PlayerCandyCount);
		}
		PlayerPrefs.Save ();
		
		UpdateScoreLabel ();
	}
	
	void UpdateScoreLabel ()
	{
		if (candyCountLabel != null) {
			candyCountLabel.text = "Candy Count: " + PlayerCandyCount.ToString () + "/" + numberOfCandiesTotal.ToString ();
		}
	}
	
	
	
	IEnumerator wait ()
	{
		
		yield return new WaitForSeconds (0.2f);
		UpdateScoreLabel ();
	}
	
	public void StartClock ()
	{
		StartCoroutine (RunClock ());
	}
	
	IEnumerator RunClock ()
	{
		yield return new WaitForSeconds (1.0f);
		seconds = seconds - 1;
		if (seconds < 0) {
			seconds = 59;
			minutes = minutes - 1;
			UpdateClock (minutes, seconds);
		} else {
			UpdateClock (minutes, seconds);
		}
		if (minutes < 1 && seconds <= 0) {
			Debug.Log ("Time Is Up");
		} else {
			StartCoroutine ("RunClock");	
		}
		
	}
	
	public void UpdateClock (int Minutes, int Seconds)
	{
		if (Seconds < 10) {
			timerTextLabel.text = minutes.ToString () + ":0" + Seconds.ToString ();
		} else {
			timerTextLabel.text = minutes.ToString () + ":" + Seconds.ToString ();
		}
	}
	
	// called on button pressed
	public void PauseGame ()
	{
		if (GamePaused) {
			GamePaused = false;
			ShowPauseLabel (GamePaused);
			if (LenzoCostumeHeadIcon != null) {
				LenzoCostumeHeadIcon.SetActive (GamePaused);
			}
			Time.fixedDeltaTime = 0.02F;
			Time.timeScale = 1F;
		} else {
			GamePaused = true;
			ShowPauseLabel (GamePaused);
			if (LenzoCostumeHeadIcon != null) {
				LenzoCostumeHeadIcon.SetActive (GamePaused);
			}
			Time.fixedDeltaTime = 0.01F;
			Time.timeScale = 0.01F;
		}
	}
	
	private void ShowPauseLabel (bool isPaused)
	{
		if (pauseTitleLabel != null) {
			pauseTitleLabel.SetActive (isPaused);
		}
	}
	
	IEnumerator DelayPause ()
	{
		pauseDelay = true;
		yield return new WaitForSeconds (0.3f);
		pauseDelay = false;		
	}

	public void IncrementLevelCandyCount ()
	{
		numberOfCandiesTotal++;
		UpdateScoreLabel ();
	}

	public void UpdatePlayerNextLevelIsAvailable ()
	{ 
		Debug.Log ("NextLevelIsAvailable");
		if (endOfLevelLabel != null) {
			endOfLevelLabel.SetActive(true);
		}
	}
	
	// get the references for the unlock panel
	public void GetUnlockPanelObjects ()
	{
		unlockPanel = GameObject.Find ("CharacterUnLockPanel");
		UnlockedCharacterFaceSpriteGO = GameObject.Find ("CharacterUnLock_LenzoImageSprite");
		unlockedCharacterLabeltextGO = GameObject.Find ("CharacterUnLock_textLabel");
		
		unlockedCharacterFaceUISprite = UnlockedCharacterFaceSpriteGO.GetComponent ("UISprite") as UISprite;
		unlockedCharacterLabeltext = unlockedCharacterLabeltextGO.GetComponent ("UILabel") as UILabel;
	}
	
	// used to display a playerprefs string key
	// uses a generic string called key to evaluate the playerprefs
	public void DisplayCharacterUnlockPanel (string DataKey)
	{
		switch (DataKey) {
			
		case "UnlockedLenzoCostume1":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoExplorer";
			unlockedCharacterLabeltext.text = "Unlocked \n Explorer Lenzo";
			
			break;
		case "UnlockedLenzoCostume2":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoLuchador";
			unlockedCharacterLabeltext.text = "Unlocked \n Luchador Lenzo";
			break;
		case "UnlockedLenzoCostume3":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoAstronaut";
			unlockedCharacterLabeltext.text = "Unlocked \n Astronaut Lenzo";
			break;
		case "UnlockedLenzoCostume4":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoZombie";
			unlockedCharacterLabeltext.text = "Unlocked \n Zombie Lenzo";
			break;
		case "UnlockedLenzoCostume5":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoCop";
			unlockedCharacterLabeltext.text = "Unlocked \n Officer Lenzo";
			break;
		case "UnlockedLenzoCostume6":
			PlayerPrefs.SetString (DataKey, "CostumeCollected");// assigns the prefs this
			unlockedCharacterFaceUISprite.spriteName = "LenzoNinja";
			unlockedCharacterLabeltext.text = "Unlocked \n Ninja Lenzo";
			break;
		}
		
		RevealPanel ();
	}
	
	// this will be called at the start of each level only
	/// <summary>
	/// Checks for any altered playerprefs stored in the unlockable char per level
	/// iterated through all possible unloackable chars.
	/// </summary>
	public void EvaluateUnlockedCharacters ()
	{
		Debug.Log ("evaluating unlocked characters");
		for (int i = 0; i < unlokableCharsForThisLevel.Length; i++) {
			if (PlayerPrefs.HasKey ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ())) {
				Debug.Log ("evaluating unlocked characters element" + i.ToString ());
				string unlockableVariable = PlayerPrefs.GetString ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ());
				if (unlockableVariable == string.Empty) {
					DisplayCharacterUnlockPanel ("UnlockedLenzoCostume" + unlokableCharsForThisLevel [i].ToString ());
				}
			}
		}
	}
	
	private void RevealPanel ()
	{
		Debug.Log ("Revealing Unlock Panel");
		StartCoroutine ("RevealUnlockPanel");
	}
	
	IEnumerator RevealUnlockPanel ()
	{
		Debug.Log ("Showing Reveal Panel");
		
		ShowUnlockPanel = true;
		audioController.SFX_PlayLenzoUnlockedCostume ();
		yield return new WaitForSeconds (timeToDisplayUnlockPanel);
		ShowUnlockPanel = false;

	}
	
	private void CheckIfVisitedLevelOne ()
	{
	}
	
	private void CheckIfVisitedLevelTwo ()
	{
		Debug.Log ("Checking if visited Level 2");
		if (PlayerPrefs.HasKey ("UnlockedLenzoCostume3")) {
			Debug.Log ("visited Level 2 already");
			// visited Level Two
		} else {
			Debug.Log ("didn't visit level 2");
			PlayerPrefs.SetString ("UnlockedLenzoCostume3", string.Empty);
			PlayerPrefs.Save ();
		}
	}
	
	private void CheckIfVisitedLevelThree ()
	{
		Debug.Log ("Checking if visited Level 3");
		if (PlayerPrefs.HasKey ("UnlockedLenzoCostume6")) {
			Debug.Log (" visited Level 3 already");
			// visited Level Three
		} else {
			Debug.Log ("didn't visit level 3");
			PlayerPrefs.SetString ("UnlockedLenzoCostume6", string.Empty);
			PlayerPrefs.Save ();
		}
	}
} // class
