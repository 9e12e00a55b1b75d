using UnityEngine;

/// <summary>
/// Link button: pressing plays a click and greys it, and releasing opens productWebPage and
/// restores white.
/// </summary>
public class TwitterPage : MonoBehaviour {
	
	public	AudioClip	click;
	
	private string productWebPage = "https://twitter.com/examplegame_";
	
	void OnMouseUp()
	{
		Application.OpenURL(productWebPage);
		renderer.material.color = Color.white;
	}
	
	
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
