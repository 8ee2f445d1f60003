using UnityEngine;

/// <summary>
/// Same swing as AnimatioScript with a shorter outward limit of 230 steps.
/// </summary>
public class AnimatioScript22 : MonoBehaviour {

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
			// Between 12 and 230 the arc is 218 steps, about 65 degrees at 0.3 degrees per frame.
			if(stepCount == 230)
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
