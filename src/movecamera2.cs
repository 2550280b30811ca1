using UnityEngine;

/// <summary>
/// Raised when the player's close camera is taken.
/// </summary>
public class movecamera2 : MonoBehaviour {
    public static bool posicion;
}
