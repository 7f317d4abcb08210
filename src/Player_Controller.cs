using UnityEngine;

/// <summary>
/// The running player's state, speed and the animations of both characters.
/// </summary>
public class Player_Controller : MonoBehaviour
{
	public static Player_Controller instance;
	public bool canTrackSpeed = true;
	public bool fall_off_cliff;
	public float running_speed;
	public string state;
	public Animation sting, lioness, lionessShadow;
	
	private void Awake()
	{
		instance = this;
	}
}
