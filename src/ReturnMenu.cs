/*
 * Releasing loads scene 0 and resets timeScale to 1, undoing any pause.
 */
using UnityEngine;

public class ReturnMenu : MonoBehaviour {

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
