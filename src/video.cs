/*
 * Opens the app's store page in the browser when its object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class video : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	
	public virtual void  OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelvodex.FingerBite");
	}
	
}
