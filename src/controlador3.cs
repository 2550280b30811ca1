/*
 * Runs one player fighter whose game logic is active only while game.sayayin is 3. Awake looks up
 * eight on-screen buttons, and Start resets every flag, every timer and the shared statics, such
 * as game.vida, game.poder and barravida2. OnCollisionEnter handles the opponent's hits by object
 * name: it subtracts damage looked up from game.enemigo, cancels any attack and sets a stun or
 * knockdown flag. Update advances the timer behind each flag and clears the flag when time runs
 * out, spawns effects at set delays, reads the buttons to move, charge, block or attack, and
 * publishes the player's x. Once game.vida is not above 0, it plays the death animation and loads
 * another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using FastControls;

/// <summary>
/// Each action follows the same pattern: a bool flag and a float timer that Update grows by
/// Time.deltaTime. While ataque, ataque2, ataque3, ataque4, golpeado or caido is set, movement and
/// the other buttons are refused.
/// </summary>
public class controlador3 : MonoBehaviour
{
    /// <summary>
    /// Must be assigned. Update reads isDown on every button field with no null check, so a missing
    /// renderer leaves the buttons null and the first frame in mode 3 fails.
    /// </summary>
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    /// <summary>
    /// camara1, camara2 and camera3 are switched as a set, and each switch leaves exactly one of
    /// them active. camera3 is used only while the A-button special starts.
    /// </summary>
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camera3;
    /// <summary>
    /// Prefabs spawned at the player's position, always at a fixed z near -10. The private fields
    /// named with a leading p hold the spawned instances so that a timer can later pass them to
    /// Destroy.
    /// </summary>
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;
    public GameObject spoder3;
    public GameObject sla2;
    public GameObject spoder4;
    public GameObject sevo;
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pecubriendo;
    private GameObject pcaido;
    private GameObject psla;
    private GameObject pspoder3;
    private GameObject pspoder4;
    private GameObject psla2;
    private GameObject pevo;
    private Vector2 PosicionInicial;
    [SerializeField]
    private float SwipMinY = 0f;
    [SerializeField]
    private float SwipMinX = 0f;
    private bool ataque;
    private float tiempoataque = 0f;
    /// <summary>
    /// Static, so there is one value per program, not one per instance. Update writes x from the
    /// player's position each frame while alive and uses it for the movement and knockback bounds.
    /// y and z are never written here.
    /// </summary>
    public static float x = 0;
    public static float y = 0;
    public static float z = 0;
    private int golpe = 1;
    private int palomita;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;
    /// <summary>
    /// golpeado is a 0.3 s stun after a melee hit. caido is a 1.7 s knockdown after a beam or an
    /// opponent special. Both block movement and attacks, and a set caido also makes
    /// OnCollisionEnter ignore further hits.
    /// </summary>
    private bool golpeado;
    private float tiempogolpeado = 0f;
    private float tiempocaido = 0f;
    private bool caido;
    private bool corriendo;
    /// <summary>
    /// cubrido is the 1 s block window set by button E. Melee collisions test it, and beam
    /// collisions do not.
    /// </summary>
    private bool cubriendo;
    private bool cubrido;
    /// <summary>
    /// One timer shared by bspuño, bsespada and bpspatada. Each set flag adds deltaTime to it in
    /// the same frame, and whichever branch passes 1 s first resets it to 0 for all of them.
    /// </summary>
    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    private float tiempopoder = 0f;
    private float tiempoperder = 0f;
    /// <summary>
    /// perdio is set by the death branch and read at the top of Update. pespecial is raised midway
    /// through the A-button special. Both are static so that other scripts can see them, which is
    /// why Start lowers them on every scene load.
    /// </summary>
    public static bool perdio;
    public static bool pespecial;
    private bool slah;
    private bool slah2;
    private float tiempogolpe = 0f;
    private float tiempogolpe2 = 0f;
    private bool ataque2;
    private bool ataque3;
    private bool ataque4;
    private float tiempoa1 = 0f;
    private float tiempoa2 = 0f;
    private float tiempoa3 = 0f;
    private float tiempoa4 = 0f;
    private bool sl;
    private bool sl2;
    /// <summary>
    /// bmover triggers the knockback drift after a beam hit, and tiempomover ends it after 1 s.
    /// </summary>
    private bool bmover;
    private float tiempomover = 0f;
    private bool sncaido;
    /// <summary>
    /// Static. True from the press of the A-button special until its 2.1 s end.
    /// </summary>
    public static bool iespecial;
    private Button mButtonA = null;
    private Button mButtonB = null;
    private Button mButtonC = null;
    private Button mButtonD = null;
    private Button mButtonE = null;
    private Button mButtonF = null;
    private Button mizq = null;
    private Button mder = null;
    /// <summary>
    /// One-shot guards for the 0.1 s and 1.4 s stages of ataque3, so that each stage fires on only
    /// one frame.
    /// </summary>
    private bool ps2;
    private bool ps3;
    private float tiempocubrio;
    private bool ganado;
    /// <summary>
    /// Stops the F-button shot from spawning again on every frame after the 0.5 s mark. It is
    /// cleared when ataque2 ends or is cut short.
    /// </summary>
    private bool poderlanzado;
    /// <summary>
    /// ki is a 0.5 s window opened by holding C. While it is set, the idle block in Update is
    /// skipped so the charge animation isn't replaced by the idle one, and no new charge effect is
    /// spawned.
    /// </summary>
    private bool ki;
    private float tiempoki;
    /// <summary>
    /// Guards the one-time placement at game.xw when mode 3 begins. It is not reset in Start, so
    /// the placement happens once per instance.
    /// </summary>
    private bool activado;

    /// <summary>
    /// Looks the buttons up by the names they carry in the renderer. Awake runs before Start and
    /// Update, so the fields are filled before the first frame reads them.
    /// </summary>
    void Awake()
    {
        if (fastControlsRenderer != null)
        {
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
            mizq = fastControlsRenderer.GetButtonByName("izq");
            mder = fastControlsRenderer.GetButtonByName("der");
        }
    }
    /// <summary>
    /// Static fields keep their values across scene loads, so every shared value is set here
    /// explicitly. Otherwise a new match would inherit the previous round's health, energy or loss
    /// flag.
    /// </summary>
    void Start()
    {
        camera3.SetActive(false);
        camara1.SetActive(false);
        camara2.SetActive(true);
        ki = false;
        tiempoki = 0f;
        pespecial = false;
        iespecial = false;
        poderlanzado = false;
        ps2 = false;
        ps3 = false;
        game.cadena = string.Empty;
        ganado = false;
        tiempocubrio = 0f;
        sncaido = false;
        bmover = false;
        tiempomover = 0f;
        tiempogolpe2 = 0f;
        slah2 = false;
        sl2 = false;
        sl = false;
        ataque = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        pespecial = false;
        // The bar values mirror the game values: barravida2.vida follows game.vida from 300, and
        // barravida2.vida3 follows game.poder from 256. Every damage, cost or charge step below
        // changes both by the same amount so they stay equal.
        barravida2.vida = 300;
        barravida2.vida2 = 0;
        barravida2.vida3 = 256;
        barravida2.vidadec = 0;
        corriendo = false;
        golpe = 1;
        caido = false;
        golpeado = false;
        cubriendo = false;
        cubrido = false;
        tiempoperder = 0f;
        game.vida = 300;
        game.poder = 256f;
        tiemposonidos = 0f;
        tiempopoder = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoataque = 0f;
        perdio = false;
    }

    /// <summary>
    /// Picks the hit type by comparing the colliding object's name. Beam names end in "(Clone)"
    /// because they are instances spawned at runtime. Every branch requires caido and ataque3 to be
    /// false, so a knocked-down player, or one inside the A-button special, takes no collision
    /// damage.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // Melee hit: clears all four attack flags, so any attack in progress is interrupted, and
        // starts the 0.3 s golpeado stun.
        if (collision.gameObject.name == "mano1" && caido == false && cubrido == false && ataque3 == false)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|combo_1_hit");
            golpeado = true;
            // Spawns the small blood effect one unit above the player.
            this.pSangrepokita = Instantiate(this.Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10), Sangrepokita.transform.rotation);
            // Damage depends on which opponent is fighting. For example, with game.enemigo 6 both
            // game.vida and barravida2.vida drop by 8, so 300 becomes 292. A game.enemigo outside
            // 1 to 6 plays the reaction but subtracts nothing.
            if (game.enemigo == 1)
            {
                game.vida -= 2;
                barravida2.vida -= 2;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 2;
                barravida2.vida -= 2;
            }
            if (game.enemigo == 3)
            { 
                game.vida -= 3;
                barravida2.vida -= 3;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 3;
                barravida2.vida -= 3;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 8;
                barravida2.vida -= 8;
            }
        }
        if (collision.gameObject.name == "mano2" && caido == false && cubrido == false && ataque3 == false)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|combo_1_hit");
            golpeado = true;
            this.pSangrepokita = Instantiate(this.Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10), Sangrepokita.transform.rotation);
            if (game.enemigo == 1)
            {
                game.vida -= 2;
                barravida2.vida -= 2;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 2;
                barravida2.vida -= 2;
            }
            if (game.enemigo == 3)
            {
                game.vida -= 3;
                barravida2.vida -= 3;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 3;
                barravida2.vida -= 3;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 8;
                barravida2.vida -= 8;
            }
        }
        // A kick hits harder than the hand hits: 5 against the first four opponents, 10 against
        // opponent 5 and 15 against opponent 6.
        if (collision.gameObject.name == "pie" && caido == false && cubrido == false && ataque3 == false)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|combo_1_hit");
            golpeado = true;
            this.pSangrepokita = Instantiate(this.Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10), Sangrepokita.transform.rotation);
            if (game.enemigo == 1)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 3)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 5;
                barravida2.vida -= 5;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 10;
                barravida2.vida -= 10;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 15;
                barravida2.vida -= 15;
            }
        }
        // Beam hit: there is no cubrido test, so blocking does not stop it. The view switches to
        // camara1, the player is knocked down through caido, and the knockback drift starts.
        if (collision.gameObject.name == "RedPlasmaGunMobile(Clone)" && caido == false && ataque3 == false)
        {
            camera3.SetActive(false);
            camara1.SetActive(true);
            camara2.SetActive(false);
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_beam_push");
            caido = true;
            if (game.enemigo == 1)
            {
                game.vida -= 20;
                barravida2.vida -= 20;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 3)
            {
                game.vida -= 50;
                barravida2.vida -= 50;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 40;
                barravida2.vida -= 40;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 50;
                barravida2.vida -= 50;
            }
            // Update then moves the player 0.6 units left each frame for about 1 s.
            bmover = true;
        }
        // Same reaction as the plasma shot. Only opponent 3 differs, at 40 instead of 50.
        if (collision.gameObject.name == "ElectricBeam(Clone)" && caido == false && ataque3 == false)
        {
            camera3.SetActive(false);
            camara1.SetActive(true);
            camara2.SetActive(false);
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_beam_push");
            caido = true;
            if (game.enemigo == 1)
            {
                game.vida -= 20;
                barravida2.vida -= 20;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 3)
            {
                game.vida -= 40;
                barravida2.vida -= 40;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 40;
                barravida2.vida -= 40;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 50;
                barravida2.vida -= 50;
            }
            bmover = true;
        }
        // Same damage table as the electric beam.
        if (collision.gameObject.name == "PhotonShotMobile(Clone)" && caido == false && ataque3 == false)
        {
            camera3.SetActive(false);
            camara1.SetActive(true);
            camara2.SetActive(false);
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            golpeado = false;
            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_beam_push");
            caido = true;
            if (game.enemigo == 1)
            {
                game.vida -= 20;
                barravida2.vida -= 20;
            }
            if (game.enemigo == 2)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 3)
            {
                game.vida -= 40;
                barravida2.vida -= 40;
            }
            if (game.enemigo == 4)
            {
                game.vida -= 30;
                barravida2.vida -= 30;
            }
            if (game.enemigo == 5)
            {
                game.vida -= 40;
                barravida2.vida -= 40;
            }
            if (game.enemigo == 6)
            {
                game.vida -= 50;
                barravida2.vida -= 50;
            }
            bmover = true;
        }
    }
    // Update is called once per frame
    void Update()
    {

     
        // Keeps a defeated player pushed back to z -50 on every frame. Because perdio is static
        // and set by the death branch below, this runs on the frames after death until the scene
        // changes.
        if(controlador3.perdio == true)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -50);
        }
        // On the first frame of mode 3, puts the player at game.xw, keeps the current y and sets z
        // to -10. It also lowers game.activasayayin.
        if (game.sayayin == 3 && activado == false)
        {
            this.transform.position = new Vector3(game.xw, this.transform.position.y, -10);
            game.activasayayin = false;
            activado = true;
        }

        if (game.sayayin == 3)
        {
            // Damage can take game.vida below 0 in one hit, for example 5 minus 8 gives -3, so the
            // else branch handles any value of 0 or less.
            if (game.vida > 0)
            {
                // Publishes the current x for the statics and the bounds checks below. The checks
                // in this frame use this value, taken before any move made later in the same
                // frame.
                controlador3.x = this.transform.position.x;
                game.xw = this.transform.position.x;
                // Cleans up spawned effects: each set flag destroys its instance once the shared
                // timer passes 1 s.
                if (bspuño == true)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;

                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0f;
                    }
                }
                // Ends the block window 1 s after button E was pressed. Holding E keeps setting
                // cubrido but does not reset the timer.
                if (cubrido == true)
                {
                    tiempocubrio = tiempocubrio + 1f * Time.deltaTime;

                    if (tiempocubrio > 1f)
                    {
                        cubrido = false;

                        tiempocubrio = 0f;
                    }
                }
                if (bsespada == true)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;

                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0f;
                    }
                }
                if (slah2 == true)
                {
                    tiempogolpe2 = tiempogolpe2 + 1f * Time.deltaTime;

                    if (tiempogolpe2 > .2f && sl2 == false)
                    {
                        this.psla2 = Instantiate(this.sla2, new Vector3(this.transform.position.x, this.transform.position.y + 2f, -10f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe2 > 1f)
                    {
                        tiempogolpe2 = 0f;
                        slah2 = false;
                        sl2 = false;
                    }
                }
                // Spawns sla once, 0.2 s after slah is set; sl keeps it to one spawn. At 1 s both
                // flags and the timer are cleared.
                if (slah == true)
                {
                    tiempogolpe = tiempogolpe + 1f * Time.deltaTime;

                    if (tiempogolpe > .2f && sl == false)
                    {
                        this.psla = Instantiate(this.sla, new Vector3(this.transform.position.x + .5f, this.transform.position.y + 1f, -10.5f), sla.transform.rotation);
                        sl = true;
                    }
                    if (tiempogolpe > 1f)
                    {
                        tiempogolpe = 0f;
                        slah = false;
                        sl = false;
                    }
                }
                if (bpspatada == true)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;

                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0f;
                    }
                }
                // An opponent special is signalled by a static flag on that opponent's script.
                // Lowering all six flags right after applying the damage makes each special hurt
                // only once. For example, against opponent 4 it costs 60, so 300 becomes 240.
                if (enemy.pespecial == true || enemy2.pespecial == true || enemy3.pespecial == true || enemy4.pespecial == true || enemy5.pespecial == true || enemy6.pespecial == true)
                {
                    if (game.enemigo == 1)
                    {
                        game.vida -= 25;
                        barravida2.vida -= 25;
                    }
                    if (game.enemigo == 2)
                    {
                        game.vida -= 35;
                        barravida2.vida -= 35;
                    }
                    if (game.enemigo == 3)
                    {
                        game.vida -= 40;
                        barravida2.vida -= 40;
                    }
                    if (game.enemigo == 4)
                    {
                        game.vida -= 60;
                        barravida2.vida -= 60;
                    }
                    if (game.enemigo == 5)
                    {
                        game.vida -= 60;
                        barravida2.vida -= 60;
                    }
                    if (game.enemigo == 6)
                    {
                        game.vida -= 70;
                        barravida2.vida -= 70;
                    }
                    // Setting caido starts the knockdown timer below and blocks input until it
                    // clears.
                    anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|lay_ground_recover");
                    caido = true;
                    enemy.pespecial = false;
                    enemy2.pespecial = false;
                    enemy3.pespecial = false;
                    enemy4.pespecial = false;
                    enemy5.pespecial = false;
                    enemy6.pespecial = false;
                }


                // The drift is a fixed 0.6 units per frame, not scaled by deltaTime, so its
                // distance over the 1 s depends on the frame rate. It stops moving once x is at or
                // below -241, while the timer still runs to 1 s.
                if (bmover == true)
                {
                    tiempomover = tiempomover + 1f * Time.deltaTime;

                    if (controlador3.x > -241f)
                    {
                        this.transform.position = new Vector3(this.transform.position.x - .6f, this.transform.position.y, this.transform.position.z);

                    }
                    if (tiempomover > 1f)
                    {
                        bmover = false;
                        tiempomover = 0f;
                    }

                }


                // At 1.2 s spawns scaido once, 2 units to the right, with sncaido guarding the
                // spawn. At 1.7 s it lowers every opponent's iespecial, destroys that instance and
                // ends both the knockdown and the stun.
                if (caido == true)
                {
                    tiempocaido = tiempocaido + 1f * Time.deltaTime;
                    if (tiempocaido > 1.2f && sncaido == false)
                    {

                        this.pcaido = Instantiate(this.scaido, new Vector3(this.transform.position.x + 2f, this.transform.position.y, -10f), sespada.transform.rotation);
                        sncaido = true;

                    }
                    if (tiempocaido > 1.7f)
                    {

                        enemy.iespecial = false;
                        enemy2.iespecial = false;
                        enemy3.iespecial = false;
                        enemy4.iespecial = false;
                        enemy5.iespecial = false;
                        enemy6.iespecial = false;
                        Destroy(pcaido);
                        caido = false;
                        golpeado = false;

                        tiempocaido = 0f;
                        sncaido = false;
                    }
                }
                // Stun ends 0.3 s after a melee hit.
                if (golpeado == true)
                {
                    tiempogolpeado = tiempogolpeado + 1f * Time.deltaTime;

                    if (tiempogolpeado > .3f)
                    {
                        golpeado = false;

                        tiempogolpeado = 0f;
                    }
                }
                // F-button shot: the energy is paid at the 0.5 s mark, not at the press. For
                // example, game.poder 120 drops to 70. At 2 s the charge effect spawned at the
                // press is destroyed and the attack ends.
                if (ataque2 == true)
                {
                    tiempoa2 = tiempoa2 + 1f * Time.deltaTime;

                    if (tiempoa2 > .5f && poderlanzado == false)
                    {
                        this.pspoder = Instantiate(this.spoder, new Vector3(this.transform.position.x + 1f, this.transform.position.y + .2f, -10), spoder.transform.rotation);
                        // Setting bpspatada starts the shared 1 s timer, which later destroys
                        // whatever instance pspatada holds.
                        bpspatada = true;
                        game.poder -= 50;
                        barravida2.vida3 -= 50;
                        poderlanzado = true;
                    }
                    if (tiempoa2 > 2f)
                    {
                        Destroy(pspoder3);
                        ataque2 = false;
                        tiempoa2 = 0f;
                        poderlanzado = false;
                    }
                }
                else if (tiempoa2 > 0f)
                {
                    // A hit cut the attack short: its charge effect, timer and shot flag go too.
                    Destroy(pspoder3);
                    tiempoa2 = 0f;
                    poderlanzado = false;
                }
                // A-button special, in three timed stages: at 0.1 s it spawns spoder2 above and
                // ahead of the player; at 1.4 s it raises pespecial, pays 150 energy and sets
                // col.caida; at 2.1 s it spawns spoder4 and ends. For example, game.poder 200
                // drops to 50.
                if (ataque3 == true)
                {
                    tiempoa3 = tiempoa3 + 1f * Time.deltaTime;

                    if (tiempoa3 > .1f && ps2 == false)
                    {
                        this.pspoder2 = Instantiate(this.spoder2, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y + 3.5f, -10), spoder3.transform.rotation);


                        ps2 = true;
                    }
                    if (tiempoa3 > 1.4f && ps3 == false)
                    {
                        // The A-button special is refused while pespecial is true. The live
                        // opponent lowers it as it takes the hit.
                        pespecial = true;
                        game.poder -= 150;
                        barravida2.vida3 -= 150;

                        ps3 = true;
                        col.caida = true;
                    }
                    if (tiempoa3 > 2.1f)
                    {
                        this.pspoder4 = Instantiate(this.spoder4, new Vector3(this.transform.position.x + 2.5f, this.transform.position.y, -10), spoder3.transform.rotation);
                        ataque3 = false;
                        tiempoa3 = 0f;
                        ps2 = false;
                        ps3 = false;

                        iespecial = false;

                    }
                }
                // ataque4 from button D locks input for 1 s.
                if (ataque4 == true)
                {

                    tiempoa4 = tiempoa4 + 1f * Time.deltaTime;

                    if (tiempoa4 > 1f)
                    {
                        ataque4 = false;
                        tiempoa4 = 0f;
                    }
                }
                // ataque from button B locks input for 0.7 s.
                if (ataque == true)
                {
                    tiempoataque = tiempoataque + 1f * Time.deltaTime;

                    if (tiempoataque > .7f)
                    {
                        ataque = false;
                        tiempoataque = 0f;
                    }
                }
                // Idle handling, run only when no action flag is set. It keeps the player left of
                // game.xe and picks the camera from the gap to game.xe. With game.xe at 10: a
                // player past 10 is put at 8, and since 8 is not inside the zone between 8.2 and
                // 9.5, camara1 is used. A player at 8.5 gets camara2.
                if (ki == false)
                {
                    if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                    {
                        // Snaps back to two units short of game.xe if the player has moved past
                        // it.
                        if (controlador3.x > game.xe)
                        {
                            this.transform.position = new Vector3(game.xe - 2f, this.transform.position.y, this.transform.position.z);
                        }
                        //CAMARA EN ZONA FIJA 
                        if (controlador3.x > game.xe - 1.8f && controlador3.x < game.xe - .5f)
                        {
                            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_idle");
                            camera3.SetActive(false);
                            camara1.SetActive(false);
                            camara2.SetActive(true);
                            movecamera2.posicion = true;
                            corriendo = false;


                        }
                        else
                        {
                            anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_idle");
                            camera3.SetActive(false);
                            camara1.SetActive(true);
                            camara2.SetActive(false);
                        }
                    }
                }
                // Closes the charge window after 0.5 s. If C is still held, the next frame reopens
                // it and spawns a new charge effect, so holding C spawns one about every 0.5 s.
                if (ki == true)
                {
                    tiempoki = tiempoki + 1f * Time.deltaTime;

                    if (tiempoki > .5f)
                    {
                        ki = false;
                        tiempoki = 0f;
                    }
                }





                // Moves right 0.6 units per frame, not scaled by deltaTime, while x is more than
                // 1.5 short of game.xe. With game.xe at 10, a step from 8.4 lands at 9.0, inside
                // the camara2 zone.
                if (mder.isDown)
                {
                    if (controlador3.x < game.xe - 1.5f && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                    {
                        anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_forward");
                        this.transform.position = new Vector3(this.transform.position.x + .6f, this.transform.position.y, this.transform.position.z);
                        corriendo = true;
                    }
                }
                // The left limit for walking is -260, further out than the -241 limit that stops
                // the knockback drift.
                if (mizq.isDown)
                {
                    if (controlador3.x > -260 && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                    {
                        anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_backward");
                        this.transform.position = new Vector3(this.transform.position.x - .6f, this.transform.position.y, this.transform.position.z);
                        corriendo = true;
                    }
                }

                // Charging adds 1 energy per frame while held and stops adding at 256. For
                // example, 255 becomes 256 and then stays there. The charge animation is
                // cross-faded on every frame the button is down.
                if (mButtonC.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_powerup_charge");
                    if (ki == false)
                    {
                        ki = true;
                        this.pecubriendo = Instantiate(this.ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y - 2f, -10), ecubriendo.transform.rotation);
                    }
                    if (game.poder < 256)
                    {
                        game.poder += 1;
                        barravida2.vida3 += 1;
                    }

                }
                // B only plays the combo animation and starts the 0.7 s ataque lock. Nothing is
                // spawned for it.
                if (mButtonB.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    game.mensaje = string.Empty;
                    anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|combo_1");
                    ataque = true;
                    slah = false;

                }
                if (mButtonA.isDown)
                {
                    // The special needs more than 150 energy, no special from the first three
                    // enemies in progress, and pespecial lowered. It switches to camera3 for the
                    // cut-in.
                    if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false && game.poder > 150 && enemy.iespecial == false && enemy2.iespecial == false && enemy3.iespecial == false && pespecial == false)
                    {
                        camera3.SetActive(true);
                        camara1.SetActive(false);
                        camara2.SetActive(false);
                        // The playback speed is set on the animation state before the cross-fade,
                        // so the charge plays at triple speed.
                        anim["wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_charge_spiritbomb"].speed = 3f;
                        anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_charge_spiritbomb");
                        game.mensaje = string.Empty;

                        // The instance goes into pspatada, so it is destroyed only if bpspatada is
                        // later set, as the F-button shot does.
                        pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2f, transform.position.y, -10), sespada.transform.rotation);
                        iespecial = true;
                        ataque3 = true;
                    }
                    // The warning is shown only below 150. At exactly 150 the attack is refused with
                    // no message.
                    if(game.poder < 150)
                    {
                        game.mensaje ="Low Energy for this Attack" ;
                    }
                        

                }
                // D plays the second combo, locks input for 1 s and spawns sespada, which is
                // destroyed after 1 s through bsespada.
                if (mButtonD.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|combo_2");
                    ataque4 = true;

                    game.mensaje = string.Empty;
                    golpe = 2;
                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2f, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;
                }
                if (mButtonF.isDown)
                {
                    // The press needs more than 50 energy, but the cost is taken only when the
                    // shot spawns 0.5 s later. For example, 51 energy allows the shot and leaves
                    // 1.
                    if (ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false && game.poder > 50)
                    {
                        anim["wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_charge_kamehameha"].speed = 6f;
                        anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|ref_charge_kamehameha");
                        this.pspoder3 = Instantiate(this.spoder3, new Vector3(this.transform.position.x, this.transform.position.y + .2f, -10), spoder.transform.rotation);
                        ataque2 = true;
                        golpe = 4;
                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2f, transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                        game.mensaje = string.Empty;
                    }
                    // The warning appears only below 50. At exactly 50 the attack is refused with
                    // no message.
                    if (game.poder < 50)
                    {
                        game.mensaje = "Low Energy for this Attack";
                    }
                }
                // Blocking sets no attack flag, so the player can still move or start another
                // action during the 1 s window. Only melee hits are stopped.
                if (mButtonE.isDown && ataque == false && ataque2 == false && ataque3 == false && ataque4 == false && golpeado == false && caido == false)
                {
                    cubrido = true;
                    anim["wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_block"].speed = 3f;
                    anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|fly_block");
                    game.mensaje = string.Empty;
                }
            }
            else
            {
                // Repeated on each frame of the death branch. At 0.5 s game.anuncio is raised
                // once, and at 1 s the next scene loads.
                anim.CrossFade("wze.Goku-Fukkatsu.FDSS.qc_skeleton|die_backwards");
                controlador3.perdio = true;
                tiempoperder = tiempoperder + 1f * Time.deltaTime;
                if (tiempoperder > .5f)
                {


                    if (game.anuncio == false)
                    {
                        game.anuncio = true;
                      
                    }
                }
                if (tiempoperder > 1f)
                {
                    // Loads by build index, so the scene at index 3 in the build settings is the
                    // one shown after a loss.
                    SceneManager.LoadScene(3);
                }
            }
        }
        
    }

  
}
