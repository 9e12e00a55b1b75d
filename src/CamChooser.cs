/*
 * At start, enables the first camera and disables the other two.
 */
using UnityEngine;

public class CamChooser : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	public Camera cam3;

	void Start () {
		cam1.enabled = true;
		cam2.enabled = false;
		cam3.enabled = false;
	}

}
