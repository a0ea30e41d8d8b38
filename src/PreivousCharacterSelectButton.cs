/*
 * Calls SelectLastCostume on the assigned MainMenuController when an NGUI press on this object is
 * released.
 */
using UnityEngine;

public class PreivousCharacterSelectButton : MonoBehaviour {
	public MainMenuController characterSelectController;

	void OnPress (bool pressed)
	{
		if (pressed)
		{
			// Do nothing			
		}
		if (!pressed)
		{	
			characterSelectController.SelectLastCostume();
		}
	}
}
