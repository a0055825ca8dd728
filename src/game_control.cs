/*
 * Runs one round's timing logic through shared static state. traffic.TapState marks the phase: 0
 * waiting, 1 window open, 2 released while the saw moves, 3 scored. circle.flag reports the touch,
 * and score holds the outcome. A press before the window opens disqualifies. A release while the
 * saw's DropAndLoadGame is enabled scores through traptest. If circle.flag is 0 a second or more
 * into the window, traptest ends the round as too late or too early removed.
 */
using UnityEngine;

[System.Serializable]
public class game_control : MonoBehaviour
{
	public float time;
	
	public GameObject hand;
	
	public int TapCount;
	
	public float PosX;
	
	public float PosY;
	
	public int flag;
	
	public virtual void  Awake()
	{
		flag = 0;
		camera.aspect = 0.5859375f;
		audio.volume = audioo.Volume;
		time = 0;
		hand = GameObject.Find("circle");
	}
	
	public virtual void  Update()
	{
		// After a disqualification or a scored point, nothing more happens until the scene
		// reloads.
		if (score.Disqualified == 1 || traffic.TapState >= 3)
		{
			return;
		}
		// Before the window opens, a press disqualifies, and time does not advance.
		if (traffic.TapState == 0)
		{
			if (circle.flag == 2)
			{
				DisqualifyGame();
			}
			return;
		}
		time += Time.deltaTime;
		// TapCount makes the first press in the window count once: it marks that a touch happened
		// and sets RotateSample.flag, which the three object watches.
		if (circle.flag == 2 && TapCount == 0)
		{
			TapCount++;
			RotateSample.flag = 1;
		}
		if (Input.GetMouseButtonUp(0))
		{
			circle.flag = 0;
			// A release scores only once the fade chain has enabled the saw's DropAndLoadGame; an
			// earlier release leaves TapState at 1.
			if (((DropAndLoadGame)GameObject.Find("saw").GetComponent(typeof(DropAndLoadGame))).enabled)
			{
				traffic.TapState = 2;
			}
		}
		// This also runs when crash is set, so a saw that reaches its stop while TapState is 1
		// ends the round here with the default status.
		if (circle.flag == 0 || score.crash == 1)
		{
			traptest();
		}
	}
	
	/// <summary>
	/// Ends the round for a press before the window opens. It writes the status only if no earlier
	/// end set one, enables the end-screen objects and saves the high score.
	/// </summary>
	public virtual void  DisqualifyGame()
	{
		if (score.crash != 1 && score.Disqualified != 1)
		{
			score.status = "DISQUALIFIED";
		}
		score.status2 = "TO EARLY TOUCHED";
		score.Disqualified = 1;
		if (PlayerPrefs.GetInt("high") < score.Points)
		{
			PlayerPrefs.SetInt("high", score.Points);
		}
		((game_over)GameObject.Find("game_over").GetComponent(typeof(game_over))).enabled = true;
		((DisqualifyLabel)GameObject.Find("Dis").GetComponent(typeof(DisqualifyLabel))).enabled = true;
		((scoreboard)GameObject.Find("score").GetComponent(typeof(scoreboard))).enabled = true;
		((retry)GameObject.Find("retry").GetComponent(typeof(retry))).enabled = true;
		((MenuButton)GameObject.Find("menu").GetComponent(typeof(MenuButton))).enabled = true;
		// Here TapState is 0 and time is still 0, so traptest only updates the saved high score.
		traptest();
	}
	
	public virtual void  traptest()
	{
		// The high score is saved on every call, so any path that ends or scores a round stores
		// it.
		if (score.Points > PlayerPrefs.GetInt("high"))
		{
			PlayerPrefs.SetInt("high", score.Points);
		}
		// Ends the round once at least one second of the window has passed with TapState still 0
		// or 1.
		if (traffic.TapState <= 1 && !(time < 1))
		{
			if (score.crash != 1 && score.Disqualified != 1)
			{
				// TapCount 0 means no press was counted in the window; otherwise the touch was let
				// go too soon.
				if (TapCount == 0)
				{
					score.status = "TOO LATE";
				}
				else
				{
					score.status = "DISQUALIFIED";
					score.status2 = "TOO EARLY REMOVED";
					((DisqualifyLabel)GameObject.Find("Dis").GetComponent(typeof(DisqualifyLabel))).enabled = true;
				}
			}
			// Set even after a crash, so Update stops and the other scripts see that the round has
			// ended.
			score.Disqualified = 1;
			if (PlayerPrefs.GetInt("high") < score.Points)
			{
				PlayerPrefs.SetInt("high", score.Points);
			}
			((game_over)GameObject.Find("game_over").GetComponent(typeof(game_over))).enabled = true;
			((scoreboard)GameObject.Find("score").GetComponent(typeof(scoreboard))).enabled = true;
			((retry)GameObject.Find("retry").GetComponent(typeof(retry))).enabled = true;
			((MenuButton)GameObject.Find("menu").GetComponent(typeof(MenuButton))).enabled = true;
		}
		else if (traffic.TapState == 2)
		{
			((AudioSource)GameObject.Find("bar").GetComponent(typeof(AudioSource))).enabled = false;
			// State 3 stops Update, and with it further scoring, for the rest of this round.
			traffic.TapState = 3;
			score.Points++;
			// Records the saw's height at the moment of scoring in the static TargetY.
			DropAndLoadGame.TargetY = GameObject.Find("saw").transform.position.y;
			hand.transform.position = new Vector3(20, hand.transform.position.y, hand.transform.position.z);
		}
	}
	
}
