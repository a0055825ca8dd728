/*
 * Shows the best score saved under the "high" preference key, refreshing the text mesh every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class BestScoreLabel : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = ("Best :" + PlayerPrefs.GetInt("high"));
	}
	
}
