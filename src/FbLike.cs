/*
 * Link button: pressing plays a click and greys it, and releasing opens productWebPage and
 * restores white.
 */
using UnityEngine;

public class FbLike : MonoBehaviour {

	public	AudioClip	click;
	
	private string productWebPage = "https://www.facebook.com/examplegame";
	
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
