/*
 * Holds two audio clips and a static gender selector, and applies the shared volume to its audio
 * source at start.
 */
using UnityEngine;

[System.Serializable]
public class collision : MonoBehaviour
{
	public AudioClip male;
	
	public AudioClip female;
	
	[System.NonSerialized]
	public static int gender = 1;
	
	public virtual void  Start()
	{
		audio.volume = audioo.Volume;
	}
	
	public virtual void  Update()
	{
	}
	
}
