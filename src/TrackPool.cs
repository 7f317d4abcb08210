using UnityEngine;

/// <summary>
/// The track sections of each level; Frozen stops the track, RealLevel is the level being run.
/// </summary>
public class TrackPool : MonoBehaviour
{
	public static TrackPool instance;
	public bool Frozen;
	public int RealLevel;
	public Level[] Levels;
	
	[System.Serializable]
	public class Level
	{
		public PiecePrefab[] Sections;
	}
	
	private void Awake()
	{
		instance = this;
	}
}
