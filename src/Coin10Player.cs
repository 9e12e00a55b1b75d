/*
 * Moves a coin along X at speed. It respawns at a random x from 40 to 99, height -4.4, once it
 * passes x -17 or the airplane hits it. A pickup also plays a sound and one particle.
 */
using UnityEngine;

public class Coin10Player : MonoBehaviour {

	public Transform coin10Particle;

	public float speed;

	public AudioClip coinSound;

	void Start () {
		transform.position = new Vector3(randomX(),-4.4f,-2);
	}

	void Update () {	
		transform.Translate (new Vector3(speed,0,0) * Time.deltaTime);
		if (transform.position.x <= -17) {
			transform.position = new Vector3(randomX(),-4.4f,-2);
		}
	}

	void OnCollisionEnter (Collision col) {    
		if (col.collider.name == "airplane") {
			audio.PlayOneShot (coinSound);
			coin10Particle.transform.particleEmitter.Emit (1);
			transform.position = new Vector3(randomX(),-4.4f,-2);
		}
	}

	private static float randomX()
	{
		// The int overload returns whole values from 40 to 99.
		return Random.Range (40, 100);
	}
}
