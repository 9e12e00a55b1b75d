/*
 * Resume button. It restores the airplane volume to 0.7, restarts the camera music, and moves the
 * camera and texts forward by the amounts PauseGame moved them back. The game then returns to full
 * speed.
 */
using UnityEngine;
using System.Collections;

public class ResumeGame : MonoBehaviour {

	public	AudioClip	click;
	
	public	Camera	 cam;
	public	GameObject	texts;
	public	Transform	airoplani;
	public	Transform	ylli;
	
	void OnMouseUp()
	{
			airoplani.audio.volume	=	0.7f;
			cam.audio.Play();
			renderer.material.color = Color.white;
			cam.transform.Translate(new Vector3(0,0,5));
			texts.transform.Translate(new Vector3(0,0,6));
			StartCoroutine(resumeGame());
	}
	
	IEnumerator resumeGame()
	{
		// WaitForSeconds uses scaled time, so 0.2 s at timeScale 0.1 lasts about 2 real seconds of
		// slow motion before normal speed returns.
		Time.timeScale	=	0.1f;
		yield return new WaitForSeconds(0.2f);
		Time.timeScale	=	1;
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
