using UnityEngine;

/// <summary>
/// Player of level 4; publishes its x every frame for game4.
/// </summary>
public class controlador4 : MonoBehaviour {
    public static float x;

	// Update is called once per frame
	void Update () {
        x = transform.position.x;
	}
}
