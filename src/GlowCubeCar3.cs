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
			// Triggering the final element indexes past the end, so the last marker needs no
			// trigger collider.
			GloCube[EnableCubes].SetActive(false);
			GloCube[EnableCubes+1].SetActive(true);
			EnableCubes = EnableCubes + 1;
		}
	}
}
