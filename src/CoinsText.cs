using UnityEngine;

using UnityEngine.UI;

public class CoinsText : MonoBehaviour {

	public Text CoinText;
	public static bool StartedTextTimer = false;

	public float TextTimer = 1;
	// Use this for initialization
	void Start () 
	{
		TextTimer = 1;
		StartedTextTimer = false;
		CoinText.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		//start text timer
		if (StuntCoins.StartTextTimer == true) 
		{
			CoinText.enabled = true;
			TextTimer -= Time.deltaTime;

			//spawn appropriate text
			if (StuntCoins.Add1500Coins == true)
			{
				CoinText.text = "+$1500";
				// Each flag is cleared once read; if several are set in one frame, the last check,
				// +$500, sets the text.
				StuntCoins.Add1500Coins = false;
			}
			if (StuntCoins.Add1000Coins == true)
			{
				CoinText.text = "+$1000";
				StuntCoins.Add1000Coins = false;
			}
			if (StuntCoins.Add500Coins == true)
			{
				CoinText.text = "+$500";
				StuntCoins.Add500Coins = false;
			}
		}
		// TextTimer starts at 1, so the label shows for about one second before hiding and
		// resetting.
		if (TextTimer <= 0) {
			// end timer
			StuntCoins.StartTextTimer = false;
			//turn text off
			CoinText.enabled = false;
			TextTimer = 1;

		}
	}


}
