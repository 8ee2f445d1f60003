/*
 * Runs the main menu. It hides lock images according to saved progress, switches between the main,
 * level-selection and quit panels, toggles the global audio pause and starts a chosen level. Each
 * level button stores its number in the static LevelSelected, shows the Loading panel, starts
 * LoadingScr and requests scene 2, where other components read the number. Most buttons first play
 * the AudioSource on this GameObject as a click sound.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public GameObject MainPanel;
	public GameObject LevelSelection;
	public GameObject Quitpanel;
	public GameObject Loading;
	public GameObject SOundOn;
	public GameObject SOundOff;

	/// <summary>
	/// This field is static, so it survives scene loads. It is 0 until a level button sets it, and
	/// CanvasControl.Next reads and raises it, while Gameply_Menu and ParkingScrpt read it.
	/// </summary>
	public static int LevelSelected;

	/// <summary>
	/// Index i covers level i+1, and an entry is only touched when that level's key is 1.
	/// </summary>
	public GameObject[] lockImages;

	// Use this for initialization
	void Start () 
	{
		AudioListener.pause = false;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a level never completed keeps its
		// lock image. ParkingScrpt writes 1 under these keys when a level is finished.
		if(PlayerPrefs.GetInt("level1") == 1)
		{
			lockImages[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level2") == 1)
		{
			lockImages[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level3") == 1)
		{
			lockImages[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level4") == 1)
		{
			lockImages[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level5") == 1)
		{
			lockImages[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level6") == 1)
		{
			lockImages[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level7") == 1)
		{
			lockImages[6].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level8") == 1)
		{
			lockImages[7].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level9") == 1)
		{
			lockImages[8].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level10") == 1)
		{
			lockImages[9].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level11") == 1)
		{
			lockImages[10].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level12") == 1)
		{
			lockImages[11].SetActive(false);
		}

		AdsManager.Instance.DestroyNativeLargeTopRight();
		AdsManager.Instance.ShownativeaddsmallTopRight();
		AdsManager.Instance.ShowInterstitial();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is polled every frame. Escape, which is also the Android back key, only opens
		// Quitpanel, and Yes or No then decides what happens.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Quitpanel.SetActive(true);
			AdsManager.Instance.DestroyNativeSmallTopRight();
			AdsManager.Instance.ShownativeaddLargeTopRight();
			AdsManager.Instance.ShowAppLovin();

		}
	}

	public void Play()
	{
		// GetComponent runs on each click, so this GameObject needs an AudioSource or every button
		// handler throws here.
		GetComponent<AudioSource>().Play();
		MainPanel.SetActive(false);
		LevelSelection.SetActive(true);
		AdsManager.Instance.DestroyNativeLargeTopLeft();
	}

	public void Back()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		MainPanel.SetActive(true);
		 AdsManager.Instance.ShowAppLovinStartapp();
		AdsManager.Instance.ShownativeaddLargeTopLeft();
	}

	public void SoundOn()
	{
		GetComponent<AudioSource>().Play();
		// Pauses every audio source through the listener and hides SOundOn in favour of SOundOff;
		// SoundOff below undoes both.
		AudioListener.pause = true;
		SOundOn.SetActive(false);
		SOundOff.SetActive(true);
	}

	public void SoundOff()
	{
		GetComponent<AudioSource>().Play();
		AudioListener.pause = false;
		SOundOff.SetActive(false);
		SOundOn.SetActive(true);
	}

	public void More()
	{
		GetComponent<AudioSource>().Play();
		Application.OpenURL("https://apps.example/store/dev?id=sample-developer");
	}

	public void Yes()
	{
		GetComponent<AudioSource>().Play();
		// Application.Quit has no effect in the editor.
		Application.Quit();
	}


	public void No()
	{
		GetComponent<AudioSource>().Play();
		Quitpanel.SetActive(false);
		MainPanel.SetActive(true);
		// No undoes the ad change made when Escape opened the panel, putting back the small
		// top-right slot.
		AdsManager.Instance.DestroyNativeLargeTopRight();
		AdsManager.Instance.ShownativeaddsmallTopRight();
	}



	public void LevelOne()
	{
		GetComponent<AudioSource>().Play();
		// Only level one resets the saved "count" value, and it shows no interstitial afterwards.
		PlayerPrefs.SetInt("count", 0);
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		// Gameply_Menu.Start in the loaded scene reads this static field to pick which level
		// object to show.
		LevelSelected = 1;
	}

	public void LevelTwo()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 2;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelThree()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 3;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelFour()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 4;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelFive()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 5;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelSix()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 6;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelSeven()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 7;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelEight()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 8;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelNine()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 9;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelTen()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 10;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelEleven()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 11;
		AdsManager.Instance.ShowInterstitial();
	}

	public void LevelTwelve()
	{
		GetComponent<AudioSource>().Play();
		LevelSelection.SetActive(false);
		Loading.SetActive(true);
		StartCoroutine(LoadingScr());
		Application.LoadLevel(2);
		LevelSelected = 12;
		AdsManager.Instance.ShowInterstitial();
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the wait only ends while Time.timeScale is above zero.
	/// The coroutine belongs to this component and ends if the component is destroyed first.
	/// </summary>
	IEnumerator  LoadingScr()
	{

		AdsManager.Instance.DestroyNativeSmallTopRight();
		AdsManager.Instance.ShownativeaddLargeTopLeft();
		AdsManager.Instance.ShownativeaddLargeTopRight();

		yield return new WaitForSeconds(5);

		Time.timeScale = 1;
		Loading.SetActive(false);
	}

}
