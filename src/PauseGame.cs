/*
 * Pause button. It pauses the music and ylli's sound, lowers the airplane volume to 0.2, moves the
 * camera and texts back to show the pause overlay, and sets timeScale to 0. The same happens when
 * the application is paused.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {

	public	AudioClip	click;
	
	public	Camera	 cam;
	public	GameObject	texts;
	public	Transform	airoplani;
	public	Transform	ylli;
	
	void OnApplicationPause()
	{
		// Only pauses from normal speed; if the game is already paused, this just keeps the camera
		// music paused.
		if(Time.timeScale==1)
		{
			ylli.audio.Pause();
			airoplani.audio.volume	=	0.2f;
			cam.audio.Pause();
			renderer.material.color = Color.white;
			// The camera moves back 5 and the texts back 6; ResumeGame moves them forward by the
			// same amounts.
			cam.transform.Translate(new Vector3(0,0,-5));
			texts.transform.Translate(new Vector3(0,0,-6));
			pauseGame();
		}
		else 
		if(Time.timeScale==0)
		{
			cam.audio.Pause();
		}
	}
	
	/// <summary>
	/// A second press while paused leaves the camera and texts where they are.
	/// </summary>
	void OnMouseUp()
	{
			ylli.audio.Pause();
			airoplani.audio.volume	=	0.2f;
			cam.audio.Pause();
			renderer.material.color = Color.white;
			if(Time.timeScale > 0)
			{
				cam.transform.Translate(new Vector3(0,0,-5));
				texts.transform.Translate(new Vector3(0,0,-6));
			}
			pauseGame();
	}
	
	void pauseGame()
	{
		Time.timeScale	=	0;
	}
	
	void resumeGame()
	{
		Time.timeScale	=	1;
	}
	
	void doPauseToggle()
	{
		if(Time.timeScale > 0)
		{pauseGame();}
		else
		{resumeGame();}
	}
	
	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
}
