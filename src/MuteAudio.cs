/*
 * Sound toggle: releasing switches the global listener volume between 1 and 0. Update keeps the
 * icon matched to the volume every frame, so the icon stays right when the volume changes
 * elsewhere or in another scene. volumeIcons[0] is the sound-on icon and [1] the muted icon.
 */
using UnityEngine;

public class MuteAudio : MonoBehaviour {

	public	Texture[] volumeIcons;
	public	Transform	soundControllerButton;
	
	void OnMouseUp()
	{
		// Any volume other than exactly 1 counts as muted, so a release then restores full volume.
		if(AudioListener.volume == 1)
		{
			AudioListener.volume	=	0;
			soundControllerButton.renderer.material.mainTexture	=	volumeIcons[1];
		}else{
			AudioListener.volume	=	1;
			soundControllerButton.renderer.material.mainTexture	=	volumeIcons[0];
		}
		renderer.material.color = Color.white;
	}
	
	void Update()
	{
		if(AudioListener.volume == 1)
		{
			soundControllerButton.renderer.material.mainTexture	=	volumeIcons[0];
		}else{
			soundControllerButton.renderer.material.mainTexture	=	volumeIcons[1];
		}
	}
	
	
	
	void OnMouseDown()
	{
		renderer.material.color = Color.gray;		
	}
}
