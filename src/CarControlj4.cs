/*
 * Drives one player's car from gamepad four inside Unity's fixed-step physics loop. FixedUpdate
 * reads the triggers, right shoulder and left stick to update a scalar moveSpeed, turns it into
 * the rigidbody's horizontal velocity and the wheel colliders' steer angle and torque, then nudges
 * the body back toward level. Static fields hold state that other classes can read or set, such as
 * life, ground contact, bounce flags and kill counters. Collisions with other cars call their
 * vEnvoiMoiLoin, and this class's own vEnvoiMoiLoin only records a pending launch that a later
 * FixedUpdate applies. Life reaching zero starts a timed respawn at the position captured in
 * Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using XInputDotNetPure;

[System.Serializable]
public class AxleInfo4
{
    public WheelCollider leftWheel;
    public WheelCollider rightWheel;
    public bool motor; // is this wheel attached to motor?
    public bool steering; // does this wheel apply steer angle?
}
public class CarControlj4 : MonoBehaviour
{
    public List<AxleInfo4> axleInfos4; // the information about each individual axle
    public float maxMotorTorque; // maximum torque the motor can apply to wheel
    public float maxMotorTorque_back; // maximum torque the motor can apply to wheel
    /// <summary>
    /// Signed speed in the script's own units; positive drives forward, and FixedUpdate divides it
    /// by 30 to get the velocity in units per second.
    /// </summary>
    private float moveSpeed;	
    public float maxSteeringAngle; // maximum steer angle the wheel can have
    private float motor = 0; // motor de vitesse
    public float fvitesseBase;
    public float fvitesseNitro;
    public float maxspeed;
    public float maxspeedNitro;
    public int Life_Joueur_Editor;
    /// <summary>
    /// Current life, shared by every instance because it is static; zero or below means dead and
    /// starts the respawn countdown.
    /// </summary>
    public static int Life_Gestion;
    private float creationTime;
    public float LaunchTime = 5f;
    private bool Torepop = false;
    public int iNombreBombeInitiale = 3;
    public float fDelayJump;
    public static float fRecuperationVitesse;

    public static bool bOnterrain;

    public float ValeurBonusVitesse;
    /// <summary>
    /// Multiplies the velocity by ValeurBonusVitesse while true, and FixedUpdate clears it after
    /// about 1.8 seconds.
    /// </summary>
    public static bool BoostActif;
    private float TimerBoost = 0f;
    private float TimerSon = 1f;
    private float TimerSonFrein =1;
    private bool FreinDispo = true;

    public float fQuantityNitro;
    public float fDegressionNitro;
    public float fVitesseRegenNitro;
    public static float fRecupQuantity;
    public float fQuantityMaxNitro;
    public static float fAdditionNitro;
    public Transform FeedbackSmokered;
    public Transform FeedbackSmokeWhite;
    public Transform FeedbackSmokeBlack;
    /// <summary>
    /// Bounce requests read only on the next FixedUpdate and cleared there whether or not the speed
    /// condition was met.
    /// </summary>
    public static bool bRebond;
    public static bool bRebondBack;
    public static int iNbBombes;
    public static bool bKami;
    public static int iNbBiggyBombes;
    public GameObject SonJump;
    public GameObject SonFrien;
    public GameObject SonVitesse;

    public Transform lookAtTarget;

    public static float MagnitudeVoiture;
    private float fDelayFbsmoke;
    public float fDelayEditorImu = 3;
    public static bool CollSolText;

    public static bool Train;

    public Vector3 initPos;
    public Transform TargetRespawn;
    public static Vector3 v3PositionActualPosition;

    /// <summary>
    /// Shared countdown in seconds; the Boubou object is hidden once it reaches zero, and a respawn
    /// refills it from fDelayEditorImu.
    /// </summary>
    public static float fDelayImu = 3f;

    public GameObject Boubou;

    public static bool bActiveCrown;

    public static int KillJoueur2;
    public static int KillJoueur3;
    public static int KillJoueur1;
    public static int DeadSuicide;

    public static bool bHavetoFly;
    public static Vector3 v3ForceToAdd;
    public static float fSpeedMagn;

    public static float fGatlingBonus;

    public void Awake()
    {
        // Statics are reset here so a new round starts from full life, the starting bomb count and
        // zeroed kill counters.
        Life_Gestion = Life_Joueur_Editor;
        Boubou.SetActive(false);
        iNbBombes = iNombreBombeInitiale;
        // The spawn position captured here is where every respawn puts the car back.
        initPos = transform.position;
        bActiveCrown = false;
        iNbBiggyBombes = 0;
        bKami = false;
        KillJoueur2 = 0;
        KillJoueur3 = 0;
        KillJoueur1 = 0;
        DeadSuicide = 0;
        fGatlingBonus = 30;

    }
    /// <summary>
    /// True for a short window after a launch, during which new launch requests are thrown away.
    /// </summary>
    private bool bTobeSure;

    /// <summary>
    /// Copies a wheel collider's simulated pose onto its first child, the visible wheel mesh. It
    /// also advances both sound timers; because FixedUpdate calls it twice per axle, those timers
    /// run faster than real time, for example four times as fast with two axles.
    /// </summary>
    public void ApplyLocalPositionToVisuals(WheelCollider collider)
    {
        TimerSon += Time.deltaTime;
        TimerSonFrein += Time.deltaTime;
        // A collider with no child has no mesh to move, so the pose step is skipped, though the
        // timers have already advanced.
        if (collider.transform.childCount == 0)
        {
            return;
        }

        Transform visualWheel = collider.transform.GetChild(0);

        Vector3 position;
        Quaternion quat;
        collider.GetWorldPose(out position, out quat);
        visualWheel.transform.rotation = new Quaternion(quat.x, 271, quat.z, quat.w);
        visualWheel.transform.position = position;
        visualWheel.transform.rotation = quat;
    }

    /// <summary>
    /// Starts above 3 so the first launch request is not ignored.
    /// </summary>
    private float fdelayTobesure = 3;
    void FixedUpdate()
    {

        fDelayImu -= Time.deltaTime;

        if(fGatlingBonus != 0)
        fGatlingBonus += Time.deltaTime;

        fSpeedMagn = moveSpeed;

        // This advances by 0.05 per fixed step, not by elapsed time, so the window after a launch
        // lasts about 61 steps.
        fdelayTobesure += 0.05f;

        // Inside the window any launch request that arrived is cleared, so repeated hits cannot
        // stack launches.
        if (fdelayTobesure > 3f)
            bTobeSure = false;
        else
            bHavetoFly = false;

        if (bHavetoFly && !bTobeSure)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Rigidbody>().isKinematic = false;
            var v3Force = v3ForceToAdd;
            // Each axis is clamped to -80..80. For example, x = 120 becomes 80, giving a push of
            // 80 * 300000 = 24,000,000 on x.
            if (v3Force.x > 80)
                v3Force.x = 80;
            if (v3Force.x < -80)
                v3Force.x = -80;
            if (v3Force.z > 80)
                v3Force.z = 80;
            if (v3Force.z < -80)
                v3Force.z = -80;
            // The vertical push is fixed, while the horizontal push scales with the clamped
            // incoming velocity.
            GetComponent<Rigidbody>().AddForce(v3Force.x * 300000, 1600000, v3Force.z * 300000);
            bHavetoFly = false;
            bTobeSure = true;
            fdelayTobesure = 0f;
        }


        if (fDelayImu <= 0)
        {
            Boubou.SetActive(false);
        }

        Vector3 speed = gameObject.GetComponent<Rigidbody>().velocity;
        MagnitudeVoiture = speed.magnitude;
        v3PositionActualPosition = transform.position;

        // This gains 0.5 each step and must pass 0.8, so smoke spawns at most every second step.
        fDelayFbsmoke += 0.5f;

        // Integer division sets the bands; with a maximum of 100, life below 33 gives red smoke,
        // below 50 black, and below 75 white. The lowest band is checked first, so exactly one
        // colour is chosen.
        if (Life_Gestion < Life_Joueur_Editor/3 && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokered);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }

        else if (Life_Gestion < Life_Joueur_Editor/2 && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokeBlack);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }
        else if (Life_Gestion < (Life_Joueur_Editor/2) + (Life_Joueur_Editor/4) && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokeWhite);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }
        //rebond
        if (bRebond && moveSpeed > 400f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Four);
            GamePadThumbSticks joySticks = state.ThumbSticks;
            GamePadThumbSticks.StickValue stickValueLeft = joySticks.Left;

            if (stickValueLeft.X > 0)
            {
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 35f, transform.eulerAngles.z);
            }
            else
            {
                GamePadState state1 = GamePad.GetState(PlayerIndex.Four);
                GamePadThumbSticks joySticks1 = state1.ThumbSticks;
                GamePadThumbSticks.StickValue stickValueLeft1 = joySticks1.Left;
                if (stickValueLeft1.X < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 35f, transform.eulerAngles.z);
                }
            }
            moveSpeed = -2050f;
            bRebond = false;

        }
        if (bRebond)
        {
            bRebond = false;
        }

        // A backward bounce needs speed below -100, yaws 15 degrees toward the stick, and sends
        // the car forward at 1250.
        if (bRebondBack && moveSpeed < -100f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Four);
            GamePadThumbSticks joySticks = state.ThumbSticks;
            GamePadThumbSticks.StickValue stickValueLeft = joySticks.Left;

            if (stickValueLeft.X > 0)
            {
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 15f, transform.eulerAngles.z);
            }
            else
            {
                GamePadState state1 = GamePad.GetState(PlayerIndex.Four);
                GamePadThumbSticks joySticks1 = state1.ThumbSticks;
                GamePadThumbSticks.StickValue stickValueLeft1 = joySticks1.Left;
                if (stickValueLeft1.X < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 15f, transform.eulerAngles.z);
                }
            }
            moveSpeed = 1250f;
            bRebondBack = false;
        }
        if (bRebondBack)
        {
            bRebondBack = false;
        }
        // GESTION DU NITRO
    



        fRecupQuantity = fQuantityNitro;
        // Nitro granted from outside is added once and then zeroed, then clamped; this step's
        // regeneration below is clamped too.
        fQuantityNitro += fAdditionNitro;
        fAdditionNitro = 0f;



        if (fQuantityNitro > fQuantityMaxNitro)
            fQuantityNitro = fQuantityMaxNitro;

        // Saut
        fRecuperationVitesse = moveSpeed;

        // This gains 0.1 per step, so a new jump needs about 26 steps after the last one.
        fDelayJump += 0.1f;

         if (BoostActif)
        {
			// Elapsed time is divided by 60, so passing 0.03 takes about 1.8 seconds.
			TimerBoost += Time.deltaTime /60;
			if(TimerBoost > 0.03){
				TimerBoost = 0;
				BoostActif = false;
			}
        }

        if (fDelayJump > 2.5)
        {
            GamePadState state1 = GamePad.GetState(PlayerIndex.Four);
            GamePadButtons joySticks1 = state1.Buttons;
            // A jump needs the B button, ground contact, and the game not freezing movement; spin
            // is zeroed so the car goes straight up.
            if (joySticks1.B == ButtonState.Pressed && bOnterrain && !GestionDeLaGame.bPasbouger)
            {
                GetComponent<Rigidbody>().AddForce(0, 1600000, 0);
                fDelayJump = 0;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
                SonJump.GetComponent<AudioSource>().Play();
            }
        }

        // Stabilisateurs

        if (GetComponent<Rigidbody>().angularVelocity.y < 3)
        {
            GamePadState state1 = GamePad.GetState(PlayerIndex.Four);
            GamePadThumbSticks joySticks1 = state1.ThumbSticks;
            GamePadThumbSticks.StickValue stickValueLeft1 = joySticks1.Left;
            if (stickValueLeft1.X > 0 && !bOnterrain)
            {

                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 1, 0);
            }
        }

        if (GetComponent<Rigidbody>().angularVelocity.y < 3)
        {
            GamePadState state1 = GamePad.GetState(PlayerIndex.Four);
            GamePadThumbSticks joySticks1 = state1.ThumbSticks;
            GamePadThumbSticks.StickValue stickValueLeft1 = joySticks1.Left;
            if (stickValueLeft1.X < 0 && !bOnterrain)
            {

                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, -1, 0);
            }
        }

        // Zero is turned into -1 at once, so the respawn block below starts counting in the same
        // step.
        if(Life_Gestion == 0)
        {
            Life_Gestion = -1;
        }
        //RESPAWN 
        if (Life_Gestion < 0)
        {

            // Time counts up only while dead; after LaunchTime seconds, 5 by default, the car is
            // restored with full life, starting bombs, zero speed, and the shield object shown.
            creationTime += Time.deltaTime;
            if (creationTime >= LaunchTime)
            {
                Torepop = true;
            }

            if (Torepop == true)
            {

                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<Rigidbody>().isKinematic = false;
                Boubou.SetActive(true);
                transform.position = initPos;
                Life_Gestion = Life_Joueur_Editor;
                fDelayImu = fDelayEditorImu;
                creationTime = 0;
                Torepop = false;
                iNbBombes = iNombreBombeInitiale;
                moveSpeed = 0;
                CollSolText = false;
                // The car faces TargetRespawn so it does not respawn pointing the way it was
                // facing at death.
                transform.LookAt(TargetRespawn.position);
            }

        }


        Vector3 AcceleratorDirection = transform.forward;
        float Drift = 1;
        if (Life_Gestion > 0)
        {
            // Leaving the height band from 2610 to 3200 kills the car, and the next step starts
            // the respawn.
            if (transform.position.y < 2610 || transform.position.y > 3200)
                Life_Gestion = 0;


            // AVANCE ET RECULE
            if (bOnterrain)
            {

                // Releasing the left trigger re-arms the brake sound, so it plays once per press.
                if (GamePad.GetState(PlayerIndex.Four).Triggers.Left == 0)
                {
                    FreinDispo = true;
                }

                if (GamePad.GetState(PlayerIndex.Four).Triggers.Right == 0)
                {
                    if (GamePad.GetState(PlayerIndex.Four).Triggers.Left == 0)
                    {
                        // The speed sound stops only when the right trigger, left trigger and
                        // nitro button are all released.
                        if (GamePad.GetState(PlayerIndex.Four).Buttons.RightShoulder == ButtonState.Released)
                        {
                            SonVitesse.GetComponent<AudioSource>().Stop();
                        }
                    }
                }

                // Both triggers held means braking: speed drops by 8% per step, and Drift = 2 stops
                // acceleration and the velocity write below.
                if (GamePad.GetState(PlayerIndex.Four).Triggers.Right > 0 && GamePad.GetState(PlayerIndex.Four).Triggers.Left > 0 && !GestionDeLaGame.bPasbouger)
                {
                    Drift = 2;

                    moveSpeed *= 0.92f;
                    if (TimerSonFrein > 1.5 && FreinDispo == true)
                    {
                        SonVitesse.GetComponent<AudioSource>().Stop();
                        SonFrien.GetComponent<AudioSource>().Play();
                        TimerSonFrein = 0;
                        FreinDispo = false;
                    }
                }

                // Nitro refills only on the ground with the button up, by fVitesseRegenNitro per
                // step, capped at fQuantityMaxNitro.
                if (GamePad.GetState(PlayerIndex.Four).Buttons.RightShoulder == ButtonState.Released)
                {
                    fQuantityNitro += fVitesseRegenNitro;
                    if (fQuantityNitro > fQuantityMaxNitro)
                        fQuantityNitro = fQuantityMaxNitro;
                }

                // Nitro needs more than 2 units in the tank and uses fDegressionNitro per step. It
                // takes priority over the plain right trigger, and its speed limit is
                // maxspeedNitro.
                if (GamePad.GetState(PlayerIndex.Four).Buttons.RightShoulder == ButtonState.Pressed && fQuantityNitro > 2 && !GestionDeLaGame.bPasbouger)
                {
                    fQuantityNitro -= fDegressionNitro;
                    if (TimerSon > 1)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                    if (Drift == 1)
                    {
                        if (moveSpeed < maxspeedNitro)
                        {
                            moveSpeed += fvitesseNitro;
                        }
                    }
                    motor = maxMotorTorque;
                }
                else if (GamePad.GetState(PlayerIndex.Four).Triggers.Right > 0 && !GestionDeLaGame.bPasbouger)
                {
                    if (Drift == 1)
                    {
                        // Below maxspeed the car gains fvitesseBase per step. Past maxspeed plus
                        // 50 it loses 4% per step, so a small overshoot is allowed.
                        if (moveSpeed < maxspeed)
                        {
                            moveSpeed += fvitesseBase;
                        }
                        else
                        {
                            if (moveSpeed > (maxspeed + 50))
                            {
                                moveSpeed *= 0.96f;
                            }
                        }

                    }
                    motor = maxMotorTorque;
                    if (TimerSon > 1)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                }

                else if (GamePad.GetState(PlayerIndex.Four).Triggers.Left > 0 && !GestionDeLaGame.bPasbouger)
                {
                    if (Drift == 1)
                    {
                        // The left trigger alone brakes hard first, then reverses. Starting at
                        // 1000, speed goes 720, 518, 373, 269, then drops by 150 per step until it
                        // reaches -maxspeed.
                        if (moveSpeed > 360)
                        {
                            if (Drift == 1)
                            {
                                moveSpeed *= 0.72f;
                            }
                            else
                            {
                                moveSpeed *= 0.78f;
                            }
                        }
                        else if (moveSpeed > -maxspeed)
                        {
                            moveSpeed -= 150;
                        }
                    }
                    motor = 0;
                    if (TimerSon > 1)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                }
                else
                {
                    // With no input the car coasts, losing 2% of its speed each step.
                    moveSpeed *= 0.98f;
                    motor = 0;
                }
            }

            float steerAngle = 0;
            float extraSteer = 12;
            GamePadState state11 = GamePad.GetState(PlayerIndex.Four);
            // When reversing faster than -50 with the left trigger released, the stick is inverted
            // and the steering gets 12 extra degrees.
            if (moveSpeed < -50 && state11.Triggers.Left <= 0)
            {
                extraSteer = 12;
                steerAngle = -(maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.Four).ThumbSticks.Left.X;
            }
            else
            {
                // Forward steering narrows with true speed: 3 extra degrees below 80, none below
                // 100, 3 fewer above. For example, a maximum of 30 with the stick at 0.5 and speed
                // 90 gives 15 degrees.
                if (MagnitudeVoiture < 80)
                {
                    extraSteer = 3;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.Four).ThumbSticks.Left.X;
                }
                else if (MagnitudeVoiture < 100)
                {
                    extraSteer = 0;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.Four).ThumbSticks.Left.X;
                }
                else
                {
                    extraSteer = -3;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.Four).ThumbSticks.Left.X;
                }

            }


            if (BoostActif)
            {
                // A speed of 1500 gives 50 units per second forward before the boost multiplier.
                AcceleratorDirection = AcceleratorDirection * moveSpeed / 30 * ValeurBonusVitesse;
            }
            else
            {
                AcceleratorDirection = AcceleratorDirection * moveSpeed / 30;
            }
            AcceleratorDirection.y = 0;


            // Vertical velocity is kept from the physics so gravity and jumps still act while the
            // horizontal velocity is overwritten.
            AcceleratorDirection.y = gameObject.GetComponent<Rigidbody>().velocity.y;

            // While braking, velocity is not written, so the car slides on its existing momentum.
            if (Drift == 1)
            {
                gameObject.GetComponent<Rigidbody>().velocity = AcceleratorDirection;
            }

            // Steering and torque go only to axles flagged for them, but every wheel mesh is
            // updated.
            foreach (AxleInfo4 axleInfo in axleInfos4)
            {
                if (axleInfo.steering)
                {
                    axleInfo.leftWheel.steerAngle = steerAngle;
                    axleInfo.rightWheel.steerAngle = steerAngle;

                }
                if (axleInfo.motor)
                {
                    axleInfo.leftWheel.motorTorque = motor;
                    axleInfo.rightWheel.motorTorque = motor;

                }
                ApplyLocalPositionToVisuals(axleInfo.rightWheel);
                ApplyLocalPositionToVisuals(axleInfo.leftWheel);
            }



            // STABILISATEUR DE L AUTO POUR REMETTRE A PLAT

            // SUR LA TERRE

            if (bOnterrain)
            {

                // Past 45 degrees of roll or pitch on the ground, the body is turned back 10
                // degrees per step toward level. The split near 180 to 190 chooses the direction.
                if (transform.eulerAngles.z > 45 && transform.eulerAngles.z < 180)
                {

                    float zAngle = transform.eulerAngles.z - 10;
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);
                }

                if (transform.eulerAngles.z < 320 && transform.eulerAngles.z > 179)
                {
                    float zAngle = transform.eulerAngles.z + 10;
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);
                }


                if (transform.eulerAngles.x > 45 && transform.eulerAngles.x < 190)
                {
                    float xAngle = transform.eulerAngles.x - 10;
                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);
                }

                if (transform.eulerAngles.x < 320 && transform.eulerAngles.x > 189)
                {
                    float xAngle = transform.eulerAngles.x + 10;
                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);
                }

            }
                // DANS LE VIDE
                else
                {

                // In the air, pitch beyond 15 degrees each way is eased back by 1 degree per step.
                if (transform.eulerAngles.x > 15 && transform.eulerAngles.x < 190)
                {
                    float xAngle = transform.eulerAngles.x - 1;
                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                }

                if (transform.eulerAngles.x < 345 && transform.eulerAngles.x > 189)
                {
                    float xAngle = transform.eulerAngles.x + 1;
                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);
                }

            }

         }

    }

    /// <summary>
    /// Ground contact is a static flag, set while inside any trigger tagged Terrain and cleared on
    /// leaving one.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Terrain")
        {
            bOnterrain = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Terrain")
        {
            bOnterrain = false;
        }
    }

    /// <summary>
    /// Hitting another car passes this car's velocity and moveSpeed to that car's class through its
    /// vEnvoiMoiLoin.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            CarControl2.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }

        if (collision.gameObject.tag == "Car1")
        {
            CarControl.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }
        if (collision.gameObject.tag == "Carj3")
        {
            CarControlj3.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }

        // A Death object kills the car. If it holds the crown, it flags the crown to reappear.
        if (collision.gameObject.tag == "Death")
        {
            Life_Gestion = 0;
            if (bActiveCrown == true)
            {
                PopAretardement.bHaveToRepop = true;
                bActiveCrown = false;
            }
            // CollSolText makes the pop-up, death count, suicide count and confetti happen once
            // per death; a respawn clears it.
            if (CollSolText == false)
            {
                ScriptPopUp.PopUpKill(0, 4, 5);
                MenuDeScores.ScoresJoueur4.NbrMort = MenuDeScores.ScoresJoueur4.NbrMort + 1;
                DeadSuicide++;
                CollSolText = true;
                GestionDeLaGame.TirConfettis = true;
            }
        }
    }

    /// <summary>
    /// Queues a launch when the caller's speed is larger in size than this car's own, comparing
    /// squares so sign is ignored. With own speed -500 and incoming 300, 250000 &lt; 90000 fails
    /// and nothing is queued.
    /// </summary>
    public static void vEnvoiMoiLoin(Vector3 v3Force, float magni)
    {
        if (fSpeedMagn * fSpeedMagn < magni * magni)
        {
            bHavetoFly = true;
            v3ForceToAdd = v3Force;
        }
    }

}
