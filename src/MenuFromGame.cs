/*
 * Releasing loads scene 0 and puts timeScale back to 1, since pausing leaves it at 0.
 */
using UnityEngine;

public class MenuFromGame : MonoBehaviour {

	public	AudioClip	click;
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		Application.LoadLevel(0);
		Time.timeScale	=	1;
	}
	
	
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
