using UnityEngine;

/// <summary>
/// Holds the run's settings: the active player ("Sting" or "Lioness"), the tutorial flag and the
/// particle effect settings read by ParticleFXToggle.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public string activePlayer;
	public bool tutorial;
	public bool particleFX;
	public string[] particleFXGO;
	
	private void Awake()
	{
		instance = this;
	}
}
