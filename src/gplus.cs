using UnityEngine;

/// <summary>
/// Link button: pressing plays a click and greys it, and releasing opens productWebPage and
/// restores white.
/// </summary>
public class gplus : MonoBehaviour {

	public	AudioClip	click;
	
	private string productWebPage = "https://plus.google.com/u/0/100000000000000000000/posts";
	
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
