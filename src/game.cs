using UnityEngine;

/// <summary>
/// Shared state of the main fight in static fields, read and written by every fighter by class name.
/// A fight opens with form 1 against opponent 1.
/// </summary>
public class game : MonoBehaviour {
    public static float xw;
    public static float xe;
    public static float vida;
    public static float poder;
    /// <summary>
    /// Charge count; the form changes past 500 and past 1000.
    /// </summary>
    public static int ki;
    public static int sayayin = 1;
    public static int enemigo = 1;
    public static bool anuncio;
    public static bool activasayayin;
    public static bool activaenemigo;
    public static string cadena = string.Empty;
    public static string mensaje = string.Empty;
}
