/*
 * First step of a fade chain, destroyed once the round ends. While RotateSample.flag is 1 it snaps
 * to (-0.5, 3.28, 0) and fades out over one second. When the fade completes, it places object _2
 * at its spot, enables its FadeChainSecond and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class three : MonoBehaviour
{
	public int flag;
	
	public virtual void  Start()
	{
		flag = 0;
	}
	
	public virtual void  Update()
	{
		if (score.crash == 1 || score.Disqualified == 1)
		{
			Object.Destroy(gameObject);
		}
		if (RotateSample.flag == 1)
		{
			if (flag == 0)
			{
				flag = 1;
			}
			transform.position = new Vector3(-0.5f, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 3.28f, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, 0f);
			// This line runs every frame while the flag stays 1, so a fade call is issued each
			// frame until the object is destroyed.
			iTween.FadeTo(gameObject, iTween.Hash(new object[]{"alpha", 0, "time", 1, "onComplete", "onComplete"}));
		}
	}
	
	public virtual void  onComplete()
	{
		GameObject.Find("_2").transform.position = transform.position;
		((FadeChainSecond)GameObject.Find("_2").GetComponent(typeof(FadeChainSecond))).enabled = true;
		Object.Destroy(gameObject);
	}
	
}
