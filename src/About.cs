/*
 * Menu button: pressing plays a click and greys it, and releasing restores white and switches the
 * view from cam1 to cam2.
 */
using UnityEngine;

public class About : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	
	public	AudioClip	click;
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		cam1.enabled = false;
		cam2.enabled = true;
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
	
}
