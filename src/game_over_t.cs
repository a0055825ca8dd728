/*
 * Shows score.status in its text mesh every frame, without moving.
 */
using UnityEngine;

[System.Serializable]
public class game_over_t : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = score.status;
	}
	
}
