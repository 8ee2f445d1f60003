using UnityEngine;

/// <summary>
/// Marker sequence for the third car, with the same show-next rule as GlowCubeCar2.
/// </summary>
public class GlowCubeCar3 : MonoBehaviour {

	public GameObject[] GloCube;
	private int cubeToHide , currentCube;
	// Use this for initialization
	void Start () 
	{
		cubeToHide = 1;
		while(cubeToHide < GloCube.Length)
		{
			GloCube[cubeToHide].SetActive(false);
			cubeToHide++;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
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
}
