/*
 * Pressing plays a click and greys the button, and releasing loads scene 1.
 */
using UnityEngine;

public class Play : MonoBehaviour {

	public	AudioClip	click;
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		Application.LoadLevel(1);
	}
	
	
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;
		
		
	}
}
