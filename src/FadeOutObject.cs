/*
 * Fades its object to full transparency over one second, or destroys it at start if the round has
 * already ended.
 */
using UnityEngine;

[System.Serializable]
public class FadeOutObject : MonoBehaviour
{
	public virtual void  Start()
	{
		// Destroy takes effect at the end of the frame, so the fade call below still runs.
		if (score.crash == 1 || score.Disqualified == 1)
		{
			Object.Destroy(gameObject);
		}
		iTween.FadeTo(gameObject, iTween.Hash(new object[]{"alpha", 0, "time", 1, "onComplete", "onComplete"}));
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  onComplete()
	{
	}
	
}
