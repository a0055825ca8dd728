/*
 * Sets a fixed aspect ratio and clears the shared round state on wake, then keeps its audio volume
 * matched to audioo.Volume every frame.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour
{
	public virtual void  Awake()
	{
		camera.aspect = 0.5859375f;
		audio.volume = audioo.Volume;
		score.crash = 0;
		score.Disqualified = 0;
		score.Points = 0;
		score.live = 0;
	}
	
	public virtual void  Update()
	{
		audio.volume = audioo.Volume;
	}
	
}
