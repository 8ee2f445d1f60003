using UnityEngine;

/// <summary>
/// Drives the car hand-off: touching tagged markers moves control from car1 to car2 to car3,
/// advances the progress bar and finally saves completion.
/// </summary>
public class ParkingScrpt : MonoBehaviour {

	public GameObject Levelcomp;
	public GameObject GlassBreak;
	public GameObject LevelFail;

	public GameObject[] GloCube;
	private int cubeToHide , currentCube;

	public RCCCarCamera obj;
	public GameObject cube0;
	public GameObject cube;
	public GameObject cub1;
	public RCCCarControllerV2 car1;
	public RCCCarControllerV2 car2;
	public RCCCarControllerV2 car3;

	public MySlider MySlider1;
	bool barFilling;

	void Awake()
	{
		AdsManager.Instance.DestroyNativeLargeTopLeft();
		AdsManager.Instance.DestroyNativeLargeTopRight();
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	// Use this for initialization
	void Start () 
	{
		barFilling = false;
		// All markers but the first start hidden, so only GloCube[0] is visible at the start; an
		// empty array leaves nothing hidden.
		cubeToHide = 1;
		while(cubeToHide < GloCube.Length)
		{
			GloCube[cubeToHide].SetActive(false);
			cubeToHide++;
		}
		// Only car1 stays drivable at first; car2 and car3 are switched on by the hand-off
		// collisions.
		car2.GetComponent<RCCCarControllerV2>().enabled = false;
		car3.GetComponent<RCCCarControllerV2>().enabled = false;
		cube.SetActive(false);
		cub1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While barFilling is set the bar rises one unit per frame until it passes maxVal, so the
		// fill speed depends on the frame rate.
		if(barFilling == true)
		{
			if(MySlider1.mySlider.value <= MySlider1.maxVal)
			{
				MySlider1.mySlider.value = MySlider1.mySlider.value + 1;
			}
			else 
			{
				barFilling = false;
			}
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "GloCube")
		{
			// Each trigger hides the current marker and shows the next; the last marker has no next
			// and is only hidden.
			GloCube[currentCube].SetActive(false);
			if(currentCube + 1 < GloCube.Length)
			{
				GloCube[currentCube+1].SetActive(true);
				currentCube = currentCube + 1;
			}
		}
	}

	public void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "cube")
		{
			barFilling = true;
			car1.GetComponent<RCCCarControllerV2>().enabled = false;
			car2.GetComponent<RCCCarControllerV2>().enabled = true;
			// The camera follows the newly enabled car so the player sees the car now under
			// control.
			obj.playerCar = car2.transform;

			cube.SetActive(true);
			cube0.SetActive(false);
		}

		if(other.gameObject.tag == "cube1")
		{
			// Doubling maxVal raises the bar target each stage: with a bar maximum of 300,
			// MySlider sets 100, then this gives 200 and the final marker 400.
			MySlider1.maxVal = MySlider1.maxVal + MySlider1.maxVal;
			barFilling = true;
			car2.GetComponent<RCCCarControllerV2>().enabled = false;
			car3.GetComponent<RCCCarControllerV2>().enabled = true;
			obj.playerCar = car3.transform;

			cub1.SetActive(true);
			cube0.SetActive(false);
			cube.SetActive(false);
		}

		if(other.gameObject.tag == "Cube2")
		{
			car2.GetComponent<RCCCarControllerV2>().enabled = false;
			car3.GetComponent<RCCCarControllerV2>().enabled = false;
			MySlider1.maxVal = MySlider1.maxVal + MySlider1.maxVal;
			barFilling = true;
			cube.SetActive(false);
			cub1.SetActive(false);
			// Time is frozen after the final cars are disabled; Update still runs, so the bar goes on
			// rising one unit a frame up to its maximum.
			Time.timeScale = 0;
			AudioListener.pause = true;
			Levelcomp.SetActive(true);

			// The completion key is "level" plus the index, read back by MainMenu to hide the lock
			// image at index minus one.
			if(MainMenu.LevelSelected == 1)
			{
				PlayerPrefs.SetInt("level1" , 1);
			}
			else if(MainMenu.LevelSelected == 2)
			{
				PlayerPrefs.SetInt("level2" , 1);
			}
			else if(MainMenu.LevelSelected == 3)
			{
				PlayerPrefs.SetInt("level3" , 1);
			}
			else if(MainMenu.LevelSelected == 4)
			{
				PlayerPrefs.SetInt("level4" , 1);
			}
			else if(MainMenu.LevelSelected == 5)
			{
				PlayerPrefs.SetInt("level5" , 1);
			}
			else if(MainMenu.LevelSelected == 6)
			{
				PlayerPrefs.SetInt("level6" , 1);
			}
			else if(MainMenu.LevelSelected == 7)
			{
				PlayerPrefs.SetInt("level7" , 1);
			}
			else if(MainMenu.LevelSelected == 8)
			{
				PlayerPrefs.SetInt("level8" , 1);
			}
			else if(MainMenu.LevelSelected == 9)
			{
				PlayerPrefs.SetInt("level9" , 1);
			}
			else if(MainMenu.LevelSelected == 10)
			{
				PlayerPrefs.SetInt("level10" , 1);
			}
			else if(MainMenu.LevelSelected == 11)
			{
				PlayerPrefs.SetInt("level11" , 1);
			}
			else if(MainMenu.LevelSelected == 12)
			{
				PlayerPrefs.SetInt("level12" , 1);
			}

            AdsManager.Instance.DestroyNativeSmallTopCentre();
            AdsManager.Instance.ShownativeaddsmallTopLeft();
            AdsManager.Instance.ShownativeaddsmallTopRight();
            AdsManager.Instance.ShowUnityAdmobApplovin();
            }
	}
}
