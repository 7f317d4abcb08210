using UnityEngine;

/// <summary>
/// The player's coins and gems, stored as "CoinTotal" and "GemTotal", and the coin multiplier from
/// the coin boosts owned.
/// </summary>
public class CoinManager : MonoBehaviour
{
	public static CoinManager instance;
	public int coinTotal, gemCount;
	public int coinMultiplier = 1;
	public bool coinPenalty;
	
	private void Awake()
	{
		instance = this;
	}
	
	private void Start()
	{
		coinTotal = PlayerPrefs.GetInt("CoinTotal");
		gemCount = PlayerPrefs.GetInt("GemTotal");
		CacheMultiplier();
		coinPenalty = !PlayerPrefs.HasKey("ProVersion");
	}
	
	/// <summary>
	/// The larger boost owned counts.
	/// </summary>
	public void CacheMultiplier()
	{
		if(PlayerPrefs.HasKey("TripleCoins"))
			coinMultiplier = 3;
		else if(PlayerPrefs.HasKey("DoubleCoins"))
			coinMultiplier = 2;
		else
			coinMultiplier = 1;
	}
}
