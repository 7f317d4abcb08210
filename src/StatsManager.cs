using UnityEngine;

/// <summary>
/// Kill and swing counts: totalKills over all runs, killCount in the current run.
/// </summary>
public class StatsManager : MonoBehaviour
{
	public static StatsManager instance;
	public int totalKills, killCount, swingCount;
	
	private void Awake()
	{
		instance = this;
	}
}
