/*
 * Handles the in-game pause panel and the buttons for pausing, resuming, restarting, going to the
 * menu and moving on. Each button sets Time.timeScale and AudioListener.pause together and changes
 * which AdsManager native slots are shown. Next raises the static MainMenu.LevelSelected before it
 * reloads the scene.
 */
using UnityEngine;

public class CanvasControl : MonoBehaviour
{   
	public GameObject PausePanel;
	public GameObject Level10;
	// Use this for initialization
	void Start () 
    {
		// Time.timeScale and AudioListener.pause are global and outlive scene loads, so a scene
		// entered while paused starts running again here.
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}


	public void Pause()
	{
		AudioListener.pause = true;
		PausePanel.SetActive(true);
		// A scale of zero halts physics and scaled time, while UI buttons stay usable.
		Time.timeScale = 0;
		AdsManager.Instance.DestroyNativeSmallTopCentre();
		AdsManager.Instance.ShownativeaddsmallTopLeft();
		AdsManager.Instance.ShownativeaddsmallTopRight();
		AdsManager.Instance.ShowUnityHeyzappApplovinAdmob();
	}

	public void Restart()
	{
		Time.timeScale = 1;
		PausePanel.SetActive(false);
		Application.LoadLevel(Application.loadedLevel);
		AudioListener.pause = false;
		AdsManager.Instance.DestroyNativeSmallTopLeft();
		AdsManager.Instance.DestroyNativeSmallTopRight();
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}

	public void Main_Menu()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.LoadLevel(0);
		AdsManager.Instance.DestroyNativeSmallTopLeft();
		AdsManager.Instance.DestroyNativeSmallTopRight();
	}

	public void Resume()
	{
		Time.timeScale = 1;
		AudioListener.pause = false;
		PausePanel.SetActive(false);
		AdsManager.Instance.DestroyNativeSmallTopLeft();
		AdsManager.Instance.DestroyNativeSmallTopRight();
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}

	public void Next()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;

		// Only levels before the twelfth have a next level; after the last, the index and the scene
		// stay.
		if(MainMenu.LevelSelected >= 0 && MainMenu.LevelSelected < 12)
		{
		   // For example, 3 becomes 4, and the reloaded scene picks its level object from this
		   // value.
		   MainMenu.LevelSelected = MainMenu.LevelSelected + 1;
		   Application.LoadLevel(2);
		}

		AdsManager.Instance.DestroyNativeSmallTopLeft();
		AdsManager.Instance.DestroyNativeSmallTopRight();
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
}
