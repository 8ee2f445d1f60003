using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour {

	public GameObject LoadingScreen;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(LoadingScr());
		AdsManager.Instance.ShownativeaddLargeTopLeft();
		AdsManager.Instance.ShownativeaddLargeTopRight();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	IEnumerator  LoadingScr()
	{
		// WaitForSeconds uses scaled time, so with timeScale left at 0 this wait would never
		// finish.
		yield return new WaitForSeconds(15);
		Time.timeScale = 1;
		// After the fixed 15-second screen, scene 1 is loaded.
		Application.LoadLevel(1);
	}
}
