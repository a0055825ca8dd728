/*
 * Loads the game scene on its first frame, so the scene acts only as a pass-through.
 */
using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour
{
	public float i;
	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		Application.LoadLevel("game");
	}
	
}
