using UnityEngine;

/// <summary>
/// Opponent 6; the players read and clear its special flags.
/// </summary>
public class enemy6 : MonoBehaviour {
    public static bool pespecial;
    public static bool iespecial;
}
