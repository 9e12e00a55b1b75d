using UnityEngine;

/// <summary>
/// Shows the stored high score, 0 if none was ever saved.
/// </summary>
public class HighScoreNumber : MonoBehaviour {
	
	public	TextMesh	scoreText;
	// Use this for initialization
	void Start () {
		scoreText.text	=	"" + PlayerPrefs.GetInt("HighScore");
	}
	
}
