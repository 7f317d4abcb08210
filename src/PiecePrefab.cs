using UnityEngine;

/// <summary>
/// One section of track, pooled by TrackPool.
/// </summary>
public class PiecePrefab : MonoBehaviour
{
}
