/*
 * Fades its object to 30% opacity over 1.1 seconds, then destroys it. It is destroyed sooner if
 * the round ends by crash or disqualification.
 */
using UnityEngine;

[System.Serializable]
public class click : MonoBehaviour
{
	public virtual void  Start()
	{
		// Destroy is deferred to frame end, so the fade below still starts; Update covers rounds
		// that end later.
		if (score.crash == 1 || score.Disqualified == 1)
		{
			Object.Destroy(gameObject);
		}
		iTween.FadeTo(gameObject, iTween.Hash(new object[]{"alpha", 0.3f, "time", 1.1f, "onComplete", "onComplete"}));
	}
	
	public virtual void  Update()
	{
		if (score.crash == 1 || score.Disqualified == 1)
		{
			Object.Destroy(gameObject);
		}
	}
	
	public virtual void  onComplete()
	{
		Object.Destroy(gameObject);
	}
	
}
