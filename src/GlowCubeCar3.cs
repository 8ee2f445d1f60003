using UnityEngine;

/// <summary>
/// Marker sequence for the third car, with the same show-next rule as GlowCubeCar2.
/// </summary>
public class GlowCubeCar3 : MonoBehaviour {

	public GameObject[] GloCube;
	private int length , DisableCubes , EnableCubes;
	// Use this for initialization
	void Start () 
	{
		length = GloCube.Length;
		DisableCubes = 1;
		while(DisableCubes < GloCube.Length)
		{
			GloCube[DisableCubes].SetActive(false);
			DisableCubes++;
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
			GloCube[EnableCubes].SetActive(false);
			if(EnableCubes + 1 < GloCube.Length)
			{
				GloCube[EnableCubes+1].SetActive(true);
				EnableCubes = EnableCubes + 1;
			}
		}
	}
}
