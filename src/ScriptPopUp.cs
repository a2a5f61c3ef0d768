/*
 * Shows kill and death pop-ups for up to four players, and holds back events that arrive while a
 * player's pop-up is still up. Start makes static references to the inspector arrays and creates
 * the queues, so the static PopUpKill and PopUpKill2 work only after Start has run. PopUpKill
 * reports an event first to the dead player, then to the killer. For each of them it activates a
 * pop-up object if that player's TextJnAffiche flag is false, and otherwise appends the event to
 * that player's SaveJoueurn queue. Each frame, Update frees a player's slot once PoserJn reaches
 * 1, then replays that player's oldest queued event through PopUpKill2.
 */
using UnityEngine;

public class ScriptPopUp : MonoBehaviour
{
    /// <summary>
    /// Inspector arrays of pop-up objects, one kill set and one death set per player; the pair
    /// without a player suffix belongs to player 1. The static twin of each array is the one the
    /// static methods use.
    /// </summary>
    public GameObject[] TabPopUpKilleur;
    public static GameObject[] TabPopUpKilleur2;
    public GameObject[] TabPopUpDead;
    public static GameObject[] TabPopUpDead2;
    public GameObject[] TabPopUpKilleurj2;
    public static GameObject[] TabPopUpKilleurj22;
    public GameObject[] TabPopUpDeadj2;
    public static GameObject[] TabPopUpDeadj22;
    public GameObject[] TabPopUpKilleurj3;
    public static GameObject[] TabPopUpKilleurj32;
    public GameObject[] TabPopUpDeadj3;
    public static GameObject[] TabPopUpDeadj32;
    public GameObject[] TabPopUpKilleurj4;
    public static GameObject[] TabPopUpKilleurj42;
    public GameObject[] TabPopUpDeadj4;
    public static GameObject[] TabPopUpDeadj42;

    /// <summary>
    /// One queue of pending events per player, 15 slots each; iCompteurJn counts the filled slots
    /// from index 0, so a sixteenth pending event for one player would index past the end.
    /// </summary>
    public static SaveText[] SaveJoueur1;
    public static SaveText[] SaveJoueur2;
    public static SaveText[] SaveJoueur3;
    public static SaveText[] SaveJoueur4;

    /// <summary>
    /// True while player n has a pop-up showing; while it is set, new events for that player go to
    /// the queue instead of the screen.
    /// </summary>
    public static bool TextJ1Affiche;
    public static bool TextJ2Affiche;
    public static bool TextJ3Affiche;
    public static bool TextJ4Affiche;

    public static int iCompteurJ1;
    public static int iCompteurJ2;
    public static int iCompteurJ3;
    public static int iCompteurJ4;
    /// <summary>
    /// This class only reads and resets PoserJn: a value of 1 or more frees player n's pop-up slot
    /// on the next Update.
    /// </summary>
    public static int PoserJ1;
    public static int PoserJ2;
    public static int PoserJ3;
    public static int PoserJ4;

    /// <summary>
    /// One queued event, with the killer and dead player numbers and the kill type; the type
    /// travels through the queue and is handed back on replay.
    /// </summary>
    public struct SaveText
    {
        public int Killeur;
        public int Dead;
        public int Type;
    }
    /// <summary>
    /// Start resets every shared static, so counters, flags and queues left in the statics by an
    /// earlier Start are discarded.
    /// </summary>
    void Start()
    {
        SaveJoueur1 = new SaveText[15];
        SaveJoueur2 = new SaveText[15];
        SaveJoueur3 = new SaveText[15];
        SaveJoueur4 = new SaveText[15];
        TextJ1Affiche = false;
        TextJ2Affiche = false;
        TextJ3Affiche = false;
        TextJ4Affiche = false;
        PoserJ1 = 0;
        PoserJ2 = 0;
        PoserJ3 = 0;
        PoserJ4 = 0;
        iCompteurJ1 = 0;
        iCompteurJ2 = 0;
        iCompteurJ3 = 0;
        iCompteurJ4 = 0;

        // Each static array ends up referring to the same array as its inspector field, so the
        // static methods activate the objects assigned in the inspector.
        TabPopUpKilleur2 = new GameObject[TabPopUpKilleur.Length];
        TabPopUpKilleur2 = TabPopUpKilleur;
        TabPopUpDead2 = new GameObject[TabPopUpDead.Length];
        TabPopUpDead2 = TabPopUpDead;
        TabPopUpKilleur2 = new GameObject[TabPopUpKilleur.Length];
        TabPopUpKilleur2 = TabPopUpKilleur;
        TabPopUpKilleurj22 = new GameObject[TabPopUpKilleurj2.Length];
        TabPopUpKilleurj22 = TabPopUpKilleurj2;
        TabPopUpDeadj22 = new GameObject[TabPopUpDeadj2.Length];
        TabPopUpDeadj22 = TabPopUpDeadj2;
        TabPopUpKilleurj32 = new GameObject[TabPopUpKilleurj3.Length];
        TabPopUpKilleurj32 = TabPopUpKilleurj3;
        TabPopUpDeadj32 = new GameObject[TabPopUpDeadj3.Length];
        TabPopUpDeadj32 = TabPopUpDeadj3;
        TabPopUpKilleurj42 = new GameObject[TabPopUpKilleurj4.Length];
        TabPopUpKilleurj42 = TabPopUpKilleurj4;
        TabPopUpDeadj42 = new GameObject[TabPopUpDeadj4.Length];
        TabPopUpDeadj42 = TabPopUpDeadj4;
    }
    void Update()
    {
        // The slot is freed before the replay checks below, so a queued event can appear in the
        // same frame the previous pop-up is released.
        if (PoserJ1 >= 1)
        {
            TextJ1Affiche = false;
            PoserJ1 = 0;
        }
        if (PoserJ2 >= 1)
        {
            TextJ2Affiche = false;
            PoserJ2 = 0;
        }
        if (PoserJ3 >= 1)
        {
            TextJ3Affiche = false;
            PoserJ3 = 0;
        }
        if (PoserJ4 >= 1)
        {
            TextJ4Affiche = false;
            PoserJ4 = 0;
        }
        // Queued events are taken from the front of the queue, so the oldest pending event is
        // shown first, and the rest move up.
        if (TextJ1Affiche == false && iCompteurJ1 != 0)
        {
            // Replays go through PopUpKill2, which shows a queued death on this player's side and
            // a queued kill on the killer's.
            PopUpKill2(SaveJoueur1[0].Killeur, SaveJoueur1[0].Dead, SaveJoueur1[0].Type, 1);
            // The count drops before the copy so that the copy length equals the entries left.
            // With 3 queued, the count becomes 2 and slots 1 and 2 move down to 0 and 1. The old
            // last slot stays as it is until the next enqueue overwrites it. The replay above
            // cannot enqueue into this same queue, because the slot was free when it ran.
            iCompteurJ1--;
            System.Array.Copy(SaveJoueur1, 1, SaveJoueur1, 0, iCompteurJ1);
        }
        // Players 2 to 4 replay the same way, each with its own queue and counter and its own
        // player number.
        if (TextJ2Affiche == false && iCompteurJ2 != 0)
        {
            PopUpKill2(SaveJoueur2[0].Killeur, SaveJoueur2[0].Dead, SaveJoueur2[0].Type, 2);
            iCompteurJ2--;
            System.Array.Copy(SaveJoueur2, 1, SaveJoueur2, 0, iCompteurJ2);
        }
        if (TextJ3Affiche == false && iCompteurJ3 != 0)
        {
            PopUpKill2(SaveJoueur3[0].Killeur, SaveJoueur3[0].Dead, SaveJoueur3[0].Type, 3);
            iCompteurJ3--;
            System.Array.Copy(SaveJoueur3, 1, SaveJoueur3, 0, iCompteurJ3);
        }
        if (TextJ4Affiche == false && iCompteurJ4 != 0)
        {
            PopUpKill2(SaveJoueur4[0].Killeur, SaveJoueur4[0].Dead, SaveJoueur4[0].Type, 4);
            iCompteurJ4--;
            System.Array.Copy(SaveJoueur4, 1, SaveJoueur4, 0, iCompteurJ4);
        }
    }
    /// <summary>
    /// Reports one event to both players: the dead player gets a death pop-up naming the killer,
    /// and the killer gets a kill pop-up naming the victim. With bCoteKilleur false, only the dead
    /// player's side is reported.
    /// </summary>
    public static void PopUpKill(int Killeur, int Dead, int TypeKill, bool bCoteKilleur = true)
    {
        // Dead-side pass: only the block whose number matches Dead runs, and it either activates
        // one death pop-up or queues the whole event for the dead player.
        if (Dead == 1)
        {
            if (TextJ1Affiche == false)
            {
                // Death pop-ups are indexed by killer in ascending order, skipping the dead
                // player, with Killeur 0 last: for player 1, killers 2, 3, 4 and 0 map to slots 0
                // to 3. A Killeur with no case activates nothing, but the slot is still marked
                // busy below.
                switch (Killeur)
                {
                    case 2:
                        TabPopUpDead2[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpDead2[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpDead2[2].SetActive(true);
                        break;
                    case 0:
                        TabPopUpDead2[3].SetActive(true);
                        break;
                }
                TextJ1Affiche = true;
            }
            else
            {
                // The slot is busy, so the event is appended at index iCompteurJ1; Update replays
                // it once PoserJ1 frees the slot.
                SaveJoueur1[iCompteurJ1].Killeur = Killeur;
                SaveJoueur1[iCompteurJ1].Dead = Dead;
                SaveJoueur1[iCompteurJ1].Type = TypeKill;
                iCompteurJ1++;
            }
        }
        // Players 2 to 4 follow the same pattern with their own array, flag and queue. Only the
        // killer-to-slot order differs, each order skipping the dead player: for player 2 it is 1,
        // 3, 4, 0.
        if (Dead == 2)
        {
            if (TextJ2Affiche == false)
            {
                switch (Killeur)
                {
                    case 1:
                        TabPopUpDeadj22[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpDeadj22[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpDeadj22[2].SetActive(true);
                        break;
                    case 0:
                        TabPopUpDeadj22[3].SetActive(true);
                        break;
                }
                TextJ2Affiche = true;
            }
            else
            {
                SaveJoueur2[iCompteurJ2].Killeur = Killeur;
                SaveJoueur2[iCompteurJ2].Dead = Dead;
                SaveJoueur2[iCompteurJ2].Type = TypeKill;
                iCompteurJ2++;
            }
        }
        if (Dead == 3)
        {
            if (TextJ3Affiche == false)
            {
                switch (Killeur)
                {
                    case 1:
                        TabPopUpDeadj32[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpDeadj32[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpDeadj32[2].SetActive(true);
                        break;
                    case 0:
                        TabPopUpDeadj32[3].SetActive(true);
                        break;
                }
                TextJ3Affiche = true;
            }
            else
            {
                SaveJoueur3[iCompteurJ3].Killeur = Killeur;
                SaveJoueur3[iCompteurJ3].Dead = Dead;
                SaveJoueur3[iCompteurJ3].Type = TypeKill;
                iCompteurJ3++;
            }
        }

        if (Dead == 4)
        {
            if (TextJ4Affiche == false)
            {
                switch (Killeur)
                {
                    case 1:
                        TabPopUpDeadj42[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpDeadj42[1].SetActive(true);
                        break;
                    case 3:
                        TabPopUpDeadj42[2].SetActive(true);
                        break;
                    case 0:
                        TabPopUpDeadj42[3].SetActive(true);
                        break;
                }
                TextJ4Affiche = true;
            }
            else
            {
                SaveJoueur4[iCompteurJ4].Killeur = Killeur;
                SaveJoueur4[iCompteurJ4].Dead = Dead;
                SaveJoueur4[iCompteurJ4].Type = TypeKill;
                iCompteurJ4++;
            }
        }
        // PopUpKill2 passes false here, so replaying a queued death does not report the killer a
        // second time.
        if (!bCoteKilleur)
            return;
        // Killer-side pass: it runs only for Killeur 1 to 4, so with Killeur 0 only the dead side
        // is reported. One event can therefore sit in two queues, the dead player's and the
        // killer's, and each replay shows only its own side. Example: player 3 kills player 1
        // while player 1's slot is free and player 3's is busy. Player 1 sees TabPopUpDead2[1] at
        // once, and the event waits in SaveJoueur3.
        if (Killeur == 1)
        {
            if (TextJ1Affiche == false)
            {
                // Kill pop-ups are indexed by victim in ascending order, skipping the killer, with
                // no slot for 0: for player 1, victims 2, 3 and 4 map to slots 0 to 2. Any other
                // Dead value still marks the slot busy.
                switch (Dead)
                {
                    case 2:
                        TabPopUpKilleur2[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleur2[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleur2[2].SetActive(true);
                        break;
                }
                TextJ1Affiche = true;
            }
            else
            {
                SaveJoueur1[iCompteurJ1].Killeur = Killeur;
                SaveJoueur1[iCompteurJ1].Dead = Dead;
                SaveJoueur1[iCompteurJ1].Type = TypeKill;
                iCompteurJ1++;
            }
        }
        // Players 2 to 4 mirror player 1: for player 2, victims 1, 3 and 4 map to slots 0 to 2,
        // and a busy slot appends the event to that player's queue.
        if (Killeur == 2)
        {
            if (TextJ2Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj22[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleurj22[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleurj22[2].SetActive(true);
                        break;
                }
                TextJ2Affiche = true;
            }
            else
            {
                SaveJoueur2[iCompteurJ2].Killeur = Killeur;
                SaveJoueur2[iCompteurJ2].Dead = Dead;
                SaveJoueur2[iCompteurJ2].Type = TypeKill;
                iCompteurJ2++;
            }
        }
        if (Killeur == 3)
        {
            if (TextJ3Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj32[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpKilleurj32[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleurj32[2].SetActive(true);
                        break;
                }
                TextJ3Affiche = true;
            }
            else
            {
                SaveJoueur3[iCompteurJ3].Killeur = Killeur;
                SaveJoueur3[iCompteurJ3].Dead = Dead;
                SaveJoueur3[iCompteurJ3].Type = TypeKill;
                iCompteurJ3++;
            }
        }

        if (Killeur == 4)
        {
            if (TextJ4Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj42[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpKilleurj42[1].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleurj42[2].SetActive(true);
                        break;
                }
                TextJ4Affiche = true;
            }
            else
            {
                SaveJoueur4[iCompteurJ4].Killeur = Killeur;
                SaveJoueur4[iCompteurJ4].Dead = Dead;
                SaveJoueur4[iCompteurJ4].Type = TypeKill;
                iCompteurJ4++;
            }
        }
    }
    /// <summary>
    /// Shows an event queued for player NumJoueur: the death pop-up when NumJoueur is the dead
    /// player, else the killer's pop-up, or queues it.
    /// </summary>
    public static void PopUpKill2(int Killeur, int Dead, int TypeKill, int NumJoueur)
    {
        // An event whose dead player is NumJoueur came from that player's queue as a death, so
        // only the dead side is replayed, through PopUpKill with the killer pass off.
        if (Dead == NumJoueur)
        {
            PopUpKill(Killeur, Dead, TypeKill, false);
            return;
        }
        // Otherwise only the killer's side is shown, with the same victim-to-slot mapping as
        // PopUpKill's killer pass. If the killer's slot is busy, the event goes back to the end of
        // the killer's queue. NumJoueur is used only in the test above.
        if (Killeur == 1)
        {
            if (TextJ1Affiche == false)
            {
                switch (Dead)
                {
                    case 2:
                        TabPopUpKilleur2[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleur2[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleur2[2].SetActive(true);
                        break;
                }
                TextJ1Affiche = true;
            }
            else
            {
                SaveJoueur1[iCompteurJ1].Killeur = Killeur;
                SaveJoueur1[iCompteurJ1].Dead = Dead;
                SaveJoueur1[iCompteurJ1].Type = TypeKill;
                iCompteurJ1++;
            }
        }
        if (Killeur == 2)
        {
            if (TextJ2Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj22[0].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleurj22[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleurj22[2].SetActive(true);
                        break;
                }
                TextJ2Affiche = true;
            }
            else
            {
                SaveJoueur2[iCompteurJ2].Killeur = Killeur;
                SaveJoueur2[iCompteurJ2].Dead = Dead;
                SaveJoueur2[iCompteurJ2].Type = TypeKill;
                iCompteurJ2++;
            }
        }
        if (Killeur == 3)
        {
            if (TextJ3Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj32[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpKilleurj32[1].SetActive(true);
                        break;
                    case 4:
                        TabPopUpKilleurj32[2].SetActive(true);
                        break;
                }
                TextJ3Affiche = true;
            }
            else
            {
                SaveJoueur3[iCompteurJ3].Killeur = Killeur;
                SaveJoueur3[iCompteurJ3].Dead = Dead;
                SaveJoueur3[iCompteurJ3].Type = TypeKill;
                iCompteurJ3++;
            }
        }

        if (Killeur == 4)
        {
            if (TextJ4Affiche == false)
            {
                switch (Dead)
                {
                    case 1:
                        TabPopUpKilleurj42[0].SetActive(true);
                        break;
                    case 2:
                        TabPopUpKilleurj42[1].SetActive(true);
                        break;
                    case 3:
                        TabPopUpKilleurj42[2].SetActive(true);
                        break;

                }
                TextJ4Affiche = true;
            }
            else
            {
                SaveJoueur4[iCompteurJ4].Killeur = Killeur;
                SaveJoueur4[iCompteurJ4].Dead = Dead;
                SaveJoueur4[iCompteurJ4].Type = TypeKill;
                iCompteurJ4++;
            }
        }
    }
}
