/*
 * Mirrors score.status2 into its text mesh every frame, without any slide-in motion.
 */
using UnityEngine;

[System.Serializable]
public class DisqualifyStatusLabel : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = score.status2;
	}
	
}
