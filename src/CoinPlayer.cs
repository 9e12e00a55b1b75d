/*
 * Moves a coin along x every frame. When it passes x = -17 it respawns at a random spot ahead.
 * When it collides with the object named airplane, it plays a sound, emits one particle and
 * respawns the same way.
 */
using UnityEngine;

public class CoinPlayer : MonoBehaviour {
	public Transform coinParticle;
	public float speed;
	public AudioClip coinSound;
	
	// Use this for initialization
	void Start () {
		transform.position	=	new Vector3(randomX(),randomY(),-2);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);
		if(transform.position.x <= -17)
		{
			transform.position	=	new Vector3(randomX(),randomY(),-2);
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.collider.name == "airplane")
		{
			audio.PlayOneShot(coinSound);
			coinParticle.transform.particleEmitter.Emit(1);
			transform.position	=	new Vector3(randomX(),randomY(),-2);
		}
	}
	
	private static float	randomX()
	{
		// Integer overload with an exclusive maximum, so x is a whole number from 30 to 99.
		return	Random.Range(30,100);
	}
	
	private static float	randomY()
	{
		// Whole numbers from -3 to 3.
		return	Random.Range(-3,4);
	}
}
