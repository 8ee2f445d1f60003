/*
 * Shows exactly one of twelve level objects, picked by the static MainMenu.LevelSelected when the
 * component starts. The value is set by the level buttons in MainMenu, or raised by
 * CanvasControl.Next, before the scene loads. Start reads it only once, so a later change has no
 * effect until the scene is loaded again. Values outside 1 to 12, such as the default 0, match no
 * branch and leave every object as the scene saved it.
 */
using UnityEngine;

public class Gameply_Menu : MonoBehaviour {

	/// <summary>
	/// Lev_1 to Lev_12 pair with LevelSelected 1 to 12. Whichever branch runs dereferences every
	/// one of them, so each must be assigned in the inspector or Start throws.
	/// </summary>
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;
	public GameObject Lev_9;
	public GameObject Lev_10;
	public GameObject Lev_11;
	public GameObject Lev_12;

	// Use this for initialization
	void Start () 
	{
		// Each branch writes all twelve objects, so the result never depends on which ones were
		// active in the saved scene.
		if(MainMenu.LevelSelected == 1)
		{
			// A level object left inactive also keeps its scripts from getting Start or Update
			// until it is shown.
			Lev_1.SetActive(true);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 2)
		{
			Lev_1.SetActive(false);
			// For example, after Next from level 1, LevelSelected is 2 and only Lev_2 ends up
			// active.
			Lev_2.SetActive(true);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 3)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(true);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 4)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(true);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 5)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			// The branch for a value sets that one object true and the other eleven false. Adding
			// a thirteenth level means a new field, a new branch and a new line in every existing
			// branch.
			Lev_5.SetActive(true);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		
		}
		else if(MainMenu.LevelSelected == 6)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(true);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 7)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(true);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 8)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(true);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		
		}
		else if(MainMenu.LevelSelected == 9)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(true);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 10)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(true);
			Lev_11.SetActive(false);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 11)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(true);
			Lev_12.SetActive(false);
		}
		else if(MainMenu.LevelSelected == 12)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
			Lev_9.SetActive(false);
			Lev_10.SetActive(false);
			Lev_11.SetActive(false);
			// Level 12 is the last one: CanvasControl.Next only advances values below 12, so from
			// here Next loads nothing and this object stays the active level.
			Lev_12.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
