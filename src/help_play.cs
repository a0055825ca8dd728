/*
 * Help screen controls. Escape clears the shared round state and returns to the menu. A click
 * clears the state and starts the game, through the loading scene when PlayButton set load on a
 * first play.
 */
using UnityEngine;

[System.Serializable]
public class help_play : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			score.crash = 0;
			score.Disqualified = 0;
			score.Points = 0;
			score.live = 0;
			Application.LoadLevel("menu");
		}
	}
	
	public virtual void  OnMouseDown()
	{
		if (PlayButton.load == 1)
		{
			print("load");
			// load is cleared so later help visits go straight to the game.
			PlayButton.load = 0;
			score.crash = 0;
			score.Disqualified = 0;
			score.Points = 0;
			score.live = 0;
			Application.LoadLevel("loading");
		}
		else
		{
			score.crash = 0;
			score.Disqualified = 0;
			score.Points = 0;
			score.live = 0;
			Application.LoadLevel("game");
		}
	}
	
}
