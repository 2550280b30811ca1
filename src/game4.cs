/*
 * Keeps static fields shared across all scripts, and Update copies controlador4.x and enemy4.x
 * into xw and xe once per frame so other code can read both positions from one place.
 */
using UnityEngine;
using UnityEngine.UI;


public class game4 : MonoBehaviour {
    public static float xw;
    public static float xe;
    public static float vidaw1;
    public static float vidaw2;
    public static float vidaw3;
    public static float vidae1;
    public static float vidae2;
    public static float vidae3;
    public static float poder;
    public static int nivel;
    public static int round = 1;
    public static int palomitawarrio;
    public static int palomitaenemy;

    Text txt;
    public static string cadena = string.Empty;
    public static string mensaje = string.Empty;

    // Use this for initialization
    void Start () {
        txt = gameObject.GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        // These copies can lag by one frame if controlador4 or enemy4 changes x after this Update
        // runs.
        xw = controlador4.x;
        xe = enemy4.x;

    }
}
