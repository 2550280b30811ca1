using UnityEngine;

/// <summary>
/// Opponent 5; the players read and clear its special flags.
/// </summary>
public class enemy5 : MonoBehaviour {
    public static bool pespecial;
    public static bool iespecial;
}
