/*
 * Applies the shared volume to its audio source on wake and opens the HELP scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class HelpButton : MonoBehaviour
{
	public virtual void  Awake()
	{
		audio.volume = audioo.Volume;
	}
	
	public virtual void  OnMouseDown()
	{
		Application.LoadLevel("HELP");
	}
	
}
