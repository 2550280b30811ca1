// Example host: plays the engine's part for the scripts in src/. It builds the fight scene as the
// engine would load it, runs the frames, and plays the typed commands that stand for the player's
// touches and the physics' contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Fight
{
    GameObject[] cameras;
    FastControlsRenderer controls;
    public GameObject[] players;
    public GameObject[] opponents;

    List<GameObject> scene = new List<GameObject>();
    Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    /// <summary>
    /// Every static of the scripts and the engine as the game starts, taken before any script runs.
    /// </summary>
    static Dictionary<FieldInfo, object> opening = typeof(game).Assembly.GetExportedTypes().Concat(typeof(GameObject).Assembly.GetExportedTypes())
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).ToDictionary(field => field, field => field.GetValue(null));

    /// <summary>
    /// A fresh scene, as at a new start of the game: every static holds its opening value again.
    /// </summary>
    public Fight(int seed)
    {
        foreach (KeyValuePair<FieldInfo, object> field in opening)
        {
            field.Key.SetValue(null, field.Value);
        }
        UnityEngine.Object.copies.Clear();
        UnityEngine.Random.InitState(seed);

        cameras = new[] { Prefab("camara1"), Prefab("camara2"), Prefab("camara3") };
        prefabs["camera3"] = cameras[2];
        controls = Add<FastControlsRenderer>(0, 0);
        foreach (string name in new[] { "ButtonA", "ButtonB", "ButtonC", "ButtonD", "ButtonE", "ButtonF", "ButtonW", "izq", "der" })
        {
            controls.buttons.Add(new FastControls.Button { name = name });
        }
        Add<game>(0, 0);
        players = new[] { Add<controlador>(-10, -10, "FireBeamMobile").gameObject, Add<controlador2>(-10, -300, "FireBeamMobile").gameObject, Add<controlador3>(-10, -300, "FireBeamMobile").gameObject };
        opponents = new[] { Add<enemy>(10, -10, "RedPlasmaGunMobile").gameObject, Add<enemy2>(10, -300, "ElectricBeam").gameObject };
        Add<controlador4>(-10, -300);
        Add<enemy3>(10, -300);
        Add<enemy4>(10, -300);
        Add<game3>(0, 0).gameObject.AddComponent<Text>();
        Add<game4>(0, 0).gameObject.AddComponent<Text>();

        Send("Awake");
        Send("Start");
    }

    /// <summary>
    /// An object with its script, every field wired as the inspector would: the shared renderer and
    /// cameras, an Animation of its own, and a blank placeholder for each prefab, named after its
    /// field; spoder is named after the fighter's beam, which the scripts match on a hit.
    /// </summary>
    T Add<T>(float x, float z, string beam = null) where T : MonoBehaviour, new()
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        gameObject.transform.position = new Vector3(x, 0, z);
        T script = gameObject.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(Animation))
            {
                field.SetValue(script, gameObject.AddComponent<Animation>());
            }
            if (field.FieldType == typeof(FastControlsRenderer))
            {
                field.SetValue(script, controls);
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Prefab(field.Name == "spoder" ? beam : field.Name));
            }
        }
        scene.Add(gameObject);
        return script;
    }

    GameObject Prefab(string name)
    {
        if (!prefabs.ContainsKey(name))
        {
            prefabs[name] = new GameObject(name);
        }
        return prefabs[name];
    }

    void Send(string message)
    {
        foreach (GameObject gameObject in scene)
        {
            gameObject.SendMessage(message);
        }
    }

    public void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
        {
            Send("Update");
        }
    }

    public static bool OnPlane(GameObject fighter)
    {
        return fighter.transform.position.z == -10;
    }

    /// <summary>
    /// Plays one command: BUTTON [FRAMES], wait FRAMES, hit player NAME or hit enemy NAME. Gives
    /// the status line after it, or a line saying the command is unknown.
    /// </summary>
    public string Play(string line)
    {
        UnityEngine.Object.copies.Clear();
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        FastControls.Button button = words.Length > 0 ? controls.GetButtonByName(words[0]) : null;
        if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out frames))
        {
            Frames(frames);
        }
        else if (words.Length > 2 && words[0] == "hit" && (words[1] == "player" || words[1] == "enemy"))
        {
            GameObject fighter = (words[1] == "player" ? players : opponents).FirstOrDefault(OnPlane);
            fighter?.SendMessage("OnCollisionEnter", new Collision(new GameObject(string.Join(" ", words.Skip(2)))));
        }
        else if (button != null && (words.Length == 1 || words.Length == 2 && int.TryParse(words[1], out frames)))
        {
            button.isDown = true;
            Frames(frames);
            button.isDown = false;
        }
        else
        {
            return "unknown command: " + line;
        }
        return Status();
    }

    public string Status()
    {
        IEnumerable<string> clips = players.Concat(opponents).Where(OnPlane).Select(fighter => fighter.name + " " + fighter.GetComponent<Animation>().playing);
        IEnumerable<string> made = UnityEngine.Object.copies.GroupBy(copy => copy.name).Select(group => group.Count() > 1 ? group.Key + " x" + group.Count() : group.Key);
        return string.Format(CultureInfo.InvariantCulture,
            "form {0} vida {1} poder {2} ki {3} xw {4:0.##} | enemigo {5} lost {6} spent {7} xe {8:0.##} | {9} | camera {10} | mensaje \"{11}\" | scene {12} | made {13} | game3 {14:0.##} {15:0.##} | game4 {16:0.##} {17:0.##}",
            game.sayayin, game.vida, game.poder, game.ki, game.xw, game.enemigo, barravida2.vida2, barravida2.vida9, game.xe,
            string.Join(", ", clips), string.Join("+", cameras.Where(camera => camera.activeSelf).Select(camera => camera.name)), game.mensaje,
            SceneManager.requested < 0 ? "-" : SceneManager.requested.ToString(), made.Any() ? string.Join(", ", made) : "-",
            game3.xw, game3.xe, game4.xw, game4.xe);
    }
}
