/*
 * Keeps the in-game score on the object it sits on and shows it in scoreText. Start resets the
 * saved Score to 0. A collision with a flag adds points, and every recognised flag or coin
 * collision also calls increaseSpeed(0.25) on the PengeseDriver attached to pengesa.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public	Transform	pengesa;
	public	int score;
	public int	saPike;
	public TextMesh scoreText;
	
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Score",0);
		scoreText.text	=	""+score;
	}
	
	void OnCollisionEnter(Collision col)
	{
	    // pengesa must carry a PengeseDriver.
	    PengeseDriver pengeseDriver	=	pengesa.gameObject.GetComponent<PengeseDriver>();
		if(col.collider.name == "Flamur")
		{
			score	+=	saPike;
			scoreText.text	=	""+score;
			pengeseDriver.increaseSpeed(0.25f);
		}
		
		if(col.collider.name == "Flamur1")
		{
			score	+=	saPike;
			scoreText.text	=	""+score;
			pengeseDriver.increaseSpeed(0.25f);
		}
		
		if(col.collider.name == "Flamur2")
		{
			// Unlike the other flags, this one always adds 50. With saPike = 10, hitting Flamur
			// and then Flamur2 gives 60.
			score	+=	50;
			scoreText.text	=	""+score;
			pengeseDriver.increaseSpeed(0.25f);
		}
		// Coins award no points here; they only raise the speed.
		if(col.collider.name == "Coin1")
		{
			pengeseDriver.increaseSpeed(0.25f);
		}
		
		if(col.collider.name == "Coin10")
		{
			pengeseDriver.increaseSpeed(0.25f);
		}
	}
	
	public int Scores
	{
		set{ score = value; }
		get { return score; }
	}
}
