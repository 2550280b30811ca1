/*
 * Drives the player fighter during a one-on-one fight. Each frame, Update advances timers for
 * attacks, hit stun, knockdown, knockback and effect lifetimes, then turns on-screen button input
 * into movement, charging, blocking and attacks. OnCollisionEnter turns hits from enemy limbs and
 * projectiles into damage scaled by game.enemigo. Health and energy live in statics on game and
 * are mirrored step for step into barravida2, so the bars always move together with the values.
 * Fighter state is shared with enemy scripts through static flags such as pespecial and iespecial,
 * and with camera scripts through the three camera objects.
 */
using FastControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controlador : MonoBehaviour {

    /// <summary>
    /// Source of the on-screen buttons; Awake looks them up by name, and Update reads them every
    /// frame, so this must be set in the inspector.
    /// </summary>
    public FastControlsRenderer fastControlsRenderer;
    public Animation anim;
    public GameObject camara1;
    public GameObject camara2;

    public GameObject camera3;

    /// <summary>
    /// Prefabs for sounds and effects. Each matching p-prefixed field below holds the spawned
    /// instance so that it can be destroyed later.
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
    [SerializeField] float SwipMinY;
    [SerializeField] float SwipMinX;

    /// <summary>
    /// Set to 2 by button D and to 4 by button F, and reset to 1 in Start.
    /// </summary>
    private int golpe=1;

    private bool ataque;

    float tiempoataque;


    /// <summary>
    /// Static copy of this fighter's x position, refreshed each frame while alive; the movement
    /// limits and the camera choice compare it with game.xe.
    /// </summary>
    public static float x=0;
    public static float y;
    public static float z;

    /// <summary>
    /// Playback controls for the fighter's combat reactions.
    /// </summary>
    int palomita;

    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;

    GameObject pSangrepokita;
    GameObject pSangreMucha;
    GameObject psangremaso;

    bool golpeado;
    float tiempogolpeado;

    float tiempocaido;
    bool caido;


    bool corriendo;

    bool cubriendo;
    bool cubrido;

    float tiemposonidos;
    bool bsespada;
    bool bspuño;
    bool bpspatada;

    /// <summary>
    /// Static flag raised once health reaches zero; Start lowers it again for a new fight.
    /// </summary>
    public static bool perdio;
    float tiempopoder;
    float tiempoperder;
    /// <summary>
    /// Raised 1.4 seconds into the ataque3 special; the live opponent lowers it as it takes the
    /// hit, and while it is up button A specials are refused.
    /// </summary>
    public static bool pespecial;

    bool slah;
    bool slah2;

    float tiempogolpe;
    float tiempogolpe2;

    bool ataque2;
    bool ataque3;
    bool ataque4;

    float tiempoa1;
    float tiempoa2;
    float tiempoa3;
    float tiempoa4;

    bool sl;
    bool sl2;

    bool bmover;

    float tiempomover;

    bool sncaido;

    /// <summary>
    /// Raised when the button A special starts and lowered when ataque3 ends at 2.1 seconds.
    /// </summary>
    public static bool iespecial;

    /// <summary>
    /// Button handles resolved once in Awake; izq and der move left and right, and W triggers the
    /// transformation.
    /// </summary>
    private FastControls.Button mButtonA, mButtonB, mButtonC, mButtonD, mButtonE, mButtonF, mButtonW, mizq, mder;

    bool ps2;
    bool ps3;

    float tiempocubrio;

    bool ganado;
    bool poderlanzado;

    /// <summary>
    /// True for 0.5 seconds after charging starts; while it is up, the idle block leaves the charge
    /// animation alone, and when it drops a new aura effect can be spawned.
    /// </summary>
    bool ki;
    float tiempoki;

    private void Awake()
    {
        // Without a renderer the buttons stay null.
        if (fastControlsRenderer != null)
        {
            mButtonA = fastControlsRenderer.GetButtonByName("ButtonA");
            mButtonB = fastControlsRenderer.GetButtonByName("ButtonB");
            mButtonC = fastControlsRenderer.GetButtonByName("ButtonC");
            mButtonD = fastControlsRenderer.GetButtonByName("ButtonD");
            mButtonE = fastControlsRenderer.GetButtonByName("ButtonE");
            mButtonF = fastControlsRenderer.GetButtonByName("ButtonF");
            mButtonW = fastControlsRenderer.GetButtonByName("ButtonW");
            mizq = fastControlsRenderer.GetButtonByName("izq");
            mder = fastControlsRenderer.GetButtonByName("der");

        }
    }
    // Use this for initialization
    void Start () {

        // The mid-range camera starts active; the special-attack camera and the wide camera start
        // hidden.
        camera3.SetActive(false);
        camara1.SetActive(false);
        camara2.SetActive(true);

        ki = false;
        tiempoki = 0;

        pespecial = false;
        iespecial = false;
        poderlanzado = false;

        ps2 = false;
        ps3 = false;

        // Statics on game and barravida2 keep their values across scene loads, so a new fight must
        // reset them here. Health 300 and energy 256 match the bar fields vida and vida3.
        game.cadena = string.Empty;
        ganado = false;

        tiempocubrio = 0;

        sncaido = false;

        bmover = false;
        tiempomover = 0;

        tiempogolpe2 = 0;
        slah2 = false;
        sl2 = false;
        sl = false;

        ataque = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;

        pespecial = false;

        barravida2.vida=300;
        barravida2.vida2=0;
        barravida2.vida3=256;
        barravida2.vidadec=0;

        corriendo = false;

        golpe = 1;

        caido = false;

        golpeado = false;

        cubriendo = false;
        cubrido = false;

        tiempoperder = 0;

        game.vida = 300;
        game.poder = 256;

        tiemposonidos = 0;
        tiempopoder = 0;

        tiempocaido = 0;

        tiempogolpeado = 0;

        tiempoataque = 0;

        perdio = false;

        // The fighter is placed on the z = -10 plane, where all its spawned effects are also
        // placed.
        transform.position=new Vector3(transform.position.x,transform.position.y,-10);
	}
	
	// Update is called once per frame
	void Update () {

        // Only form 1 is driven here. In any other form the else branch pushes this body to z =
        // -300, out of the fight plane.
        if (game.sayayin == 1)
        {
            if (game.vida > 0)
            {
                // Refreshed first so that every check below uses this frame's position.
                x = transform.position.x;
                game.xw = transform.position.x;

                if (bspuño)
                {
                    // One tiemposonidos timer serves the punch, sword and kick sounds. Each flag,
                    // while set, adds this frame's time to it and, past 1 second, destroys its
                    // sound and clears the timer.
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos>1)
                    {
                        Destroy(pspuño);
                        bspuño=false;
                        tiemposonidos=0;
                    }
                }

                if (cubrido)
                {
                    // A block lasts 1 second. During that time melee hits in OnCollisionEnter are
                    // ignored, but beams are not.
                    tiempocubrio = tiempocubrio + 1 * Time.deltaTime;

                    if (tiempocubrio>1)
                    {
                        cubrido=false;
                        tiempocubrio=0;
                    }
                }

                if (bsespada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }

                if (slah2)
                {
                    tiempogolpe2 = tiempogolpe2 + 1 * Time.deltaTime;

                    // The slash effect is spawned once after 0.2 seconds, and the flags reset
                    // after 1 second.
                    if (tiempogolpe2 >.2f && !sl2)
                    {
                        psla2 = Instantiate(sla2, new Vector3(transform.position.x , transform.position.y+2, -10), sla.transform.rotation);
                        sl = true;
                    }

                    if (tiempogolpe2 > 1)
                    {
                        tiempogolpe2 = 0;
                        slah2 = false;
                        sl2 = false;
                    }
                }

                if (slah)
                {
                    tiempogolpe = tiempogolpe + 1 * Time.deltaTime;

                    if (tiempogolpe > .2f && !sl)
                    {
                         psla = Instantiate(sla, new Vector3(transform.position.x + 0.5f, transform.position.y + 1, -10.5f), sla.transform.rotation);
                        sl = true;
                    }

                    if (tiempogolpe > 1)
                    {
                        tiempogolpe = 0;
                        slah = false;
                        sl = false;
                    }
                }


                if (bpspatada)
                {
                    tiemposonidos = tiemposonidos + 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }

                // An opponent's special landed. Damage depends on the opponent number: 25, 35, 50,
                // 60, 60 and 70 for numbers 1 to 6. For example, 300 health against opponent 3
                // leaves 250. Blocking does not stop it.
                if (enemy.pespecial || enemy2.pespecial || enemy3.pespecial || enemy4.pespecial || enemy5.pespecial || enemy6.pespecial)
                {
                    if ( game.enemigo ==1)
                    {
                        game.vida = game.vida - 25;
                        barravida2.vida = barravida2.vida - 25;
                    }

                    if ( game.enemigo ==2)
                    {
                        game.vida = game.vida - 35;
                        barravida2.vida = barravida2.vida - 35;
                    }

                    if (game.enemigo == 3)
                    {
                        game.vida = game.vida - 50;
                        barravida2.vida = barravida2.vida - 50;
                    }

                    if (game.enemigo == 4)
                    {
                        game.vida = game.vida -60;
                        barravida2.vida = barravida2.vida -60;
                    }

                    if (game.enemigo == 5)
                    {
                        game.vida = game.vida - 60;
                        barravida2.vida = barravida2.vida - 60;
                    }

                    if (game.enemigo == 6)
                    {
                        game.vida = game.vida - 70;
                        barravida2.vida = barravida2.vida - 70;
                    }

                    anim.CrossFade("goku.qc_skeleton|lay_ground_recover");
                    caido = true;
                    // All six flags are cleared so that one special deals its damage only once,
                    // and not on every later frame.
                    enemy.pespecial = false;
                    enemy2.pespecial = false;
                    enemy3.pespecial = false;
                    enemy4.pespecial = false;
                    enemy5.pespecial = false;
                    enemy6.pespecial = false;
                }

                // Knockback after a beam hit slides the fighter 0.6 units left per frame, not per
                // second, for 1 second, and stops at x = -241.
                if (bmover)
                {
                    tiempomover = tiempomover + 1 * Time.deltaTime;

                    if(x>-241)
                        transform.position = new Vector3(transform.position.x - .6f, transform.position.y, transform.position.z);

                    if (tiempomover>1)
                    {
                        bmover=false;
                        tiempomover=0;
                    }
                }

                // Knockdown lasts 1.7 seconds. A landing effect appears at 1.2 seconds; at the end
                // the opponents' iespecial flags are cleared and control returns.
                if (caido)
                {
                    tiempocaido = tiempocaido + 1 * Time.deltaTime;
                    if (tiempocaido > 1.2f && !sncaido)
                    {
                        pcaido = Instantiate(scaido, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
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
                        tiempocaido = 0;
                        sncaido = false;
                    }
                }

                // A melee hit stuns for 0.3 seconds, and every input branch below is closed while
                // golpeado is set.
                if (golpeado)
                {
                    tiempogolpeado = tiempogolpeado + 1 * Time.deltaTime;
                    if (tiempogolpeado > 0.3f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }

                // Button F attack: at 0.5 seconds the shot is spawned once and costs 50 energy.
                // bpspatada starts the shared sound timer, which then destroys pspatada. At 2
                // seconds the charge effect pspoder3 is removed.
                if (ataque2)
                {
                    tiempoa2 = tiempoa2 + 1 * Time.deltaTime;

                    if (tiempoa2 > .5f && !poderlanzado)
                    {
                        pspoder = Instantiate(spoder, new Vector3(transform.position.x + 1, transform.position.y + 0.2f, -10), spoder.transform.rotation);
                        bpspatada = true;
                        game.poder = game.poder - 50;
                        barravida2.vida3 = barravida2.vida3 - 50;
                        poderlanzado = true;
                    }

                    if (tiempoa2 > 2)
                    {
                        Destroy(pspoder3);
                        ataque2 = false;
                        tiempoa2 = 0;
                        poderlanzado = false;
                    }
                }
                else if (tiempoa2 > 0)
                {
                    // A hit cut the attack short: its charge effect, timer and shot flag go too.
                    Destroy(pspoder3);
                    tiempoa2 = 0;
                    poderlanzado = false;
                }

                // Button A special, timed from its start: at 0.1 seconds a charge effect above the
                // fighter, at 1.4 seconds the hit flag and the energy cost, and at 2.1 seconds a
                // closing effect with all flags reset.
                if (ataque3)
                {
                    tiempoa3 = tiempoa3 + 1 * Time.deltaTime;

                    if (tiempoa3 > .1f && !ps2)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x+2.5f, transform.position.y + 3.5f, -10), spoder3.transform.rotation);
                        ps2 = true;
                    }

                    // Button A needs more than 150 energy, so this 150 cost keeps game.poder
                    // above zero.
                    if (tiempoa3 > 1.4f && !ps3)
                    {
                        pespecial = true;
                        game.poder = game.poder - 150;
                        barravida2.vida3 = barravida2.vida3 - 150;
                        ps3 = true;
                        // Sets a static flag on col when the hit lands.
                        col.caida = true;
                    }

                    if (tiempoa3 > 2.1)
                    {
                        pspoder4 = Instantiate(spoder4, new Vector3(transform.position.x+2.5f, transform.position.y, -10), spoder3.transform.rotation);
                        ataque3 = false;
                        tiempoa3 = 0;
                        ps2 = false;
                        ps3 = false;
                        iespecial = false;
                    }
                }

                // Button D attack locks out other actions for 1 second, and button B's attack for
                // 0.7 seconds.
                if (ataque4)
                {
                    tiempoa4 = tiempoa4 + 1 * Time.deltaTime;

                    if (tiempoa4 > 1)
                    {
                        ataque4 = false;
                        tiempoa4 = 0;
                    }
                }

                if (ataque)
                {
                    tiempoataque = tiempoataque + 1 * Time.deltaTime;

                    if (tiempoataque>.7f)
                    {
                        ataque = false;
                        tiempoataque = 0;
                    }

                }

                // When nothing else is running, the idle animation plays. The camera depends on
                // the distance to the opponent at game.xe: with xe = 10, an x between 8.2 and 9.5
                // selects the close camera; otherwise the wide camera is used. Input branches run
                // after this, so animations they request in the same frame come later.
                if (!ki && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    if (x > game.xe - 1.8f && x < game.xe - .5f)
                    {
                        anim.CrossFade("goku.qc_skeleton|fly_idle");
                        camera3.SetActive(false);
                        camara1.SetActive(false);
                        camara2.SetActive(true);
                        movecamera2.posicion = true;
                        corriendo = false;

                    }
                    else
                    {
                        camera3.SetActive(false);
                        camara1.SetActive(true);
                        camara2.SetActive(false);
                        anim.CrossFade("goku.qc_skeleton|fly_idle");
                    }
                }

                if (ki)
                {
                    tiempoki = tiempoki + 1 * Time.deltaTime;
                    if (tiempoki > 0.5f)
                    {
                        ki = false;
                        tiempoki = 0;
                    }
                }

                // Forward movement is 0.6 units per frame and stops 1.5 units short of the
                // opponent, so the fighter cannot walk through them. Backward movement stops at x
                // = -260.
                if (mder.isDown && x < game.xe-1.5f && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("goku.qc_skeleton|fly_forward");

                    transform.position = new Vector3(transform.position.x + .6f, transform.position.y, transform.position.z);

                    corriendo = true;
                }

                if (mizq.isDown && x>-260  && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("goku.qc_skeleton|fly_backward");
                    transform.position = new Vector3(transform.position.x - .6f, transform.position.y, transform.position.z);

                    corriendo = true;
                }

                // Holding C raises game.ki by one per frame and refills energy by one per frame,
                // up to the 256 cap. The aura effect is spawned once each time ki rises.
                if (mButtonC.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("goku.qc_skeleton|fly_powerup_charge");
                    
                    game.ki++;

                    if (!ki)
                    {
                        ki = true;
                        pecubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y - 2, -10), ecubriendo.transform.rotation);
                    }

                    if (game.poder < 256)
                    {
                        game.poder++;
                        barravida2.vida3++;
                    }
                }

                

                // The combo only plays an animation and locks input; no damage is dealt here.
                if (mButtonB.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    game.mensaje = string.Empty;
                    anim.CrossFade("goku.qc_skeleton|combo_1");
                    ataque = true;
                    slah = false;

                }

                // The special needs more than 150 energy and no special already running on this
                // fighter or on enemy, enemy2 or enemy3.
                if (mButtonA.isDown)
                {
                    // The special switches to camera3 and plays its charge animation at triple
                    // speed. The spawned sound goes into pspatada.
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && game.poder > 150 && !enemy.iespecial && !enemy2.iespecial && !enemy3.iespecial && !pespecial)
                    {
                        

                        camera3.SetActive(true);
                        camara1.SetActive(false);
                        camara2.SetActive(false);
                        anim["goku.qc_skeleton|ref_charge_spiritbomb"].speed=3;
                        anim.CrossFade("goku.qc_skeleton|ref_charge_spiritbomb");
                        game.mensaje = string.Empty;
                        pspatada = Instantiate(spuño, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        iespecial = true;
                        ataque3 = true;
                    }

                    // Energy of exactly 150 gives no attack and no message, since both checks are
                    // strict.
                    if (game.poder < 150)
                    {
                        game.mensaje = "Low Energy for this Attack";
                    }
                }

                // With more than 500 ki, W spawns the transformation effect and hands off to form
                // 2, leaving this fighter's position in game.xw. From the next frame this script
                // only moves the body off plane.
                if(mButtonW.isDown && game.ki>500)
                {
                    pevo = Instantiate(sevo, new Vector3(transform.position.x, transform.position.y - 1, -10), sevo.transform.rotation);
                    game.xw = transform.position.x;
                    game.sayayin = 2;
                }

                if (mButtonD.isDown && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    anim.CrossFade("goku.qc_skeleton|combo_2");
                    ataque4 = true;
                    game.mensaje = string.Empty;
                    golpe = 2;
                    

                    psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                    bsespada = true;
                }

                // The F attack needs more than 50 energy; at exactly 50 neither the attack nor the
                // low-energy message fires. For example, 51 energy leaves 1 after the shot.
                if (mButtonF.isDown)
                {
                    if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && game.poder > 50)
                    {
                        anim["goku.qc_skeleton|ref_charge_kamehameha"].speed=6;
                        anim.CrossFade("goku.qc_skeleton|ref_charge_kamehameha");
                        pspoder3 = Instantiate(spoder3, new Vector3(transform.position.x, transform.position.y + 0.2f, -10), spoder.transform.rotation);
                                                

                        ataque2 = true;
                        golpe = 4;

                        psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
                        bsespada = true;
                        game.mensaje = string.Empty;
                    }

                    if (game.poder < 50)
                    {
                        game.mensaje = "Low Energy for this Attack";
                    }
                }

                // Blocking needs no energy; it only sets cubrido for the timer above.
                if (mButtonE.isDown  && !ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido)
                {
                    cubrido = true;
                    anim["goku.qc_skeleton|fly_block"].speed = 3;
                    anim.CrossFade("goku.qc_skeleton|fly_block");
                    
                    game.mensaje = string.Empty;
                }
            }

            else
            {
                // On defeat the death animation is requested every frame. game.anuncio is raised
                // after 0.5 seconds, and after 1 second the scene at build index 3 is loaded.
                perdio = true;

                anim.CrossFade("goku.qc_skeleton|die_backwards");

                tiempoperder = tiempoperder + 1 * Time.deltaTime;

                if (tiempoperder > .5f && !game.anuncio)
                {
                    game.anuncio = true;
                }

                if (tiempoperder > 1f)
                {
                    SceneManager.LoadScene(3);
                }
            }
        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -300);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Melee hits are told apart by the colliding object's name. They are ignored while knocked
        // down, blocking, or running the A special. A hit cancels every attack, starts the 0.3
        // second stun and spawns a blood effect. Hand damage is 5 against opponents 1 to 4, 10
        // against 5 and 15 against 6.
        if(collision.gameObject.name == "mano1" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;

            anim.CrossFade("goku.qc_skeleton|combo_1_hit");
            golpeado = true;

            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);

            if ( game.enemigo ==1)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if ( game.enemigo ==2)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            } 

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 10;
                barravida2.vida = barravida2.vida - 10;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 15;
                barravida2.vida = barravida2.vida - 15;
            }
        }

        if (collision.gameObject.name == "mano2" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;

            anim.CrossFade("goku.qc_skeleton|combo_1_hit");
            golpeado = true;

            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);

            if (game.enemigo == 1)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 2)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 10;
                barravida2.vida = barravida2.vida - 10;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 15;
                barravida2.vida = barravida2.vida - 15;
            }
        }

        // Kicks deal 5 against every opponent number.
        if (collision.gameObject.name == "pie" && !caido && !cubrido && !ataque3)
        {
            game.mensaje = string.Empty;
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            ataque4 = false;
            caido = false;

            anim.CrossFade("goku.qc_skeleton|combo_1_hit");
            golpeado = true;

            pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);

            if (game.enemigo == 1)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 2)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 5;
                barravida2.vida = barravida2.vida - 5;
            }
        }

        // Projectile hits are matched by their spawned clone names. Blocking does not stop them;
        // only knockdown or the A special does. They force the wide camera, knock the fighter down
        // for 1.7 seconds and start the knockback slide. Damage is 20, 25, 30, 30, 35 and 45 for
        // opponents 1 to 6.
        if (collision.gameObject.name == "RedPlasmaGunMobile(Clone)" && !caido && !ataque3)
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

            anim.CrossFade("goku.qc_skeleton|ref_beam_push");

            caido = true;

            if (game.enemigo == 1)
            {
                game.vida = game.vida - 20;
                barravida2.vida = barravida2.vida - 20;
            }

            if (game.enemigo == 2)
            {
                game.vida = game.vida - 25;
                barravida2.vida = barravida2.vida - 25;
            }

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida - 30;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida -30;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 35;
                barravida2.vida = barravida2.vida - 35;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 45;
                barravida2.vida = barravida2.vida - 45;
            }

            bmover = true;
        }

        // Same handling and damage table as the projectile branch above.
        if (collision.gameObject.name == "ElectricBeam(Clone)" && !caido && !ataque3)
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

            anim.CrossFade("goku.qc_skeleton|ref_beam_push");

            caido = true;

            if (game.enemigo == 1)
            {
                game.vida = game.vida - 20;
                barravida2.vida = barravida2.vida - 20;
            }

            if (game.enemigo == 2)
            {
                game.vida = game.vida - 25;
                barravida2.vida = barravida2.vida - 25;
            }

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida - 30;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida - 30;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 35;
                barravida2.vida = barravida2.vida - 35;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 45;
                barravida2.vida = barravida2.vida - 45;
            }
            bmover = true;
        }

        // Same handling and damage table as the projectile branches above.
        if (collision.gameObject.name == "PhotonShotMobile(Clone)" && !caido && !ataque3)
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

            anim.CrossFade("goku.qc_skeleton|ref_beam_push");

            caido = true;

            if (game.enemigo == 1)
            {
                game.vida = game.vida - 20;
                barravida2.vida = barravida2.vida - 20;
            }

            if (game.enemigo == 2)
            {
                game.vida = game.vida - 25;
                barravida2.vida = barravida2.vida - 25;
            }

            if (game.enemigo == 3)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida - 30;
            }

            if (game.enemigo == 4)
            {
                game.vida = game.vida - 30;
                barravida2.vida = barravida2.vida - 30;
            }

            if (game.enemigo == 5)
            {
                game.vida = game.vida - 35;
                barravida2.vida = barravida2.vida - 35;
            }

            if (game.enemigo == 6)
            {
                game.vida = game.vida - 45;
                barravida2.vida = barravida2.vida - 45;
            }
            bmover = true;
        }
    }
}
