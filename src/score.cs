/*
 * Holds the shared round state in static fields and shows the current points each frame. On start
 * it resets status. Unless live marks a continuing run, it also clears points and flags.
 * DropAndLoadGame sets live to 1 just before reloading the game scene, so a scored round keeps its
 * points.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour
{
	[System.NonSerialized]
	public static int Points;
	
	[System.NonSerialized]
	public static int crash;
	
	[System.NonSerialized]
	public static int Disqualified;
	
	[System.NonSerialized]
	public static string status = "GAME OVER!";
	
	[System.NonSerialized]
	public static string status2 = "GAME OVER!";
	
	[System.NonSerialized]
	public static int live;
	
	public virtual void  Start()
	{
		status = "GAME OVER!";
		// Example: after a scored round live is 1, so Points stays at, say, 3; after retry live is
		// 0, so Points returns to 0.
		if (live == 0)
		{
			crash = 0;
			Disqualified = 0;
			Points = 0;
			live = 0;
		}
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = ("Score :" + Points);
	}
	
}
