/*
 * Share button. On click it rebuilds the feed dialog URL with the current score, escapes spaces as
 * %20 and opens the result in the browser. Once the round ends it moves its object to x 2.9.
 */
using UnityEngine;

[System.Serializable]
public class facebook : MonoBehaviour
{
	[System.NonSerialized]
	public static string AppId = "YOUR_FACEBOOK_APP_ID";
	
	[System.NonSerialized]
	public static string Link = "https://play.google.com/store/apps/details?id=com.pelvodex.FingerBite";
	
	[System.NonSerialized]
	public static string ImageLink = "http://images.example/pic1.jpg";
	
	[System.NonSerialized]
	public static string Name = "Finger Bite";
	
	[System.NonSerialized]
	public static string Caption = " ";
	
	/// <summary>
	/// Static initializers run once, when the class is first used, so this text holds whatever
	/// score.Points was at that moment; OnMouseDown rebuilds it.
	/// </summary>
	[System.NonSerialized]
	public static string Description = ((("Hey i have scored " + score.Points) + " in Finger Bite.") + "Click here to get it on your andoid.");
	
	/// <summary>
	/// Static initializers run in text order, so every field this concatenation reads is already
	/// set.
	/// </summary>
	[System.NonSerialized]
	public static string shareUrl = "https://www.facebook.com/dialog/feed?" + "_path=feed" + "&" + "app_id=" + AppId + "&" + "link=" + Link + "&" + "picture=" + ImageLink + "&" + "name=" + Name + "&" + "caption=" + Caption + "&description=" + Description + "&" + "redirect_uri=https%3A%2F%2Fwww.facebook.com";
	
	[System.NonSerialized]
	public static float y;
	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		if (score.crash == 1 || score.Disqualified == 1)
		{
			transform.position = new Vector3(2.9f, transform.position.y, transform.position.z);
		}
	}
	
	public virtual void  OnMouseDown()
	{
		// Rebuilt on each click so the message carries the current score; with 7 points the text
		// reads "Hey i have scored 7 in Finger Bite." followed by the rest.
		Description = ((("Hey i have scored " + score.Points) + " in Finger Bite.") + "Click here to get it on your andoid.");
		shareUrl = "https://www.facebook.com/dialog/feed?" + "_path=feed" + "&" + "app_id=" + AppId + "&" + "link=" + Link + "&" + "picture=" + ImageLink + "&" + "name=" + Name + "&" + "caption=" + Caption + "&description=" + Description + "&" + "redirect_uri=https%3A%2F%2Fwww.facebook.com";
		// Only spaces are escaped; every other character in the fields goes into the URL
		// unchanged.
		shareUrl = shareUrl.Replace(" ", "%20");
		print(score.Points);
		Application.OpenURL(shareUrl);
	}
	
}
