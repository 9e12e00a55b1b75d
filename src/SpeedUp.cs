/*
 * Speed-up button. Each frame it reads the airplane's coin count. It shows the button, at z = -4,
 * only when the coins cover saCoinsPerSpeedUp and both airplane speeds are under their caps;
 * otherwise it hides the button at z = 2. Releasing spends the coins and raises both airplane
 * speeds by 0.03.
 */
using UnityEngine;

public class SpeedUp : MonoBehaviour {
	
	public 	Transform	airplane;
	private	int 		coins;
	public 	int 		saCoinsPerSpeedUp;
	
	
	// Use this for initialization
	void Start () {
		CoinCalculator coinCalculator	=	airplane.gameObject.GetComponent<CoinCalculator>();
		coins					=	coinCalculator.coins;
	}
	
	// Update is called once per frame
	void Update () {
		CoinCalculator coinCalculator	=	airplane.gameObject.GetComponent<CoinCalculator>();
		coins					=	coinCalculator.coins;
		AirplaneDriver airplaneDriver	=	airplane.gameObject.GetComponent<AirplaneDriver>();
		if(coins >= saCoinsPerSpeedUp && airplaneDriver.upSpeed <= 5.5f && airplaneDriver.downSpeed <= 6.0f)
		{
			// The z value alone shows or hides the button; x and y stay fixed.
			transform.position	=	new Vector3(-6.083891f,-3.754502f,-4);
		}else{
			transform.position	=	new Vector3(-6.083891f,-3.754502f,2);
		}
	}
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		CoinCalculator coinCalculator	=	airplane.gameObject.GetComponent<CoinCalculator>();
		AirplaneDriver airplaneDriver	=	airplane.gameObject.GetComponent<AirplaneDriver>();
		// Uses the count cached by the last Update and skips the speed caps. With
		// saCoinsPerSpeedUp = 5 and 12 coins, one release leaves 7.
		if(coins >= saCoinsPerSpeedUp)
		{
			coinCalculator.coins	=	coinCalculator.coins - saCoinsPerSpeedUp;
			airplaneDriver.increaseSpeed(0.03f,0.03f);
		}
	}
	
	void OnMouseDown()
	{
		if(coins >= saCoinsPerSpeedUp)
		{
			renderer.material.color = Color.gray;
		
			// This press offset lasts only until the next Update resets the position.
			transform.Translate(new Vector3(0,0,-6));
		}
	}
	
}
