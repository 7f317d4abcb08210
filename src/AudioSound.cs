using UnityEngine;

/// <summary>
/// The menu and game sounds, played through the AudioSource on this object.
/// </summary>
public class AudioSound : MonoBehaviour
{
	public static AudioSound instance;
	public AudioClip coinsMenu, needMoreCoin, powerCollect, levelUp, enemyBlock;
	
	private void Awake()
	{
		instance = this;
	}
}
