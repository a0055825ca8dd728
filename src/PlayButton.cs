/*
 * Menu play button; Escape quits. The first click ever, tracked by the "new" preference, opens
 * HELP and sets load so help_play then routes through the loading scene. Later clicks start the
 * game directly.
 */
using UnityEngine;

[System.Serializable]
public class PlayButton : MonoBehaviour
{
	[System.NonSerialized]
	public static int load;
	
	public virtual void  Start()
	{
		load = 0;
	}
	
	public virtual void  Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	
	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("new") != 1)
		{
			load = 1;
			PlayerPrefs.SetInt("new", 1);
			Application.LoadLevel("HELP");
		}
		else
		{
			Application.LoadLevel("game");
			load = 0;
		}
	}
	
}
