/*
 * Tracks the touch on the hand object in static flag: 1 on pointer enter, 2 on press, and reset to
 * 0 by game_control on release. Once the round ends it moves the object to x 7.05.
 */
using UnityEngine;

[System.Serializable]
public class circle : MonoBehaviour
{
	[System.NonSerialized]
	public static int flag;
	
	public virtual void  Start()
	{
		flag = 0;
	}
	
	public virtual void  Update()
	{
		if (score.crash == 1 || score.Disqualified == 1)
		{
			transform.position = new Vector3(7.05f, transform.position.y, transform.position.z);
		}
	}
	
	public virtual void  OnMouseDown()
	{
		flag = 2;
	}
	
	public virtual void  OnMouseEnter()
	{
		flag = 1;
	}
	
}
