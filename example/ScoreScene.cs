using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The statistics each board cell and badge shows, as the scripts name them.</summary>
    public static readonly string[] ScoreTypes = { "DegatEffectuer", "DegatRecu", "Kill", "Mort", "Piece", "Score" };

    /// <summary>
    /// Scene 3: the score screen. The podium (x 0) and the statistics board (x 40) with the camera
    /// moving between them, the menu manager (A, B and the key "z"), and the turning decorations.
    /// It reads the statistics the match left in the statics; MenuDeScores is not here, as its
    /// Start would zero them.
    /// </summary>
    public static void Scores()
    {
        GameObject manager = Make("GestionScores");
        manager.AddComponent<AudioSource>();
        manager.AddComponent<GestionMenuScores>();
        manager.AddComponent<ReturnJeu>();

        // The podium: the three spots, and the players' display models as templates.
        Podium podium = Make("Podium").AddComponent<Podium>();
        podium.Premier = ScoreSpot("Premier", podium.transform, new Vector3(0f, 2f, 0f));
        podium.Deuxieme = ScoreSpot("Deuxieme", podium.transform, new Vector3(-3f, 1.5f, 0f));
        podium.Troisieme = ScoreSpot("Troisieme", podium.transform, new Vector3(3f, 1f, 0f));
        podium.player1 = PodiumModel("player1");
        podium.player2 = PodiumModel("player2");
        podium.player3 = PodiumModel("player3");
        podium.player4 = PodiumModel("player4");

        // The statistics board: a column of cells for each player.
        Transform board = Make("Statistiques").transform;
        board.position = new Vector3(40f, 0f, 0f);
        GameObject[] crown = new GameObject[8];
        for (int n = 1; n <= 4; n++)
        {
            Transform column = Make("ColonneJ" + n, board).transform;
            column.localPosition = new Vector3(2f * n - 5f, 0f, 0f);
            for (int i = 0; i < ScoreTypes.Length; i++)
            {
                ScriptsCalculeDeScores cell = ScoreCell(ScoreTypes[i] + "J" + n, column, 6f - i).AddComponent<ScriptsCalculeDeScores>();
                cell.TypeScores = ScoreTypes[i];
                cell.NumJoueur = n;
                GameObject badge = Make("Badge" + ScoreTypes[i] + "J" + n, column);
                badge.AddComponent<Image>();
                OKLMCrown oklm = badge.AddComponent<OKLMCrown>();
                oklm.TypeScores = ScoreTypes[i];
                oklm.NumJoueur = n;
            }
            // Who killed whom: the kills on each other player, then who killed this one, suicides
            // (killer 0) included.
            for (int k = 0; k <= 4; k++)
            {
                if (k == n) continue;
                if (k > 0) KillCell("J" + n + "TueJ" + k, column, n, k, false);
                KillCell(k == 0 ? "J" + n + "Suicide" : "J" + n + "TueParJ" + k, column, n, k, true);
            }
            // The leader's two crowns: over the column and over its heading.
            crown[2 * n - 2] = ScoreSpot("Crownj" + n + "1", column, new Vector3(0f, 7f, 0f)).gameObject;
            crown[2 * n - 1] = ScoreSpot("Crownj" + n + "2", column, new Vector3(0f, 8f, 0f)).gameObject;
        }
        OKLMCrown crowns = Make("Couronnes", board).AddComponent<OKLMCrown>();
        crowns.Crown = true;
        crowns.Crownj11 = crown[0];
        crowns.Crownj12 = crown[1];
        crowns.Crownj21 = crown[2];
        crowns.Crownj22 = crown[3];
        crowns.Crownj31 = crown[4];
        crowns.Crownj32 = crown[5];
        crowns.Crownj41 = crown[6];
        crowns.Crownj42 = crown[7];

        // The camera starts on the podium.
        CameraScores cam = Make("Camera").AddComponent<CameraScores>();
        cam.gameObject.AddComponent<Camera>();
        cam.lookAtTargetPodium = podium.Premier;
        cam.Position_CamPodium = ScoreSpot("PositionCamPodium", null, new Vector3(0f, 4f, -12f));
        cam.lookAtTargetStats = ScoreSpot("LookAtStats", board, new Vector3(0f, 3f, 0f));
        cam.Position_CamStats = ScoreSpot("PositionCamStats", null, new Vector3(40f, 4f, -10f));
        // The scene's own setting: at the script's default 0.03 the move would take minutes.
        cam.rotationspeed = 2f;
        cam.transform.position = cam.Position_CamPodium.position;
        cam.transform.LookAt(podium.Premier);

        // Decoration: a turntable under the podium, with a marker that faces up as it turns, and
        // a coin tumbling over the board.
        GameObject plateau = Make("Plateau", podium.transform);
        plateau.AddComponent<MeshRenderer>();
        plateau.AddComponent<Rigidbody>().useGravity = false;
        plateau.AddComponent<Turnincircle>();
        GameObject marker = Make("Fleche", plateau.transform);
        marker.transform.localPosition = new Vector3(0f, 5f, 0f);
        marker.AddComponent<LookTheTop>();
        GameObject coin = Make("PieceTournante", board);
        coin.transform.localPosition = new Vector3(0f, 9f, 0f);
        coin.AddComponent<MeshRenderer>();
        coin.AddComponent<TurnEverytime>();
    }

    static Transform ScoreSpot(string name, Transform parent, Vector3 local)
    {
        Transform t = Make(name, parent).transform;
        t.localPosition = local;
        return t;
    }

    /// <summary>A player's display model for the podium: a template with no car script.</summary>
    static Transform PodiumModel(string name)
    {
        GameObject g = Make(name);
        g.AddComponent<MeshRenderer>();
        return Engine.Prefab(g).transform;
    }

    static GameObject ScoreCell(string name, Transform column, float y)
    {
        GameObject g = ScoreSpot(name, column, new Vector3(0f, y, 0f)).gameObject;
        g.AddComponent<Text>();
        return g;
    }

    static void KillCell(string name, Transform column, int player, int other, bool dead)
    {
        ScriptsMort m = ScoreCell(name, column, dead ? -other : -5f - other).AddComponent<ScriptsMort>();
        m.Dead = dead;
        m.NumeJoueur = player;
        m.NumJoueurKill = other;
    }
}
