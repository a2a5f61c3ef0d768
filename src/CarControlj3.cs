/*
 * Drives one car for the third gamepad (PlayerIndex.Three) by setting the rigidbody's velocity
 * directly each physics step from a scalar moveSpeed, rather than relying on wheel torque alone.
 * FixedUpdate reads the pad, updates moveSpeed, nitro, jump, smoke, death and respawn state, then
 * writes velocity, steer angle and torque to the wheel colliders. Static fields carry state shared
 * with other scripts: trigger callbacks set bOnterrain, OnCollisionEnter hands this car's speed to
 * the other cars' vEnvoiMoiLoin, and other scripts can set flags such as bRebond or fAdditionNitro
 * that the next FixedUpdate uses and then clears. Awake must run first, since it resets the static
 * counters and life from inspector values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;

/// <summary>
/// Serializable so the axle list can be edited in the inspector; each entry pairs two wheel
/// colliders, and the motor and steering flags choose whether FixedUpdate gives that pair torque,
/// steer angle, or both.
/// </summary>
[System.Serializable]
public class AxleInfo3
{
	public WheelCollider leftWheel;
	public WheelCollider rightWheel;
	public bool motor;
	public bool steering;
}

public class CarControlj3 : MonoBehaviour
{
	public float LaunchTime = 5f;
	/// <summary>
	/// Every axle, whatever its flags, also gets its wheel meshes moved to the collider pose each
	/// step.
	/// </summary>
	public List<AxleInfo3> axleInfos3;
	public float maxMotorTorque;
	public float maxMotorTorque_back;

	/// <summary>
	/// Signed speed scalar: positive drives forward, negative reverses; it becomes velocity after
	/// division by 30.
	/// </summary>
	float moveSpeed;

	public float maxSteeringAngle;
	float motor;

	public float fvitesseBase;

	public float fvitesseNitro;

	public float maxspeed;

	public float maxspeedNitro;

	public Transform lookAtTarget;
	public int iNombreBombeInitiale = 3;

	public int Life_Joueur_Editor;
	/// <summary>
	/// Static, so every instance of this class shares one life value; 0 marks a death and -1 starts
	/// the respawn timer.
	/// </summary>
	public static int Life_Gestion;
	float creationTime;
	bool Torepop;


	/// <summary>
	/// Counts down in every FixedUpdate; once it reaches 0, Boubou is hidden, so Boubou stays
	/// active for fDelayEditorImu seconds after a respawn.
	/// </summary>
	public static float fDelayImu = 3f;
	public float fDelayEditorImu = 3f;
	public float fDelayJump;
	public static float fRecuperationVitesse;
	public static bool bOnterrain;
	public float ValeurBonusVitesse;
	public static bool BoostActif;
	float TimerBoost;
	float TimerSon = 1f;
	float TimerSonFrein = 1f;
	public float fQuantityNitro;
	public float fDegressionNitro;
	public float fVitesseRegenNitro;
	public static float fRecupQuantity;
	public float fQuantityMaxNitro;
	public static float fAdditionNitro;
	public Transform FeedbackSmokered;
	public Transform FeedbackSmokeWhite;
	public Transform FeedbackSmokeBlack;
	public static bool bRebond;
	public static bool bRebondBack;
	public static int iNbBombes;
	public static bool bKami;

	public static int iNbBiggyBombes;


	bool FreinDispo = true;

	public GameObject SonJump;

	public GameObject SonFrien;

	public GameObject SonVitesse;

	public static float MagnitudeVoiture;

	float fDelayFbsmoke;

	public static bool CollSolText;

	public static bool Train;

	public Vector3 initPos;

	public Transform TargetRespawn;

	public static Vector3 v3PositionActualPosition;

	public GameObject Boubou;

	public static bool bActiveCrown;
	public static int KillJoueur2;
	public static int KillJoueur1;
	public static int KillJoueur4;
	public static int DeadSuicide;

	/// <summary>
	/// Starts above 3 so that no launch lockout is in force when the scene begins.
	/// </summary>
	float fdelayTobesure = 3f;
	public static bool bHavetoFly;
	public static Vector3 v3ForceToAdd;
	public static float fSpeedMagn;

	public static float fGatlingBonus;
	bool bTobeSure;
	/// <summary>
	/// Copies inspector values into the statics and zeroes the kill counters, so each scene load
	/// starts from the same state.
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
		fGatlingBonus = 30f;
		KillJoueur2 = 0;
		KillJoueur1 = 0;
		KillJoueur4 = 0;
		DeadSuicide = 0;

	}
	/// <summary>
	/// Moves the first child mesh of a wheel collider to the collider's world pose; a collider with
	/// no children is skipped. Each call also adds deltaTime to both sound timers, so they advance
	/// once per wheel per step: with two axles, four times deltaTime.
	/// </summary>
	public void ApplyLocalPositionToVisuals(WheelCollider collider)
	{
        TimerSon += Time.deltaTime;
        TimerSonFrein += Time.deltaTime;
        if (collider.transform.childCount == 0) 
		{
			return;
		}
		
		Transform visualWheel = collider.transform.GetChild (0);
		
		Vector3 position;
		Quaternion rotation;
		collider.GetWorldPose(out position, out rotation);

        visualWheel.transform.rotation = new Quaternion(rotation.x, 271, rotation.z, rotation.w);
        visualWheel.transform.position = position;

        visualWheel.transform.rotation = rotation;

	}

    void FixedUpdate()
    {

        // Inside FixedUpdate, Time.deltaTime is the fixed step, so these timers count physics
        // time.
        fDelayImu -= Time.deltaTime;
        if (fGatlingBonus != 0)
        {
            fGatlingBonus += Time.deltaTime;
        }
        // Adds 0.05 per step, so after a launch sets it to 0, about 60 steps pass before it
        // exceeds 3; until then bHavetoFly is cleared each step and new hits are ignored.
        fdelayTobesure += 0.05f;

        if (fdelayTobesure > 3f)
        {
            bTobeSure = false;
        }
        else
        {
            bHavetoFly = false;

        }

        // Published so vEnvoiMoiLoin, on this car and the others, can compare speeds during
        // collisions.
        fSpeedMagn = moveSpeed;

        if (bHavetoFly && bTobeSure == false)
        {
            // Toggling kinematic clears the current velocity, so the launch force acts on a car at
            // rest.
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<Rigidbody>().isKinematic = false;
            Vector3 v3Force = v3ForceToAdd;
            // x and z are capped at 80 either way. With x = 100, the horizontal force is
            // 80 * 300000 = 24000000.
            if (v3Force.x > 80f)
            {
                v3Force.x = 80f;
            }
            if (v3Force.x < -80f)
            {
                v3Force.x = -80f;
            }
            if (v3Force.z > 80f)
            {
                v3Force.z = 80f;
            }
            if (v3Force.z < -80f)
            {
                v3Force.z = -80f;
            }
            // The upward part is fixed at 1600000, the same force as a jump.
            GetComponent<Rigidbody>().AddForce(v3Force.x * 300000, 1600000, v3Force.z * 300000);
            bHavetoFly = false;
            bTobeSure = true;
            fdelayTobesure = 0f;
        }
        if (fDelayImu <= 0f)
        {
            Boubou.SetActive(false);
        }

        v3PositionActualPosition = transform.position;

        Vector3 velocity = gameObject.GetComponent<Rigidbody>().velocity;
        MagnitudeVoiture = velocity.magnitude;


        // Adds 0.5 per step against a 0.8 threshold, so after a reset a puff can spawn on every
        // second step at most. With Life_Joueur_Editor = 100 the integer thresholds are 33, 50 and
        // 75: life 40 gives black smoke, life 60 white, life 20 red.
        fDelayFbsmoke += 0.5f;
        if (Life_Gestion < (Life_Joueur_Editor / 3) && fDelayFbsmoke > 0.8f)
        {
            var FeedbackSmoke = Instantiate(FeedbackSmokered);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0f;
        }
        else if (Life_Gestion < (Life_Joueur_Editor / 2) && fDelayFbsmoke > 0.8f)
        {
            var FeedbackSmoke = Instantiate(FeedbackSmokeBlack);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0f;
        }
        else if (Life_Gestion < (Life_Joueur_Editor / 2) + (Life_Joueur_Editor / 4) && fDelayFbsmoke > 0.8f)
        {
            var FeedbackSmoke = Instantiate(FeedbackSmokeWhite);
            FeedbackSmoke.position = new Vector3(transform.position.x, transform.position.y + 5, transform.position.z);
            fDelayFbsmoke = 0f;
        }

        // A bounce only applies above 400 forward speed: the car yaws 35 degrees toward the stick
        // and reverses at -2050. The flag is cleared either way, so a bounce at lower speed is
        // dropped rather than kept.
        if (bRebond && moveSpeed > 400)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Three);
            if (state.ThumbSticks.Left.X > 0f)
            {

                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 35, transform.eulerAngles.z);

            }
            else
            {
                GamePadState state2 = GamePad.GetState(PlayerIndex.Three);
                if (state2.ThumbSticks.Left.X < 0f)
                {

                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - 35, transform.eulerAngles.z);

                }
            }
            moveSpeed = -2050f;
            bRebond = false;
        }
        if (bRebond)
        {
            bRebond = false;
        }


        // Backward bounce mirrors the forward one: below -100 it yaws 15 degrees and throws the
        // car forward at 1250.
        if (bRebondBack && moveSpeed < -100f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Three);
            if (state.ThumbSticks.Left.X > 0f)
            {

                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + 15, transform.eulerAngles.z);

            }
            else
            {
                GamePadState state2 = GamePad.GetState(PlayerIndex.Three);
                if (state2.ThumbSticks.Left.X < 0f)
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


        // fRecupQuantity holds the amount before this step's pickup is added; fAdditionNitro is
        // consumed once and zeroed, then the total is capped.
        fRecupQuantity = fQuantityNitro;
        fQuantityNitro += fAdditionNitro;
        fAdditionNitro = 0f;
        if (fQuantityNitro > fQuantityMaxNitro)
        {
            fQuantityNitro = fQuantityMaxNitro;
        }


        fRecuperationVitesse = moveSpeed;

        // Adds 0.1 per step against 2.5, so a jump needs about 26 steps after the last one and
        // needs the car on terrain.
        fDelayJump += 0.1f;
        if (BoostActif)
        {

            // Dividing by 60 against 0.03 means the boost lasts about 1.8 seconds of accumulated
            // step time.
            TimerBoost += Time.deltaTime / 60;
            if (TimerBoost > 0.03f)
            {
                TimerBoost = 0f;
                BoostActif = false;
            }
        }
        if (fDelayJump > 2.5f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Three);
            if (state.Buttons.B == ButtonState.Pressed)
            {
                if (bOnterrain && !GestionDeLaGame.bPasbouger)
                {

                    GetComponent<Rigidbody>().AddForce(0, 1600000, 0);
                    fDelayJump = 0f;
                    // Spin is zeroed so the jump goes straight up.
                    GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
                    SonJump.GetComponent<AudioSource>().Play();
                }
            }
        }

        // Air steering applies only while airborne and while yaw spin is under 3; the flag stops
        // the left check from running after the right one has already set the spin to +1.
        bool bTurnedInAir = false;
        if (GetComponent<Rigidbody>().angularVelocity.y < 3f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Three);
            if (state.ThumbSticks.Left.X > 0 && !bOnterrain)
            {

                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 1, 0);
                bTurnedInAir = true;
            }


        }

        if (!bTurnedInAir && GetComponent<Rigidbody>().angularVelocity.y < 3f)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.Three);
            if (state.ThumbSticks.Left.X < 0 && !bOnterrain)
            {

                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, -1, 0);
            }


        }
        // Life 0 becomes -1 here, so a death, wherever it was set, starts the respawn countdown on
        // the next pass.
        if (Life_Gestion == 0)
        {
            Life_Gestion = -1;
        }
        if (Life_Gestion < 0)
        {
            creationTime += Time.deltaTime;
            // Respawn happens once creationTime reaches LaunchTime, 5 seconds by default.
            if (creationTime >= LaunchTime)
            {
                Torepop = true;
            }
            if (Torepop)
            {
                // Toggling kinematic clears leftover velocity before the car is placed back at its
                // spawn point. Life, shield time, bomb count and speed are reset together.
                GetComponent<Rigidbody>().isKinematic = true;
                GetComponent<Rigidbody>().isKinematic = false;
                Boubou.SetActive(true);

                transform.position = initPos;
                fDelayImu = fDelayEditorImu;
                Life_Gestion = Life_Joueur_Editor;
                creationTime = 0f;
                Torepop = false;
                CollSolText = false;
                iNbBombes = iNombreBombeInitiale;
                moveSpeed = 0;

                // Faces TargetRespawn so the car restarts pointing at it.
                transform.LookAt(TargetRespawn.position);

            }
        }

        Vector3 AcceleratorDirection = transform.forward;

        // 1 is normal driving; 2 means both triggers are held, which brakes and skips the velocity
        // write below, so physics carries the car in a slide.
        float Drift = 1;




        if (Life_Gestion > 0)
        {
            // Leaving the height band 2610 to 3200 counts as a death; the rest of this step still
            // runs with life 0.
            if (transform.position.y < 2610 || transform.position.y > 3200)
            {
                Life_Gestion = 0;
            }
            // Speed input is read only on terrain; in the air moveSpeed keeps its value and still
            // drives the horizontal velocity.
            if (bOnterrain)
            {
                GamePadState state = GamePad.GetState(PlayerIndex.Three);
                // The brake sound is re-armed only when the left trigger is fully released, so it
                // plays once per press and at most every 1.5 units of TimerSonFrein.
                if (state.Triggers.Left == 0)
                {
                    FreinDispo = true;
                }
                if (GamePad.GetState(PlayerIndex.Three).Triggers.Right == 0 && GamePad.GetState(PlayerIndex.Three).Triggers.Left == 0 && GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Released)
                {
                    SonVitesse.GetComponent<AudioSource>().Stop();
                }

                if (GamePad.GetState(PlayerIndex.Three).Triggers.Right > 0 && GamePad.GetState(PlayerIndex.Three).Triggers.Left > 0 && !GestionDeLaGame.bPasbouger)
                {
                    Drift = 2;
                    // Cuts 8 percent per step while drifting.
                    moveSpeed = moveSpeed * 0.92f;
                    if (TimerSonFrein > 1.5 && FreinDispo == true)
                    {
                        SonVitesse.GetComponent<AudioSource>().Stop();
                        SonFrien.GetComponent<AudioSource>().Play();
                        TimerSonFrein = 0f;
                        FreinDispo = false;
                    }

                }
                // Nitro refills on every grounded step while the shoulder button is up, up to
                // fQuantityMaxNitro. Spending needs more than 2 left.
                if (GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Released)
                {
                    fQuantityNitro += fVitesseRegenNitro;
                    if (fQuantityNitro > fQuantityMaxNitro)
                    {
                        fQuantityNitro = fQuantityMaxNitro;
                    }
                }
                // Nitro takes priority over the right trigger in this chain; each step costs
                // fDegressionNitro and adds fvitesseNitro until maxspeedNitro.
                if (GamePad.GetState(PlayerIndex.Three).Buttons.RightShoulder == ButtonState.Pressed && fQuantityNitro > 2 && !GestionDeLaGame.bPasbouger)
                {

                    fQuantityNitro = fQuantityNitro - fDegressionNitro;

                    if (TimerSon > 1f)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0f;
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
                else if (GamePad.GetState(PlayerIndex.Three).Triggers.Right > 0 && !GestionDeLaGame.bPasbouger)
                {
                    if (Drift == 1)
                    {
                        // Accelerates up to maxspeed; above maxspeed + 50, for example after
                        // nitro, speed decays 4 percent per step, and between the two it is held.
                        if (moveSpeed < maxspeed)
                        {
                            moveSpeed += fvitesseBase;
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
                        TimerSon = 0f;
                    }
                }
                else if (GamePad.GetState(PlayerIndex.Three).Triggers.Left > 0 && !GestionDeLaGame.bPasbouger)
                {
                    if (Drift == 1)
                    {

                        // Above 360 the left trigger brakes by 28 percent per step; at or below
                        // 360 it subtracts 150 per step into reverse while speed is still above
                        // -maxspeed, so reverse can end up to 150 past that limit.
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
                        else if (moveSpeed > (-maxspeed))
                        {

                            moveSpeed -= 150f;
                        }
                    }
                    motor = 0;

                    if (TimerSon > 1f)
                    {
                        SonVitesse.GetComponent<AudioSource>().Play();
                        TimerSon = 0f;
                    }
                }
                else
                {
                    // With no input, speed coasts down 2 percent per step and torque is removed.
                    moveSpeed = (moveSpeed * 0.98f);
                    motor = 0;
                }
            }
            float steerAngle = 0;
            float extraSteer = 0;
            // Reversing flips the stick and adds 12 degrees; otherwise steering gets 3 degrees
            // more below 80 speed and 3 less from 100 up. With maxSteeringAngle 30, stick 0.5 and
            // speed 120: (30 - 3) * 0.5 = 13.5 degrees.
            if (moveSpeed < -50f && GamePad.GetState(PlayerIndex.Three).Triggers.Left <= 0)
            {
                extraSteer = 12f;
                steerAngle = -(maxSteeringAngle + extraSteer) * (GamePad.GetState(PlayerIndex.Three).ThumbSticks.Left.X);

            }
            else if (MagnitudeVoiture < 80f)
            {
                extraSteer = 3f;
                steerAngle = (maxSteeringAngle + extraSteer) * (GamePad.GetState(PlayerIndex.Three).ThumbSticks.Left.X);
            }
            else if (MagnitudeVoiture < 100f)
            {
                extraSteer = 0f;
                steerAngle = (maxSteeringAngle + extraSteer) * (GamePad.GetState(PlayerIndex.Three).ThumbSticks.Left.X);
            }
            else
            {
                extraSteer = -3f;
                steerAngle = (maxSteeringAngle + extraSteer) * (GamePad.GetState(PlayerIndex.Three).ThumbSticks.Left.X);
            }
            if (BoostActif)
            {
                // moveSpeed 1500 gives 50 units per second forward, multiplied by
                // ValeurBonusVitesse during a boost.
                AcceleratorDirection *= (moveSpeed / 30) * ValeurBonusVitesse;
            }
            else
            {
                AcceleratorDirection *= (moveSpeed / 30);
            }
            AcceleratorDirection.y = 0;
            // Keeps the rigidbody's own vertical velocity, so gravity, jumps and launches are not
            // overwritten by the drive.
            AcceleratorDirection.y = gameObject.GetComponent<Rigidbody>().velocity.y;
            if (Drift == 1)
            {
                gameObject.GetComponent<Rigidbody>().velocity = AcceleratorDirection;
            }

            foreach (AxleInfo3 axleInfo in axleInfos3)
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
            // Self-righting on terrain: roll or pitch past 45 degrees but under about 180 is
            // turned back 10 degrees per step, and angles from about 180 up to 320 are pushed
            // toward 360.
            if (bOnterrain)
            {
                if (transform.eulerAngles.z > 45f)
                {
                    if (transform.eulerAngles.z < 180f)
                    {
                        float zAngle = transform.eulerAngles.z - 10f;
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);

                    }
                }
                if (transform.eulerAngles.z < 320)
                {
                    if (transform.eulerAngles.z > 179f)
                    {
                        float zAngle = transform.eulerAngles.z + 10f;
                        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, zAngle);

                    }
                }
                if (transform.eulerAngles.x > 45f)
                {
                    if (transform.eulerAngles.x < 190f)
                    {
                        float xAngle = transform.eulerAngles.x - 10f;
                        transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                    }
                }
                if (transform.eulerAngles.x < 320)
                {
                    if (transform.eulerAngles.x > 189f)
                    {
                        float xAngle = transform.eulerAngles.x + 10f;
                        transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                    }
                }
            }
            else
            {
                // In the air only pitch is corrected, from 15 degrees or beyond 345, by 1 degree
                // per step.
                if (transform.eulerAngles.x > 15f)
                {
                    if (transform.eulerAngles.x < 190f)
                    {
                        float xAngle = transform.eulerAngles.x - 1f;
                        transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                    }
                }
                if (transform.eulerAngles.x < 345)
                {
                    if (transform.eulerAngles.x > 189f)
                    {
                        float xAngle = transform.eulerAngles.x + 1f;
                        transform.eulerAngles = new Vector3(xAngle, transform.eulerAngles.y, transform.eulerAngles.z);

                    }
                }
            }
        }

    }
    /// <summary>
    /// bOnterrain is static and follows overlap with any trigger tagged Terrain: set while inside,
    /// cleared on exit.
    /// </summary>
    private void OnTriggerStay(Collider other)
	{

		if (other.tag == "Terrain")
		{
			bOnterrain = true;
		}
	}


	private void OnTriggerExit(Collider other)
	{

		if (other.tag == "Terrain")
		{
			bOnterrain = false;
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		// Hitting another car passes this car's velocity and fSpeedMagn to the static
		// vEnvoiMoiLoin of the class that matches the tag.
		if (collision.gameObject.tag == "Car")
		{
			 CarControl2.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
		}
		if (collision.gameObject.tag == "Car1")
		{
			CarControl.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
		}

		if (collision.gameObject.tag == "Carj4")
		{
			CarControlj4.vEnvoiMoiLoin(GetComponent<Rigidbody>().velocity, fSpeedMagn);
		}

		// A Death-tagged object kills at once. The crown is handed back through PopAretardement,
		// and CollSolText makes the popup, score and suicide count happen once per life, since
		// only respawn clears it.
		if (collision.gameObject.tag == "Death")
		{
			Life_Gestion = 0;
			if (bActiveCrown)
			{
				PopAretardement.bHaveToRepop = true;
				bActiveCrown = false;
			}
			if (!CollSolText)
			{
				ScriptPopUp.PopUpKill(0, 3, 5);
				MenuDeScores.ScoresJoueur3.NbrMort++;
				DeadSuicide++;
				CollSolText = true;
				GestionDeLaGame.TirConfettis = true;

			}
		}
    }

    /// <summary>
    /// Called by other cars on impact with their velocity and speed. Comparing squares compares
    /// absolute speeds: if this car has 500 and the hitter -1500, then 250000 &lt; 2250000 and the
    /// next FixedUpdate launches this car along the stored force.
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
