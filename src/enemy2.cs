/*
 * Drives a computer-controlled fighter that only acts while game.enemigo is 2. It shares position,
 * health and energy with the rest of the fight through static fields on game, barravida2 and the
 * controlador classes. Each frame Update advances a set of independent timers, moves toward
 * game.xw, and picks a random action when no other action is running. OnCollisionEnter turns hits
 * from named colliders into damage, blocks, knockdowns, or flags that the next Update consumes.
 * Health (vida) and energy (poder) are mirrored into barravida2.vida2 and barravida2.vida9 as
 * amounts lost and spent, and when health runs out the fighter dies, sets perdio and loads scene
 * 8.
 */
using UnityEngine;

public class enemy2 : MonoBehaviour
{
    /// <summary>
    /// Clips are played with CrossFade by name, so each state change blends into the new clip
    /// instead of stopping the current one.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Three cameras, switched so that one is active at a time: camara2 for normal play, camara3
    /// after a controller special lands, and camara1 after a beam hit.
    /// </summary>
    public GameObject camara1;
    public GameObject camara2;
    public GameObject camara3;

    /// <summary>
    /// Effect and sound prefabs. Each spawned copy is kept in the matching private p-prefixed field
    /// below so that a later timer can destroy it.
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
    /// Each field holds only the last spawned instance, so spawning again overwrites the reference
    /// and an earlier copy is no longer reachable through it.
    /// </summary>
    private GameObject psespada;
    private GameObject pspuño;
    private GameObject pspatada;
    private GameObject pspoder;
    private GameObject pspoder2;
    private GameObject pspoder4;
    private GameObject pcubriendo;
    private GameObject pcaido;
    private GameObject psla;
    public GameObject Sangrepokita;
    public GameObject Sangremucha;
    public GameObject Sangremaso;
    private GameObject pSangrepokita;
    private GameObject pSangreMucha;
    private GameObject psangremaso;

    /// <summary>
    /// Action and reaction flags, each paired with a float timer below that Update advances by
    /// Time.deltaTime and resets once its limit passes.
    /// </summary>
    private bool golpeado;
    private float tiempogolpeado;
    private float tiempocaido;
    /// <summary>
    /// Health starts at 300. Every point removed in this class is added to barravida2.vida2 in the
    /// same step, which keeps vida plus vida2 at 300 here.
    /// </summary>
    private float vida = 300;
    private bool caido;
    /// <summary>
    /// Position published for other classes. It is written twice per Update, before and after that
    /// frame's movement.
    /// </summary>
    public static float x;
    public static float z;
    public static float y;
    private bool ataque;
    private bool odistancia;
    private float accion;
    private bool accionactivada;
    private float tiempoaccion;
    private bool corriendo;

    private float tiemposonidos;
    private bool bsespada;
    private bool bspuño;
    private bool bpspatada;
    private float escudo;
    private bool parado;
    private float tiempoparado;
    private float tiempoperder;
    private bool slah;
    private float tiempomover;
    /// <summary>
    /// Static flags shared with other classes. bmover and golpeextra are raised by collisions and
    /// consumed in Update, pespecial marks that this fighter's special blast fired, iespecial that
    /// a special is charging, and perdio that the fighter has lost.
    /// </summary>
    public static bool bmover;
    private float tiempogolpe;
    public static bool golpeextra = false;
    private bool dpoder;
    private float tdpoder;
    private bool izq;
    public static bool perdio;
    private bool energia;
    private float tiempoenergia;
    private float tiempoespb;
    public static bool pespecial;
    private bool ganado;
    private bool ataque2;
    private bool ataque3;
    private bool ataque4;
    private float tiempoa2;
    private float tiempoa3;
    private float tiempoa4;
    /// <summary>
    /// Energy is capped at 256. Each amount spent is added to barravida2.vida9 and each refill is
    /// subtracted, so vida9 tracks the energy missing from the cap.
    /// </summary>
    private float poder = 256;
    private bool actip2;
    public static bool iespecial;
    private float tiempopoder;
    private bool cubrido;
    private float tiempocubrido;
    private bool activado;
    // Start is called before the first frame update
    void Start()
    {
        // Statics keep their values across scene loads, so Start resets them along with the
        // instance state. Without this, a pespecial or perdio left over from a previous fight
        // would block the special or mark this fight as lost.
        dpoder = false;
        tdpoder = 0;
        tiempocubrido = 0;
        cubrido = false;
        activado = false;
        poder = 256;
        tiempopoder = 0;
        iespecial = false;
        golpeextra = false;
        actip2 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        tiempoa2 = 0;
        tiempoa3 = 0;
        tiempoa4 = 0;
        ganado = false;

        tiempoespb = 0;
        // The fight starts on the normal camera.
        camara1.SetActive(false);
        camara3.SetActive(false);
        camara2.SetActive(true);
        pespecial = false;
        tiempomover = 0;
        bmover = false;
        energia = false;
        tiempoenergia = 0;
        slah = false;
        tiempogolpe = 0;
        izq = false;

        // barravida2 starts with full health 300 and energy 256, and both loss counters at zero,
        // matching vida and poder.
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
        vida = 300;
        tiempoparado = 0;
        tiemposonidos = 0;
        tiempoaccion = 0;
        tiempocaido = 0;
        tiempogolpeado = 0;
        tiempoperder = 0;
        perdio = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Enemy slots 1 and 3 park this object at z -300, out of the fight.
        if (game.enemigo == 1)
        {

            transform.position = new Vector3(transform.position.x, transform.position.y, -300);
        }
        if (game.enemigo == 3)
        {

            transform.position = new Vector3(transform.position.x, transform.position.y, -300);
        }
        // activado makes placement happen once: the fighter is put at game.xe on the fighting
        // plane at z -10, and the request flag is consumed.
        if (game.activaenemigo&&!activado)
        {
            if (game.enemigo==2)
            {
                transform.position = new Vector3(game.xe, transform.position.y, -10);
                game.activaenemigo = false;
                activado = true;
            }
               
                
            
        }
        // Everything below runs only while this is the active enemy, and health decides between
        // the fight logic and the death sequence.
        if (game.enemigo == 2)
        {
            if (vida > 0)
            {

                // x is read here, before any movement this frame, and every range check below uses
                // this value; game.xe gets the same position.
                x = transform.position.x;
                game.xe = transform.position.x;



                // The three sound flags share tiemposonidos. When more than one is set, the timer
                // gains one step per flag each frame, and the first check to pass resets it for
                // all of them.
                if (bspuño == true)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspuño);
                        bspuño = false;
                        tiemposonidos = 0;
                    }
                }
                // The refill clock keeps running while energy is full, so the first refill after
                // spending can come on the very next frame.
                tiempopoder += 1 * Time.deltaTime;
                // Energy refills by 50 every 5 seconds while below 256, up to 256. For example, 156
                // becomes 206 after one tick.
                if (tiempopoder > 5 && poder < 256)
                {
                    poder += 50;
                    barravida2.vida9 -= 50;
                    // Caps energy at 256 and gives the excess back to the counter. Example: 226
                    // plus 50 is 276, so vida9 goes down 50 and up 26 for a net 24, and poder ends
                    // at 256.
                    if (poder > 256)
                    {
                        barravida2.vida9 += poder - 256;
                        poder = 256;
                    }
                    tiempopoder = 0;
                }

                // A special from any of the three controllers is consumed here. All three flags
                // are cleared in the same frame, so several set together still cost only 50
                // health. This path does not check caido.
                if (controlador.pespecial == true || controlador2.pespecial == true || controlador3.pespecial == true)
                {
                    camara1.SetActive(false);
                    camara3.SetActive(true);
                    camara2.SetActive(false);
                    vida -= 50;
                    barravida2.vida2 += 50;
                    anim.CrossFade("cell4.qc_skeleton|back_flip");
                    caido = true;
                    // This blood is placed at z 11.33 rather than the -10 used by other hits.
                    pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, 11.33f), Sangrepokita.transform.rotation);
                    controlador.pespecial = false;
                    controlador2.pespecial = false;
                    controlador3.pespecial = false;
                }
                // bmover is set by a beam hit. The fighter is pushed 0.6 units per frame toward
                // larger x while x < 43. After 2 seconds there is a 50% chance of a counter beam, if
                // energy is above 50.
                if (bmover == true)
                {
                    tiempomover += 1 * Time.deltaTime;
                    if (x < 43)
                    {
                        transform.position = new Vector3(transform.position.x + 0.6f, transform.position.y, transform.position.z);
                    }
                    if (tiempomover > 2)
                    {
                        // The counter beam follows the same steps as the other beam attacks: the
                        // previous beam is destroyed and its 5 second timer restarted before the
                        // new one spawns, and 50 energy is spent.
                        accion = Random.value;
                        if (accion < 0.5 && poder > 50)
                        {
                            anim.CrossFade("cell4.qc_skeleton|left_medium_attack1");
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            Destroy(pspoder);
                            tdpoder = 0;
                            pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y + 0.2f, -10), spoder.transform.rotation);
                            dpoder = true;
                            ataque2 = true;
                            slah = false;
                            bpspatada = true;
                            poder -= 50;
                            barravida2.vida9 += 50;
                        }
                        // The push ends after 2 seconds whether or not the counter fires.
                        bmover = false;
                        tiempomover = 0;
                    }
                }
                // golpeextra is raised by a kick collision and handled here on the next frame. A
                // kick on a downed fighter is discarded because the flag is cleared either way.
                // Unlike hand hits, this path also cancels ataque4.
                if (golpeextra == true)
                {
                    if (caido == false)
                    {
                        ataque = false;
                        ataque2 = false;
                        ataque3 = false;
                        ataque4 = false;
                        parado = false;
                        corriendo = false;
                        caido = false;
                        anim.CrossFade("cell4.qc_skeleton|left_strong_attack1_hit");
                        golpeado = true;
                        vida -= 10;
                        barravida2.vida2 += 10;
                        pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);

                    }
                    golpeextra = false;
                }


                // The beam object spawned with dpoder is removed 5 seconds after it is fired, or when
                // the next beam fires.
                if (dpoder == true)
                {

                    tdpoder += 1 * Time.deltaTime;
                    if (tdpoder > 5)
                    {
                        Destroy(pspoder);
                        dpoder = false;
                        tdpoder = 0;
                    }
                }
                // The shield effect from a block lasts 1.5 seconds. While cubrido is set, no new
                // block is possible, so every hand hit that reaches the block check lands.
                if (cubrido == true)
                {
                    tiempocubrido += 1 * Time.deltaTime;
                    if (tiempocubrido > 1.5)
                    {
                        Destroy(pcubriendo);
                        cubrido = false;
                        tiempocubrido = 0;
                    }
                }
                if (bsespada == true)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(psespada);
                        bsespada = false;
                        tiemposonidos = 0;
                    }
                }
                if (bpspatada == true)
                {
                    tiemposonidos += 1 * Time.deltaTime;
                    if (tiemposonidos > 1)
                    {
                        Destroy(pspatada);
                        bpspatada = false;
                        tiemposonidos = 0;
                    }
                }
                if (energia == true)
                {
                    tiempoenergia += 1 * Time.deltaTime;
                    if (tiempoenergia > 3)
                    {
                        energia = false;
                        tiempoenergia = 0;
                    }
                }
                // slah is a delayed follow-up armed by the front kick: 1.2 seconds later the sla
                // effect spawns, unless the fighter is down or hit by then. Other actions clear
                // slah, which drops the pending spawn.
                if (slah == true)
                {
                    tiempogolpe += 1 * Time.deltaTime;
                    if (tiempogolpe > 1.2f)
                    {
                        if (caido == false && golpeado == false)
                        {
                            psla = Instantiate(sla, new Vector3(transform.position.x, transform.position.y + 1, -10), sla.transform.rotation);
                        }
                        tiempogolpe = 0;
                        slah = false;
                    }
                }
                // While odistancia is set and the fighter is more than 1.5 units right of game.xw,
                // it moves 0.2 units per frame toward it. corriendo stays set until the in-range
                // branch clears it, which keeps the random action roll below from running during
                // the approach.
                if (odistancia == true && x > game.xw + 1.5f)
                {

                    anim.CrossFade("cell4.qc_skeleton|fly_forward");
                    transform.position = new Vector3(transform.position.x - 0.2f, transform.position.y, transform.position.z);
                    corriendo = true;
                }
                // Keeps the fighter from ending up left of game.xw by snapping it to 1.3 units to
                // the right, using the x read at the top of the frame.
                if (x < game.xw)
                {
                    transform.position = new Vector3(game.xw + 1.3f, transform.position.y, transform.position.z);
                }
                // With no action, reaction or knockdown running, range decides what happens.
                // Between 0.5 and 1.8 units right of game.xw, the fighter idles on the normal
                // camera and stops approaching.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && golpeado == false && caido == false)
                {
                    if (x < game.xw + 1.8f && x > game.xw + 0.5f)
                    {
                        anim.CrossFade("cell4.qc_skeleton|deep_idle");
                        corriendo = false;
                        camara1.SetActive(false);
                        camara3.SetActive(false);
                        camara2.SetActive(true);
                        odistancia = false;
                        slah = false;
                    }
                    else
                    {
                        // Out of range, a coin flip decides between approaching and firing a beam,
                        // which needs more than 50 energy. A roll of exactly 0.5 does neither.
                        accion = Random.value;
                        if (accion < 0.5f && odistancia == false)
                        {
                            odistancia = true;
                            slah = false;
                        }
                        if (accion > 0.5f && odistancia == false && poder > 50)
                        {
                            anim.CrossFade("cell4.qc_skeleton|left_medium_attack1");
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            Destroy(pspoder);
                            tdpoder = 0;
                            pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y + 0.2f, -10), spoder.transform.rotation);
                            dpoder = true;
                            ataque2 = true;
                            slah = false;
                            bpspatada = true;
                            poder -= 50;
                            barravida2.vida9 += 50;

                        }
                    }
                }


                // While nothing is running, the action is rerolled every frame. Rolls above 0.7
                // idle for 1.3 s, 0.1 to 0.2 punch, 0.2 to 0.3 fire a beam, 0.3 to 0.5 start the
                // special, and 0.5 to 0.7 throw a front kick. A roll below 0.1, or a failed energy
                // check, does nothing and the roll repeats next frame. This block can run in the
                // same frame as the one above, after that block has cleared corriendo.
                if (ataque2 == false && ataque3 == false && ataque4 == false && ataque == false && parado == false && corriendo == false && caido == false && golpeado == false)
                {
                   
                        accion = Random.value;
                        if (accion > 0.7)
                        {
                            anim.CrossFade("cell4.qc_skeleton|deep_idle");
                            parado = true;
                        }
                        if (accion > 0.1f && accion < 0.2f)
                        {
                            anim.CrossFade("cell4.qc_skeleton|ref_autopunch");
                            ataque = true;
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            bpspatada = true;
                            slah = false;
                        }
                        if (accion > 0.2f && accion < 0.3f && poder > 50)
                        {
                            anim.CrossFade("cell4.qc_skeleton|left_medium_attack1");
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            Destroy(pspoder);
                            tdpoder = 0;
                            pspoder = Instantiate(spoder, new Vector3(transform.position.x - 1, transform.position.y + 0.2f, -10), spoder.transform.rotation);
                            dpoder = true;
                            ataque2 = true;
                            slah = false;
                            bpspatada = true;
                            poder -= 50;
                            barravida2.vida9 += 50;
                        }

                        // The special needs more than 150 energy and no special already under way
                        // from this fighter or the three controllers. The 150 is only charged
                        // later, when the blast fires.
                        if (accion > 0.3f && accion < 0.5f && caido == false  && controlador.iespecial == false && poder > 150 && pespecial == false && controlador2.iespecial==false && controlador3.iespecial==false)
                        {
                            // The special starts a 1.2 second ataque4 timer. While iespecial is
                            // set, other classes are signalled, and this fighter also ignores
                            // right hand and beam hits until the timer ends.
                            anim.CrossFade("cell4.qc_skeleton|combo_1");
                            psespada = Instantiate(sespada, new Vector3(transform.position.x + 2, transform.position.y, -10.33f), sespada.transform.rotation);
                            bsespada = true;
                            ataque4 = true;
                            iespecial = true;
                            slah = false;
                        }
                        if (accion > 0.5f && accion < 0.7f && ataque3 == false)
                        {
                            anim.CrossFade("cell4.qc_skeleton|blow_kick_front");
                            ataque3 = true;
                            pspatada = Instantiate(spatada, new Vector3(transform.position.x - 2, transform.position.y, -10), sespada.transform.rotation);
                            bpspatada = true;
                            if (slah == false)
                            {
                                slah = true;
                            }
                        }
                        
                }
                // Each action flag blocks new random actions until its timer passes: 1.1 s for the
                // punch and kick, 1.2 s for the beam.
                if (ataque == true)
                {
                    tiempoaccion += 1 * Time.deltaTime;
                    if (tiempoaccion > 1.1f)
                    {
                        ataque = false;
                        tiempoaccion = 0;
                    }
                }
                if (ataque2 == true)
                {
                    tiempoa2 += 1 * Time.deltaTime;
                    if (tiempoa2 > 1.2f)
                    {
                        ataque2 = false;
                        tiempoa2 = 0;
                    }
                }
                if (ataque3 == true)
                {
                    tiempoa3 += 1 * Time.deltaTime;
                    if (tiempoa3 > 1.1f)
                    {
                        ataque3 = false;
                        tiempoa3 = 0;
                    }
                }
                if (ataque4 == true)
                {
                    tiempoa4 += 1 * Time.deltaTime;
                    // Example: at tiempoa4 1.05, with the fighter neither hit nor down, the blast
                    // spawns once (actip2 stops repeats), pespecial is set and 150 energy is
                    // spent. If golpeado or caido is set through the whole window from 1.0 to 1.2,
                    // there is no blast and no energy is charged.
                    if (tiempoa4 > 1f && actip2 == false && golpeado == false && caido == false)
                    {
                        pspoder2 = Instantiate(spoder2, new Vector3(transform.position.x - 1.8f, transform.position.y - 1f, -10), spoder.transform.rotation);
                        // Within this class only Start clears pespecial, and while it is set the
                        // special cannot be chosen again.
                        pespecial = true;
                        actip2 = true;
                        poder -= 150;
                        barravida2.vida9 += 150;
                    }
                    if (tiempoa4 > 1.2f)
                    {
                        ataque4 = false;
                        actip2 = false;
                        tiempoa4 = 0;
                        iespecial = false;
                    }
                }

                // Publishes the position after this frame's movement.
                x = transform.position.x;
                y = transform.position.y;
                z = transform.position.z;

                if (parado == true)
                {
                    tiempoparado += 1 * Time.deltaTime;
                    if (tiempoparado > 1.3f)
                    {
                        parado = false;
                        tiempoparado = 0;
                    }
                }
                // A knockdown lasts 1.6 s. While caido is set, random actions and hand, kick and
                // beam hits are ignored.
                if (caido == true)
                {
                    tiempocaido += 1 * Time.deltaTime;
                    if (tiempocaido > 1.6f)
                    {
                        Destroy(pcaido);
                        caido = false;
                        tiempocaido = 0;
                    }
                }
                // Hit stun lasts 1 s.
                if (golpeado == true)
                {
                    tiempogolpeado += 1 * Time.deltaTime;
                    if (tiempogolpeado > 1)
                    {
                        golpeado = false;
                        tiempogolpeado = 0;
                    }
                }
            }
            else
            {
                // Death plays the die clip every frame. After 2 s the object is parked at z -300,
                // the enemy slot is set to 3, and the scene with build index 8 is loaded.
                anim.CrossFade("cell4.qc_skeleton|die_backwards");
                tiempoperder += 1 * Time.deltaTime;
                if (tiempoperder > 2)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y, -300);
                    perdio = true;
                    game.enemigo = 3;
                    UnityEngine.SceneManagement.SceneManager.LoadScene(8);
                }
            }

        }




    }
    /// <summary>
    /// Collisions are told apart by the other object's name. For hand hits, a roll above 0.5 lands;
    /// otherwise the fighter blocks if energy is above 5 and no shield is showing, costing 5;
    /// otherwise the hit lands anyway. Damage follows game.sayayin: values 1, 2 and 3 deal 2, 4 and
    /// 8, and any other value deals none.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // Left hand hits are accepted even during hit stun, so they can land in a row. Example:
        // sayayin 3, roll 0.4, poder 3 gives no block and 8 damage.
        if (collision.gameObject.name == "Bip01 L Hand" && caido == false)
        {
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                // A landed hit resets ataque through ataque3 but not ataque4, so a special in
                // progress keeps its timer. golpeado then stops the blast only if it is still set
                // when the timer passes one second.
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("cell4.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                if (game.sayayin==1)
                {
                    vida -= 2;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida -= 4;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida -= 8;
                    barravida2.vida2 += 8;
                }
            }
            else if (poder > 5 && cubrido == false)
            {
                // The shield effect spawns 2.5 units above the fighter, and Update removes it
                // after cubrido's 1.5 s.
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y + 2.5f, -10), transform.rotation);
                cubrido = true;
                poder -= 5;
                barravida2.vida9 +=  5;
            }
            else
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("cell4.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                if (game.sayayin == 1)
                {
                    vida -= 2;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida -= 4;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida -= 8;
                    barravida2.vida2 += 8;
                }
            }
        }
        // The right hand also requires no hit stun and no special in progress.
        if (collision.gameObject.name == "Bip01 R Hand" && golpeado == false && caido == false && iespecial==false)
        {
            escudo = Random.value;
            if (escudo > 0.5f)
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                golpeado = false;
                anim.CrossFade("cell4.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                if (game.sayayin == 1)
                {
                    vida -= 2;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida -= 4;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida -= 8;
                    barravida2.vida2 += 8;
                }
            }
            else if (poder > 5 && cubrido == false)
            {
                pcubriendo = Instantiate(ecubriendo, new Vector3(transform.position.x, transform.position.y+2.5f, -10), transform.rotation);
                cubrido = true;
                poder -=  5;
                barravida2.vida9 +=5;
            }
            else
            {
                ataque = false;
                ataque2 = false;
                ataque3 = false;
                parado = false;
                corriendo = false;
                caido = false;
                anim.CrossFade("cell4.qc_skeleton|left_strong_attack1_hit");
                golpeado = true;
                pSangrepokita = Instantiate(Sangrepokita, new Vector3(transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
                if (game.sayayin == 1)
                {
                    vida -= 2;
                    barravida2.vida2 += 2;
                }
                if (game.sayayin == 2)
                {
                    vida -= 4;
                    barravida2.vida2 += 4;
                }
                if (game.sayayin == 3)
                {
                    vida -= 8;
                    barravida2.vida2 += 8;
                }
            }
        }

        // The kick only raises golpeextra; damage and the caido check happen in Update.
        if (collision.gameObject.name == "Bip01 R Foot_end" && golpeextra == false)
        {
            golpeextra = true;
        }
        // Unity adds "(Clone)" to the names of instantiated objects, so this matches spawned
        // copies of FireBeamMobile. A beam knocks the fighter down, switches to camara1, starts
        // the bmover push, and deals 10, 20 or 30 damage by sayayin. golpeado is cleared because
        // caido governs recovery instead.
        if (collision.gameObject.name == "FireBeamMobile(Clone)" && caido==false && iespecial==false)
        {
            camara1.SetActive(true);
            camara3.SetActive(false);
            camara2.SetActive(false);
            ataque = false;
            ataque2 = false;
            ataque3 = false;
            parado = false;
            corriendo = false;
            golpeado = false;
            if (bmover == false)
            {
                bmover = true;
            }
            anim.CrossFade("cell4.qc_skeleton|back_flip");
            caido = true;
            if (game.sayayin == 1)
            {
                vida -= 10;
                barravida2.vida2 += 10;
            }
            if (game.sayayin == 2)
            {
                vida -= 20;
                barravida2.vida2 += 20;
            }
            if (game.sayayin == 3)
            {
                vida -= 30;
                barravida2.vida2 += 30;
            }
        }

       

    }
}
