/*
 * Opens the tap window. At start it clears TapState and tweens its object's colour to green after
 * a 1.5 second delay. Update counts the same delay down and sets TapState to 1, only once, guarded
 * by flag.
 */
using UnityEngine;

[System.Serializable]
public class traffic : MonoBehaviour
{
	public float Delay;
	
	public int flag;
	
	public GameObject hand;
	
	[System.NonSerialized]
	public static int TapState;
	
	public virtual void  Start()
	{
		TapState = 0;
		hand = GameObject.Find("circle");
		flag = 0;
		Delay = 1.5f;
		iTween.ColorTo(gameObject, iTween.Hash(new object[]{"color", Color.green, "time", 0.3f, "delay", Delay, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  Update()
	{
		Delay -= Time.deltaTime;
		if (Delay <= 0 && flag == 0)
		{
			flag = 1;
			TapState = 1;
		}
	}
	
}
