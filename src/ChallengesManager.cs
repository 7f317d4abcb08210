using UnityEngine;

/// <summary>
/// Challenge progress: reviveCount is the number of revives.
/// </summary>
public class ChallengesManager : MonoBehaviour
{
	public static ChallengesManager instance;
	public int reviveCount;
	
	private void Awake()
	{
		instance = this;
	}
}
