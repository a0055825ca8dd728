/*
 * Shakes its object's rotation around the x axis once at start.
 */
using UnityEngine;

[System.Serializable]
public class shake : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.ShakeRotation(gameObject, iTween.Hash(new object[]{"x", -3, "easeType", "easeInOutBack"}));
	}
	
}
