using UnityEngine;

/// <summary>
/// Bar values kept in step with the fighters: vida and vida3 are the player's health and energy,
/// vida2 and vida9 the health the opponent lost and the energy it spent.
/// </summary>
public class barravida2 : MonoBehaviour {
    public static float vida;
    public static float vida2;
    public static float vida3;
    public static float vida9;
    public static float vidadec;
    public static float energiadec;
}
