using UnityEngine;

/// <summary>
/// The run's score: canCount while it counts, endScore when the run ends.
/// </summary>
public class ScoreManager : MonoBehaviour
{
	public static ScoreManager instance;
	public bool canCount;
	public int endScore;
	
	private void Awake()
	{
		instance = this;
	}
}
