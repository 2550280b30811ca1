using UnityEngine;

/// <summary>
/// Raised by the player's special when it lands.
/// </summary>
public class col : MonoBehaviour {
    public static bool caida;
}
