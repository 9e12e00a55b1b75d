/*
 * Coin cash-in button. Every frame it reads the saved Coins and shows the button at z = -2 only
 * while there are coins; otherwise it moves it to z = 0. Releasing turns the coins into bonus
 * points.
 */
using UnityEngine;

public class UseCoins : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		int coins = PlayerPrefs.GetInt("Coins");
		if(coins > 0)
		{
			transform.position	=	new Vector3(-3.2f,-0.15f,-2);
		}else{
			transform.position	=	new Vector3(-3.2f,-0.15f,0);
		}
	}
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		int coins		= PlayerPrefs.GetInt("Coins");
		// Each coin is worth 2 points: with 7 coins and a score of 100, the saved Score becomes
		// 114 and Coins becomes 0.
		int	bonus		= coins*2;
		int score		= PlayerPrefs.GetInt("Score");
		int newScore	= score+bonus;
		PlayerPrefs.SetInt("Score",newScore);
		PlayerPrefs.SetInt("Coins",0);
		// HighScore is updated only when the new score exceeds it.
		if(PlayerPrefs.GetInt("Score")>PlayerPrefs.GetInt("HighScore"))
		{
			PlayerPrefs.SetInt("HighScore",PlayerPrefs.GetInt("Score"));
		}
	}
	
	void OnMouseDown()
	{
		renderer.material.color = Color.gray;		
	}
}
