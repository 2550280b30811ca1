/*
 * Drives a computer-controlled fighter while game.enemigo is 1. Each frame it advances a set of
 * per-action timers, regenerates poder, applies hits flagged by other scripts, and rolls
 * Random.value to pick approach, idle or attack moves relative to the player's x in game.xw.
 * Collisions in OnCollisionEnter are matched by the other object's name, and static flags
 * (golpeextra and the pespecial flags of controlador, controlador2 and controlador3) are consumed
 * on the next Update. Health and power live in vida and poder and are mirrored into barravida2:
 * vida2 grows with damage taken, and vida9 with power spent. Effects are spawned from prefabs,
 * held in the p* fields and destroyed when their timers run out, and at zero health the death clip
 * plays and scene 6 loads after 2 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class enemy : MonoBehaviour
{
    /// <summary>
    /// Every move starts with CrossFade on this component, so a new clip blends over whatever is
    /// still playing instead of waiting for it to end.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Start and the idle window turn camara2 on; a special taken switches to camara3 and a beam
    /// hit to camara1, and only the idle window switches back to camara2.
    /// </summary>
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camara3;
    /// <summary>
    /// Prefabs for sounds and effects; the matching p* fields below hold the live instances so the
    /// timers in Update can Destroy them.
    /// </summary>
    public GameObject sespada;
    public GameObject spuño;
    public GameObject spatada;
    public GameObject spoder;
    public GameObject spoder2;
    public GameObject ecubriendo;
    public GameObject scaido;
    public GameObject sla;

    public GameObject spoder4;

    /// <summary>
    /// Raised by OnCollisionEnter on a right-foot contact and consumed by the next Update, which
    /// applies a 10-point hit only when not down and clears the flag either way. Being static, it
    /// is shared by every instance of this class.
    /// </summary>
    public static bool golpeextra = false;

    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pspoder4;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla;
    

    

    /// <summary>
    /// Health, starting at 300 like barravida2.vida; each hit subtracts here and adds the same
    /// amount to barravida2.vida2. It is not clamped, so any value of 0 or below sends Update into
    /// the death branch.
    /// </summary>
    private float vida = 300f;
    /// <summary>
    /// Power, capped at 256 by the regeneration step. The power attack costs 50, the combo beam 150
    /// and a shield 5, each checked when the move is chosen, and each spend is added to
    /// barravida2.vida9.
    /// </summary>
    private float poder = 256f;

    /// <summary>
    /// Seconds the current beam pspoder has existed; reset whenever a new beam replaces it.
    /// </summary>
    private float tdpoder;


    /// <summary>
    /// Sangrepokita is spawned on hits, one unit above the fighter.
    /// </summary>
    public GameObject Sangrepokita, Sangremucha, Sangremaso;
    GameObject pSangrepokita, pSangreMucha, psangremaso;

    private void Start()
    {
        // Resets every timer and flag, including the static ones other scripts read, so a reloaded
        // scene starts a fresh fight.
        dpoder = false;
        tdpoder = 0f;

        tiempocubrido = 0f;

        cubrido = false;

        poder = 256f;
        tiempopoder = 0f;

        iespecial = false;

        golpeextra = false;

        actip2 = false;

        ataque2 = false;
        ataque3 = false;
        ataque4 = false;

        tiempoa2 = 0f;
        tiempoa3 = 0f;
        tiempoa4 = 0f;

        ganado = false;

        tiempoespb = 0f;

        camara1.SetActive(false);
        camara3.SetActive(false);
        camara2.SetActive(true);

        pespecial = false;

        tiempomover = 0f;
        bmover = false;

        energia = false;
        tiempoenergia = 0f;

        slah = false;
        tiempogolpe = 0f;

        izq = false;

        // barravida2 starts at full health 300 and full power 256 in vida and vida3, with zero
        // damage in vida2 and zero power spent in vida9, matching vida and poder here.
        barravida2.vida9 = 0;
        barravida2.energiadec = 0;

        barravida2.vida = 300;
        barravida2.vida2 = 0;

        barravida2.vida3 = 256;
        barravida2.vidadec = 0;




        corriendo = false;
        caido = false;
        golpeado = false;
        ataque = false;
        game.cadena = "";

        vida = 300f;
        

        tiempoparado = 0f;
        tiemposonidos = 0f;
        tiempoaccion = 0f;
        tiempocaido = 0f;
        tiempogolpeado = 0f;
        tiempoperder = 0f;

        perdio = false;

        // z is pinned to -10, the depth used for spawned effects; the inactive and dead states
        // push it to -300 instead.
        transform.position = new Vector3(transform.position.x, transform.position.y, -10f);
    }

    private float tiempogolpeado, tiempocaido;
    private bool caido;

    /// <summary>
    /// Position published for other scripts. x is read at the start of Update and not again until
    /// after movement, so every range check in a frame uses the start-of-frame position.
    /// </summary>
    public static float x, y, z;
    private bool ataque;
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;

    private float tiemposonidos;

    private bool golpeado;
    
    /// <summary>
    /// Flags for live sound objects; each is cleared once tiemposonidos passes 1 second.
    /// </summary>
    private bool bsespada, bspuño, bpspatada;
    /// <summary>
    /// Roll made in OnCollisionEnter: above 0.5 the hit lands outright, otherwise a shield is
    /// tried.
    /// </summary>
    private float escudo;

    private bool parado;

    private float tiempoparado;

    private float tiempoperder;

    private bool slah;

    private float tiempomover;
    /// <summary>
    /// Knockback flag set by a beam hit; while it is set, Update pushes the fighter right for 2
    /// seconds and then may counter-attack.
    /// </summary>
    public static bool bmover;


    private float tiempogolpe;  

    private bool dpoder;

    /// <summary>
    /// Set when a roll chooses to close distance and cleared only on reaching the idle window;
    /// while it is set, Update flies left and the first decision block rolls no power attack.
    /// </summary>
    private bool odistancia;

    private bool izq;

    /// <summary>
    /// Set when the 2-second death delay ends, just before scene 6 loads.
    /// </summary>
    public static bool perdio;

    private bool energia;
    private float tiempoenergia;

    private float tiempoespb;

    /// <summary>
    /// Set when the combo's delayed beam spoder2 spawns; the combo is only chosen while this is
    /// false.
    /// </summary>
    public static bool pespecial;

    private bool ganado;

    /// <summary>
    /// Busy flags for the power attack (ataque2), the kick (ataque3) and the combo (ataque4); while
    /// any of them is set, neither decision block picks a new move.
    /// </summary>
    private bool ataque2, ataque3, ataque4;
    private float tiempoa2, tiempoa3, tiempoa4;
    /// <summary>
    /// Ensures the combo's beam is spawned and paid for at most once per combo.
    /// </summary>
    private bool actip2;
    /// <summary>
    /// Set when the combo starts and cleared by the combo timer at 1.2 seconds; while it is true,
    /// right-hand and beam collisions are ignored.
    /// </summary>
    public static bool iespecial;

    private float tiempopoder;

    private bool cubrido;
    private float tiempocubrido;


    void Update()
    {
        // Only the active enemy acts; any other value parks it at z -300 and raises
        // game.activaenemigo every frame.
        if (game.enemigo == 1)
        {
            if (vida > 0f)
            {
                x = transform.position.x;
                game.xe = transform.position.x;
                

                if (bspuño == true)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                
                
                // Each time the timer passes 5 seconds with poder below 256, 50 is added and vida9
                // is lowered by 50. Any overshoot goes back into vida9: at 226, poder reaches 276,
                // vida9 drops 50 then rises 20, and poder is clamped to 256, a net change of 30.
                // With full power the timer is not reset, so after a long stretch at full power
                // the first spend is refilled on the very next frame.
                tiempopoder = tiempopoder + 1f * Time.deltaTime;
                if (tiempopoder > 5f)
                {
                    if (poder < 256f)
                    {
                        poder = poder + 50f;
                        barravida2.vida9 -= 50;
                        if (poder > 256f)
                        {
                            barravida2.vida9 += poder - 256f;
                            poder = 256f;
                        }
                        tiempopoder = 0f;
                    }
                }
                //QUE HAGA LAS ESPECIALES
                if (controlador.pespecial == true || controlador2.pespecial == true || controlador3.pespecial == true)
                {
                    // A special from any controller is taken even while down or hit: 50 damage,
                    // camara3, a back flip and caido for 1.6 seconds. All three flags are cleared
                    // together, so specials pending in the same frame count as a single 50-point
                    // hit.
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);


                    vida = vida - 50f;
                    barravida2.vida2 += 50;



                    anim.CrossFade("frieza5.qc_skeleton|back_flip");
                    caido = true;
                    // This blood spawns at z 11.33, unlike the -10 used for the other spawns.
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, 11.33f), Sangrepokita.transform.rotation);

                    controlador.pespecial = false;
                    controlador2.pespecial = false;
                    controlador3.pespecial = false;
                }

                //QUE LE DE CON PATADA O PUÑO SI NO LO COGES
                if (bmover == true)
                {

                    // The push is 0.6 units per frame, not scaled by deltaTime, and stops once x
                    // reaches 43.
                    tiempomover = tiempomover + 1f * Time.deltaTime;

                    if (x < 43f)
                    {
                        transform.position = new Vector3(transform.position.x + (0.60f), transform.position.y, transform.position.z);

                    }

                    // After 2 seconds, a roll below 0.5 with poder above 50 fires the power
                    // attack; either way the knockback ends here.
                    if(tiempomover > 2) {

                        accion = Random.value;

                        if (accion < 0.5 && poder > 50f) {
                            anim.CrossFade ("frieza5.qc_skeleton|left_medium_attack1");
                            pspatada = Instantiate (spatada, new Vector3 (this.transform.position.x - 2, this.transform.position.y, -10), sespada.transform.rotation);
                            // The previous beam is destroyed and its timer reset before the new
                            // one spawns, so the pspoder field only ever refers to the newest
                            // beam, which lives 5 seconds.
                            Destroy(pspoder);
                            tdpoder = 0f;
                            pspoder = Instantiate (spoder, new Vector3 (this.transform.position.x - 1, this.transform.position.y + 0.2f, -10), spoder.transform.rotation);
                            dpoder = true;

                            ataque2 = true;
                            slah = false;

                            bpspatada = true;
                            poder = poder - 50f;
                            barravida2.vida9 += 50;
                        }

                        bmover = false;
                        tiempomover = 0f;


                    }
                }

                if (golpeextra == true)
                {
                    // The right-foot hit queued by OnCollisionEnter lands here one frame later,
                    // and only if not down: every attack flag drops, 10 damage is taken and
                    // golpeado holds for 1 second. A hit queued while caido is discarded, because
                    // the flag is cleared either way.
                    if (!caido)
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        ataque4 = false;


                        parado = false;
                        corriendo = false;
                        caido = false;

                        anim.CrossFade("frieza5.qc_skeleton|left_strong_attack1_hit");
                        golpeado = true;
                        vida = vida - 10f;
                        barravida2.vida2 += 10;

                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);

                    }
                    
                    golpeextra = false;

                }
                //PARA QUE DESAPAREZCA EL RAYITO 
                if(dpoder == true)
                {
                    tdpoder = tdpoder + 1f * Time.deltaTime;
                    // Five seconds after the last spawn, the beam object is removed.
                    if (tdpoder > 5f)
                    {
                        Destroy(pspoder);
                        dpoder = false;

                        tdpoder = 0f;
                    }
                }

                if (cubrido == true)
                {
                    // The shield object lives 1.5 seconds; until then cubrido prevents another
                    // shield, so blocks attempted in that window become hits.
                    tiempocubrido = tiempocubrido + 1f * Time.deltaTime;
                    if(tiempocubrido > 1.5f)
                    {
                        Destroy(pcubriendo);
                        cubrido = false;
                        tiempocubrido = 0f;
                    }
                }

                if (bsespada == true)
                {
                    // Shares tiemposonidos with the other sound checks. With two flags up, the
                    // counter gains two deltaTimes per frame, and the first check to pass 1 second
                    // resets it for both.
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }

                if (bpspatada == true)
                {
                    tiemposonidos = tiemposonidos + 1f * Time.deltaTime;
                    if (tiemposonidos > 1f)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }

                if(energia == true)
                {
                    tiempoenergia = tiempoenergia + 1f * Time.deltaTime;
                    if(tiempoenergia > 3f)
                    {
                        energia = false;
                        tiempoenergia = 0f;
                    }
                }

                if (slah == true)
                {
                    // A kick sets slah, and 1.2 seconds later sla is spawned at the fighter if it
                    // is neither down nor hit. Any other move chosen in the meantime clears slah
                    // first, which cancels the spawn.
                    tiempogolpe = tiempogolpe + 1f * Time.deltaTime;

                    if (tiempogolpe > 1.2f)
                    {
                        if (caido == false && golpeado == false) {
                            psla = Instantiate(sla, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), sla.transform.rotation);
                        }
                        tiempogolpe = 0f;
                        slah = false;
                    }
                }

                

                // Approach at 0.2 units left per frame, not scaled by deltaTime, until within 1.5
                // of game.xw. The corriendo flag set here keeps the second decision block idle
                // until the idle window or a hit clears it.
                if(odistancia && x > game.xw + 1.5f)
                {
                    anim.CrossFade("frieza5.qc_skeleton|fly_forward");
                    transform.position = new Vector3(transform.position.x - 0.20f, transform.position.y, transform.position.z);
                    corriendo = true;
                }

                if(x < game.xw)
                {
                    // The fighter is never left of the player: if the start-of-frame x is below
                    // game.xw, it is snapped to 1.3 units right of the player.
                    transform.position = new Vector3(game.xw + 1.3f, transform.position.y, transform.position.z);
                }


                //QUE LE DÉ CON COSES RANDOM

                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false)
                {
                    // The idle window is 0.5 to 1.8 units right of the player, where the fighter
                    // idles on camara2 and stops approaching. For example, with game.xw at 10, x
                    // 11.2 is inside the window and x 12 is outside.
                    if (x < game.xw + 1.8f && x > game.xw + 0.5f)
                    {
                        anim.CrossFade("frieza5.qc_skeleton|deep_idle");
                        corriendo = false;

                        camara1.SetActive(false);
                        camara3.SetActive(false);
                        camara2.SetActive(true);

                        slah = false;

                        odistancia = false;

                    }
                    else
                    {
                        // Outside the window: below 0.5 starts approaching, above 0.5 fires the
                        // power attack if poder > 50, exactly 0.5 does nothing. Once odistancia is
                        // set, no power attack is rolled until the window is reached.
                        accion = Random.value;

                        if (accion < 0.5f && !odistancia)
                        {
                            odistancia = true;
                            slah = false;
                        }

                            if (accion > 0.5f && !odistancia && poder > 50f)
                        {
                            anim.CrossFade("frieza5.qc_skeleton|left_medium_attack1");
                            pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10f), sespada.transform.rotation);
                            Destroy(pspoder);
                            tdpoder = 0f;
                            pspoder = Instantiate(spoder, new Vector3(this.transform.position.x - 1, this.transform.position.y + 0.2f, -10f), spoder.transform.rotation);
                            dpoder = true;

                            ataque2 = true;
                            slah = false;

                            bpspatada = true;
                            poder = poder - 50f;
                            barravida2.vida9 += 50;
                        }
                    }
                    
                }


                // Runs only when no move, hit, fall, stand or run is active. One roll picks the
                // move: above 0.7, stand for 1.3 s; 0.1 to 0.2, autopunch; 0.2 to 0.3, power
                // attack if poder > 50; 0.3 to 0.5, combo; 0.5 to 0.7, kick. Rolls below 0.1,
                // exact boundaries or failed conditions pick nothing, and the roll repeats next
                // frame.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && parado == false && corriendo == false && caido == false && golpeado == false)
                {


                    accion = Random.value;

                    if (accion > 0.7f)
                    {
                        anim.CrossFade("frieza5.qc_skeleton|deep_idle");
                        parado = true;
                    }
                    if (accion > 0.1f && accion < 0.2f)
                    {
                        // The autopunch only sets ataque for 1.1 s and spawns its sound object; it
                        // costs no power.
                        anim.CrossFade("frieza5.qc_skeleton|ref_autopunch");
                        ataque = true;
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10f), sespada.transform.rotation);
                        bpspatada = true;

                        slah = false;
                    }
                    if (accion > 0.2f && accion < 0.3f && poder > 50f)
                    {
                        anim.CrossFade("frieza5.qc_skeleton|left_medium_attack1");
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10f), sespada.transform.rotation);
                        Destroy(pspoder);
                        tdpoder = 0f;
                        pspoder = Instantiate(spoder, new Vector3(this.transform.position.x - 1, this.transform.position.y + 0.2f, -10f), spoder.transform.rotation);
                        dpoder = true;

                        ataque2 = true;
                        slah = false;

                        bpspatada = true;
                        poder = poder - 50f;
                        barravida2.vida9 += 50;
                    }

                    // The combo needs poder above 150 when chosen, no special flagged by any
                    // controller, and pespecial clear. Its 150 cost is paid later, when the
                    // delayed beam spawns.
                    if (accion > 0.3f && accion < 0.5f && caido == false && controlador.iespecial == false && poder > 150f && pespecial == false && controlador2.iespecial == false && controlador3.iespecial == false)
                    {
                        


                        anim.CrossFade("frieza5.qc_skeleton|combo_1");
                        psespada = Instantiate(sespada, new Vector3(this.transform.position.x + 2, this.transform.position.y, -10.33f), sespada.transform.rotation);
                        bsespada = true;
                        ataque4 = true;

                        // While iespecial is set, right-hand punches and beams have no effect.
                        iespecial = true;

                        slah = false;
                        
                    }
                    if (accion > 0.5f && accion < 0.7f && ataque3 == false)
                    {
                        anim.CrossFade("frieza5.qc_skeleton|blow_kick_front");
                        ataque3 = true;
                        pspatada = Instantiate(spatada, new Vector3(this.transform.position.x - 2, this.transform.position.y, -10), sespada.transform.rotation);
                        bpspatada = true;


                        // This arms the sla spawn 1.2 seconds later; the kick itself blocks new
                        // moves for 1.1 s.
                        if (slah == false)
                        {
                            slah = true;
                        }

                    }

                   
                }

                //PARA QUE PARE DE GOLPEAR
                if (ataque == true)
                {
                    // Each move flag counts its own seconds and clears after a fixed time: ataque
                    // after 1.1, ataque2 after 1.2 and ataque3 after 1.1.
                    tiempoaccion = tiempoaccion + 1f * Time.deltaTime;

                    if (tiempoaccion > 1.1f)
                    {
                        ataque = false;
                        tiempoaccion = 0f;
                    }
                }

                if (ataque2 == true)
                {
                    tiempoa2 = tiempoa2 + 1f * Time.deltaTime;

                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0f;
                    }
                }

                if (ataque3 == true)
                {
                    tiempoa3 = tiempoa3 + 1f * Time.deltaTime;

                    if (tiempoa3 > 1.1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0f;
                    }
                }

                if (ataque4 == true)
                {
                    tiempoa4 = tiempoa4 + 1f * Time.deltaTime;



                    // Once more than 1 second into the combo, and while not hit or down, the beam
                    // spoder2 spawns once (guarded by actip2) and 150 power is paid. If a hit or
                    // fall covers the frames until 1.2 seconds, the beam and its cost are skipped.
                    if (tiempoa4 > 1f && actip2 == false && golpeado == false && caido == false)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(this.transform.position.x - 1.8f, this.transform.position.y - 1f, -10f), spoder.transform.rotation);
                        pespecial = true;

                        actip2 = true;

                        poder = poder - 150f;
                        barravida2.vida9 += 150;
                    }

                    // At 1.2 seconds the combo ends and iespecial drops, so right-hand and beam
                    // hits land again.
                    if (tiempoa4 > 1.2f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0f;

                        iespecial = false;

                    }
                }


                // Republished after this frame's movement.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;

                if (parado == true)
                {
                    // parado holds for 1.3 s and blocks only the second decision block; caido (1.6
                    // s, also removing pcaido) and golpeado (1 s) block both.
                    tiempoparado = tiempoparado + 1f * Time.deltaTime;
                    if (tiempoparado > 1.3f)
                    {
                        parado = false;
                        tiempoparado = 0f;
                    }
                }

                if (caido == true)
                {
                    tiempocaido = tiempocaido + 1f * Time.deltaTime;
                    if (tiempocaido > 1.6f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0f;
                    }
                }

                if (golpeado == true)
                {
                    tiempogolpeado = tiempogolpeado + 1f * Time.deltaTime;
                    if (tiempogolpeado > 1f)
                    {
                        golpeado = false;
                        tiempogolpeado = 0f;
                    }
                }
            }
            else
            {
                // With vida at 0 or below, the death clip is cross-faded every frame. After 2
                // seconds the fighter is parked at z -300, game.enemigo becomes 2 and the scene at
                // build index 6 loads.
                anim.CrossFade("frieza5.qc_skeleton|die_backwards");
                tiempoperder = tiempoperder + 1f * Time.deltaTime;
                if (tiempoperder > 2f)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, -300f);
                    game.enemigo = 2;
                    perdio = true;
                    SceneManager.LoadScene(6);


                }

            }

        }
        else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -300f);
            game.activaenemigo = true;
        }
    }

    /// <summary>
    /// Hits are recognised by the other object's name. The left and right hands share one rule: a
    /// roll above 0.5 lands; otherwise a shield costing 5 power is tried, and if that fails the hit
    /// lands anyway. A landed hand hit costs 2, 4 or 8 health for game.sayayin 1, 2 or 3, and any
    /// other value plays the reaction with no damage. The right foot only queues golpeextra, and a
    /// beam knocks the fighter down for 10, 20 or 30 by the same sayayin values.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        //CONO DE LUZ DE FRIEZA
        if (caido == false && collision.gameObject.name == "Bip01 L Hand")
        {
            // The left hand checks only caido, so it can land again while golpeado is still set,
            // with a fresh roll on each contact.
            escudo = Random.value;
            if (escudo > 0.5f)
            {

                ataque = false;
                ataque2 = false;
                ataque3 = false;

                parado = false;
                corriendo = false;
                caido = false;


                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                anim.CrossFade("frieza5.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                if (game.sayayin == 1)
                {
                    vida = vida - 2f;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida = vida - 4f;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida = vida - 8f;
                    barravida2.vida2 += 8;
                }
            }
            else
            {
                // Shielding needs poder above 5 and no shield already up. With exactly 5 power, or
                // within 1.5 s of the last shield, the block fails and the hit lands.
                if (poder > 5f && cubrido == false)
                {
                    pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y + 2.5f, -10f), this.transform.rotation);
                    cubrido = true;

                    poder = poder - 5f;

                    barravida2.vida9 += 5;
                }
                else
                {

                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;

                    parado = false;
                    corriendo = false;
                    caido = false;

                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                    anim.CrossFade("frieza5.qc_skeleton|left_strong_attack1_hit");
                    golpeado = true;
                    if (game.sayayin == 1)
                    {
                        vida = vida - 2f;
                        barravida2.vida2 += 2;
                    }
                    if (game.sayayin == 2)
                    {
                        vida = vida - 4f;
                        barravida2.vida2 += 4;
                    }
                    if (game.sayayin == 3)
                    {
                        vida = vida - 8f;
                        barravida2.vida2 += 8;
                    }
                }
            }
        }

        //PUNO DE FRIEZA
        if (golpeado == false && caido == false && collision.gameObject.name == "Bip01 R Hand" && iespecial == false)
        {
            // The right hand also needs golpeado and iespecial false, so it cannot land twice
            // within the 1-second hit reaction or while the combo runs.
            escudo = Random.value;
            if (escudo > 0.5f)
            {

                ataque = false;
                ataque2 = false;
                ataque3 = false;

                parado = false;
                corriendo = false;
                golpeado = false;


                pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                anim.CrossFade("frieza5.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                if (game.sayayin == 1)
                {
                    vida = vida - 2f;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida = vida - 4f;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida = vida - 8f;
                    barravida2.vida2 += 8;
                }
            }
            else
            {
                if (poder > 5f && cubrido == false)
                {
                    pcubriendo = Instantiate(ecubriendo, new Vector3(this.transform.position.x, this.transform.position.y + 2.5f, -10f), this.transform.rotation);
                    cubrido = true;
                    poder = poder - 5f;
                    barravida2.vida9 += 5;
                }
                else
                {

                    ataque = false;
                    ataque2 = false;
                    ataque3 = false;

                    parado = false;
                    corriendo = false;
                    caido = false;

                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(this.transform.position.x, this.transform.position.y + 1f, -10f), Sangrepokita.transform.rotation);
                    anim.CrossFade("frieza5.qc_skeleton|left_strong_attack1_hit");
                    golpeado = true;
                    if (game.sayayin == 1)
                    {
                        vida = vida - 2f;
                        barravida2.vida2 += 2;
                    }
                    if (game.sayayin == 2)
                    {
                        vida = vida - 4f;
                        barravida2.vida2 += 4;
                    }
                    if (game.sayayin == 3)
                    {
                        vida = vida - 8f;
                        barravida2.vida2 += 8;
                    }
                }
            }
        }

        //PATADA DE GOKU
        if (collision.gameObject.name == "Bip01 R Foot_end" && golpeextra == false)
        {
            // This only queues the hit; the damage and the caido check happen in the next Update.
            golpeextra = true;
        }

        // RAYO DE GOKU
        if (caido == false && collision.gameObject.name == "FireBeamMobile(Clone)" && iespecial == false)
        {
            // Switches to camara1 and knocks the fighter down. golpeado is cleared but caido is
            // set, so for 1.6 s further beams, hand hits and queued foot hits are ignored.
            camara1.SetActive(true);
            camara3.SetActive(false);
            camara2.SetActive(false);

            ataque = false;
            ataque2 = false;
            ataque3 = false;

            parado = false;
            corriendo = false;
            golpeado = false;

            // Starts the 2-second push in Update; a beam arriving during an ongoing push leaves
            // the push timer running.
            if (bmover == false)
            {
                bmover = true;
            }



            anim.CrossFade("frieza5.qc_skeleton|back_flip");
            caido = true;
            if (game.sayayin == 1)
            {
                vida = vida - 10f;
                barravida2.vida2 += 10;
            }
            if (game.sayayin == 2)
            {
                vida = vida - 20f;
                barravida2.vida2 += 20;
            }
            if (game.sayayin == 3)
            {
                vida = vida - 30f;
                barravida2.vida2 += 30;
            }


        }
    }
}
