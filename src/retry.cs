/*
 * Retry button: it slides to y -2.65 on start. On click it saves the high score, clears live so
 * the next scene starts a fresh run, and loads the game scene.
 */
using UnityEngine;

[System.Serializable]
public class retry : MonoBehaviour
{
	/// <summary>
	/// Static, so the click count survives scene loads; every second click goes to game_ad and
	/// resets it to 0.
	/// </summary>
	[System.NonSerialized]
	public static int count;
	
	public virtual void  Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"y", -2.65f, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  OnMouseDown()
	{
		count++;
		if (PlayerPrefs.GetInt("high") < score.Points)
		{
			PlayerPrefs.SetInt("high", score.Points);
		}
		score.live = 0;
		if (count >= 2)
		{
			count = 0;
			Application.LoadLevel("game_ad");
		}
		else
		{
			Application.LoadLevel("game");
		}
	}
	
}
