using UnityEngine;

/// <summary>
/// Swings the object about Z by 0.3 degrees per frame between step counts 12 and 280.
/// </summary>
public class AnimatioScript : MonoBehaviour {

	int stepCount , swingDirection;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(swingDirection == 0)
		{
			transform.Rotate(new Vector3(0 , 0 , -.3f));
			stepCount++;
			// Counting from 0 to 280 and back to 12 gives an arc of 268 steps, about 80 degrees,
			// after the first pass.
			if(stepCount == 280)
			{
				swingDirection = 1;
			}
		}

		if(swingDirection == 1)
		{
			transform.Rotate(new Vector3(0 , 0 , .3f));
			stepCount--;
			if(stepCount == 12)
			{
				swingDirection = 0;
			}
		}
	}
}
