/*
 * Places a randomly chosen candy model at its own position unless its ID is already saved in
 * PlayerPrefs. When the player or one of the floor objects touches it, it saves the ID, tells
 * GameController and destroys itself.
 */
using UnityEngine;

public class CandyCollectible : MonoBehaviour {
public int IDNum;
public enum candytype
{
None,
GummiBears,
Peppermints,
CandyCorn
}
public GameObject yellowPlaceHolderSphere;
public candytype currentCandyType = candytype.None;
public GameObject candyCollectedParticle;
public GameObject[] candyGameObjects = new GameObject[0];

// Use this for initialization
void Start () 
{
	if (GameController.instance != null)
	{
	// The level total is counted before the collected check, so candies already collected still
	// count toward it.
	GameController.instance.IncrementLevelCandyCount();
	}
	if(IDNum != 0)
	{
		// Any saved value under this key marks the candy as collected; the key is written on
		// contact below.
		if(PlayerPrefs.HasKey("CandyID" + IDNum.ToString()))
		{
		gameObject.SetActive(false);
		return;
		}
	}
	else
	{
		Debug.LogWarning("Candy ID = 0 , CHANGE!!!!!!!!!!");
	}
	
	if (yellowPlaceHolderSphere != null)
	{
	yellowPlaceHolderSphere.gameObject.SetActive(false);
	}
	
	// Integer Random.Range excludes the upper bound, so with 3 models the index is 0, 1 or 2.
	int candyToSpawn = Random.Range(0, candyGameObjects.Length);
	
	GameObject candyInstance = Instantiate (candyGameObjects[candyToSpawn], gameObject.transform.position, Quaternion.identity)as GameObject; 
	candyInstance.transform.parent = this.gameObject.transform;
	candyInstance.transform.localScale = new Vector3(1,1,1);
	}

// Update is called once per frame
void Update () 
{
	}

void OnCollisionEnter(Collision other)
{
	Debug.Log ("other gameobject name = " + other.gameObject.name);

	if(other.gameObject.name == "Lenzo_GO" || other.gameObject.name == "Lenzo_GO_SideScrolling" || other.gameObject.name == "CC_frameFloor")
{
		if (GameController.instance != null)
		{
		GameController.instance.IncrementCandyCount();
		}
PlayerPrefs.SetString("CandyID" + IDNum.ToString() ,"collected");
PlayerPrefs.Save();
Destroy(this.gameObject);
}

}

void OnDestroy()
{

}



}
