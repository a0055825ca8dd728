/*
 * Slides its object to x 0.1 on start and shows score.status, the end-of-round headline, every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class game_over : MonoBehaviour
{
	public virtual void  Start()
	{
		iTween.MoveTo(gameObject, iTween.Hash(new object[]{"x", 0.1f, "easeType", "easeInOutBack"}));
	}
	
	public virtual void  Update()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = score.status;
	}
	
}
