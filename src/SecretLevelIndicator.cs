/*
 * Warns the player near the secret area. Each frame it measures the distance from GameController's
 * LenzoGameObject to its active SecretAreaTrigger; inside distancThreshold it shows a fixed
 * message on an NGUI label and pulses the label object's scale. Outside the threshold, or when
 * either object is missing, the text is cleared.
 */
using UnityEngine;

public class SecretLevelIndicator : MonoBehaviour {
	public UILabel IndicatorLabel;
	public GameObject indicatorLabeLGO;
	public float minimumThreshold			=  0;
	public float maximumThreshold			=  0;
	public bool expanding 					= false;
	public string 	emptyString				= string.Empty;
	public float distancThreshold;
	public float timeToScale;
	public float distanceFromPortal;
	public float ScaleTimeMultiplier;
	string GettingCloserText                = "Approaching SecretArea !!!";
	
	public Vector3 MinimalScale 			= new Vector3(0,0,0);
	public Vector3 MaximumScale 			= new Vector3(0,0,0);
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(GameController.instance.LenzoGameObject != null && GameController.instance.SecretAreaTrigger != null )
		{
			if(GameController.instance.SecretAreaTrigger.activeSelf)
			{
			   distanceFromPortal = Vector3.Distance(GameController.instance.LenzoGameObject.transform.position, 
			                                          GameController.instance.SecretAreaTrigger.transform.position);
			if(distanceFromPortal < distancThreshold)
			{
				if(IndicatorLabel.text != GettingCloserText)
				{
					IndicatorLabel.text = GettingCloserText;
				}
				 // The Lerp fraction grows as the player gets closer: with distancThreshold 20, a
				 // distance of 18 gives |1 - 20/18| x 0.1 ≈ 0.011 and 10 gives 0.1, before the
				 // multiplier and deltaTime.
				 float tVal           = Mathf.Abs(1 - distancThreshold / distanceFromPortal)*0.1f;
				if(expanding)
				{
					// Growth flips to shrinking once any axis reaches maximumThreshold;
					// MaximumScale must exceed that on every axis, because Lerp only approaches
					// its target and never crosses it.
					if(indicatorLabeLGO.transform.localScale.x 
					   < maximumThreshold &&
					   indicatorLabeLGO.transform.localScale.y 
					   < maximumThreshold &&
					   indicatorLabeLGO.transform.localScale.z
					   < maximumThreshold)
					{
						indicatorLabeLGO.transform.localScale = Vector3.Lerp(indicatorLabeLGO.transform.localScale,MaximumScale, 
						                                                     tVal  * ScaleTimeMultiplier * Time.deltaTime );
					}
					
					else
					{
						expanding = false;
					}
				}
				
				else
				{
					// Shrinking flips back once any axis falls to minimumThreshold, which needs
					// MinimalScale below it.
					if(indicatorLabeLGO.transform.localScale.x 
					   >	minimumThreshold &&
					   indicatorLabeLGO.transform.localScale.y
					   > minimumThreshold &&
					   indicatorLabeLGO.transform.localScale.z
					   > minimumThreshold)
					{
						indicatorLabeLGO.transform.localScale = Vector3.Lerp(indicatorLabeLGO.transform.localScale,MinimalScale, 
						                                                     tVal  * ScaleTimeMultiplier * Time.deltaTime);
					}
					
					else
					{
						expanding = true;
					}
				}
				
			}
			else
			{
				if(IndicatorLabel.text != emptyString)
				{
					IndicatorLabel.text = emptyString;
				}
			}
			}
		}
		else
		{
			if(IndicatorLabel.text != string.Empty)
			{
				IndicatorLabel.text = emptyString;
			}
		}
	}
}
