/*
 * Releasing loads scene 1 without touching timeScale.
 */
using UnityEngine;

public class Retry1 : MonoBehaviour {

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
