/*
 * Drives the saw object through a round. On start it tweens up to y 5.3, taking less time with
 * each point scored. It then rises to y 12.05 and reloads the game scene for the next round,
 * unless the round ended by crash or disqualification. The scene reloads each round, so the tween
 * duration is kept in the static speed field to carry across loads.
 */
using UnityEngine;

[System.Serializable]
public class DropAndLoadGame : MonoBehaviour
{
	[System.NonSerialized]
	public static float speed = 1.3f;
	
	public float time;
	
	public float flag;
	
	public int pos;
	
	[System.NonSerialized]
	public static float TargetY;
	
	public virtual void  Start()
	{
		TargetY = 0;
		// It shrinks by 0.05 only while speed is at least 0.7: from 1.3, one point gives 1.25, and
		// the last step goes from about 0.7 to about 0.65.
		if (!(speed < 0.7f) && score.Points >= 1)
		{
			speed -= 0.05f;
		}
		// A zero score means a fresh run, so the duration returns to its starting value.
		if (score.Points == 0)
		{
			speed = 1.3f;
		}
		flag = 0;
		time = 0;
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"y", 5.3f, "time", speed, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  Update()
	{
		// This needs the tween to land exactly on 5.3; only then does the saw count as having
		// reached the first stop.
		if (transform.position.y == 5.3f)
		{
			flag = 1;
			// Reaching this stop while TapState is still 1 (window open, no scoring release)
			// counts as a crash, which game_control then ends.
			if (traffic.TapState == 1)
			{
				score.crash = 1;
			}
		}
		// The climb tween is reissued every frame, and time measures how long the climb has run.
		if (flag == 1 && score.crash != 1 && score.Disqualified != 1)
		{
			time += Time.deltaTime;
			iTween.MoveTo(gameObject, iTween.Hash(new object[]{"y", 12.05f, "time", 1, "easeType", "easeInOutBack"}));
		}
		// The reload needs the saw at 12.05, at least one second of climb, and a round that has
		// not ended.
		if (transform.position.y == 12.05f && !(time < 1) && score.crash != 1 && score.Disqualified != 1)
		{
			// live 1 tells score.Start in the reloaded scene to keep Points instead of clearing
			// them.
			score.live = 1;
			Application.LoadLevel("game");
		}
		if (score.crash == 1 || score.Disqualified == 1)
		{
			score.live = 0;
		}
	}
	
}
