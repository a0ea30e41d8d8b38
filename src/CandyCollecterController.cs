/*
 * Singleton that counts candies lost in the drop game and shows one frown face for each lost
 * candy; CandyDropCandyCollectible calls IncrementLostCandyCount through the static instance.
 */
using UnityEngine;

public class CandyCollecterController : MonoBehaviour {
public static CandyCollecterController instance;
public int lostCandies;
public GameObject[] frownFaces = new GameObject[5];

// Use this for initialization
void Start () 
{
	if (instance == null)
	{
	instance = this;
	}
	
	InitGame();
	
}

// Update is called once per frame
void Update () 
{
	}

public void InitGame()
{

	for (int i = 0; i < frownFaces.Length; i ++)
	{
	frownFaces[i].SetActive(false);
	}

	}
	
public void IncrementLostCandyCount()
{
lostCandies++;
UpdateFrownFaceCount(lostCandies);

}	

void UpdateFrownFaceCount(int lostCandyCount)
{

for (int i = 0; i < frownFaces.Length; i ++)
	{
	// With 2 lost, faces 0 and 1 turn on; counts beyond the array length light every face and
	// nothing more.
	if(i<lostCandyCount)
	frownFaces[i].SetActive(true);
	}
	
}

}
