using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>A menu voice line placeholder: its DestructionSon keeps it on the screen that spawns it.</summary>
    static Transform MenuSound(string name, int menuState, int gameMode = 0, int numMenu = 0)
    {
        GameObject g = Make(name);
        g.AddComponent<AudioSource>();
        DestructionSon d = g.AddComponent<DestructionSon>();
        d.LaunchTime = 3f;
        d.MenuState = menuState;
        d.GameMode = gameMode;
        d.NumMenu = numMenu;
        return Engine.Prefab(g).transform;
    }

    /// <summary>Scene 1: the main menu with its dial, the settings shelf, the credits and the quit door.</summary>
    public static void Menu()
    {
        GameObject manager = Make("MenuManager");
        manager.AddComponent<AudioSource>();
        GestionMenu menu = manager.AddComponent<GestionMenu>();
        menu.gKill = Make("KillTab", manager.transform);
        menu.gScores = Make("ScoresTab", manager.transform);
        menu.gDeathMatch = Make("DeathMatchTab", manager.transform);
        menu.gGameofCrown = Make("GameOfCrownTab", manager.transform);
        // SonPlay holds two sounds on menu state 0; every other sound array holds one.
        menu.SonPlay = new[] { MenuSound("SonPlay", 0), MenuSound("SonPlay2", 0) };
        menu.SonModeGameDeath = new[] { MenuSound("SonModeDeathMatch", 1, 0, 0) };
        menu.SonGameModeGameOfCrown = new[] { MenuSound("SonModeGameOfCrown", 1, 1, 0) };
        menu.SonLeave = new[] { MenuSound("SonLeave", 3) };
        // Infinity shares menu state 1 and game mode 0 with SonModeDeathMatch and differs only in
        // NumMenu, 1 against 0.
        menu.Infinity = new[] { MenuSound("SonInfinity", 1, 0, 1) };

        GameObject camera = Make("MainCamera");
        camera.AddComponent<Camera>();
        CameraMenu view = camera.AddComponent<CameraMenu>();
        // Each view pairs a camera spot with a look-at target. The shelf view sits at (4, 1, 1)
        // and faces (5, 1, 5), one unit right and four forward. The credits view mirrors it on the
        // negative x side.
        view.lookAtTargetMenu = Make("LookAtMenu").transform;
        view.lookAtTargetMenu.position = new Vector3(0f, 1f, 5f);
        view.Position_CamMenu = Make("CamMenu").transform;
        view.Position_CamMenu.position = new Vector3(0f, 1f, 0f);
        view.lookAtTargetEtagere = Make("LookAtShelf").transform;
        view.lookAtTargetEtagere.position = new Vector3(5f, 1f, 5f);
        view.Position_CamEtagere = Make("CamShelf").transform;
        view.Position_CamEtagere.position = new Vector3(4f, 1f, 1f);
        view.lookAtTargetCredit = Make("LookAtCredits").transform;
        view.lookAtTargetCredit.position = new Vector3(-5f, 1f, 5f);
        view.Position_CamCredit = Make("CamCredits").transform;
        view.Position_CamCredit.position = new Vector3(-4f, 1f, 1f);
        view.lookAtTargetPorte = Make("LookAtDoor").transform;
        view.lookAtTargetPorte.position = new Vector3(0f, 1f, -5f);
        view.Position_CamPorte = Make("CamDoor").transform;
        view.Position_CamPorte.position = new Vector3(0f, 1f, -4f);
        view.lookAtTargetControler = Make("LookAtControls").transform;
        view.lookAtTargetControler.position = new Vector3(0f, 5f, 5f);
        view.Position_Controler = Make("CamControls").transform;
        view.Position_Controler.position = new Vector3(0f, 3f, 1f);
        // Only the menu pose is applied here; the other pairs are just stored on CameraMenu.
        camera.transform.position = view.Position_CamMenu.position;
        camera.transform.LookAt(view.lookAtTargetMenu.position);

        // The array index becomes ChoisBouton, so reordering a list changes which choice each
        // button makes. StartButton, for one, is state 1, choice 3.
        string[] entries = { "PlayButton", "CreditsButton", "QuitButton", "WebButton" };
        for (int i = 0; i < entries.Length; i++) Button(entries[i], 0, i);
        string[] settings = { "ModeButton", "GoalButton", "TimeButton", "StartButton", "BackButton" };
        for (int i = 0; i < settings.Length; i++) Button(settings[i], 1, i);

        Make("DialHand").AddComponent<ScriptsAiguille>();
        ScriptPixelCar car = Make("PixelCar").AddComponent<ScriptPixelCar>();
        car.TempsDeplacement = 1f;
        car.VitesseDeplacement = 0.001f;
        GameObject credits = Make("CreditsText");
        credits.AddComponent<Text>();
        credits.AddComponent<Credit>();
        GameObject shelf = Make("SettingsShelf");
        // Text and the script are chained onto the same child of the shelf.
        Make("TimeLimit", shelf.transform).AddComponent<Text>().gameObject.AddComponent<ScriptTimer>();
        Make("Goal", shelf.transform).AddComponent<Text>().gameObject.AddComponent<ScriptKill>();
    }

    /// <summary>
    /// One animated menu button: statMenu is the menu state it belongs to and entry is its position
    /// within that menu's list.
    /// </summary>
    static void Button(string name, int statMenu, int entry)
    {
        GameObject g = Make(name);
        g.AddComponent<Animator>();
        AnimBouton b = g.AddComponent<AnimBouton>();
        b.StatMenu = statMenu;
        b.ChoisBouton = entry;
    }
}
