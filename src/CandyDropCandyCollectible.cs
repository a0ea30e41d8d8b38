/*
 * Falling candy for the drop game that shows one random child model. When it hits the player it
 * spawns a happy-face effect. When it hits the floor it spawns a sad-face effect and adds a lost
 * candy to CandyCollecterController. It destroys itself in both cases.
 */
using UnityEngine;

public class CandyDropCandyCollectible : MonoBehaviour {



public enum candytype
{
None,
GummiBears,
Peppermints,
CandyCorn
}
public candytype currentCandyType = candytype.None;
	
	public enum candyQuality
{
None,
Good,
Bad
}
public candyQuality currentCandyQuality = candyQuality.None;

public GameObject particleHappyFace;
public GameObject particleSadFace;
public GameObject particleSkeleton;

public GameObject candyParticle;


public GameObject[] candyGameObjects = new GameObject[0];

// Use this for initialization
void Start () 
{
	
	// Integer Random.Range excludes the upper bound; with 3 models it yields 0, 1 or 2, and only
	// that one is left active.
	int candyToSpawn = Random.Range(0, candyGameObjects.Length);
	
	for (int i = 0; i < candyGameObjects.Length; i ++)
	{
		if (candyToSpawn != i)
		{
		candyGameObjects[i].SetActive(false);
		}
		else
		{
		candyGameObjects[i].SetActive(true);
		}
	}
	
}

// Update is called once per frame
void Update () 
{
	}

	void OnCollisionEnter(Collision other)
{
	Debug.Log ("other gameobject name = " + other.gameObject.name);
	
	//Destroy when hitting player
	if(other.gameObject.name == "Lenzo_GO_CandyDrop")
{
		
	Instantiate(particleHappyFace, gameObject.transform.localPosition, Quaternion.identity);
	Destroy(this.gameObject);
}

//Destroy and create sad faces when hitting the floor
if(other.gameObject.name == "CC_frameFloor")
{
		
	Instantiate(particleSadFace, gameObject.transform.localPosition, Quaternion.identity);
	CandyCollecterController.instance.IncrementLostCandyCount();
	Destroy(this.gameObject);
}

}

}
