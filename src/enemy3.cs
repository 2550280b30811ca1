using UnityEngine;

/// <summary>
/// Opponent of level 3; publishes its x every frame for game3.
/// </summary>
public class enemy3 : MonoBehaviour {
    public static float x;
    public static bool pespecial;
    public static bool iespecial;

	// Update is called once per frame
	void Update () {
        x = transform.position.x;
	}
}
