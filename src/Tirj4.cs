/*
 * Handles player four's shooting. Each frame while CarControlj4.Life_Gestion is positive, it
 * counts down a cooldown. When pad four's A button is held, the cooldown is below zero and
 * GestionDeLaGame.bPasbouger is false, it plays the attached sound, spawns a projectile and three
 * effect prefabs, and adds one to player four's shot count. Comparing the static
 * CarControlj4.fGatlingBonus with fTimeBonus picks both the projectile prefab and how fast the
 * cooldown drains.
 */
using UnityEngine;
using XInputDotNetPure;
using UnityEngine.UI;

public class Tirj4 : MonoBehaviour
{
    public Transform createprefab;
    public Transform createprefab2;
    public Transform createprefab3;
    public Transform createprefab4;
    public Transform FatTir;
    public GameObject GoTo;

    /// <summary>
    /// Cooldown counted in frames, not seconds. It starts at 0, so the first press can fire as soon
    /// as the first decrement takes it below zero.
    /// </summary>
    private float fDelay;
    public float fTimeBonus=10;
    public float fSpeed = 2000;
    public float fCadence = 10;


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (CarControlj4.Life_Gestion > 0)
        {

            // Above the threshold the cooldown drains by 1 per frame, otherwise by 3. With
            // fCadence 10 that is 11 frames (10 down to -1) versus 4 frames (10, 7, 4, 1, -2)
            // between shots.
            if (CarControlj4.fGatlingBonus > fTimeBonus)
            {
                fDelay--;
            }
            else
            {
                fDelay -= 3;
            }


            GamePadState state4 = GamePad.GetState(PlayerIndex.Four);
            GamePadButtons button4 = state4.Buttons;


            // This branch tests fGatlingBonus with > and the next with <=, so at most one of them
            // fires in a frame.
            if ((button4.A == ButtonState.Pressed) && fDelay < 0 && GestionDeLaGame.bPasbouger == false && CarControlj4.fGatlingBonus > fTimeBonus)
            {

                CarControlj4.fDelayImu = 0;
                GetComponent<AudioSource>().Play();

                Transform Instance;
                Instance = Instantiate(createprefab);
                Instance.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Instance.rotation = GoTo.transform.rotation;
                // The force is fSpeed times 1.8 (3600 with the default 2000) along this object's
                // forward axis, while the rotation is copied from GoTo.
                Instance.GetComponent<Rigidbody>().AddForce( transform.forward*(fSpeed*1.8f));


                //EFFET DE TIR
                Transform Instance2;
                Instance2 = Instantiate(createprefab2);
                Instance2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                Transform Instance3;
                Instance3 = Instantiate(createprefab3);
                Instance3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                Transform Instance4;
                Instance4 = Instantiate(createprefab4);
                Instance4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);


                MenuDeScores.ScoresJoueur4.TirEffectuer = 1 + MenuDeScores.ScoresJoueur4.TirEffectuer;



                // Restarting the cooldown here is what limits the fire rate while A stays held.
                fDelay = fCadence;
            }
            if ((GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed) && fDelay < 0 && GestionDeLaGame.bPasbouger == false && CarControlj4.fGatlingBonus <= fTimeBonus)
            {


                CarControlj4.fDelayImu = 0;

                // A bonus of exactly 0 is raised to 1 on the first shot in this mode.
                if (CarControlj4.fGatlingBonus == 0)
                {
                    CarControlj4.fGatlingBonus += 1;
                }

                GetComponent<AudioSource>().Play();

                Transform Instance;
                Instance = Instantiate(FatTir);
                Instance.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
                Instance.rotation = GoTo.transform.rotation;
                Instance.GetComponent<Rigidbody>().AddForce( transform.forward*(fSpeed*1.8f));

                //EFFET DE TIR
                Transform Instance2;
                Instance2 = Instantiate(createprefab2);
                Instance2.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                Transform Instance3;
                Instance3 = Instantiate(createprefab3);
                Instance3.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                Transform Instance4;
                Instance4 = Instantiate(createprefab4);
                Instance4.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);



                MenuDeScores.ScoresJoueur4.TirEffectuer = 1 + MenuDeScores.ScoresJoueur4.TirEffectuer;


                fDelay = fCadence;
            }

        }

    }




}
