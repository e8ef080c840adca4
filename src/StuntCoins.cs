using UnityEngine;

/// <summary>
/// Flags a stunt's award for CoinsText to show.
/// </summary>
public class StuntCoins : MonoBehaviour {

	public static bool StartTextTimer = false;
	public static bool Add1500Coins = false;
	public static bool Add1000Coins = false;
	public static bool Add500Coins = false;
}
