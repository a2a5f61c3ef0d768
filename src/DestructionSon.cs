/*
 * Destroys its object in three cases: once LaunchTime seconds have passed since Awake, as soon as
 * GestionMenu.StatMenu differs from MenuState, or, in menu state 1 with NumMenu 0, when the
 * selected game mode differs from GameMode.
 */
using UnityEngine;

public class DestructionSon : MonoBehaviour {

    private float creationTime;
    public float LaunchTime = 5;
    public int MenuState;
    public int GameMode;
    public int NumMenu;
    void Awake()
    {
        creationTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time > creationTime + LaunchTime)
            Destroy(this.gameObject);
        if (MenuState != GestionMenu.StatMenu)
            Destroy(this.gameObject);
        if (MenuState == 1 && GestionMenu.StatMenu == 1 && NumMenu == 0 && GameMode != GestionMenu.iModeDeJeu)
            Destroy(this.gameObject);


    }
}
