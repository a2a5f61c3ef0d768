/*
 * Runs a pickup box that gives one of several bonus kinds, chosen by the TypeBonus string, to
 * whichever of four player cars touches it. OnTriggerEnter reads the collider's tag to pick the
 * player, applies the bonus by writing that player's static car-control and score fields, spawns
 * sound and particle prefabs, then hides the box and clears EffectBonus. Update brings the box
 * back: ordinary boxes reappear after TempRepopBonus seconds and regrow frame by frame, while a
 * Crown box waits for the shared PopAretardement.bHaveToRepop flag. EffectBonus is what stops a
 * box being collected twice before it returns.
 */
using UnityEngine;
using System;

public class CaisseLife : MonoBehaviour {

	/// <summary>
	/// Compared by exact, case-sensitive match against Life, Arme, Nitro, Bombes, Piece, Kami,
	/// Gatling, RainingMoney and Crown. Any other value grants nothing on contact, but the box
	/// still hides and respawns.
	/// </summary>
	public string TypeBonus;
	/// <summary>
	/// On an Arme pickup the first object of the matching pair is deactivated and the second
	/// activated, for player 1 (j1) or player 2 (j2).
	/// </summary>
	public GameObject ArmeBassej1;
	public GameObject LanceRoquettej1;
	public GameObject ArmeBassej2;
	public GameObject LanceRoquettej2;
	/// <summary>
	/// Prefabs instantiated as pickup feedback. Each shower is placed 0.2 units above the box's
	/// position.
	/// </summary>
	public Transform Showerlife;
	public Transform ShowerBombe;
	public Transform ShowerGold;
	public Transform ShowerKami;
	public Transform ShowerMoney;
	public Transform ShowerCrown;
	/// <summary>
	/// Optional object, hidden on pickup and shown again on respawn together with the box; null is
	/// allowed.
	/// </summary>
	public Transform BonusSecond;
	/// <summary>
	/// Sound prefabs, spawned at the box's position. SonPiece is used for Piece and Crown, SonBonus
	/// for the other types that play a sound.
	/// </summary>
	public Transform SonPiece;
	public Transform SonBonus;
	/// <summary>
	/// Crown model whose renderer is turned off on pickup and back on at crown respawn; only read
	/// for Crown boxes, where it must be set.
	/// </summary>
	public Transform Couronne;

	
	


	/// <summary>
	/// True while the box can be collected. Any pickup clears it, and the respawn logic in Update
	/// sets it again; it also gates the regrow animation.
	/// </summary>
	private bool EffectBonus = true;
	
	/// <summary>
	/// Seconds before a collected non-Crown box reappears; Crown boxes ignore it.
	/// </summary>
	public float TempRepopBonus = 5;
	/// <summary>
	/// Seconds since the last pickup. It keeps counting while the box is available but is only read
	/// while EffectBonus is false.
	/// </summary>
	private float TimerBonus;

	/// <summary>
	/// Regrow step counter. It starts at 1, is reset to 0 on pickup and counts up once per frame
	/// until it passes VitesseScale.
	/// </summary>
	private float scale = 1;
	public float scaleMax;
	/// <summary>
	/// Size added per regrow step, so VitesseScale steps reach scaleMax; VitesseScale must be
	/// nonzero. Example: scaleMax 2 and VitesseScale 4 give 0.5 per step.
	/// </summary>
	private float PalierScale;
	public float VitesseScale;


	void Start () {
		TimerBonus = 0;
		// Computed only here, so later changes to scaleMax or VitesseScale do not change the step
		// size.
		PalierScale = scaleMax/VitesseScale;


	}
	
	void Update () {

		// Advanced every frame whatever the state; a pickup sets it back to 0, so the respawn
		// delay counts from that moment.
		TimerBonus += Time.deltaTime;

		// Respawn for ordinary boxes. Setting EffectBonus here also lets the regrow branch below
		// run in this same frame, starting from scale 0.
		if(!EffectBonus && TypeBonus != "Crown"){
			if(TimerBonus > TempRepopBonus){
				if(BonusSecond != null){
					BonusSecond.gameObject.SetActive(true);
				}
				gameObject.GetComponent<MeshRenderer>().enabled = true;
				EffectBonus = true;

				//si c'est des thunes repop en jaune
				if(TypeBonus == "Piece"){
					// Piece boxes turn their particle emission off on pickup, so it is turned back
					// on here. GetComponentInChildren also searches the box's own object.
					transform.GetComponentInChildren<ParticleSystem>().enableEmission = true;
				}
			}
		}

		// Regrows over frames, not seconds. With the example step of 0.5 and VitesseScale 4, after
		// a pickup the size goes 0, 0.5, 1, 1.5, 2 over five frames; then scale is 5 and growth
		// stops at scaleMax.
		if(scale <= VitesseScale && EffectBonus && TypeBonus != "Crown"){
			transform.localScale = new Vector3(scale*PalierScale, scale*PalierScale, scale*PalierScale);
			scale++;

		}
		else if(PopAretardement.bHaveToRepop && TypeBonus == "Crown"){
			Couronne.GetComponent<MeshRenderer>().enabled = true;
			gameObject.GetComponent<MeshRenderer>().enabled = true;
			PopAretardement.bHaveToRepop = false;
			EffectBonus = true;
		}
	
	}
	
	/// <summary>
	/// Each tag block below repeats one sequence against a different player's static classes: if
	/// EffectBonus is set, apply the bonus, then hide the box and reset the timers. Tags other than
	/// BonusJoueur1 to BonusJoueur4 are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other) {

//##########################################  JOUEUR 1 // RED CAR 

		if(other.gameObject.tag == "BonusJoueur1"){
			if(EffectBonus){
				if(TypeBonus == "Life"){

					// Each type except Arme and Nitro spawns a sound instance at the box like this
					// one.
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur1.CoeurRamasser += 1;
					// Sets health to 50 rather than adding to it.
					CarControl.Life_Gestion = 50;

					Transform GoutteLife = Instantiate(Showerlife);
					GoutteLife.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}
				// Players 1 and 2 have the weapon swap branch; players 3 and 4 get nothing from it
				// but still hide the box and start the respawn.
				if(TypeBonus == "Arme"){
					ArmeBassej1.SetActive(false);
					LanceRoquettej1.SetActive(true);
					
				}
				if(TypeBonus == "Nitro"){
					// Only sets the nitro amount; this case spawns no sound or particles.
					CarControl.fAdditionNitro = 15;
					
				}
				if(TypeBonus == "Bombes"){

					// When the player already holds 3 bombs, the pickup becomes 3 coins and 3
					// points instead. The bomb count is then set to 3, and the bomb pickup is
					// counted either way.
					if(CarControl.iNbBombes == 3){
						Transform ShowerBombesPiece = Instantiate(ShowerGold);
						ShowerBombesPiece.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						MenuDeScores.ScoresJoueur1.PieceRecolter += 3;
						MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 3;
					}

					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur1.BombeRecolter += 1;
					CarControl.iNbBombes = 3;
					Transform GoutteBombes = Instantiate(ShowerBombe);
					GoutteBombes.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}

				if(TypeBonus == "Piece"){
					Transform soneffect = Instantiate(SonPiece);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur1.PieceRecolter += 1;
					MenuDeScores.ScoresJoueur1.Scores = MenuDeScores.ScoresJoueur1.Scores + 1;

					Transform GoutteGold = Instantiate(ShowerGold);
					GoutteGold.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					// Stops the box's coin particles while it is hidden; Update turns them back on
					// at respawn.
					transform.GetComponentInChildren<ParticleSystem>().enableEmission = false;
				}
				if(TypeBonus == "Kami"){
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur1.kamikazeRecolter += 1;

					Transform GoutteKami = Instantiate(ShowerKami);
					GoutteKami.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					// Turns on the kamikaze flag and sets the big-bomb count to 3 rather than
					// adding to it.
					CarControl.bKami = true;
					CarControl.iNbBiggyBombes = 3;
				}

				if(TypeBonus == "Gatling"){
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur1.kamikazeRecolter += 1;

					// Reuses the crown particle prefab, and resets the player's fGatlingBonus to
					// 0.
					Transform GoutteGatling = Instantiate(ShowerCrown);
					GoutteGatling.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					CarControl.fGatlingBonus = 0;
				}				

				if(TypeBonus == "RainingMoney"){
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					// Spawns 150 money prefabs at random positions inside a fixed world-space
					// region, unrelated to where the box is. The integer overload of Random.Range
					// gives whole-number coordinates.
					for (int i = 0; i < 150; i++) {
						Transform showerMoney = Instantiate(ShowerMoney);
						showerMoney.position = new Vector3(UnityEngine.Random.Range(-100, -500), UnityEngine.Random.Range(2785, 2850), UnityEngine.Random.Range(-100, 250));
					}

					ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(2);
				}

				if(TypeBonus == "Crown"){
					Transform soneffect = Instantiate(SonPiece);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

					Transform GoutteCrown = Instantiate(ShowerCrown);
					GoutteCrown.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					// Only sets the player's crown flag and hides the crown model. The box keeps
					// its scale and comes back only through PopAretardement.bHaveToRepop.
					CarControl.bActiveCrown = true;
					Couronne.GetComponent<MeshRenderer>().enabled = false;
				}

				// From here on runs for every type, unrecognized ones included. Clearing
				// EffectBonus blocks further pickups until Update respawns the box.
				EffectBonus = false;

				if(BonusSecond != null){
					BonusSecond.gameObject.SetActive(false);
				}
				gameObject.GetComponent<MeshRenderer>().enabled = false;

				if(TypeBonus != "Crown"){
					// Crown boxes stay at full size while hidden, because the regrow branch never
					// runs for them.
					transform.localScale = new Vector3(0, 0, 0);
				}

				// Restarts the respawn delay, and makes the next regrow start from zero size.
				TimerBonus = 0;
				scale = 0;
			}
		}


//##########################################  JOUEUR 2 // BLUE CAR 

		if(other.gameObject.tag == "BonusJoueur2"){
			if(EffectBonus){
				if(TypeBonus == "Life"){

					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur2.CoeurRamasser += 1;
					CarControl2.Life_Gestion = 50;
					Transform GoutteLife = Instantiate(Showerlife);
					GoutteLife.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);

				}
					
				if(TypeBonus == "Arme"){
					ArmeBassej2.SetActive(false);
					LanceRoquettej2.SetActive(true);
					
				}
				if(TypeBonus == "Nitro"){
					CarControl2.fAdditionNitro = 15;
					
				}
				if(TypeBonus == "Bombes"){
					if(CarControl2.iNbBombes == 3){
						Transform ShowerBombesPiece = Instantiate(ShowerGold);
						ShowerBombesPiece.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						MenuDeScores.ScoresJoueur2.PieceRecolter += 3;
						MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 3;
					}
					
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur2.BombeRecolter += 1;
					CarControl2.iNbBombes = 3;
					
					Transform GoutteBombes = Instantiate(ShowerBombe);
					GoutteBombes.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}
				
				if(TypeBonus == "Piece"){
					Transform soneffect = Instantiate(SonPiece);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur2.PieceRecolter += 1;
					MenuDeScores.ScoresJoueur2.Scores = MenuDeScores.ScoresJoueur2.Scores + 1;
					
					Transform GoutteGold = Instantiate(ShowerGold);
					GoutteGold.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					transform.GetComponentInChildren<ParticleSystem>().enableEmission = false;
				}
			if(TypeBonus == "Kami"){
				Transform soneffect = Instantiate(SonBonus);
				soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				MenuDeScores.ScoresJoueur2.kamikazeRecolter += 1;

				Transform GoutteKami = Instantiate(ShowerKami);
				GoutteKami.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				CarControl2.bKami = true;
				CarControl2.iNbBiggyBombes = 3;
			}

			if(TypeBonus == "Gatling"){
				Transform soneffect = Instantiate(SonBonus);
				soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				MenuDeScores.ScoresJoueur2.kamikazeRecolter += 1;

				Transform GoutteGatling = Instantiate(ShowerCrown);
				GoutteGatling.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				CarControl2.fGatlingBonus = 0;
			}				
			
			if(TypeBonus == "RainingMoney"){
				Transform soneffect = Instantiate(SonBonus);
				soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				for (int i = 0; i < 150; i++) {
					Transform showerMoney = Instantiate(ShowerMoney);
					showerMoney.position = new Vector3(UnityEngine.Random.Range(-100, -500), UnityEngine.Random.Range(2785, 2850), UnityEngine.Random.Range(-100, 250));
				}
				
				ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(2);
			}

			if(TypeBonus == "Crown"){
				Transform soneffect = Instantiate(SonPiece);
				soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				
				Transform GoutteCrown = Instantiate(ShowerCrown);
				GoutteCrown.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				CarControl2.bActiveCrown = true;
				Couronne.GetComponent<MeshRenderer>().enabled = false;
			}



				// Same hide-and-reset steps as player 1. The order differs slightly, which changes
				// nothing because none of these steps reads another's result.
				EffectBonus = false;
				
				if(BonusSecond != null){
					BonusSecond.gameObject.SetActive(false);
				}

				gameObject.GetComponent<MeshRenderer>().enabled = false;
				TimerBonus = 0;

				if(TypeBonus != "Crown"){
					transform.localScale = new Vector3(0, 0, 0);
				}

				scale = 0;
				}
		}

//##########################################  JOUEUR 3 // GREEN CAR 


		if(other.gameObject.tag == "BonusJoueur3"){
			if(EffectBonus){
				if(TypeBonus == "Life"){
					

					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur3.CoeurRamasser += 1;
					CarControlj3.Life_Gestion = 50;
					
					Transform GoutteLife = Instantiate(Showerlife);
					GoutteLife.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}
				
				if(TypeBonus == "Nitro"){
					CarControlj3.fAdditionNitro = 15;
					
				}
				if(TypeBonus == "Bombes"){
					if(CarControlj3.iNbBombes == 3){
						Transform ShowerBombesPiece = Instantiate(ShowerGold);
						ShowerBombesPiece.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						MenuDeScores.ScoresJoueur3.PieceRecolter += 3;
						MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 3;
					}
					
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur3.BombeRecolter += 1;
					CarControlj3.iNbBombes = 3;
					
					Transform GoutteBombes = Instantiate(ShowerBombe);
					GoutteBombes.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}
				
				if(TypeBonus == "Piece"){
					Transform soneffect = Instantiate(SonPiece);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur3.PieceRecolter += 1;
					MenuDeScores.ScoresJoueur3.Scores = MenuDeScores.ScoresJoueur3.Scores + 1;
					
					Transform GoutteGold = Instantiate(ShowerGold);
					GoutteGold.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					transform.GetComponentInChildren<ParticleSystem>().enableEmission = false;
				}

				if(TypeBonus == "Kami"){
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur3.kamikazeRecolter += 1;

					Transform GoutteKami = Instantiate(ShowerKami);
					GoutteKami.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					CarControlj3.bKami = true;
					CarControlj3.iNbBiggyBombes = 3;
				}

					if(TypeBonus == "Gatling"){
						Transform soneffect = Instantiate(SonBonus);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						MenuDeScores.ScoresJoueur3.kamikazeRecolter += 1;

						Transform GoutteGatling = Instantiate(ShowerCrown);
						GoutteGatling.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						CarControlj3.fGatlingBonus = 0;
					}				
					
					if(TypeBonus == "RainingMoney"){
						Transform soneffect = Instantiate(SonBonus);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						for (int i = 0; i < 150; i++) {
							Transform showerMoney = Instantiate(ShowerMoney);
							showerMoney.position = new Vector3(UnityEngine.Random.Range(-100, -500), UnityEngine.Random.Range(2785, 2850), UnityEngine.Random.Range(-100, 250));
						}
						
						ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(2);
					}

					if(TypeBonus == "Crown"){
						Transform soneffect = Instantiate(SonPiece);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						
						Transform GoutteCrown = Instantiate(ShowerCrown);
						GoutteCrown.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						CarControlj3.bActiveCrown = true;
						Couronne.GetComponent<MeshRenderer>().enabled = false;
					}


				// Hide-and-reset shared with the other players' blocks.
				EffectBonus = false;
				
				if(BonusSecond != null){
					BonusSecond.gameObject.SetActive(false);
				}
				
				gameObject.GetComponent<MeshRenderer>().enabled = false;
				TimerBonus = 0;

				if(TypeBonus != "Crown"){
					transform.localScale = new Vector3(0, 0, 0);
				}
				
				scale = 0;
			}
			}



		
//##########################################  JOUEUR 4 // WHITE CAR 

		if(other.gameObject.tag == "BonusJoueur4"){
			if(EffectBonus){
				if(TypeBonus == "Life"){
									
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur4.CoeurRamasser += 1;
					CarControlj4.Life_Gestion = 50;

					Transform GoutteLife = Instantiate(Showerlife);
					GoutteLife.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}

				if(TypeBonus == "Nitro"){
					CarControlj4.fAdditionNitro = 15;
					
				}
				if(TypeBonus == "Bombes"){
					if(CarControlj4.iNbBombes == 3){
						Transform ShowerBombesPiece = Instantiate(ShowerGold);
						ShowerBombesPiece.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						MenuDeScores.ScoresJoueur4.PieceRecolter += 3;
						MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 3;
					}
					
					Transform soneffect = Instantiate(SonBonus);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur4.BombeRecolter += 1;
					CarControlj4.iNbBombes = 3;
					
					Transform GoutteBombes = Instantiate(ShowerBombe);
					GoutteBombes.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
				}
				
				if(TypeBonus == "Piece"){
					Transform soneffect = Instantiate(SonPiece);
					soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					MenuDeScores.ScoresJoueur4.PieceRecolter += 1;
					MenuDeScores.ScoresJoueur4.Scores = MenuDeScores.ScoresJoueur4.Scores + 1;
					
					Transform GoutteGold = Instantiate(ShowerGold);
					GoutteGold.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
					transform.GetComponentInChildren<ParticleSystem>().enableEmission = false;
				}

				
					if(TypeBonus == "Kami"){
						Transform soneffect = Instantiate(SonBonus);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						MenuDeScores.ScoresJoueur4.kamikazeRecolter += 1;

						Transform GoutteKami = Instantiate(ShowerKami);
						GoutteKami.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						CarControlj4.bKami = true;
						CarControlj4.iNbBiggyBombes = 3;
					}

					if(TypeBonus == "Gatling"){
						Transform soneffect = Instantiate(SonBonus);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						MenuDeScores.ScoresJoueur4.kamikazeRecolter += 1;

						Transform GoutteGatling = Instantiate(ShowerCrown);
						GoutteGatling.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						CarControlj4.fGatlingBonus = 0;
					}				
					
					if(TypeBonus == "RainingMoney"){
						Transform soneffect = Instantiate(SonBonus);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						for (int i = 0; i < 150; i++) {
							Transform showerMoney = Instantiate(ShowerMoney);
							showerMoney.position = new Vector3(UnityEngine.Random.Range(-100, -500), UnityEngine.Random.Range(2785, 2850), UnityEngine.Random.Range(-100, 250));
						}
						
						ENVOISLESONMONGROS.vFAISPETERLESONMASALOPE(2);
					}

					if(TypeBonus == "Crown"){
						Transform soneffect = Instantiate(SonPiece);
						soneffect.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						
						Transform GoutteCrown = Instantiate(ShowerCrown);
						GoutteCrown.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
						CarControlj4.bActiveCrown = true;
						Couronne.GetComponent<MeshRenderer>().enabled = false;
					}



				// Hide-and-reset shared with the other players' blocks; a Crown box again keeps
				// its scale.
				EffectBonus = false;
				
				if(BonusSecond != null){
					BonusSecond.gameObject.SetActive(false);
				}
				
				gameObject.GetComponent<MeshRenderer>().enabled = false;
				TimerBonus = 0;

				if(TypeBonus != "Crown"){
					transform.localScale = new Vector3(0, 0, 0);
				}
				
				scale = 0;
			}
		}
	}
}
