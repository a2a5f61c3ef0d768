/*
 * Runs a four-pad menu as a state machine over the static StatMenu, checking each fixed step which
 * screen is active and reading the axes of all four controllers. The screens are the main menu,
 * the settings screen, the credits, screen 3 and screen 4. The current highlighted entry is kept
 * in the static ChoixCategorieMenu, which ScriptsAiguille also reads while StatMenu is 0. The
 * settings screen writes the game mode, GestionDeLaGame.KillAFair and GestionDeLaGame.TimerMax,
 * which ScriptKill and ScriptTimer display. One shared cooldown, Timerb, gates every input, and
 * each accepted input zeroes it.
 */
using UnityEngine;
using XInputDotNetPure; // Required in C#

public class GestionMenu : MonoBehaviour 
{
	public static int StatMenu; // 0: niveau de base, 1: menu de choix, 2: credit, 3: option , 4: vidéo intro
	// choix de la catégorie pour le menu

	public static int ChoixCategorieMenu;
	/// <summary>
	/// Counts minutes rather than seconds, because FixedUpdate adds deltaTime/60 to it each step.
	/// Its thresholds therefore read as fractions of a minute: 0.0025 is 0.15 s, 0.005 is 0.3 s,
	/// 0.0055 is 0.33 s, 0.0075 is 0.45 s and 0.010 is 0.6 s.
	/// </summary>
	private float Timerb;
	/// <summary>
	/// Seconds since the last accepted input on the main menu. It only advances while StatMenu is
	/// 0, and it drives both the idle sound cues and the reload of scene 0.
	/// </summary>
	private float TimerRelanceIntro;
	public static int iModeDeJeu; // 0 death match, 1 game of crown


	//POur les 4 scores tab
	public GameObject gKill;
	/// <summary>
	/// FixedUpdate shows gKill with gDeathMatch in deathmatch, and gScores with gGameofCrown in any
	/// other mode, so only one pair of these four is active at a time.
	/// </summary>
	public GameObject gScores;
	public GameObject gDeathMatch;
	public GameObject gGameofCrown;
	//*************

	// son 
	public Transform[] SonPlay;
	/// <summary>
	/// These arrays, with SonPlay above, hold sound prefabs. One element is picked at random and
	/// instantiated 0.2 units above this object. Each array needs at least one element for that
	/// index to exist.
	/// </summary>
	public Transform[] SonModeGameDeath;
	public Transform[] SonGameModeGameOfCrown;
	public Transform[] SonLeave ;
	public Transform[] Infinity ;

	/// <summary>
	/// Latch so each 2-second cue window on the main menu spawns a single sound instead of one per
	/// fixed step. It is cleared in the 2-second window that follows each cue.
	/// </summary>
	bool bSonPLay;
	float SecondsFullb = 60;


	/// <summary>
	/// Puts the menu back on the main screen, entry 0, deathmatch, with 5 kills and 60 s on each
	/// scene load. Static fields keep their values across loads, so without this they would carry
	/// over from an earlier visit.
	/// </summary>
	void Start ()
	{
		Timerb = 0;
		StatMenu = 0;
		ChoixCategorieMenu = 0;
        GestionDeLaGame.KillAFair = 5;
        GestionDeLaGame.TimerMax = 60;

		TimerRelanceIntro = 0;
		iModeDeJeu  = (int)TypeDeMode.Deathmatch;

		bSonPLay = false;
	}
	
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime equals the fixed step. Screens 0 and 1 form an if/else
	/// pair, but screens 2, 3 and 4 are separate ifs, so a state set earlier in the same step is
	/// handled again straight away. Zeroing Timerb on each change is what stops that second pass
	/// from accepting the same button press.
	/// </summary>
	void FixedUpdate()
	{

		//Management des jeux Scores
		if(iModeDeJeu == (int)TypeDeMode.Deathmatch) //mode death
		{
			gKill.SetActive(true);
			gScores.SetActive(false);
			gDeathMatch.SetActive(true);
			gGameofCrown.SetActive(false);
		}else
		{
			gKill.SetActive(false);
			gScores.SetActive(true);
			gGameofCrown.SetActive(true);
			gDeathMatch.SetActive(false);
		}
		// ****************************************


		Timerb += Time.deltaTime / SecondsFullb;
			
		//Cette partie correspond au menu
		//********************************
		if(StatMenu == 0)
		{	
			TimerRelanceIntro += Time.deltaTime;
			
			//Si rien ne bouge du tout relance les vidéos
			
			if(TimerRelanceIntro > 60)
			{
				// After 60 s with no accepted input on this screen, the level is reloaded from
				// scene 0. Every accepted move or confirm here zeroes the count.
				Application.LoadLevel(0);
			}
			
			// Idle cues fire at 10, 30 and 50 s, each playing one random SonPlay sound. The latch
			// blocks repeats for the rest of that 2 s window, and the following windows (12–14,
			// 32–34 and 52–54) clear it for the next cue.
			if(TimerRelanceIntro >= 10 && TimerRelanceIntro < 12 && bSonPLay == false)
			{
				
				int j;
				int i; // random Son
				
				j = SonPlay.Length;
				
				// Random.Range(int,int) excludes the max, so i runs 1..Length and SonPlay[i-1]
				// can pick any element.
				i = Random.Range(1,j+1);
				
				Transform NewSound;
				
				
				NewSound = Instantiate(SonPlay[i-1]);
				NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
				bSonPLay = true;
				
			}
			
			if(TimerRelanceIntro > 12 && TimerRelanceIntro < 14)
			{
				bSonPLay = false;
			}
			
			if(TimerRelanceIntro >= 30 && TimerRelanceIntro < 32 && bSonPLay == false)
			{
				
				int j;
				int i; // random Son
				
				j = SonPlay.Length;
				
				i = Random.Range(1,j+1);
				
				Transform NewSound;
				
				
				NewSound = Instantiate(SonPlay[i-1]);
				NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
				bSonPLay = true;
				
			}
			
			if(TimerRelanceIntro > 32 && TimerRelanceIntro < 34)
			{
				bSonPLay = false;
			}
			
			
			if(TimerRelanceIntro >= 50 && TimerRelanceIntro < 52 && bSonPLay == false)
			{
				
				int j;
				int i; // random Son
				
				j = SonPlay.Length;
				
				i = Random.Range(1,j+1);
				
				Transform NewSound;
				
				
				NewSound = Instantiate(SonPlay[i-1]);
				NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
				bSonPLay = true;
				
			}
			
			if(TimerRelanceIntro > 52 && TimerRelanceIntro < 54)
			{
				bSonPLay = false;
			}
			
			
			
			
			
			
			
			//***********
			
			//Choix de la catégorie
			if (Input.GetAxis("joy1Verti") > 0.900f || Input.GetAxis("joy2Verti") > 0.900f || Input.GetAxis("joy3Verti") > 0.900f || Input.GetAxis("joy4Verti") > 0.900f)
			{
				// Up selects entry 0, down entry 2, right entry 3 and left entry 1. These are the
				// positions ScriptsAiguille turns its needle toward. The 0.45 s cooldown stops a
				// held stick from retriggering every step.
				if (Timerb > 0.0075)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 0;
					
					Timerb = 0;
					GetComponent<AudioSource>().Play();
				}
			}else if (Input.GetAxis("joy1Verti")  < -0.900f ||  Input.GetAxis("joy2Verti")  < -0.900f || Input.GetAxis("joy3Verti") < -0.900f || Input.GetAxis("joy4Verti") < -0.900f)
			{
				if (Timerb > 0.0075)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 2;
					
					Timerb = 0;
					GetComponent<AudioSource>().Play();
				}
				
			}
			// Vertical input is tested first and zeroes Timerb, so a diagonal push in one step
			// applies only the vertical choice.
			if (Input.GetAxis("joy1Hori") > 0.900f || Input.GetAxis("joy2Hori") > 0.900f || Input.GetAxis("joy3Hori") > 0.900f || Input.GetAxis("joy4Hori") > 0.900f)
			{
				if (Timerb > 0.0075)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 3;
					
					Timerb = 0;
					GetComponent<AudioSource>().Play();
				}
			}else if (Input.GetAxis("joy1Hori")  < -0.900f || Input.GetAxis("joy2Hori") < -0.900f || Input.GetAxis("joy3Hori")  < -0.900f || Input.GetAxis("joy4Hori")  < -0.900f)
			{
				if (Timerb > 0.0075)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 1;
					
					Timerb = 0;
					GetComponent<AudioSource>().Play();
				}
				
			}
			
			//*******************
			
			
			//Clique sur le bouton pour la sélection de la catégorie
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				// Confirm needs a longer cooldown (0.6 s) than a stick move.
				if (Timerb > 0.010)
				{
					TimerRelanceIntro = 0;
					
					Timerb = 0;
					GetComponent<AudioSource>().Play();
					
					// Entry 0 opens screen 4, entry 1 the credits, and entry 2 screen 3 with a
					// leave sound. Entry 3 opens a web page and stays on this screen. Every case
					// except entry 3 resets the entry to 0, so the next screen starts on its first
					// item.
					switch(ChoixCategorieMenu)
					{
					case 0 :// choix catégorie des catégories
						GetComponent<AudioSource>().Play();		
						Timerb = 0;
						StatMenu = 4;
						ChoixCategorieMenu = 0;
						break;
						
					case 1 :
						GetComponent<AudioSource>().Play();		
						Timerb = 0;
						// The credits screen returns here once Credit.TimerCredit passes 66, so
						// zeroing it first makes that check start from 0.
						Credit.TimerCredit = 0;
						StatMenu = 2;
						ChoixCategorieMenu = 0;
						break;
					case 2 :
						
						int j;
						int i; // random Son
						
						j = SonLeave.Length;
						
						i = Random.Range(1,j+1);
						
						Transform NewSound;
						
						

						NewSound = Instantiate(SonLeave[i-1]);
						NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
						
						// Resets the credits timer before screen 3, as opening and closing screen 2
						// do.
						Credit.TimerCredit = 0;
						
						GetComponent<AudioSource>().Play();		
						Timerb = 0;
						StatMenu = 3;
						ChoixCategorieMenu = 0;
						break;
						
					case 3 :
						
						// Opens the page in the default browser. StatMenu and the entry are left
						// unchanged.
						Application.OpenURL("http://www.studio.example?tag=game16");
						break;
					}
					Timerb = 0;
				}
			}
		}
		//Cette partie correspond au menu de choix
		//********************************
		//********************************
		else if (StatMenu == 1) 
		{
			// choix de la catégorie
			if (Input.GetAxis("joy1Verti") > 0.900f || Input.GetAxis("joy2Verti") > 0.900f || Input.GetAxis("joy3Verti") > 0.900f || Input.GetAxis("joy4Verti") > 0.900f)
			{
				// Up and down step through entries 0 to 4, clamped at both ends. The sound and the
				// cooldown reset happen only when the entry actually changes, so pushing past an
				// end leaves Timerb running.
				if (Timerb > 0.005)
				{
					TimerRelanceIntro = 0;
					
					if(ChoixCategorieMenu > 0)
					{
						GetComponent<AudioSource>().Play();
						Timerb = 0;
						ChoixCategorieMenu --;
						ScriptPixelCar.Deplacement = false;
					}
				}
			}
			else if (Input.GetAxis("joy1Verti")  < -0.900f ||  Input.GetAxis("joy2Verti")  < -0.900f || Input.GetAxis("joy3Verti") < -0.900f || Input.GetAxis("joy4Verti") < -0.900f)
			{
				if (Timerb > 0.005)
				{
					TimerRelanceIntro = 0;
					
					if(ChoixCategorieMenu < 4)
					{
						GetComponent<AudioSource>().Play();
						Timerb = 0;
						ChoixCategorieMenu ++;
						ScriptPixelCar.Deplacement = false;
					}
				}
			}
			
			// Because a move above zeroes Timerb, a horizontal push in the same step is ignored,
			// so a newly reached entry never reacts to the step that moved onto it.
			if(ChoixCategorieMenu == 0)
			{
				if (Input.GetAxis("joy1Hori") > 0.900f || Input.GetAxis("joy2Hori") > 0.900f || Input.GetAxis("joy3Hori") > 0.900f || Input.GetAxis("joy4Hori") > 0.900f)
				{					if (Timerb > 0.0055)
					{
						TimerRelanceIntro = 0;
						

						// On entry 0, left and right both toggle the game mode. Switching discards
						// any custom kill target and sets the new mode's default (10 for Roi, 5
						// for deathmatch), then plays a sound from the new mode's array.
						if(iModeDeJeu == (int)TypeDeMode.Deathmatch)
						{
							int j;
							int i; // random Son
							
							j = SonGameModeGameOfCrown.Length;
							
							// Random.Range(0,j) here and Random.Range(1,j+1) with i-1 below choose
							// from the same indices, 0 to Length-1.
							i = Random.Range(0,j);
							
							Transform NewSound;
							
							
							NewSound = Instantiate(SonGameModeGameOfCrown[i]);
							NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;

							GestionDeLaGame.KillAFair = 10 ; iModeDeJeu = (int)TypeDeMode.Roi;
						}
						else
						{

							int j;
							int i; // random Son
							
							j = SonModeGameDeath.Length;
							
							i = Random.Range(0,j);
							
							Transform NewSound;
							
							
							NewSound = Instantiate(SonModeGameDeath[i]);
							NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
						
						
							GestionDeLaGame.KillAFair = 5 ; iModeDeJeu = (int)TypeDeMode.Deathmatch;
						}

						GetComponent<AudioSource>().Play();
						Timerb = 0;
					}
					}else if (Input.GetAxis("joy1Hori")  < -0.900f ||  Input.GetAxis("joy2Hori")  < -0.900f || Input.GetAxis("joy3Hori") < -0.900f || Input.GetAxis("joy4Hori") < -0.900f)
					{
						if (Timerb > 0.0055)
						{
							TimerRelanceIntro = 0;
							
							if(iModeDeJeu == (int)TypeDeMode.Deathmatch)
							{
								
								int j;
								int i; // random Son
								
								j = SonGameModeGameOfCrown.Length;
								
								i = Random.Range(1,j+1);
								
								Transform NewSound;
								
								
								NewSound = Instantiate(SonGameModeGameOfCrown[i-1]);
								NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
								
								
								GestionDeLaGame.KillAFair = 10 ; iModeDeJeu = (int)TypeDeMode.Roi;
								
							}
							else
							{
								int j;
								int i; // random Son
								
								j = SonModeGameDeath.Length;
								
								i = Random.Range(1,j+1);
								
								Transform NewSound;
								
								
								NewSound = Instantiate(SonModeGameDeath[i-1]);
								NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
								
								
								GestionDeLaGame.KillAFair = 5 ; iModeDeJeu = (int)TypeDeMode.Deathmatch;
								
							}

							
							GetComponent<AudioSource>().Play();
							Timerb = 0;
						}
					}
					
				}
			
			if(ChoixCategorieMenu == 1)
			{
				if (Input.GetAxis("joy1Hori") > 0.900f || Input.GetAxis("joy2Hori") > 0.900f || Input.GetAxis("joy3Hori") > 0.900f || Input.GetAxis("joy4Hori") > 0.900f)
				{
						if (Timerb > 0.0025)
						{
							TimerRelanceIntro = 0;

							// Right on entry 1 cycles the kill target. Deathmatch goes 5, 10, …
							// 100, infinity, then back to 5. Roi goes 10, 20, … 300, infinity,
							// then 10. Each time infinity is reached, an Infinity sound plays.
							if(iModeDeJeu == (int)TypeDeMode.Deathmatch)
							{

								// 100 fails the < 100 test and is not infinity, so it falls to the
								// last branch. For example, 95 becomes 100, then infinity, then 5.
								if(GestionDeLaGame.KillAFair < 100)
								{
									GestionDeLaGame.KillAFair += 5;
								}else
									if(GestionDeLaGame.KillAFair == Mathf.Infinity)
									{
										GestionDeLaGame.KillAFair = 5;
									}
									else
									{
										GestionDeLaGame.KillAFair = Mathf.Infinity;

										int j;
										int i; // random Son
										
										j = Infinity.Length;
										
										i = Random.Range(1,j+1);
										
										Transform NewSound;
										
										
										NewSound = Instantiate(Infinity[i-1]);
										NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;

									}
							}else
								if(iModeDeJeu == (int)TypeDeMode.Roi)
								{
									if(GestionDeLaGame.KillAFair < 300)
									{
										GestionDeLaGame.KillAFair += 10;
									}else
										if(GestionDeLaGame.KillAFair == Mathf.Infinity)
										{
											GestionDeLaGame.KillAFair = 10;
										}
										else
										{
											GestionDeLaGame.KillAFair = Mathf.Infinity;


											int j;
											int i; // random Son
											
											j = Infinity.Length;
											
											i = Random.Range(1,j+1);
											
											Transform NewSound;
											
											
											NewSound = Instantiate(Infinity[i-1]);
											NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
											
										}									

								}


							GetComponent<AudioSource>().Play();
							Timerb = 0;	
						}

				}else if (Input.GetAxis("joy1Hori")  < -0.900f ||  Input.GetAxis("joy2Hori")  < -0.900f || Input.GetAxis("joy3Hori") < -0.900f || Input.GetAxis("joy4Hori") < -0.900f)
				{
					if (Timerb > 0.0025)
					{
						TimerRelanceIntro = 0;
						// Left walks the same cycle backwards. Infinity drops to 100 (300 for
						// Roi), other values fall by one step, and the minimum, 5 (10 for Roi),
						// wraps to infinity.
						if(iModeDeJeu == (int)TypeDeMode.Deathmatch)
						{
							if(GestionDeLaGame.KillAFair > 5  )
							{
								if(GestionDeLaGame.KillAFair == Mathf.Infinity)
								{
									GestionDeLaGame.KillAFair = 100;
									
								}else
								{
									GestionDeLaGame.KillAFair -= 5;
								}

								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
							else
							{
								GestionDeLaGame.KillAFair = Mathf.Infinity;
								
								
								int j;
								int i; // random Son
								
								j = Infinity.Length;
								
								i = Random.Range(1,j+1);
								
								Transform NewSound;
								
								
								NewSound = Instantiate(Infinity[i-1]);
								NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;

								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
							
						}

						// This is a separate if rather than an else. The deathmatch branch above
						// never changes the mode, so at most one of the two runs.
						if(iModeDeJeu == (int)TypeDeMode.Roi)
						{
							if(GestionDeLaGame.KillAFair > 10  )
							{
								if(GestionDeLaGame.KillAFair == Mathf.Infinity)
								{
									GestionDeLaGame.KillAFair = 300;
									
								}else
								{
									GestionDeLaGame.KillAFair -= 10;
								}
								
								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
							else
							{
								GestionDeLaGame.KillAFair = Mathf.Infinity;
								
								int j;
								int i; // random Son
								
								j = Infinity.Length;
								
								i = Random.Range(1,j+1);
								
								Transform NewSound;
								
								
								NewSound = Instantiate(Infinity[i-1]);
								NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;

								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
							
						}
					}
				}
				
			}
			
			
			
			// Entry 2 cycles the round time in seconds: 60, 90, … 600, infinity, then back to 60.
			// Left reverses the cycle, with 60 wrapping to infinity and infinity dropping to 600.
			if(ChoixCategorieMenu == 2)
				{
					if (Input.GetAxis("joy1Hori") > 0.900f || Input.GetAxis("joy2Hori") > 0.900f || Input.GetAxis("joy3Hori") > 0.900f || Input.GetAxis("joy4Hori") > 0.900f)
					{
						if (Timerb > 0.0025)
						{
							TimerRelanceIntro = 0;
							

							if(GestionDeLaGame.TimerMax < 600)
							{
								GestionDeLaGame.TimerMax += 30;
							}else
								if(GestionDeLaGame.TimerMax == Mathf.Infinity)
								{
									GestionDeLaGame.TimerMax = 60;
								}
								else
								{
									GestionDeLaGame.TimerMax = Mathf.Infinity;

									int j;
									int i; // random Son
									
									j = Infinity.Length;
									
									i = Random.Range(1,j+1);
									
									Transform NewSound;
									
									
									NewSound = Instantiate(Infinity[i-1]);
									NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;

								}
							
							GetComponent<AudioSource>().Play();
							Timerb = 0;	
						}
						
					}else if (Input.GetAxis("joy1Hori")  < -0.900f ||  Input.GetAxis("joy2Hori")  < -0.900f || Input.GetAxis("joy3Hori") < -0.900f || Input.GetAxis("joy4Hori") < -0.900f)
					{
						if (Timerb > 0.0025)
						{
							TimerRelanceIntro = 0;

							if(GestionDeLaGame.TimerMax > 60  )
							{
								if(GestionDeLaGame.TimerMax == Mathf.Infinity)
								{
									GestionDeLaGame.TimerMax = 600;
									
								}else
								{
									GestionDeLaGame.TimerMax -= 30;
								}
								
								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
							else
							{
								GestionDeLaGame.TimerMax = Mathf.Infinity;
								
								int j;
								int i; // random Son
								
								j = Infinity.Length;
								
								i = Random.Range(1,j+1);
								
								Transform NewSound;
								
								
								NewSound = Instantiate(Infinity[i-1]);
								NewSound.position = new Vector3(transform.position.x, transform.position.y+0.2f , transform.position.z) ;
								
								GetComponent<AudioSource>().Play();
								Timerb = 0;
							}
						}
					}
					
				}else
				{// choix de la catégorie datée d'apres le choix
					// This else pairs with the entry 2 test, so confirm is read on entries 0, 1, 3
					// and 4 but not on 2. Only 3 and 4 have a case, so confirming on 0 or 1 just
					// plays the sound and restarts the cooldown.
					if (Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
					{
						if (Timerb > 0.010)
						{
							TimerRelanceIntro = 0;
							
							GetComponent<AudioSource>().Play();
							Timerb = 0;
							
							switch(ChoixCategorieMenu)
							{

							case 3 : 
								GetComponent<AudioSource>().Play();
								// The mode, kill target and time chosen here stay in static fields
								// while scene 2 loads.
								Application.LoadLevel(2);
								break;
								
							case 4 : 
								GetComponent<AudioSource>().Play();
						
								// The needle on the main menu was already snapped to entry 0 while
								// this screen was shown, which matches the entry reset here.
								StatMenu = 0;
								ChoixCategorieMenu = 0;
								break;
							}
						}
					}
				}
			
			
		}
		//Cette partie correspond au menu Credit
		//********************************
		//********************************
		if(StatMenu == 2)
		{
			// Credits end on their own once Credit.TimerCredit exceeds 66, or earlier on confirm
			// below. Both paths zero it and return to entry 0 of the main menu.
			if(Credit.TimerCredit > 66)
			{
				Credit.TimerCredit = 0 ;
				GetComponent<AudioSource>().Play();		
				Timerb = 0;
				StatMenu = 0;
				ChoixCategorieMenu = 0;
				
			}
			//Clique sur le bouton pour la sélection de la catégorie
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				if (Timerb > 0.010)
				{
					TimerRelanceIntro = 0;
					
					GetComponent<AudioSource>().Play();
					Timerb = 0;
					
					// Case 0 shares its body with default, so confirm returns to the main menu
					// whatever the entry value is.
					switch(ChoixCategorieMenu)
					{
					case 0 :
					default :
						Credit.TimerCredit = 0 ;
						GetComponent<AudioSource>().Play();		
						Timerb = 0;
						StatMenu = 0;
						ChoixCategorieMenu = 0;
						break;
					}
					Timerb = 0;
				}
			}
		}
		
		//Cette partie correspond au menu Option
		//********************************
		//********************************
		if(StatMenu == 3)
		{
			
			//Choix de la catégorie
			if (Input.GetAxis("joy1Hori") > 0.900f || Input.GetAxis("joy2Hori") > 0.900f || Input.GetAxis("joy3Hori") > 0.900f || Input.GetAxis("joy4Hori") > 0.900f)
			{
				// On screen 3, right selects entry 0, which goes back to the main menu, and left
				// selects entry 1, which quits.
				if (Timerb > 0.005)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 0;
					
					GetComponent<AudioSource>().Play();
					Timerb = 0;
				}
			}
			else if (Input.GetAxis("joy1Hori")  < -0.900f ||  Input.GetAxis("joy2Hori")  < -0.900f || Input.GetAxis("joy3Hori") < -0.900f || Input.GetAxis("joy4Hori") < -0.900f)
			{
				if (Timerb > 0.005)
				{
					TimerRelanceIntro = 0;
					
					ChoixCategorieMenu = 1;
					
					GetComponent<AudioSource>().Play();
					Timerb = 0;
				}
			}
			
			
			//Clique sur le bouton pour la sélection de la catégorie
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				if (Timerb > 0.010)
				{
					TimerRelanceIntro = 0;
					
					Timerb = 0;
					
					// Application.Quit has no effect inside the editor, only in a built player.
					switch(ChoixCategorieMenu)
					{
					case 0 :
						GetComponent<AudioSource>().Play();		
						Timerb = 0;
						
						StatMenu = 0;
						ChoixCategorieMenu = 0;
						break;
						
					case 1 :
						GetComponent<AudioSource>().Play();	
						Application.Quit();
						break;
					}
					GetComponent<AudioSource>().Play();		
					Timerb = 0;
				}
			}
		}
		
		
		
		if(StatMenu == 4)
		{
			//Clique sur le bouton pour la sélection de la catégorie
			if(Input.GetAxis("A_j1") > 0 || Input.GetAxis("A_j2") > 0 || Input.GetAxis("A_j3") > 0 || Input.GetAxis("A_j4") > 0)
			{
				// Screen 4 only waits for confirm, then opens the settings screen on entry 0. It
				// is tested last, so the press that entered it from the main menu in this same
				// step is blocked by the zeroed Timerb.
				if (Timerb > 0.010)
				{
					TimerRelanceIntro = 0;
					
					GetComponent<AudioSource>().Play();
					Timerb = 0;
					StatMenu = 1;
					ChoixCategorieMenu = 0;
				}
			}
		}
	}
}
