using UnityEngine;

/// <summary>
/// Spawns a track section's pickups and obstacles; invincibleCollider is the section's collider
/// that fades while the player is invincible.
/// </summary>
public class SpawnAssets : MonoBehaviour
{
	public Collider invincibleCollider;
}
