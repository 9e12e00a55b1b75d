/*
 * Scrolls a flag along x with a random texture. When it passes x = -14.5 or hits the object named
 * airplane, it respawns ahead with a new random position, speed and texture. A hit also fires one
 * firework particle and plays a sound.
 */
using UnityEngine;
using System.Collections;

public class MoveFlags : MonoBehaviour {

	public 	Texture[] tex;
	public	float	speed;
	public AudioClip flagSound;
	public	Transform	firework;
	
	// Use this for initialization
	void Start () {
		// Start keeps the speed set in the inspector; only respawns draw a new one.
		transform.position	=	new Vector3(randomX(),randomY(),-2);
		renderer.material.mainTexture = randomTexture();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);
		if(transform.position.x <= -14.5)
		{
			transform.position	=	new Vector3(randomX(),randomY(),-2);
			speed				=	randomSpeed();
			renderer.material.mainTexture = randomTexture();
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "airplane")
		{
			firework.particleEmitter.Emit(1);
			audio.PlayOneShot(flagSound);
			transform.position	=	new Vector3(randomX(),randomY(),-2);
			speed				=	randomSpeed();
			renderer.material.mainTexture = randomTexture();
		}
	}
	
	float	randomSpeed()
	{
		// Float overload: speed is between 5 and 8.
		return	Random.Range(5.0f,8.0f);
	}
	
	private static float	randomY()
	{
		return	Random.Range(1f,4f);
	}
	
	private static float	randomX()
	{
		// Integer overload, so x is a whole number from 18 to 34.
		return	Random.Range(18,35);
	}
	
	private	Texture	randomTexture()
	{
		// tex must hold at least one texture.
		return tex[Random.Range(0,tex.Length)];
	}
	
	private IEnumerator prit(float delay)
	{
		yield return new WaitForSeconds(delay);
	}
	
}
