using UnityEngine;

/// <summary>
/// The rage meter, filled by the rage orbs the player collects.
/// </summary>
public class RageManager : MonoBehaviour
{
	public static RageManager instance;
	public int rage;
	
	private void Awake()
	{
		instance = this;
	}
	
	public void AddRage()
	{
		rage++;
	}
}
