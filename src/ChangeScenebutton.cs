/*
 * Loads the scene named in LevelName when a press on this object ends.
 */
using UnityEngine;

public class ChangeScenebutton : MonoBehaviour {

	public string LevelName = string.Empty;
// Use this for initialization
void Start () 
{
}

void OnPress (bool pressed) 
{
			
		if(!pressed)
				Application.LoadLevel(LevelName);			
				
}
}
