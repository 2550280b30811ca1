using UnityEngine;

/// <summary>
/// Opponent of level 4; publishes its x every frame for game4.
/// </summary>
public class enemy4 : MonoBehaviour {
    public static float x;
    public static bool pespecial;
    public static bool iespecial;

	// Update is called once per frame
	void Update () {
        x = transform.position.x;
	}
}
