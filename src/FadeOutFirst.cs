/*
 * Last step of the fade chain: it fades out over one second, then enables DropAndLoadGame on the
 * saw so the saw begins moving. It is destroyed early if the round ends.
 */
using UnityEngine;

[System.Serializable]
public class FadeOutFirst : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.FadeTo(gameObject, iTween.Hash(new object[]{"alpha", 0, "time", 1, "onComplete", "onComplete"}));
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
		((DropAndLoadGame)GameObject.Find("saw").GetComponent(typeof(DropAndLoadGame))).enabled = true;
		Object.Destroy(gameObject);
	}
	
}
