/*
 * Works as a pressable button. Pressing it plays a click and turns it grey; releasing it restores
 * white, plays the start sound, runs AirplaneAnim2 and loads scene 1 four seconds later.
 */
using UnityEngine;
using System.Collections;

public class AnimationController : MonoBehaviour {

	public Transform airplane;

	public AudioClip click;
	public AudioClip startAirplane;

	void OnMouseUp () {
		transform.renderer.material.color = Color.white;
		audio.PlayOneShot (startAirplane);
		StartCoroutine (animateAndPlay());
	}

	void OnMouseDown () {
		audio.PlayOneShot (click);
		transform.renderer.material.color = Color.gray;

	}

	IEnumerator animateAndPlay () {
		airplane.animation.Play ("AirplaneAnim2");
		yield return new WaitForSeconds(4);
		Application.LoadLevel (1);
	}

}
