/*
 * Menu button that undoes About: pressing plays a click and greys it, and releasing restores white
 * and hands the view from cam2 back to cam1.
 */
using UnityEngine;

public class BackMenu : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	
	public	AudioClip	click;
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		cam2.enabled = false;
		cam1.enabled = true;
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
	
}
