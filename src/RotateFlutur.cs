/*
 * Swaps in the next texture every frame, looping through tex[0] to tex[8], so tex needs at least
 * nine entries.
 */
using UnityEngine;
using System.Collections;

public class RotateFlutur : MonoBehaviour {
	
	public 	Texture[] tex;
	private	int 		count;
	
	// Update is called once per frame
	
	void Update () {
		if(count == 9)
		{
			count = 0;
		}
		transform.renderer.material.mainTexture = tex[count];
		StartCoroutine(prit(0.0001f));
		count++;
	}
	
	IEnumerator	prit(float delay)
	{
		yield return new WaitForSeconds(delay);
	}
}
