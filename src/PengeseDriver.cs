/*
 * Drives a scrolling object across the screen with a random texture and sound. Each time it passes
 * x = -16 it wraps to x = 16 at a random height with a new texture and clip. Its speed grows
 * through increaseSpeed.
 */
using UnityEngine;

public class PengeseDriver : MonoBehaviour {

	public	float	speed;
	public	AudioClip[]	audios;
	public 	Texture[] tex;
	// Use this for initialization
	void Start () {
		renderer.material.mainTexture	=	randomTexture();
		audio.PlayOneShot(randomAudio());
		// The first appearance starts far off at x = 150; later wraps restart at x = 16.
		transform.position	=	new Vector3(150,randomY(),-2);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(speed,0,0)*Time.deltaTime);
		if(transform.position.x <= -16)
		{
			audio.PlayOneShot(randomAudio());
			transform.position	=	new Vector3(16,randomY(),-2);
			renderer.material.mainTexture	=	randomTexture();
		}
	}
	
	private	AudioClip	randomAudio()
	{
		// audios must be non-empty; the integer overload excludes Length, so the index stays
		// valid.
		return	audios[Random.Range(0,audios.Length)];
	}

	private	Texture randomTexture()
	{
		return tex[Random.Range(0, tex.Length)];
	}
	
	private static float	randomY()
	{
		return	Random.Range(-4,4);
	}
	
	/// <summary>
	/// Score calls this with 0.25 for each flag or coin its object collides with.
	/// </summary>
	public void increaseSpeed(float num){
        speed += num;
    }
	
}
