/*
 * Shows the best score saved under "high", setting the text at start and again every frame,
 * without moving the object.
 */
using UnityEngine;

[System.Serializable]
public class scoreboard_t : MonoBehaviour
{
	public virtual void  Start()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = ("BEST SCORE: :" + PlayerPrefs.GetInt("high"));
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = ("BEST SCORE: :" + PlayerPrefs.GetInt("high"));
	}
	
}
