/*
 * Moves a UI slider up while SliderInc is set, and freezes time and audio once the slider reaches
 * its maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySlider : MonoBehaviour {

	public Slider mySlider;
	public bool SliderInc;
	public float maxVal;
	// Use this for initialization
	void Start () 
	{
        // For example, a maximum of 90 gives maxVal 30.
        maxVal = mySlider.maxValue / 3;
		Debug.LogError("Max Value = " + mySlider.maxValue);
		mySlider.value = mySlider.minValue;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(SliderInc == true)
		{
			mySlider.value += Time.timeScale * .2f;
			if(mySlider.value == mySlider.maxValue)
			{
				Time.timeScale = 0;
				AudioListener.pause = true;
				Debug.Log("Level Compelete");
			}
		}

	}
}
