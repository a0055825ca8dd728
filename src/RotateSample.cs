using UnityEngine;

[System.Serializable]
public class RotateSample : MonoBehaviour
{
	[System.NonSerialized]
	public static int flag;
	
	public virtual void  Start()
	{
		// The flag is static, so each RotateSample that starts resets the one shared value.
		flag = 0;
	}
	
}
