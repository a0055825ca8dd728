/*
 * Slides its object to x 0.02 on start and shows score.status2, the reason text that game_control
 * sets, every frame.
 */
using UnityEngine;

[System.Serializable]
public class DisqualifyLabel : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"x", 0.02f, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = score.status2;
	}
	
}
