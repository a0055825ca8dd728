/*
 * Slides its object up to y -2.65 on start and returns to the menu scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class MenuButton : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"y", -2.65f, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  OnMouseDown()
	{
		Application.LoadLevel("menu");
	}
	
}
