/*
 * Drives one car from player two's XInput gamepad, turning stick, triggers and buttons into a
 * signed speed (moveSpeed) that is written straight to the rigidbody velocity each physics step.
 * Many fields are static, so life, nitro, boost, bounce and launch flags are shared with other
 * scripts that set or read them, and with every instance of this class. Awake resets that shared
 * state for a match. FixedUpdate then runs in a fixed order: timers, any queued launch, published
 * values, damage smoke, bounces, nitro, jump, air spin, death and respawn, and finally driving,
 * wheels and tilt correction while alive. Collisions pass this car's velocity to the other car
 * classes' static vEnvoiMoiLoin, and a "Death" contact zeroes life.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using XInputDotNetPure;
using Random = UnityEngine.Random;

/// <summary>
/// Serializable so the axle list can be filled in the inspector; motor axles get motorTorque and
/// steering axles get steerAngle, always on both wheels together.
/// </summary>
[Serializable]
public class AxleInfo2
{
    public WheelCollider leftWheel;
    public WheelCollider rightWheel;
    public bool motor;
    public bool steering;
}



public class CarControl2 : MonoBehaviour
{
    public List<AxleInfo2> axleInfos2;
    public float maxMotorTorque;
    public float maxMotorTorque_back;
    /// <summary>
    /// Signed forward speed, negative when reversing; FixedUpdate divides it by 30 to get a
    /// velocity, so 1500 becomes 50 units per second along transform.forward.
    /// </summary>
    private float moveSpeed;
    public float maxSteeringAngle;
    /// <summary>
    /// Torque put on motor axles; throttle and nitro set it to maxMotorTorque, brake and coasting
    /// set it to 0, and in the air it keeps its last value.
    /// </summary>
    private float motor;
    public float fvitesseBase;
    public float fvitesseNitro;
    public float maxspeed;
    public float maxspeedNitro;
    public Transform lookAtTarget;

    //Pour GESTION de la GAME

    public int Life_Joueur_Editor;
    /// <summary>
    /// Shared life: positive while alive, 0 marks a death, and -1 the step after, which starts the
    /// respawn countdown.
    /// </summary>
    public static int Life_Gestion;
    /// <summary>
    /// Seconds spent dead; respawn happens once it reaches LaunchTime.
    /// </summary>
    private float creationTime;
    public float LaunchTime = 5;
    private bool Torepop;
    /// <summary>
    /// Grows by 0.1 per step, and a jump needs more than 2.5, so jumps are at least 25 steps apart.
    /// </summary>
    public float fDelayJump;
    public static float fRecuperationVitesse;
    /// <summary>
    /// Set and cleared by OnTriggerStay and OnTriggerExit on "Terrain" colliders; gates jump,
    /// throttle and brakes, air spin, and the strength of tilt correction.
    /// </summary>
    public static bool bOnterrain;
    public float ValeurBonusVitesse;
    /// <summary>
    /// Set from outside; while true, velocity is multiplied by ValeurBonusVitesse, and it clears
    /// itself once TimerBoost (deltaTime / 60) passes 0.03, about 1.8 seconds.
    /// </summary>
    public static bool BoostActif;
    private float TimerBoost;
    public float fQuantityNitro;
    public float fDegressionNitro;
    public float fVitesseRegenNitro;
    /// <summary>
    /// Nitro amount as it stood before this step's outside addition.
    /// </summary>
    public static float fRecupQuantity;
    public float fQuantityMaxNitro;
    /// <summary>
    /// Other scripts add nitro here; FixedUpdate folds it in, resets it to 0 and clamps to
    /// fQuantityMaxNitro.
    /// </summary>
    public static float fAdditionNitro;
    public Transform FeedbackSmokered;
    public Transform FeedbackSmokeWhite;
    public Transform FeedbackSmokeBlack;
    /// <summary>
    /// Bounce requests set from outside; each is consumed by the next FixedUpdate whether or not
    /// the speed condition held.
    /// </summary>
    public static bool bRebond;
    public static bool bRebondBack;
    public static int iNbBombes;
    public int iNombreBombeInitiale = 3;
    public static int iNbBiggyBombes;
    public static bool bKami;
    public GameObject SonJump;
    public GameObject SonFrien;
    public GameObject SonVitesse;
    /// <summary>
    /// These timers grow inside ApplyLocalPositionToVisuals, which runs for two wheels per axle, so
    /// they gain 2 × axles × deltaTime per step.
    /// </summary>
    private float TimerSon = 1;
    private float TimerSonFrein = 1;
    /// <summary>
    /// Lets the brake sound play once per left-trigger press; re-armed when the left trigger reads
    /// 0.
    /// </summary>
    private bool FreinDispo = true;
    public static float MagnitudeVoiture;
    /// <summary>
    /// Grows by 0.5 per step and a puff needs more than 0.8, so smoke spawns at most every second
    /// step.
    /// </summary>
    private float fDelayFbsmoke;
    /// <summary>
    /// Makes a "Death" contact count in scores and pop-ups only once per life; respawn sets it back
    /// to false.
    /// </summary>
    public static bool CollSolText;
    public static bool Train;
    /// <summary>
    /// Spawn point captured in Awake; respawn moves the car back here.
    /// </summary>
    public Vector3 initPos;
    public Transform TargetRespawn;

    /// <summary>
    /// Shown on respawn and hidden again once fDelayImu runs out.
    /// </summary>
    public GameObject Boubou;
    public static Vector3 v3PositionActualPosition;
    public float fDelayEditorImu = 3;
    /// <summary>
    /// Counted down every step, even below zero.
    /// </summary>
    public static float fDelayImu=3;
    /// <summary>
    /// If the car dies while this is true, PopAretardement.bHaveToRepop is set and this is cleared.
    /// </summary>
    public static bool bActiveCrown;
    public static int KillJoueur1;
    public static int KillJoueur3;
    public static int KillJoueur4;
    public static int DeadSuicide;
   

    /// <summary>
    /// A launch queued by vEnvoiMoiLoin and applied by the next FixedUpdate, unless the cooldown is
    /// running.
    /// </summary>
    public static bool bHavetoFly;
    public static Vector3 v3ForceToAdd;

    /// <summary>
    /// A copy of the signed moveSpeed, not a vector length, taken before this step's input; used to
    /// compare speeds in vEnvoiMoiLoin.
    /// </summary>
    public static float fSpeedMagn;

    /// <summary>
    /// Starts at 30 and grows by deltaTime each step; once something sets it to 0, it stays there.
    /// </summary>
    public static float fGatlingBonus;

    /// <summary>
    /// Launch cooldown: after a launch, fdelayTobesure restarts at 0 and grows 0.05 per step, so
    /// about 60 steps pass before another launch can apply.
    /// </summary>
    private bool bTobeSure;
    private float fdelayTobesure=3;

    /// <summary>
    /// Resets shared static state, so whichever instance wakes resets it for every reader; Boubou
    /// must be assigned.
    /// </summary>
    public void Awake()
    {

        Life_Gestion = Life_Joueur_Editor;
        Boubou.SetActive(false);
        iNbBombes = iNombreBombeInitiale;
        initPos = transform.position;
        bActiveCrown = false;
        bKami = false;
        iNbBiggyBombes = 0;
        fGatlingBonus = 30;
        KillJoueur1 = 0;
        KillJoueur3 = 0;
        KillJoueur4 = 0;
        DeadSuicide = 0;

       

    }




    


    /// <summary>
    /// Copies the WheelCollider's world pose onto its first child, so the wheel mesh follows the
    /// physics; colliders with no child are skipped, but the sound timers above still advance.
    /// </summary>
    public void ApplyLocalPositionToVisuals(WheelCollider collider)
    {
        TimerSon += Time.deltaTime;
        TimerSonFrein += Time.deltaTime;
        if (collider.transform.childCount == 0)
        {
            return;
        }

        Transform visualWheel = collider.transform.GetChild(0);

        Vector3 position;
        Quaternion rotation;
        collider.GetWorldPose(out position, out rotation);

        visualWheel.transform.rotation = new Quaternion(rotation.x, 271, rotation.z, rotation.w);


        visualWheel.transform.position = position;
        visualWheel.transform.rotation = rotation;

    

    }

    /// <summary>
    /// Runs once per physics step; speeds below change per step, not per second, so changing the
    /// fixed timestep changes handling.
    /// </summary>
    public void FixedUpdate()
    {

        // Counts in seconds since deltaTime inside FixedUpdate is the fixed step.
        fDelayImu -= Time.deltaTime;
        if(fGatlingBonus!=0)
        fGatlingBonus += Time.deltaTime;

        fdelayTobesure += 0.05f;
      
        // Outside cooldown the flag is lowered; inside it, any pending launch is dropped rather
        // than kept.
        if (fdelayTobesure > 3)
        {
            bTobeSure = false;
          
        }
        else
        { bHavetoFly = false; }

        if (bHavetoFly && bTobeSure==false)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Rigidbody>().isKinematic = false;
              Vector3 v3Force = v3ForceToAdd;
            // x and z are clamped to -80..80. With x = 100 the force is 80 * 300000 = 24000000.
            if (v3Force.x > 80)
                v3Force.x = 80;
            if (v3Force.x < -80)
                v3Force.x = -80;
            if (v3Force.z > 80)
                v3Force.z = 80;
            if (v3Force.z < -80)
                v3Force.z = -80;

            // Vertical push is the same 1600000 as a jump; horizontal parts scale the clamped
            // caller velocity.
            GetComponent<Rigidbody>().AddForce((v3Force.x) * 300000, 1600000, (v3Force.z) * 300000);
            bHavetoFly = false;
            bTobeSure = true;
            fdelayTobesure = 0;
        }
        
        // Published before input changes moveSpeed, so other cars compare against last step's
        // speed.
        fSpeedMagn = moveSpeed;

        if (fDelayImu <= 0)
        {
            Boubou.SetActive(false);
        }

        v3PositionActualPosition = transform.position;

        //Gestion de l'affichage

        Vector3 vitesse = gameObject.GetComponent<Rigidbody>().velocity;
        MagnitudeVoiture = vitesse.magnitude;



        fDelayFbsmoke += 0.5f;
        // With Life_Joueur_Editor = 100 and integer division, red shows below 33, black below 50
        // and white below 75, checked from most damaged down; life -1 while dead also shows red.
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



        // A forward bounce above 400 yaws the car 35 degrees toward the stick (none when X is
        // exactly 0) and throws it back at -2050.
        if (bRebond && moveSpeed > 400)
        {

            GamePadState mGamePad1 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
            var stick = mGamePad1.ThumbSticks;

            if (stick.Left.X > 0)
            {
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 35, transform.eulerAngles.z);
            }
            else
            {
                GamePadState mGamePad1b = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                var stickb = mGamePad1b.ThumbSticks;

                if (stickb.Left.X < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 35, transform.eulerAngles.z);
                }
            }
            moveSpeed = -2050;
            bRebond = false;
        }
        if (bRebond)
        {
            bRebond = false;
        }
        // A reverse bounce faster than -100 yaws 15 degrees toward the stick and sends the car
        // forward at 1250.
        if (bRebondBack && moveSpeed < -100)
        {
            GamePadState mGamePad1 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
            var stick = mGamePad1.ThumbSticks;

            if (stick.Left.X > 0)
            {
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 15, transform.eulerAngles.z);
            }
            else
            {
                GamePadState mGamePad1b = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                var stickb = mGamePad1b.ThumbSticks;

                if (stickb.Left.X < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 15, transform.eulerAngles.z);
                }
            }
            moveSpeed = 1250;
            bRebondBack = false;


        }
        if (bRebondBack)
        {
            bRebondBack = false;
        }

        // Order matters: publish the old amount, add the outside nitro, reset the addition, then
        // clamp.
        fRecupQuantity = fQuantityNitro;
        fQuantityNitro += fAdditionNitro;
        fAdditionNitro = 0;

        if (fQuantityNitro > fQuantityMaxNitro)
        {
            fQuantityNitro = fQuantityMaxNitro;
        }

        fRecuperationVitesse = moveSpeed;

        fDelayJump += 0.1f;

        if (BoostActif)
        {
            TimerBoost += Time.deltaTime / 60f;
           
                if (TimerBoost > 0.03f)
            {
                TimerBoost = 0;
                BoostActif = false;

            }


        }

        // Jumping needs B, ground contact and GestionDeLaGame.bPasbouger false; angular velocity
        // is zeroed so the car rises without spinning.
        if (fDelayJump > 2.5f)
        {
            GamePadState mGamePad1 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);

            if (mGamePad1.Buttons.B == ButtonState.Pressed && bOnterrain && GestionDeLaGame.bPasbouger == false)
            {

                gameObject.GetComponent<Rigidbody>().AddForce(0, 1600000, 0);
                fDelayJump = 0;
               
                gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
                SonJump.GetComponent<AudioSource>().Play();
            }



        }
        Vector3 Vitrotation = gameObject.GetComponent<Rigidbody>().angularVelocity;
        // In the air, the stick sets yaw rate to +1 or -1 while the current rate is below 3; any
        // negative rate also passes this test.
        if (Vitrotation.y < 3)
        {
            GamePadState mGamePad1 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
            var stickRotation = mGamePad1.ThumbSticks;

            if (stickRotation.Left.X > 0 && bOnterrain == false)
            {
                gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 1, 0);
            }
            else
            {
                Vector3 Vitrotation2 = gameObject.GetComponent<Rigidbody>().angularVelocity;
                if (Vitrotation2.y < 3)
                {
                    GamePadState mGamePad2 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                    var stickRotation2 = mGamePad2.ThumbSticks;

                    if (stickRotation2.Left.X < 0 && bOnterrain == false)
                    {
                        gameObject.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, -1, 0);
                    }


                }
            }
        }




        // Moving from 0 to -1 lets the block below start timing from this same step.
        if (Life_Gestion == 0)
        {
            Life_Gestion = -1;
        }
        if (Life_Gestion < 0)
        {
            creationTime += Time.deltaTime;
            if (creationTime >= LaunchTime)
                Torepop = true;

            if (Torepop)
            {
                // Respawn restores position, life and bombs, shows Boubou for fDelayEditorImu
                // seconds and faces TargetRespawn, which must be assigned.
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<Rigidbody>().isKinematic = false;
                Boubou.SetActive(true);
                transform.position = initPos;
                fDelayImu = fDelayEditorImu;
                Life_Gestion = Life_Joueur_Editor;
                creationTime = 0;
                Torepop = false;
                CollSolText = false;
                // Respawn resets bombs to iNombreBombeInitiale as Awake does, and the speed to 0.
                iNbBombes = iNombreBombeInitiale;
                moveSpeed = 0;
                transform.LookAt(TargetRespawn.position);
            }
        }

        Vector3 AcceleratorDirection = transform.forward;
        float Drift = 1;

        // After a respawn in this step, life is positive again, so driving resumes at once.
        if (Life_Gestion > 0)
        {

            // Leaving the height band 2610 to 3200 kills the car, without the score and pop-up
            // that a "Death" contact adds.
            if (transform.position.y < 2610 || transform.position.y > 3200)
            {
                Life_Gestion = 0;
            }
            if (bOnterrain)
            {




                GamePadState mGamePad1 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                if (mGamePad1.Triggers.Left == 0)
                {
                    FreinDispo = true;
                }
                GamePadState mGamePad2 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);

                // Engine sound stops only when both triggers and the right shoulder are released.
                if (mGamePad2.Triggers.Right == 0 && mGamePad1.Triggers.Left == 0)
                {
                    GamePadState mGamePad3 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);

                    if (mGamePad3.Buttons.RightShoulder == ButtonState.Released)
                        SonVitesse.GetComponent<AudioSource>().Stop();
                }


                GamePadState mGamePad11 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                if (mGamePad11.Triggers.Right > 0)
                {
                    GamePadState mGamePad12 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                    if (mGamePad12.Triggers.Left > 0 && GestionDeLaGame.bPasbouger == false)
                    {
                        // Both triggers together brake: Drift = 2 stops the speed changes below
                        // and stops velocity being written at the end of the step, so the physics
                        // slows the car.
                        Drift = 2;
                        // While braking, speed shrinks 8% per step (1000, 920, 846.4) but is not
                        // applied until the brake is released.
                        moveSpeed *= 0.92f;
                        if (TimerSonFrein > 1.5 && FreinDispo)
                        {
                            SonVitesse.GetComponent<AudioSource>().Stop();

                            SonFrien.GetComponent<AudioSource>().Play();
                            TimerSonFrein = 0;
                            FreinDispo = false;
                        }

                    }

                }
                GamePadState mGamePad4 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                if (mGamePad4.Buttons.RightShoulder == ButtonState.Released)
                {

                    // Nitro refills every step the shoulder is up, up to the maximum.
                    fQuantityNitro += fVitesseRegenNitro;
                    if (fQuantityNitro > fQuantityMaxNitro)
                    {
                        fQuantityNitro = fQuantityMaxNitro;
                    }
                }

                GamePadState mGamePad5 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                // Nitro needs more than 2 units; with less, holding the shoulder falls through to
                // the trigger handling below.
                if (mGamePad5.Buttons.RightShoulder == ButtonState.Pressed && fQuantityNitro > 2 && GestionDeLaGame.bPasbouger == false)
                {
                    fQuantityNitro -= fDegressionNitro;
                    if (TimerSon > 1)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0;
                    }
                    // Speed can pass maxspeedNitro by up to one fvitesseNitro step, since the
                    // check comes before the addition.
                    if (Drift == 1 && moveSpeed < maxspeedNitro)
                        moveSpeed += fvitesseNitro;
                    motor = maxMotorTorque;
                }
                else
                {
                    GamePadState mGamePad6 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                    if (mGamePad6.Triggers.Right > 0 && GestionDeLaGame.bPasbouger == false)
                    {
                        if (Drift == 1)
                        {

                            // Below maxspeed the throttle adds fvitesseBase; above maxspeed + 50
                            // (after nitro, say) it decays 4% per step; between the two, speed
                            // holds.
                            if (moveSpeed < maxspeed)
                                moveSpeed += fvitesseBase;
                            else if (moveSpeed > maxspeed + 50)
                                moveSpeed *= 0.96f;



                        }

                        motor = maxMotorTorque;

                        if (TimerSon > 1)
                        {
                            SonVitesse.GetComponent<AudioSource>().Play();
                            TimerSon = 0;
                        }
                    }
                    else
                    {
                        GamePadState mGamePad7 = XInputDotNetPure.GamePad.GetState(PlayerIndex.Two);
                        if (mGamePad7.Triggers.Left > 0 && GestionDeLaGame.bPasbouger == false)
                        {
                            if (Drift == 1)
                            {
                                // Above 360 the left trigger cuts speed 28% per step (1000, 720,
                                // 518, 373, 269); at or below 360 it subtracts 150 per step into
                                // reverse until past -maxspeed.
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




                                else
                                    if (moveSpeed > -maxspeed)
                                    moveSpeed -= 150;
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
                            // With no input, speed decays 2% per step.
                            moveSpeed *= 0.98f;
                            motor = 0;
                        }
                    }
                }
            }



            float steerAngle;
            float extraSteer;

            // Reversing flips the steering and adds 12 degrees unless the left trigger is held;
            // otherwise the extra angle is +3 below 80 units/s, 0 below 100 and -3 above, so
            // maxSteeringAngle 30 with stick 0.5 gives 16.5, 15 or 13.5.
            if (moveSpeed < -50 && XInputDotNetPure.GamePad.GetState(PlayerIndex.Two).Triggers.Left <= 0)
            {
                extraSteer = 12;
                steerAngle = -(maxSteeringAngle + extraSteer) * XInputDotNetPure.GamePad.GetState(PlayerIndex.Two).ThumbSticks.Left.X;
            }

            else
            {
                if (MagnitudeVoiture < 80)
                {
                    extraSteer = 3;
                    steerAngle = (maxSteeringAngle + extraSteer) * XInputDotNetPure.GamePad.GetState(PlayerIndex.Two).ThumbSticks.Left.X;
                }
                else if (MagnitudeVoiture < 100)
                {
                    extraSteer = 0;
                    steerAngle = (maxSteeringAngle + extraSteer) * XInputDotNetPure.GamePad.GetState(PlayerIndex.Two).ThumbSticks.Left.X;

                }
                else
                {
                    extraSteer = -3;
                    steerAngle = (maxSteeringAngle + extraSteer) * XInputDotNetPure.GamePad.GetState(PlayerIndex.Two).ThumbSticks.Left.X;

                }
            }

            if (BoostActif)
            {
                // moveSpeed 1500 gives 50 units/s; with ValeurBonusVitesse 1.5 it gives 75.
                AcceleratorDirection *= moveSpeed / 30 * ValeurBonusVitesse;
            }
            else
            {
                AcceleratorDirection *= moveSpeed / 30;
            }


            AcceleratorDirection.y = 0;

            // Keeping the rigidbody's own vertical velocity lets gravity, jumps and launches act
            // while horizontal speed is overwritten.
            AcceleratorDirection.y = gameObject.GetComponent<Rigidbody>().velocity.y;

            if (Drift == 1)
                gameObject.GetComponent<Rigidbody>().velocity = AcceleratorDirection;


            // Wheel angles and torque are updated only while alive.
            foreach (AxleInfo2 axleInfo in axleInfos2)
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

            // eulerAngles run 0 to 360: on the ground, roll past 45 on either side is pushed back
            // 10 degrees per step (60, 50, 40; 300, 310, 320), and pitch the same, split at 190.
            if (bOnterrain)
            {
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
            else
            {
                // In the air, pitch beyond 15 degrees on either side is eased back by only 1
                // degree per step.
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
    /// Called by the other car classes' collisions with their velocity and speed; a launch is
    /// queued only if the caller's speed is larger in size than ours, so speeds 800 against -900
    /// (640000 &lt; 810000 fails) and equal speeds queue nothing.
    /// </summary>
    public static void vEnvoiMoiLoin(Vector3 v3Force, float magni)
    {
        if (fSpeedMagn * fSpeedMagn < magni * magni)
        {
            bHavetoFly = true;
            v3ForceToAdd = v3Force;
        
        }
    }
    /// <summary>
    /// Any "Terrain" trigger marks ground contact, and leaving any one clears it, even if another
    /// still overlaps.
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
    /// Hitting a tagged car hands this car's velocity and speed to that car's static vEnvoiMoiLoin,
    /// which may launch that car.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Car1")
        {

            CarControl.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);

        }
        if (collision.gameObject.tag == "Carj4")
        {

            CarControlj4.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);

        }
        if (collision.gameObject.tag == "Carj3")
        {

            CarControlj3.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);

        }


        if (collision.gameObject.tag == "Death")
        {
           
          
            // Zero life starts the -1 and countdown sequence in the next FixedUpdate.
            Life_Gestion = 0;

            if (bActiveCrown)
            {
                PopAretardement.bHaveToRepop = true;
                bActiveCrown = false;


            }
          
            // Counts one death in scores and pop-ups per life.
            if (CollSolText == false)
            {
                ScriptPopUp.PopUpKill(0, 2, 5);
                MenuDeScores.ScoresJoueur2.NbrMort += 1;
                DeadSuicide += 1;
                CollSolText = true;
                GestionDeLaGame.TirConfettis = true;
            }

        }

    }

}
