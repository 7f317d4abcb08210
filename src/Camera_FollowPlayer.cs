using UnityEngine;

/// <summary>
/// The camera that follows the running player; disabled when the player dies.
/// </summary>
public class Camera_FollowPlayer : MonoBehaviour
{
	public static Camera_FollowPlayer instance;
	
	private void Awake()
	{
		instance = this;
	}
}
