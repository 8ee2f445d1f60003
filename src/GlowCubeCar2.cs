using UnityEngine;

/// <summary>
/// Marker sequence for the second car; each trigger hides the current marker and shows the next.
/// </summary>
public class GlowCubeCar2 : MonoBehaviour {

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
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "GloCube")
		{
			// The last marker must not be triggered, since EnableCubes+1 would then exceed the
			// array bounds.
			GloCube[EnableCubes].SetActive(false);
			GloCube[EnableCubes+1].SetActive(true);
			EnableCubes = EnableCubes + 1;
		}
	}
}
