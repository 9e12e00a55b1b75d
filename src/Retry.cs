/*
 * Releasing reloads scene 1 and puts timeScale back to 1 in case the game was paused.
 */
using UnityEngine;

public class Retry : MonoBehaviour {

	public	AudioClip	click;
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		Application.LoadLevel(1);
		Time.timeScale	=	1;
	}
	
	
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
