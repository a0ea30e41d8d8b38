using UnityEngine;

public class NextCharacterButton : MonoBehaviour {
	
	public MainMenuController characterSelectController;
	
	void OnPress(bool pressed){
		
		// button action on up push
		if (pressed == false) {
			// run the menu controller select next costume
			characterSelectController.SelectnextCostume();
		}
	}

}
