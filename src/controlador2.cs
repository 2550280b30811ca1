/*
 * Runs a player fighter for one phase of a fight, and only while game.sayayin equals 2. Each frame
 * it reads on-screen buttons, advances timers for each action, moves the character along x,
 * switches between three cameras, spawns and removes effect objects, and takes health off on
 * collisions with named enemy parts or projectiles. Each action follows the same pattern: a button
 * sets a bool, Update adds Time.deltaTime to that action's timer, and the bool clears past a
 * threshold. While any action bool is set, new actions are blocked. Health and energy are kept
 * both in game and in barravida2, and every change here adjusts both stores by the same amount.
 */
using UnityEngine;
using UnityEngine.UI;
using FastControls;
using UnityEngine.SceneManagement;
public class controlador2 : MonoBehaviour {
	/// <summary>
	/// Awake looks up all nine buttons through this renderer, but only when it is assigned.
	/// </summary>
	public FastControlsRenderer fastControlsRenderer;
	public Animation anim;
	/// <summary>
	/// The three cameras are switched as a set: every place that changes them turns exactly one on
	/// and the other two off.
	/// </summary>
	public GameObject camara1;
	public GameObject camara2;
	public GameObject camera3;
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
	/// <summary>
	/// The spawned instances are kept so that later frames can destroy them once their timers run
	/// out.
	/// </summary>
	GameObject psespada;
	GameObject pspuño;
	GameObject pspatada;
	GameObject pspoder;
	GameObject pspoder2;
	GameObject pecubriendo;
	GameObject pcaido;
	GameObject psla;
	GameObject pspoder3;
	GameObject pspoder4;
	GameObject psla2;
	GameObject pevo;
	Vector2 PosicionInicial;
	[SerializeField]
	private float SwipMinY;
	[SerializeField]
	private float SwipMinX;
	/// <summary>
	/// Public static so it can be read without an instance. Update copies it from the position once
	/// per live frame, before any movement, so every check later in the same frame still sees the
	/// start-of-frame x.
	/// </summary>
	public static float x=0;
	bool ataque;
	float tiempoataque;
	public static float y;
	public static float z;
	/// <summary>
	/// Start sets it to 1, ButtonD's attack to 2 and ButtonF's attack to 4.
	/// </summary>
	int golpe = 1;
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
	/// <summary>
	/// One timer is shared by the three sound flags. Each active flag adds deltaTime to it, so with
	/// two flags set it reaches 1 in about half a second.
	/// </summary>
	float tiemposonidos;
	bool bsespada;
	bool bspuño;
	bool bpspatada;
	float tiempopoder;
	float tiempoperder;
	public static bool perdio;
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
	/// True from the moment the special attack starts until its 2.1 s end step.
	/// </summary>
	public static bool iespecial;
	FastControls.Button mButtonA;
	FastControls.Button mButtonB;
	FastControls.Button mButtonC;
	FastControls.Button mButtonD;
	FastControls.Button mButtonE;
	FastControls.Button mButtonF;
	FastControls.Button mButtonW;
	FastControls.Button mizq;
	FastControls.Button mder;
	bool ps2;
	bool ps3;
	float tiempocubrio;
	bool ganado;
	bool poderlanzado;
	bool ki;
	float tiempoki;
	bool activado;
	/// <summary>
	/// Resolves the buttons by name. Awake runs before Start and Update, so Update can read isDown
	/// from its first frame.
	/// </summary>
	void Awake(){
		if (fastControlsRenderer != null) {
			mButtonA = fastControlsRenderer.GetButtonByName ("ButtonA");
			mButtonB = fastControlsRenderer.GetButtonByName ("ButtonB");
			mButtonC = fastControlsRenderer.GetButtonByName ("ButtonC");
			mButtonD = fastControlsRenderer.GetButtonByName ("ButtonD");
			mButtonE = fastControlsRenderer.GetButtonByName ("ButtonE");
			mButtonF = fastControlsRenderer.GetButtonByName ("ButtonF");
			mButtonW = fastControlsRenderer.GetButtonByName ("ButtonW");
			mizq=fastControlsRenderer.GetButtonByName ("izq");
			mder=fastControlsRenderer.GetButtonByName ("der");
		}
	}

	// Use this for initialization
	void Start () {
		// Puts every flag, timer and shared value back to its starting state, with camara2 as the
		// active camera. Health starts at 300 and energy at 256 in both stores.
		camera3.SetActive (false);
		camara1.SetActive (false);
		camara2.SetActive (true);
		ki = false;
		tiempoki = 0;
		pespecial = false;
		iespecial = false;
		poderlanzado = false;
		ps2 = false;
		ps3 = false;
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
		tiempoperder = 0;
		game.vida = 300;
		game.poder = 256;
		tiemposonidos = 0;
		tiempopoder = 0;
		tiempocaido = 0;
		tiempogolpeado = 0;
		tiempoataque = 0;
		perdio = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Once the fight is lost, the object is pushed to z -50 every frame, whichever phase is
		// active.
		if (perdio) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, -50);
		}
		// Runs once per instance on the first frame of phase 2: the body is placed at game.xw, the
		// x recorded by the other phase. Start does not reset activado.
		if (game.sayayin == 2 && !activado) {
			transform.position = new Vector3 (game.xw, transform.position.y,-10);
			game.activasayayin = false;
			activado = true;
		}
		if (game.sayayin == 2) {
			// Live fight logic runs while health is above zero; otherwise the else branch plays
			// the death sequence.
			if (game.vida > 0) {
				x = transform.position.x;
				// Kept current every frame so that a phase switch (see ButtonW) can start the next
				// form at this x.
				game.xw = transform.position.x;
				if (bspuño) {
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1) {
						Destroy (pspuño);
						bspuño = false;
						tiemposonidos = 0;
					}
				}
				// The block window lasts 1 s. While it is set, collisions with mano1, mano2 and
				// pie do nothing, but beams still land.
				if (cubrido) {
					tiempocubrio += 1 * Time.deltaTime;
					if (tiempocubrio > 1) {
						cubrido = false;
						tiempocubrio = 0;
					}
				}
				if (bsespada) {
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1) {
						Destroy (psespada);
						bsespada = false;
						tiemposonidos = 0;
					}
				}
				if (slah2) {
					tiempogolpe2 += 1 * Time.deltaTime;
					if (tiempogolpe2 > .2f && !sl2) {
						psla2 = Instantiate (sla2, new Vector3 (transform.position.x, transform.position.y + 2, -10), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe2 > 1) {
						tiempogolpe2 = 0;
						slah2 = false;
						sl2 = false;
					}
				}
				// Slash effect: a single copy spawns after 0.2 s, guarded by sl, and the state
				// resets at 1 s.
				if (slah) {
					tiempogolpe += 1 * Time.deltaTime;
					if (tiempogolpe > .2f && !sl) {
						psla = Instantiate (sla, new Vector3 (transform.position.x + .5f, transform.position.y + 1, -10.5f), sla.transform.rotation);
						sl = true;
					}
					if (tiempogolpe > 1) {
						tiempogolpe = 0;
						slah = false;
						sl = false;
					}
				}
			
				if (bpspatada) {
					tiemposonidos += 1 * Time.deltaTime;
					if (tiemposonidos > 1) {
						Destroy (pspatada);
						bpspatada = false;
						tiemposonidos = 0;
					}
				}
				// An enemy special lands regardless of blocking or falling. The damage depends on
				// game.enemigo: 1→25, 2→35, 3→40, 4 and 5→60, 6→70. Any other value deals no
				// damage but still knocks the fighter down.
				if (enemy.pespecial || enemy2.pespecial || enemy3.pespecial || enemy4.pespecial || enemy5.pespecial|| enemy6.pespecial) {
					if (game.enemigo == 1) {
						game.vida -= 25;
						barravida2.vida -= 25;
					}
					if (game.enemigo == 2) {
						game.vida -= 35;
						barravida2.vida -= 35;
					}
					if (game.enemigo == 3) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 4) {
						game.vida -= 60;
						barravida2.vida -= 60;
					}
					if (game.enemigo == 5) {
						game.vida -= 60;
						barravida2.vida -= 60;
					}
					if (game.enemigo == 6) {
						game.vida -= 70;
						barravida2.vida -= 70;
					}
					anim.CrossFade ("ssj2goku.qc_skeleton|lay_ground_recover");
					caido = true;
					// All six flags are cleared so that one special counts only once.
					enemy.pespecial = false;
					enemy2.pespecial = false;
					enemy3.pespecial = false;
					enemy4.pespecial = false;
					enemy5.pespecial = false;
					enemy6.pespecial = false;
				}
			
				// Knockback lasts 1 s and moves the fighter 0.6 units left per frame, not scaled
				// by time, while x is above -241. At 60 fps that is about 36 units.
				if (bmover) {
					tiempomover += 1 * Time.deltaTime;
					if (x > -241) {
						transform.position = new Vector3 (transform.position.x - .6f, transform.position.y, transform.position.z);
					}
					if (tiempomover > 1) {
						bmover = false;
						tiempomover = 0;
					}
				}
				// The fall lasts 1.7 s. The landing effect spawns once at 1.2 s, guarded by
				// sncaido. At 1.7 s the enemies' special flags are cleared, the effect is
				// destroyed and the stun ends too.
				if (caido) {
					tiempocaido += 1 * Time.deltaTime;
					if (tiempocaido > 1.2f && !sncaido) {
						pcaido = Instantiate (scaido, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
						sncaido = true;
					}
					if (tiempocaido > 1.7f) {
						enemy.iespecial = false;
						enemy2.iespecial = false;
						enemy3.iespecial = false;
						enemy4.iespecial = false;
						enemy5.iespecial = false;
						enemy6.iespecial = false;
						Destroy (pcaido);
						caido = false;
						golpeado = false;
						tiempocaido = 0;
						sncaido = false;
					}
				}
				// A melee hit stuns for 0.3 s, which blocks movement and attacks through the busy
				// checks.
				if (golpeado) {
					tiempogolpeado += 1 * Time.deltaTime;
					if (tiempogolpeado > .3f) {
						golpeado = false;
						tiempogolpeado = 0;
					}
				}
				// Beam attack. At 0.5 s the projectile fires once, guarded by poderlanzado, and 50
				// energy is taken from both stores. At 2 s the charge effect spawned by ButtonF is
				// destroyed and the attack ends.
				if (ataque2) {
					tiempoa2 += 1 * Time.deltaTime;
					if (tiempoa2 > .5f && !poderlanzado) {
						pspoder = Instantiate (spoder, new Vector3 (transform.position.x + 1, transform.position.y + .2f, -10), spoder.transform.rotation);
						bpspatada = true;
						game.poder -= 50;
						barravida2.vida3 -= 50;
						poderlanzado = true;
					}
					if (tiempoa2 > 2) {
						Destroy (pspoder3);
						ataque2 = false;
						tiempoa2 = 0;
						poderlanzado = false;
					}
				} else if (tiempoa2 > 0) {
					// A hit cut the attack short: its charge effect, timer and shot flag go too.
					Destroy (pspoder3);
					tiempoa2 = 0;
					poderlanzado = false;
				}
				// Special attack, 2.1 s in total. The first effect spawns at 0.1 s (ps2 guard). At
				// 1.4 s pespecial is raised, 150 energy is spent and col.caida is set, once (ps3
				// guard). At 2.1 s the final effect spawns and the flags reset. While ataque3 is
				// set, every collision branch ignores hits.
				if (ataque3) {
					tiempoa3 += 1 * Time.deltaTime;
					if (tiempoa3 > .1f && !ps2) {
						pspoder2 = Instantiate (spoder2, new Vector3 (transform.position.x + 2.5f, transform.position.y + 3.5f, -10), spoder3.transform.rotation);
						ps2 = true;
					}
					if (tiempoa3 > 1.4f && !ps3) {
						pespecial = true;
						game.poder -= 150;
						barravida2.vida3 -= 150;
						ps3 = true;
						col.caida = true;
					}
					if (tiempoa3 > 2.1f) {
						pspoder4 = Instantiate (spoder4, new Vector3 (transform.position.x + 2.5f, transform.position.y, -10), spoder3.transform.rotation);
						ataque3 = false;
						tiempoa3 = 0;
						ps2 = false;
						ps3 = false;
						iespecial = false;
					}
				}
				// The ButtonD combo locks out other actions for 1 s.
				if (ataque4) {
					tiempoa4 += 1 * Time.deltaTime;
					if (tiempoa4 > 1) {
						ataque4 = false;
						tiempoa4 = 0;
					}
				}
				// The ButtonB combo locks out other actions for 0.7 s.
				if (ataque) {
					tiempoataque += 1 * Time.deltaTime;
					if (tiempoataque > .7f) {
						ataque = false;
						tiempoataque = 0;
					}
				}
				// Idle handling, which is skipped while charging so the charge animation isn't
				// replaced. First x is clamped to 2 units short of the enemy, game.xe. Inside the
				// band from xe-1.8 to xe-0.5 the close camera is used; elsewhere camara1 is used.
				// Example with xe=10: x=9 uses camara2; x=7 uses camara1; x=10.5 is moved to 8,
				// but x still reads 10.5 this frame, so camara1 is chosen.
				if (!ki) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						if (x>game.xe) {
							transform.position = new Vector3 (game.xe-2, transform.position.y, transform.position.z);
						}
						if (x>game.xe-1.8f && x<game.xe-.5f) {
							anim.CrossFade ("ssj2goku.qc_skeleton|fly_idle");
							camera3.SetActive (false);
							camara1.SetActive (false);
							camara2.SetActive (true);
							movecamera2.posicion = true;
							corriendo = false;
						} else {
							anim.CrossFade ("ssj2goku.qc_skeleton|fly_idle");
							camera3.SetActive (false);
							camara1.SetActive (true);
							camara2.SetActive (false);
						}
					}
				}
				// The charge window lasts 0.5 s. Holding ButtonC therefore spawns a new aura about
				// every half second.
				if (ki) {
					tiempoki += 1 * Time.deltaTime;
					if (tiempoki > .5f) {
						ki = false;
						tiempoki = 0;
					}
				}
				// Moving right is allowed only while more than 1.5 units short of the enemy, at
				// 0.6 units per frame.
				if (mder.isDown && x<game.xe-1.5f) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						anim.CrossFade ("ssj2goku.qc_skeleton|fly_forward");
						transform.position = new Vector3 (transform.position.x + .6f, transform.position.y, transform.position.z);
						corriendo = true;
					}
				}
				// Moving left is allowed down to x -260, which is lower than the -241 limit used
				// by knockback.
				if (mizq.isDown && x>-260) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						anim.CrossFade ("ssj2goku.qc_skeleton|fly_backward");
						transform.position = new Vector3 (transform.position.x - .6f, transform.position.y, transform.position.z);
						corriendo = true;
					}
				}
				// Each frame the button is held adds 1 to game.ki and, below 256, 1 energy to both
				// stores. Going from 100 energy back to full takes 156 held frames.
				if (mButtonC.isDown) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						anim.CrossFade ("ssj2goku.qc_skeleton|fly_powerup_charge");
						game.ki++;
						if (!ki) {
							ki = true;
							pecubriendo = Instantiate (ecubriendo, new Vector3 (transform.position.x, transform.position.y - 2, -10), ecubriendo.transform.rotation);
						}
						if (game.poder<256) {
							game.poder += 1;
							barravida2.vida3 += 1;
						}
					}
				}
				// Starts combo_1, which the ataque timer ends after 0.7 s.
				if (mButtonB.isDown) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						game.mensaje = string.Empty;
						anim.CrossFade ("ssj2goku.qc_skeleton|combo_1");
						ataque = true;
						slah = false;
					}
				}
				if (mButtonA.isDown) {
					// The special needs more than 150 energy, as it spends 150 at the 1.4 s stage.
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && game.poder > 150 &&!enemy.iespecial && !enemy2.iespecial&&!enemy3.iespecial&&!pespecial) {
						// The special switches to camera3 for its duration; idle handling or a
						// beam hit switches back.
						camera3.SetActive (true);
						camara1.SetActive (false);
						camara2.SetActive (false);
						// Playing the charge animation at triple speed keeps it in step with the
						// 2.1 s special timeline.
						anim ["ssj2goku.qc_skeleton|ref_charge_spiritbomb"].speed = 3;
						anim.CrossFade ("ssj2goku.qc_skeleton|ref_charge_spiritbomb");
						game.mensaje = string.Empty;
						pspatada = Instantiate (spuño, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
						iespecial = true;
						ataque3 = true;
					}
					// The low-energy warning uses "< 150", while the attack needs "> 150". At
					// exactly 150 the attack is refused and no message is shown.
					if (game.poder < 150) {
						game.mensaje = "Low Energy for this Attack";
					}
				}
				// The transformation needs game.ki above 1000, that is more than 1000 frames of
				// charging, and has no busy check. Setting game.sayayin to 3 makes the next frame
				// take the outer else branch, which parks this object at z -300.
				if (mButtonW.isDown&&game.ki>1000) {
					pevo=Instantiate (sevo,new Vector3 (transform.position.x , transform.position.y-1, -10), sevo.transform.rotation);
					game.xw = transform.position.x;
					game.sayayin = 3;
				}
				// Starts combo_2 and its sound effect. The shared sound timer destroys the sound
				// after about 1 s.
				if (mButtonD.isDown) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						anim.CrossFade ("ssj2goku.qc_skeleton|combo_2");
						ataque4 = true;
						game.mensaje = string.Empty;
						golpe = 2;
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
						bsespada = true;
					}
				}
				// The beam needs more than 50 energy and the warning appears below 50, so at
				// exactly 50 nothing happens.
				if (mButtonF.isDown) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido && game.poder>50) {
						// Playing the charge animation at six times speed keeps it in step with
						// the 0.5 s firing point.
						anim ["ssj2goku.qc_skeleton|ref_charge_kamehameha"].speed = 6;
						anim.CrossFade ("ssj2goku.qc_skeleton|ref_charge_kamehameha");
						pspoder3 = Instantiate (spoder3, new Vector3 (transform.position.x, transform.position.y + .2f, -10), spoder.transform.rotation);
						ataque2 = true;
						golpe = 4;
						psespada = Instantiate (sespada, new Vector3 (transform.position.x + 2, transform.position.y, -10), sespada.transform.rotation);
						bsespada = true;
						game.mensaje = string.Empty;
					}
					if (game.poder < 50) {
						game.mensaje = "Low Energy for this Attack";
					}
				}
				// Blocking only starts the 1 s cubrido window; it does not lock out other actions.
				if (mButtonE.isDown) {
					if (!ataque && !ataque2 && !ataque3 && !ataque4 && !golpeado && !caido) {
						cubrido = true;
						anim ["ssj2goku.qc_skeleton|fly_block"].speed = 3;
						anim.CrossFade ("ssj2goku.qc_skeleton|fly_block");
						game.mensaje = string.Empty;
					}
				}
			} else {
				// Death sequence: perdio is raised every frame, game.anuncio is set once after 0.5
				// s, and after 1 s the scene at build index 3 is loaded.
				anim.CrossFade ("ssj2goku.qc_skeleton|die_backwards");
				perdio = true;
				tiempoperder += 1 * Time.deltaTime;
				if (tiempoperder > .5f && !game.anuncio) {
					game.anuncio = true;
				}				
				if (tiempoperder > 1f) {					
					SceneManager.LoadScene (3);
				}
			}
		} else {
			// While another phase is active, this object is parked far back at z -300.
			transform.position = new Vector3 (transform.position.x, transform.position.y, -300);
		}
	}
	/// <summary>
	/// Hits are identified by the name of the colliding object. Melee parts cancel any running
	/// action, stun the fighter, spawn blood and deal damage by game.enemigo. Beams also switch to
	/// camara1 and knock the fighter down with knockback. All hits are ignored while falling or
	/// during the special.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.name == "mano1") {
			if (!caido) {
				if (!cubrido) {
					if (!ataque3) {
						game.mensaje = string.Empty;
						ataque = false;
						ataque2 = false;
						ataque3 = false;
						ataque4 = false;
						caido = false;
						anim.CrossFade ("ssj2goku.qc_skeleton|combo_1_hit");
						golpeado = true;
						pSangrepokita = Instantiate (Sangrepokita, new Vector3 (transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
						// Damage from mano1 by enemy: 1→3, 2→3, 3→4, 4→5, 5→8, 6→12. Any other
						// value deals no damage but still stuns.
						if (game.enemigo == 1) {
							game.vida -= 3;
							barravida2.vida -= 3;
						}
						if (game.enemigo == 2) {
							game.vida -= 3;
							barravida2.vida -= 3;
						}
						if (game.enemigo == 3) {
							game.vida -= 4;
							barravida2.vida -= 4;
						}
						if (game.enemigo == 4) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 5) {
							game.vida -= 8;
							barravida2.vida -= 8;
						}
						if (game.enemigo == 6) {
							game.vida -= 12;
							barravida2.vida -= 12;
						}

					}
				}
			}
		}
		if (collision.gameObject.name == "mano2") {
			if (!caido) {
				if (!cubrido) {
					if (!ataque3) {
						game.mensaje = string.Empty;
						ataque = false;
						ataque2 = false;
						ataque3 = false;
						ataque4 = false;
						caido = false;
						anim.CrossFade ("ssj2goku.qc_skeleton|combo_1_hit");
						golpeado = true;
						pSangrepokita = Instantiate (Sangrepokita, new Vector3 (transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
						// mano2 uses the same damage table as mano1.
						if (game.enemigo == 1) {
							game.vida -= 3;
							barravida2.vida -= 3;
						}
						if (game.enemigo == 2) {
							game.vida -= 3;
							barravida2.vida -= 3;
						}
						if (game.enemigo == 3) {
							game.vida -= 4;
							barravida2.vida -= 4;
						}
						if (game.enemigo == 4) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 5) {
							game.vida -= 8;
							barravida2.vida -= 8;
						}
						if (game.enemigo == 6) {
							game.vida -= 12;
							barravida2.vida -= 12;
						}
					}
				}
			}
		}
		if (collision.gameObject.name == "pie") {
			if (!caido) {
				if (!cubrido) {
					if (!ataque3) {
						game.mensaje = string.Empty;
						ataque = false;
						ataque2 = false;
						ataque3 = false;
						ataque4 = false;
						caido = false;
						anim.CrossFade ("ssj2goku.qc_skeleton|combo_1_hit");
						golpeado = true;
						pSangrepokita = Instantiate (Sangrepokita, new Vector3 (transform.position.x, transform.position.y + 1, -10), Sangrepokita.transform.rotation);
						// Kicks hit a little harder: enemies 1–4 deal 5, enemy 5 deals 10 and
						// enemy 6 deals 15.
						if (game.enemigo == 1) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 2) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 3) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 4) {
							game.vida -= 5;
							barravida2.vida -= 5;
						}
						if (game.enemigo == 5) {
							game.vida -= 10;
							barravida2.vida -= 10;
						}
						if (game.enemigo == 6) {
							game.vida -= 15;
							barravida2.vida -= 15;
						}
					}
				}
			}
		}
		// Spawned projectiles carry the "(Clone)" suffix in their names, which is why the match
		// uses it. Blocking does not stop beams.
		if (collision.gameObject.name == "RedPlasmaGunMobile(Clone)") {
			if (!caido) {
				if (!ataque3) {
					camera3.SetActive (false);
					camara1.SetActive (true);
					camara2.SetActive (false);
					game.mensaje = string.Empty;
					ataque = false;
					ataque2 = false;
					ataque3 = false;
					ataque4 = false;
					golpeado = false;
					anim.CrossFade ("ssj2goku.qc_skeleton|ref_beam_push");
					caido = true;
					// Damage from this beam by enemy: 20, 30, 50, 30, 40, 50. Only enemy 3 differs
					// from the other two beams.
					if (game.enemigo == 1) {
						game.vida -= 20;
						barravida2.vida -= 20;
					}
					if (game.enemigo == 2) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 3) {
						game.vida -= 50;
						barravida2.vida -= 50;
					}
					if (game.enemigo == 4) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 5) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 6) {
						game.vida -= 50;
						barravida2.vida -= 50;
					}
					// Starts the 1 s knockback, which runs alongside the 1.7 s fall timer.
					bmover = true;
				}
			}
		}
		if (collision.gameObject.name == "ElectricBeam(Clone)") {
			if (!caido) {
				if (!ataque3) {
					camera3.SetActive (false);
					camara1.SetActive (true);
					camara2.SetActive (false);
					game.mensaje = string.Empty;
					ataque = false;
					ataque2 = false;
					ataque3 = false;
					ataque4 = false;
					golpeado = false;
					anim.CrossFade ("ssj2goku.qc_skeleton|ref_beam_push");
					caido = true;
					// Damage from this beam by enemy: 20, 30, 40, 30, 40, 50.
					if (game.enemigo == 1) {
						game.vida -= 20;
						barravida2.vida -= 20;
					}
					if (game.enemigo == 2) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 3) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 4) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 5) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 6) {
						game.vida -= 50;
						barravida2.vida -= 50;
					}
					bmover = true;
				}
			}
		}
		// Handled the same way as the other two beams, with the same damage table as the electric
		// beam.
		if (collision.gameObject.name == "PhotonShotMobile(Clone)") {
			if (!caido) {
				if (!ataque3) {
					camera3.SetActive (false);
					camara1.SetActive (true);
					camara2.SetActive (false);
					game.mensaje = string.Empty;
					ataque = false;
					ataque2 = false;
					ataque3 = false;
					ataque4 = false;
					golpeado = false;
					anim.CrossFade ("ssj2goku.qc_skeleton|ref_beam_push");
					caido = true;
					if (game.enemigo == 1) {
						game.vida -= 20;
						barravida2.vida -= 20;
					}
					if (game.enemigo == 2) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 3) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 4) {
						game.vida -= 30;
						barravida2.vida -= 30;
					}
					if (game.enemigo == 5) {
						game.vida -= 40;
						barravida2.vida -= 40;
					}
					if (game.enemigo == 6) {
						game.vida -= 50;
						barravida2.vida -= 50;
					}
					bmover = true;
				}
			}
		}
	}
}
