/*
 * Same flag behaviour as MoveFlags, but it spawns lower on screen, with x from 20 to 39, and uses
 * firework1 for the hit effect. Speed and texture are randomised again on every respawn.
 */
using UnityEngine;
using System.Collections;


public class MoveFlags1 : MonoBehaviour {

	public 	Texture[] tex;
	public	float	speed;
	public AudioClip flagSound;
	public Transform	firework1;
	
	// Use this for initialization
	void Start () {
		// The first pass uses the inspector speed; later passes use randomSpeed.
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
			firework1.particleEmitter.Emit(1);
			audio.PlayOneShot(flagSound);
			transform.position	=	new Vector3(randomX(),randomY(),-2);
			speed				=	randomSpeed();
			renderer.material.mainTexture = randomTexture();
		}
	}
	
	float	randomSpeed()
	{	
		return	Random.Range(5.0f,8.0f);
	}
	
	private static float	randomY()
	{
		return	Random.Range(-1f,-4f);
	}
	
	private static float	randomX()
	{
		// Integer overload, so x is a whole number from 20 to 39.
		return	Random.Range(20,40);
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
