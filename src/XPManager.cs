using UnityEngine;

/// <summary>
/// The active player's level, stored as "Level_" plus the player name, and the XP multiplier from
/// the XP boosts owned.
/// </summary>
public class XPManager : MonoBehaviour
{
	public static XPManager instance;
	public int level;
	public int xpMultiplier = 1;
	public bool xpPenalty;
	
	private void Awake()
	{
		instance = this;
	}
	
	private void Start()
	{
		CachePlayerLevel();
		XPMod();
		xpPenalty = !PlayerPrefs.HasKey("ProVersion");
	}
	
	public void CachePlayerLevel()
	{
		level = PlayerPrefs.GetInt("Level_" + GameManager.instance.activePlayer);
	}
	
	/// <summary>
	/// The largest boost owned counts.
	/// </summary>
	public void XPMod()
	{
		if(PlayerPrefs.HasKey("XPMod10"))
			xpMultiplier = 10;
		else if(PlayerPrefs.HasKey("XPMod5"))
			xpMultiplier = 5;
		else if(PlayerPrefs.HasKey("XPMod3"))
			xpMultiplier = 3;
		else if(PlayerPrefs.HasKey("XPMod2"))
			xpMultiplier = 2;
		else
			xpMultiplier = 1;
	}
}
