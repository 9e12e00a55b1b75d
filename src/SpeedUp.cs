using UnityEngine;

/// <summary>
/// Speed-up button that shows only when enough coins exist and the plane is below its speed caps.
/// </summary>
public class SpeedUp : MonoBehaviour {
	
	public 	Transform	airplane;
	private	int 		coins;
	public 	int 		saCoinsPerSpeedUp;
	
	
	// Use this for initialization
	void Start () {
		CoinCalculator mburoja	=	airplane.gameObject.GetComponent<CoinCalculator>();
		coins					=	mburoja.coins;
	}
	
	// Update is called once per frame
	void Update () {
		CoinCalculator mburoja	=	airplane.gameObject.GetComponent<CoinCalculator>();
		coins					=	mburoja.coins;
		AirplaneDriver p		=	airplane.gameObject.GetComponent<AirplaneDriver>();
		float	x				=	p.upSpeed;
		float	y				=	p.downSpeed;
		// Caps 5.5 and 6.0: with the 0.03 steps below, the button hides once either speed passes
		// its cap.
		if(coins >= saCoinsPerSpeedUp && x <= 5.5f && y <= 6.0f)
		{
			// z -4 puts the button in front, z 2 behind, so it is hidden.
			transform.position	=	new Vector3(-6.083891f,-3.754502f,-4);
		}else{
			transform.position	=	new Vector3(-6.083891f,-3.754502f,2);
		}
	}
	
	void OnMouseUp()
	{
		renderer.material.color = Color.white;
		CoinCalculator mburoja	=	airplane.gameObject.GetComponent<CoinCalculator>();
		AirplaneDriver p		=	airplane.gameObject.GetComponent<AirplaneDriver>();
		// Uses the coins value read in the last Update, not a fresh read.
		if(coins >= saCoinsPerSpeedUp)
		{
			mburoja.coins	=	mburoja.coins - saCoinsPerSpeedUp;
			p.increaseSpeed(0.03f,0.03f);
		}
	}
	
	void OnMouseDown()
	{
		if(coins >= saCoinsPerSpeedUp)
		{
			renderer.material.color = Color.gray;
		
			// Moves the button by -6 on z; Update puts it back to -4 next frame.
			transform.Translate(new Vector3(0,0,-6));
		}
	}
	
}
