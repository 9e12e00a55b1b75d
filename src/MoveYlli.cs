/*
 * Scrolls a turbo pickup along x and respawns it far ahead after it passes x = -17. Touching the
 * object named airplane plays a sound, respawns the pickup and starts a timed turbo. During turbo
 * the flag is set, the trail particles run and this object's audio loops. Start clears turbo and
 * stops the trail, so a level always begins without it.
 */
using UnityEngine;
using System.Collections;

public class MoveYlli : MonoBehaviour {

	public	ParticleSystem	airplaneParticle;
	public	Transform	pengesa;
	public 	float	speed;
	public	bool	turbo;
	public	AudioClip	mburojaAudio;	
	
	// Use this for initialization
	void Start () {
		transform.position	=	new Vector3(randomX(),randomY(),-2);
		turbo	=	false;
		airplaneParticle.Stop();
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
			audio.PlayOneShot(mburojaAudio);
			// A new pickup stops the earlier coroutine, so turbo lasts 10 seconds from the last hit.
			StopAllCoroutines();
			StartCoroutine(turboForSeconds(10.0f));
			transform.position	=	new Vector3(randomX(),randomY(),-2);
		}
	}
	
	private static float	randomX()
	{
		// Whole numbers from 250 to 399, well past the spawn range of coins and flags.
		return	Random.Range(250,400);
	}
	
	private static float	randomY()
	{
		return	Random.Range(-4,4);
	}
	
	/// <summary>
	/// With 10 s the trail is green for 8 s and red for the last 2 s. Then turbo ends, sound and
	/// trail stop, and the colour is reset to green for the next pickup.
	/// </summary>
	private	IEnumerator	turboForSeconds(float seconds)
	{
		turbo	=	true;
		airplaneParticle.startColor		=	Color.green;
		airplaneParticle.Play();
		audio.Play();
		yield return new WaitForSeconds(seconds-2);
		airplaneParticle.startColor		=	Color.red;
		yield return new WaitForSeconds(2);
		turbo	=	false;
		audio.Stop();
		airplaneParticle.Stop();
		airplaneParticle.startColor		=	Color.green;
	}
	    
	/// <summary>
	/// Gives other components read and write access to the turbo flag.
	/// </summary>
	public bool Turbo
	{
		set { turbo = value; }
		get { return turbo; }
	}
}
