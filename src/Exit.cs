/*
 * Pressing plays a click and greys the button, and releasing quits the application.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public	AudioClip	click;
	
	void OnMouseUp()
	{
		Application.Quit();
	}
	
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
