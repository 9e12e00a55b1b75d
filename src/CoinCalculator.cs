/*
 * Counts coins picked up by collision, adding 1 for Coin1 and 10 for Coin10. It shows the total on
 * coinText each frame and raises the airplane's speeds after each pickup.
 */
using UnityEngine;

public class CoinCalculator : MonoBehaviour {
	
	public Transform airplane;
	public TextMesh coinText;
	public int coins;

	void Start () {
		// The stored value is zeroed before it is read, so every scene start begins at 0 coins.
		PlayerPrefs.SetInt("Coins", 0);				
		coins = PlayerPrefs.GetInt ("Coins");
		coinText.text = string.Empty + coins;
	}

	void OnCollisionEnter (Collision col) {
		AirplaneDriver airplaneDriver = airplane.gameObject.GetComponent<AirplaneDriver>();
		if (col.collider.name == "Coin1") {
			coins++;
			coinText.text = string.Empty + coins;
			airplaneDriver.increaseSpeed (0.03f,0.03f);
		}
		if (col.collider.name == "Coin10") {
			coins += 10;
			coinText.text = string.Empty + coins;
			airplaneDriver.increaseSpeed (0.04f,0.04f);
		}
	}
	void Update () {
		coinText.text = string.Empty + coins;
	}

	public int Coins
	{
		get {
			return coins;
		}
		set {
			coins = value;
		}
	}
}
