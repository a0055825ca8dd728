/*
 * Slides its object to x 0.21 on start and shows the best score saved under "high" every frame.
 */
using UnityEngine;

[System.Serializable]
public class scoreboard : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"x", 0.21f, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = ("BEST SCORE: :" + PlayerPrefs.GetInt("high"));
	}
	
}
