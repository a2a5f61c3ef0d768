/*
 * Drives the player-one car from XInput gamepad state on each physics step. It keeps its own
 * signed speed, moveSpeed, and writes it straight into the Rigidbody's horizontal velocity, while
 * the wheel colliders get steering and torque. Many static fields link this class to others: flags
 * set elsewhere (bRebond, bRebondBack, BoostActif, fAdditionNitro, bHavetoFly) are read and
 * cleared in FixedUpdate, and position, speed and life are published for others to read. Life
 * reaching zero, by leaving a height band or touching a Death object, starts a timer that respawns
 * the car at its Awake position. Trigger callbacks keep bOnterrain, which gates driving input,
 * jumping and tilt correction, and collisions with other cars hand this car's velocity to their
 * vEnvoiMoiLoin.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XInputDotNetPure;
/// <summary>
/// Serializable lets Unity show and save each axleInfos entry in the inspector; the left and right
/// WheelCollider of one entry always get the same steer angle and the same torque.
/// </summary>
[System.Serializable]
public class AxleInfo {
    public WheelCollider leftWheel;
    public WheelCollider rightWheel;
    public bool motor; // is this wheel attached to motor?
    public bool steering; // does this wheel apply steer angle?
}

public class CarControl : MonoBehaviour {
    /// <summary>
    /// While the car has life, each axle here is updated every FixedUpdate: steering axles get
    /// steerAngle, motor axles get motor, and both wheels get their visuals moved.
    /// </summary>
    public List<AxleInfo> axleInfos; // the information about each individual axle
    public float maxMotorTorque; // maximum torque the motor can apply to wheel
    public float maxMotorTorque_back; // maximum torque the motor can apply to wheel
    /// <summary>
    /// Signed speed owned by this script: positive moves along transform.forward, negative
    /// backwards. FixedUpdate divides it by 30 to get the velocity it writes, so 1500 becomes 50
    /// units per second.
    /// </summary>
    private float moveSpeed;
    public float maxSteeringAngle; // maximum steer angle the wheel can have
    /// <summary>
    /// Holds either maxMotorTorque or 0; it keeps its last value on steps where the car is off the
    /// terrain, since only the on-terrain input branches set it.
    /// </summary>
    private float motor = 0;

    /// <summary>
    /// Added to moveSpeed on each fixed step while the right trigger is held and speed is below
    /// maxspeed; fvitesseNitro plays the same role up to maxspeedNitro.
    /// </summary>
    public float fvitesseBase;
    public float fvitesseNitro;

    public float maxspeed;
    public float maxspeedNitro;


    /// <summary>
    /// Seconds of Time.deltaTime that must pile up after life drops below zero before the respawn
    /// runs.
    /// </summary>
    public float LaunchTime = 5f;
    public Transform lookAtTarget;


    public Transform FeedbackSmokered;
    public Transform FeedbackSmokeWhite;
    public Transform FeedbackSmokeBlack;

    public static bool tojump;

    public int Life_Joueur_Editor;
    /// <summary>
    /// Static, so other classes can lower it; 0 marks a fresh death, a negative value means the
    /// respawn timer is running.
    /// </summary>
    public static int Life_Gestion;

    private float creationTime = 0f;
    private bool Torepop;

    public int iNombreBombeInitiale = 3;

    /// <summary>
    /// Grows by 0.1 per fixed step, and a jump needs it above 2.5, so about 25 steps must pass
    /// after the last jump.
    /// </summary>
    public float fDelayJump = 0f;

    public static float fRecuperationVitesse = 0;
    /// <summary>
    /// Set by OnTriggerStay and cleared by OnTriggerExit; it gates driving input, jumping, the air
    /// spin and which tilt correction runs.
    /// </summary>
    public static bool bOnterrain;
    public float ValeurBonusVitesse;
    public static bool BoostActif;
    private float TimerBoost = 0f;


    public float fDelayEditorImu = 3f;
    /// <summary>
    /// Static countdown lowered by deltaTime every step with no floor; Boubou is switched off once
    /// it reaches zero, and each respawn sets it back to fDelayEditorImu.
    /// </summary>
    public static float fDelayImu = 3f;

    /// <summary>
    /// Both timers advance inside ApplyLocalPositionToVisuals, which runs twice per axle per step,
    /// so with two axles they gain four times deltaTime per fixed step.
    /// </summary>
    private float TimerSon = 1f;
    private float TimerSonFrein = 1f;


    /// <summary>
    /// Cleared when the both-trigger sound plays and set again only when the left trigger is fully
    /// released, so that sound plays at most once per hold.
    /// </summary>
    private bool FreinDispo = true;

    public float fQuantityNitro = 0;
    public float fDegressionNitro = 0;
    public float fVitesseRegenNitro = 0;
    public static float fRecupQuantity;

    public float fQuantityMaxNitro = 0;

    public static float fAdditionNitro;


    /// <summary>
    /// Set by other code; the next FixedUpdate always clears them, whether or not the speed
    /// condition let the bounce happen.
    /// </summary>
    public static bool bRebond;
    public static bool bRebondBack;

    public static int iNbBombes;
    public static bool bKami;
    public static int iNbBiggyBombes;

    private bool bKinematic;
    private float fdelaykine;

    public GameObject SonJump;
    public GameObject SonFrien;
    public GameObject SonVitesse;

    public static bool InCamField = true;

    private float fDelayFbsmoke;

    private bool bHavetrick;

    public Transform ParticuleNitro;


    /// <summary>
    /// Stops a Death collision from being counted more than once per life; respawn clears it.
    /// </summary>
    public static bool CollSolText;

    public static float MagnitudeVoiture;
    public static bool Train;

    public static float fRecuperQuickness;

    public static Vector3 RotationTransformCarcontrol;
    public Vector3 initPos;
    public Transform TargetRespawn;

    public static Vector3 v3PositionActualPosition;

    public GameObject Boubou;

    /// <summary>
    /// Starts at 3 so the very first step already passes the launch cooldown check.
    /// </summary>
    private float fdelayTobesure = 3f;


    public static bool bActiveCrown;

    public static int KillJoueur2;
    public static int KillJoueur3;
    public static int KillJoueur4;

    public static int DeadSuicide;


    public static bool bHavetoFly;

    /// <summary>
    /// Written by vEnvoiMoiLoin and read on the next FixedUpdate when a launch is allowed.
    /// </summary>
    public static Vector3 v3ForceToAdd;
    public static float fSpeedMagn;

    /// <summary>
    /// Starts at 30 in Awake and grows by deltaTime each step; only an exact zero set from outside
    /// stops the growth.
    /// </summary>
    public static float fGatlingBonus;


    private bool bTobeSure;

    public void Awake()
    {
        // Copies the inspector values into the static fields so other classes read the starting
        // life and bombs, and stores the spawn point used by every respawn.
        Life_Gestion = Life_Joueur_Editor;
        iNbBombes = iNombreBombeInitiale;
        Boubou.SetActive(false);

        initPos = transform.position;
        bActiveCrown = false;

        bKami = false;
        iNbBiggyBombes = 0;
        fGatlingBonus = 30f;

        KillJoueur2 = 0;
        KillJoueur3 = 0;
        KillJoueur4 = 0;

        DeadSuicide= 0;
    }

    // finds the corresponding visual wheel
    // correctly applies the transform
    public void ApplyLocalPositionToVisuals(WheelCollider collider)
    {
        // These timers advance even for wheels without a visual child, since the early return
        // comes after them.
        TimerSon = TimerSon + Time.deltaTime;
        TimerSonFrein = TimerSonFrein + Time.deltaTime;

        RotationTransformCarcontrol = transform.localEulerAngles;

        if (collider.transform.childCount == 0)
        {
            return;
        }

        Transform visualWheel = collider.transform.GetChild(0);

        Vector3 position;
        Quaternion rotation;
        // GetWorldPose gives the collider's suspension-adjusted position and its spin and steer
        // rotation, which are copied onto the first child as its visual.
        collider.GetWorldPose(out position, out rotation);

        visualWheel.transform.rotation = new Quaternion(rotation.x, 271, rotation.z, rotation.w);
        visualWheel.transform.position = position;

        visualWheel.transform.rotation = rotation;
    }

    public void FixedUpdate()
    {
        // Runs before the Boubou check below, so the shield switches off on the same step the
        // countdown reaches zero.
        fDelayImu -= Time.deltaTime;

        if (fGatlingBonus != 0)
            fGatlingBonus += Time.deltaTime;

        fSpeedMagn = moveSpeed;

        // About 60 steps must pass after a launch before bTobeSure is cleared; until then
        // bHavetoFly is cleared each step, so launch requests that arrive during the cooldown are
        // dropped.
        fdelayTobesure += 0.05f;

        if (fdelayTobesure > 3f)
            bTobeSure = false;
        else
            bHavetoFly = false;

        if (fDelayImu <= 0f)
        {
            Boubou.SetActive(false);
        }

        v3PositionActualPosition = transform.position;

        // Grows by 0.5 per step and must pass 0.8, so smoke spawns at most every second step.
        fDelayFbsmoke += 0.5f;

        fRecuperationVitesse = moveSpeed;

        // Integer thresholds: with Life_Joueur_Editor 100 they are 33, 50 and 75, so life 20 gives
        // red, 40 black and 60 white smoke, and 80 gives none.
        if (Life_Gestion < Life_Joueur_Editor / 3 && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokered);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }
        else if (Life_Gestion < Life_Joueur_Editor / 2 && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokeBlack);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }
        else if (Life_Gestion < Life_Joueur_Editor / 2 + Life_Joueur_Editor / 4 && fDelayFbsmoke > 0.8f)
        {
            Transform FeedbackSmoke = Instantiate(FeedbackSmokeWhite);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0;
        }

        // Consumes a launch queued by vEnvoiMoiLoin, only outside the cooldown, then restarts the
        // cooldown.
        if (bHavetoFly == true && bTobeSure == false)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Rigidbody>().isKinematic = false;

            Vector3 v3Force;

            v3Force = v3ForceToAdd;

            // x and z are capped at 80 either way, so a push toward -x or -z is limited too.
            if (v3Force.x > 80)
                v3Force.x = 80;
            if (v3Force.x < -80)
                v3Force.x = -80;

            if (v3Force.z > 80)
                v3Force.z = 80;
            if (v3Force.z < -80)
                v3Force.z = -80;

            // Velocity (100, 0, -20) is capped to x 80, so the force is 24,000,000 sideways,
            // 1,600,000 up and -6,000,000 along z; the vertical part never depends on the input.
            GetComponent<Rigidbody>().AddForce(v3Force.x * 300000f, 1600000F, v3Force.z * 300000f);

            bHavetoFly = false;
            bTobeSure = true;
            fdelayTobesure = 0;
        }




        Vector3 vCarvelocity = gameObject.GetComponent<Rigidbody>().velocity;

        // Read later by the steering bands, so those use the Rigidbody speed from the start of
        // this step.
        MagnitudeVoiture = vCarvelocity.magnitude;

        // A forward bounce needs moveSpeed above 400: the stick turns the car 35 degrees left or
        // right and speed flips to -2050.
        if (bRebond == true && moveSpeed > 400f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            GamePadThumbSticks leftStick = state.ThumbSticks;

            if (leftStick.Left.X>0)
            {
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y+35f, transform.eulerAngles.z);
            }
            else
            {
                GamePadState state2 = GamePad.GetState(PlayerIndex.One);
                GamePadThumbSticks leftStick2 = state2.ThumbSticks;

                if (leftStick2.Left.X<0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y-35f, transform.eulerAngles.z);
                }
            }

            moveSpeed = -2050;
            
            bRebond = false;
        }

        if(bRebond == true)
        {
            bRebond = false;
        }


        // A backward bounce needs moveSpeed below -100: the stick turns the car 15 degrees and
        // speed becomes 1250.
        if (bRebondBack == true && moveSpeed < -100f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            GamePadThumbSticks leftStick = state.ThumbSticks;

            if(leftStick.Left.X >0)
            {
                 transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 15f, transform.eulerAngles.z);
            }
            else
            {
                GamePadState state2 = GamePad.GetState(PlayerIndex.One);
                GamePadThumbSticks leftStick2 = state2.ThumbSticks;
                if (leftStick2.Left.X < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 15f, transform.eulerAngles.z);
                }
                
            }

            moveSpeed = 1250;


            bRebondBack = false;
        }

        if (bRebondBack == true)
        {
            bRebondBack = false;
        }



        // Snapshot for other readers, taken before this step's pickup and regen are added.
        fRecupQuantity = fQuantityNitro;


        // Nitro picked up elsewhere is added through the static fAdditionNitro and then zeroed, so
        // each pickup counts once. The cap is applied after the addition, and again after the
        // passive regen further down.
        fQuantityNitro = fQuantityNitro + fAdditionNitro;

        fAdditionNitro = 0;

        if (fQuantityNitro > fQuantityMaxNitro)
        {
            fQuantityNitro = fQuantityMaxNitro;
        }

        // Published again after the bounces, so readers see the speed they set.
        fRecuperationVitesse = moveSpeed;

        fDelayJump = fDelayJump + 0.1f;


        if (BoostActif == true)
        {
            // TimerBoost gains deltaTime/60 and the boost ends past 0.03, so a boost lasts about
            // 1.8 seconds of physics time.
            TimerBoost = TimerBoost + (Time.deltaTime / 60);

            if (TimerBoost > 0.03f)
            {
                TimerBoost = 0;

                BoostActif = false;

            }
        }


        if (fDelayJump > 2.5f)
        {
            GamePadState state9 = GamePad.GetState(PlayerIndex.One);

            // The jump needs button B, the car on the terrain and GestionDeLaGame.bPasbouger
            // false; angular velocity is zeroed so the car lifts level.
            if (state9.Buttons.B == ButtonState.Pressed && bOnterrain == true && GestionDeLaGame.bPasbouger == false)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(0, 1600000F, 0);
                fDelayJump = 0;
                gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
                SonJump.GetComponent<AudioSource>().Play();
            }
        }


        Vector3 vCarrotate = gameObject.GetComponent<Rigidbody>().angularVelocity;

        // Air spin only: with the car off the terrain and y spin below 3, the stick sets angular
        // velocity to exactly 1 or -1 around y, which also wipes any x and z spin.
        if (vCarrotate.y < 3f)
        {
            GamePadState state2 = GamePad.GetState(PlayerIndex.One);
            GamePadThumbSticks leftStick = state2.ThumbSticks;
            if (leftStick.Left.X > 0 && bOnterrain == false)
            {
                gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 1, 0f);
            }
            else
            {
                Vector3 vCarvelocity2 = gameObject.GetComponent<Rigidbody>().angularVelocity;

                if (vCarvelocity2.y < 3)
                {
                    GamePadState state3 = GamePad.GetState(PlayerIndex.One);
                    GamePadThumbSticks leftStick2 = state3.ThumbSticks;
                    if (leftStick2.Left.X < 0 && bOnterrain == false)

                    {
                        gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, -1, 0f);
                    }

                }
            }

        }

        // A death found anywhere becomes -1 here, so the timer branch starts on this same step.
        if (Life_Gestion == 0)
        {
            Life_Gestion = -1;
        }

        if (Life_Gestion < 0)
        {
            creationTime = creationTime + Time.deltaTime;
            if (creationTime >= LaunchTime)
            {
                Torepop = true;
            }
            if (Torepop == true)
            {

                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                gameObject.GetComponent<Rigidbody>().isKinematic = false;
                Boubou.SetActive(true);
                // Respawn puts the car at the Awake position with a full life, Boubou on and
                // fDelayImu restarted, then faces TargetRespawn.
                transform.position = initPos;
                fDelayImu = fDelayEditorImu;
                Life_Gestion = Life_Joueur_Editor;
                creationTime = 0;
                Torepop = false;
                // Respawn restores the starting bombs and stands the car still.
                iNbBombes = iNombreBombeInitiale;
                moveSpeed = 0;
                CollSolText = false;
                this.transform.LookAt(TargetRespawn.position);

            }

        }

        Vector3 AcceleratorDirection = transform.forward;

        // 1 is normal driving; 2 marks both triggers held and blocks every speed change and the
        // velocity write below.
        float Drift = 1f;

        if (Life_Gestion > 0)
        {
            // Outside this height band life drops to zero and the respawn runs from the next step.
            if (transform.position.y < 2610 || transform.position.y > 3200)
            {
                Life_Gestion = 0;
            }

            // Off the terrain no input changes moveSpeed, so the car keeps carrying the last speed
            // into the velocity write.
            if (bOnterrain == true)
            {
                GamePadState state = GamePad.GetState(PlayerIndex.One);

                if (state.Triggers.Left == 0f)
                {
                    FreinDispo = true;
                }

                //Accélérateur
                if (GamePad.GetState(PlayerIndex.One).Triggers.Right == 0f)
                {
                    //Frein
                    if (GamePad.GetState(PlayerIndex.One).Triggers.Left == 0f)
                    {
                        // SonVitesse stops only when both triggers and the right shoulder are all
                        // released.
                        if (GamePad.GetState(PlayerIndex.One).Buttons.RightShoulder == ButtonState.Released)
                        {
                            SonVitesse.GetComponent<AudioSource>().Stop();
                        }
                    }
                }

                // Both triggers held count as a handbrake. Drift becomes 2, which
                // blocks every speed change below and skips writing the velocity, leaving the
                // physics free to slide.
                if (GamePad.GetState(PlayerIndex.One).Triggers.Right > 0f)
                {
                    if (GamePad.GetState(PlayerIndex.One).Triggers.Left > 0f)
                    {
                        if (GestionDeLaGame.bPasbouger == false)
                        {
                            Drift = 2f;
                            moveSpeed *= 0.92f;
                            if (TimerSonFrein > 1.5 && FreinDispo == true)
                            {
                                SonVitesse.GetComponent<AudioSource>().Stop();
                                SonFrien.GetComponent<AudioSource>().Play();
                                TimerSonFrein = 0;
                                FreinDispo = false;
                            }
                        }
                    }
                }

                
                if (GamePad.GetState(PlayerIndex.One).Buttons.RightShoulder == ButtonState.Released)
                {
                    // Nitro regenerates whenever the shoulder button is up, up to the maximum.
                    fQuantityNitro = fQuantityNitro + fVitesseRegenNitro;
                    if (fQuantityNitro > fQuantityMaxNitro)
                    {
                        fQuantityNitro = fQuantityMaxNitro;
                    }
                }




                // Input priority: nitro first, then right trigger, then left trigger, else
                // coasting; nitro needs more than 2 units and spends fDegressionNitro per step.
                if (GamePad.GetState(PlayerIndex.One).Buttons.RightShoulder == ButtonState.Pressed && fQuantityNitro > 2 && GestionDeLaGame.bPasbouger == false)
                {
                    fQuantityNitro = fQuantityNitro - fDegressionNitro;
                    if (TimerSon > 1)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                    if (Drift == 1)
                    {
                        // The check comes before the add, so speed can end up to one fvitesseNitro
                        // above maxspeedNitro.
                        if (moveSpeed < maxspeedNitro)
                        {
                            moveSpeed = moveSpeed + fvitesseNitro;
                        }

                    }
                    motor = maxMotorTorque;

                }
                else if (GamePad.GetState(PlayerIndex.One).Triggers.Right > 0f && GestionDeLaGame.bPasbouger == false)
                {
                    if (Drift == 1)
                    {
                        if (moveSpeed < maxspeed)
                        {
                            moveSpeed = moveSpeed + fvitesseBase;
                        }
                        else if (moveSpeed > maxspeed + 50)
                        {
                            moveSpeed *= 0.96f;
                        }
                    }

                    motor = maxMotorTorque;

                    if (TimerSon > 1f)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                }
                else if (GamePad.GetState(PlayerIndex.One).Triggers.Left > 0f && GestionDeLaGame.bPasbouger == false) //Reculer
                {
                    if (Drift == 1)
                    {

                        // Above 360 speed shrinks 28% per step, then drops 150 per step toward
                        // -maxspeed: 1000, 720, 518, 373, 269, 119, -31.
                        if (moveSpeed > 360f)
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
                            moveSpeed = moveSpeed - 150;
                        }
                    }

                    // No torque while reversing; backward motion comes only from the velocity
                    // write.
                    motor = 0;

                    if (TimerSon > 1f)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                }
                else
                {
                    // Coasting loses 2% per step, so 1000 falls to about 817 after 10 steps.
                    moveSpeed *= 0.98f;

                    motor = 0;
                }
            }

            float steerAngle = 0f;
            float extraSteer = 0;

            // Reversing without the left trigger flips steering and adds 12 degrees: with
            // maxSteeringAngle 30 and stick 0.5 the angle is -21.
            if (moveSpeed < -50f && GamePad.GetState(PlayerIndex.One).Triggers.Left <= 0f)
            {
                extraSteer = 12;
                steerAngle = -(maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X;
            }
            else
            {
                // Forward bands on Rigidbody speed: below 80 gives +3 degrees, from 80 to below
                // 100 gives none, from 100 up gives -3, so 30 at stick 0.5 and speed 120 gives
                // 13.5.
                if (MagnitudeVoiture < 80)
                {
                    extraSteer = 3;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X;
                }
                else if (MagnitudeVoiture < 100f)
                {
                    extraSteer = 0;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X;
                }
                else
                {
                    extraSteer = -3;
                    steerAngle = (maxSteeringAngle + extraSteer) * GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X;
                }
            }



            if (BoostActif == true)
            {
                // With ValeurBonusVitesse 1.5, moveSpeed 1500 gives 75 units per second instead of
                // 50.
                AcceleratorDirection *= (moveSpeed / 30f) * ValeurBonusVitesse; // speed accelerator
            }
            else
                AcceleratorDirection *= moveSpeed / 30f;

            AcceleratorDirection.y = 0;

            // Keeps the Rigidbody's own vertical speed so gravity, jumps and launches still act.
            AcceleratorDirection.y = gameObject.GetComponent<Rigidbody>().velocity.y;
            if (Drift == 1)
            {
                gameObject.GetComponent<Rigidbody>().velocity = AcceleratorDirection; // apply speed on the car
            }



            foreach (AxleInfo axleInfo in axleInfos)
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
                // Visuals follow every wheel, whether it steers, drives or neither.
                ApplyLocalPositionToVisuals(axleInfo.rightWheel);

                ApplyLocalPositionToVisuals(axleInfo.leftWheel);


            }


            if (bOnterrain == true)
            {
                // On the terrain roll beyond 45 degrees either way is pulled back 10 degrees per
                // step, so 60 goes to 50 then 40 and stops; pitch uses the same bands with 190 as
                // the split.
                if (transform.eulerAngles.z > 45f && transform.eulerAngles.z < 180f)
                {
                    float zAngle = transform.eulerAngles.z - 10;

                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);

                }

                if (transform.eulerAngles.z < 320f && transform.eulerAngles.z > 179f)
                {
                    float zAngle = transform.eulerAngles.z + 10;

                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);

                }

                if (transform.eulerAngles.x > 45f && transform.eulerAngles.x < 190f)
                {
                    float xAngle = transform.eulerAngles.x - 10;

                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                }

                if (transform.eulerAngles.x < 320f && transform.eulerAngles.x > 189f)
                {
                    float xAngle = transform.eulerAngles.x + 10;

                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                }

            }
            else
            {
                // In the air only pitch is eased, 1 degree per step, back inside 15 degrees of
                // level.
                if (transform.eulerAngles.x > 15f && transform.eulerAngles.x < 190f)
                {
                    float xAngle = transform.eulerAngles.x - 1;

                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                }

                if (transform.eulerAngles.x < 345f && transform.eulerAngles.x > 189f)
                {
                    float xAngle = transform.eulerAngles.x + 1;

                    transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                }
            }

        }
    }
    
    /// <summary>
    /// OnTriggerStay runs every physics step while inside, so bOnterrain is set again each step
    /// after any exit.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Terrain")
        {
            bOnterrain = true;
        }

        if(other.tag=="Train")
        {
            Train = true;
            bOnterrain = true;
        }



    }
    /// <summary>
    /// Leaving either a Terrain or a Train trigger clears bOnterrain, even while the car is still
    /// inside the other.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if(other.tag == "Terrain")
        {
            bOnterrain = false;
        }

        if (other.tag == "Train")
        {
            Train = false;
            bOnterrain = false;
        }

    }



    void OnCollisionEnter(Collision collision)
    {
        // Each tag picks a car class and hands it this car's velocity and speed, so that class's
        // vEnvoiMoiLoin can decide to launch its car.
        if (collision.gameObject.tag == "Car")
        {
            CarControl2.vEnvoiMoiLoin(gameObject.GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }

        if (collision.gameObject.tag == "Carj4")
        {
            CarControlj4.vEnvoiMoiLoin(gameObject.GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }

        if (collision.gameObject.tag == "Carj3")
        {
            CarControlj3.vEnvoiMoiLoin(gameObject.GetComponent<Rigidbody>().velocity, fSpeedMagn);
        }



        if (collision.gameObject.tag == "Death")
        {
            Life_Gestion = 0;
            // A crown held at death is given up and PopAretardement.bHaveToRepop is set.
            if (bActiveCrown == true)
            {
                PopAretardement.bHaveToRepop = true;
                bActiveCrown = false;
            }

            // The first Death contact of a life adds to the death and suicide counts; CollSolText
            // blocks repeats until respawn.
            if (CollSolText == false)
            {
                ScriptPopUp.PopUpKill(0, 1, 5);
                MenuDeScores.ScoresJoueur1.NbrMort = MenuDeScores.ScoresJoueur1.NbrMort + 1;
                DeadSuicide++;
                CollSolText = true;
                GestionDeLaGame.TirConfettis = true;
            }

        }
    }

    /// <summary>
    /// Squaring compares sizes regardless of sign: with fSpeedMagn -500 and magni 600, 250000 &lt;
    /// 360000 queues a launch along v3Force; an equal or slower hit does nothing.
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
