using UnityEngine;
using System.Collections;

/// <summary>
/// Logs in to Facebook and posts a screenshot of the current screen.
/// </summary>
public class ShareButton : MonoBehaviour
{
	public	Transform	shareButtoni;
	public	AudioClip	click;

	// Replace AppID with your own application ID
	private static string appID = "YOUR_FACEBOOK_APP_ID";
	// Add any extended permissions you require
	private static string[] permissions = new string[] { "publish_stream" };
	
	void Start()
	{
		// Enable debug logging
		FacebookUnityPlugin.EnableLog();
		// Initialise the Facebook plugin
		FacebookUnityPlugin.Init(appID, permissions);
		// Log out any logged in user
		FacebookUnityPlugin.Logout();
	}
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		// Log in on mobile platforms
		FacebookUnityPlugin.Login();
		// The coroutine is started by name, so the string must match the method name.
		StartCoroutine("PostScreenshot");
	}

	void OnMouseDown()
	{
		audio.PlayOneShot(click);
		renderer.material.color = Color.gray;		
	}
	
	/// <summary>
	/// Not started anywhere in this class; PostScreenshot is used.
	/// </summary>
	IEnumerator PostPhoto()
	{
		// Capture screen
		Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		// Without waiting for end of frame, ReadPixels may read a frame still being drawn.
		yield return null;
		tex.Apply();
		
		byte[] bytes = tex.EncodeToPNG();
		FacebookUnityPlugin.PostPhoto(bytes);
	}
	
	IEnumerator PostScreenshot()
	{
		// Wait until screen rendering is complete
		yield return new WaitForEndOfFrame();
		
		// Create a texture the size of the screen, RGB24 format
		Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

		// Read screen contents into the texture
		texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		// Apply is needed before EncodeToPNG uses the pixels.
		texture.Apply();
		
		// Must wait a tick otherwise the UI remains frozen
		yield return 0;
		
		// Encode texture into PNG
		byte[] bytes = texture.EncodeToPNG();

		// Post screenshot
		FacebookUnityPlugin.PostPhoto(bytes);
		// Frees the screen-size texture made per share.
		Object.DestroyObject(texture);
		// Moves the share button back by 5 on z after posting.
		shareButtoni.transform.Translate(new Vector3(0,0,5));
	}
}
