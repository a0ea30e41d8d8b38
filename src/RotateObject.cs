/*
 * Spins its object every frame about one local axis chosen by currentRotationType; None leaves it
 * still.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {

	public enum rotationType 
	{
		None,
		Horizontal,
		Vertical,
	}
	public rotationType currentRotationType;
	public float rotationSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(currentRotationType == rotationType.Horizontal)
		{
			// rotationSpeed is in degrees per second; scaling by Time.deltaTime makes the spin
			// independent of frame rate.
			transform.Rotate(new Vector3(0,rotationSpeed,0) * Time.deltaTime, Space.Self);
		}
		
		else if(currentRotationType == rotationType.Vertical)
		{
			transform.Rotate(new Vector3(rotationSpeed,0,0)* Time.deltaTime, Space.Self);
		}
	}
}
