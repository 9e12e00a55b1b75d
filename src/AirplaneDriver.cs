/*
 * Moves the plane along its local Z axis each frame: down while Fire1 is released, up while it is
 * held, with the texture swapped to match. Hitting Pengesa, upCollider or downCollider ends the
 * run by turning on gravity and bursting fire particles. Two seconds later, the Score and
 * CoinCalculator values on this object are written to PlayerPrefs and scene 2 is loaded.
 * CoinCalculator raises both speeds through increaseSpeed.
 */
using UnityEngine;
using System.Collections;

public class AirplaneDriver : MonoBehaviour {

	private bool goingDown;

	public Transform fire;
	public Transform parachute;

	public float downSpeed;
	public float upSpeed;

	/// <summary>
	/// Index 0 is used while descending, 1 while climbing and 2 after an accident, so the array
	/// needs at least three textures.
	/// </summary>
	public Texture[] tex;

	/// <summary>
	/// Counts crash collisions so that the parachute and the explosion sound play only on the first
	/// one.
	/// </summary>
	private int parachuteCounter;
	
	private bool accident;

	public AudioClip explode;

	public Transform ylli;
	public Transform pengesa;

	void Update () {

		goingDown = true;

		if (Input.GetButton ("Fire1")) {
			goingDown = false;
		}

		// Nothing in this class clears accident once it is set, so input stops moving the plane
		// and gravity takes over.
		if (accident) {

			transform.renderer.material.mainTexture = tex [2];

		} else if (goingDown) {

			transform.renderer.material.mainTexture = tex [0];
			transform.Translate (new Vector3 (0,0,downSpeed) * Time.deltaTime);

		} else {


			transform.renderer.material.mainTexture = tex [1];
			transform.Translate (new Vector3 (0,0,-upSpeed) * Time.deltaTime);

		}

	}

	void OnCollisionEnter (Collision col)
	{    

		MoveYlli moveYlli = ylli.transform.gameObject.GetComponent<MoveYlli>();
		PengeseDriver pengeseDriver = pengesa.gameObject.GetComponent<PengeseDriver>();
		
		if (col.collider.name == "Pengesa") {
			// While Turbo is on, hitting Pengesa does not crash the plane; it moves that obstacle
			// to x 16 at a random height.
			if (moveYlli.Turbo){
				pengeseDriver.transform.position = new Vector3(16,randomY(),-2);
			}
			else {
			accident = true;
			parachuteCounter += 1;
			
			if (parachuteCounter == 1) {
				parachute.particleEmitter.Emit (1);
				audio.PlayOneShot (explode);
			}
			fire.particleEmitter.Emit (50);
			transform.rigidbody.useGravity = true;
			StartCoroutine (MyLoadLevel (2.0F, 2));
			}
		}
		
		if (col.collider.name == "upCollider" || col.collider.name == "downCollider") {
			accident = true;
			parachuteCounter += 1;
			
			if (parachuteCounter == 1) {
				parachute.particleEmitter.Emit (1);
				audio.PlayOneShot (explode);
			}
			fire.particleEmitter.Emit (50);
			transform.rigidbody.useGravity = true;
			StartCoroutine (MyLoadLevel (2.0F, 2));

		}

	}

	IEnumerator MyLoadLevel (float delay, int level) {
		
		yield return new WaitForSeconds(delay);
		// Both components are read from this same GameObject, so Score and CoinCalculator must sit
		// beside this script.
		Score scoreObject = transform.gameObject.GetComponent<Score>();
		CoinCalculator coinObject = transform.gameObject.GetComponent<CoinCalculator>();
		int score = scoreObject.score;
		int coin = coinObject.coins; 
		saveScores (score);
		saveCoins (coin);
		Application.LoadLevel (level);
	}

	public void increaseSpeed(float downIncrease, float upIncrease) {
		downSpeed += downIncrease;
		upSpeed += upIncrease;
	}

	public void saveScores (int scores) {
		PlayerPrefs.SetInt ("Score", scores);
	}

	public void saveCoins (int coins) {
		PlayerPrefs.SetInt ("Coins", coins);
	}

	private static float randomY()
	{
		// Both bounds are ints, so the integer overload runs and returns whole values from -4 to
		// 3.
		return Random.Range (-4, 4);
	}

}
