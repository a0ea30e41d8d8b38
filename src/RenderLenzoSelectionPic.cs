using UnityEngine;

public class RenderLenzoSelectionPic : MonoBehaviour {

	public GameObject PauseTitleGameObject;
	public UISprite lenzoFace;
	public int lenzoFaceNum;

	// Use this for initialization
	void Start () 
	{		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	void OnEnable()
	{
		if(GameController.instance != null)
		{	
			lenzoFace.spriteName = GameController.instance.LenzoPicNames[lenzoFaceNum];
			
			if(lenzoFaceNum < 6)
			{
				lenzoFaceNum++;
			}else{
				lenzoFaceNum = 0;
			}
		}
	}
	
	
	
	void OnDisable()
	{
		
	}
}  // Render Lenzo Selection
