using UnityEngine;

/// <summary>
/// Sits on the trolley; the shopping scene removes it on Awake.
/// </summary>
public class collider_trolly : MonoBehaviour
{
}
