/*
 * Game-over screen that reads the saved Score and Coins and counts the coins into the score one at
 * a time. Update copies both running totals to their text meshes every frame. After counting, it
 * stores the result as HighScore only if it beats the saved value.
 */
using UnityEngine;
using System.Collections;

public class GameOverAnimation : MonoBehaviour {

	public	Transform	newHighScore;
	public	AudioClip	highScoreSound;
	public	TextMesh	scoreTxt;
	private	int	scores;
	private int	coins;
	public	TextMesh	coinTxt;
	private	int coinsNum;
	
	// Use this for initialization
	void Start () {
		scores			=	PlayerPrefs.GetInt("Score");
		coins			=	PlayerPrefs.GetInt("Coins");
		coinsNum		=	0;
		StartCoroutine(Animacioni());
	}
	
	// Update is called once per frame
	void Update () {
		scoreTxt.text		=	"" + scores;
		coinTxt.text 		=	"" + coinsNum ;
	}
	
	IEnumerator Animacioni()
	{
		yield return new WaitForSeconds(0.3f);
		// Spreads the count over about one second. With 20 coins each tick waits 0.05 s and adds 1
		// to scores and to coinsNum. With 0 coins the loop is skipped.
		float delay = 1f/coins;
		while (coinsNum<coins) {
			yield return new WaitForSeconds(delay);
			scores++;
			coinsNum++;
		}
		int highScore	=	PlayerPrefs.GetInt("HighScore");
		if(scores > highScore)
		{
			audio.PlayOneShot(highScoreSound);
			newHighScore.particleEmitter.Emit(1);
			PlayerPrefs.SetInt("HighScore",scores);
		}
	}
	
}
