/*
 * Plays sounds by cloning prefab Transforms at one fixed world position. Start copies the
 * inspector array Sounds into the static Soundsineed, so any script can then call the static
 * method with a number code. Code 1 plays only at random: one call in four, picking one of the
 * first five entries. Codes 2 to 13 always clone one fixed entry, and any other code does nothing.
 */
using UnityEngine;

public class ENVOISLESONMONGROS : MonoBehaviour {

    public Transform[] Sounds;
    public static Transform[] Soundsineed;
	// Use this for initialization
	void Start () {
        // Publishes the inspector array through the static field. Until this Start has run,
        // Soundsineed is null, and any call that reaches an Instantiate throws.
        Soundsineed = Sounds;
	}

    // 1 titi 2 fanatique 3 lost 4 gang 5 zizi
    public static void vFAISPETERLESONMASALOPE(int iTuveuxlequel) 
    {
        if (iTuveuxlequel == 1)
        {
            int iProbaPetage;

            // Integer Random.Range excludes its upper bound, so this yields 1 to 4. Only the value
            // 3 plays a sound, which is one call in four on average.
            iProbaPetage = Random.Range(1, 5);

            if (iProbaPetage == 3)
            {
                int iRandomness;

                // Yields 1 to 5 with equal chance, mapped below to array entries 0 to 4.
                iRandomness = Random.Range(1, 6);

                switch (iRandomness)
                {
                    case 1:
                        Transform NewSound1;
                        NewSound1 = Instantiate(Soundsineed[0]);
                        // Every clone goes to the same fixed world position, whatever the caller's
                        // own position is.
                        NewSound1.position = new Vector3(-242, 2677, -60);
                        break;
                    case 2:
                        Transform NewSound2;
                        NewSound2 = Instantiate(Soundsineed[1]);
                        NewSound2.position = new Vector3(-242, 2677, -60);
                        break;
                    case 3:
                        Transform NewSound3;
                        NewSound3 = Instantiate(Soundsineed[2]);
                        NewSound3.position = new Vector3(-242, 2677, -60);
                        break;
                    case 4:
                        Transform NewSound4;
                        NewSound4 = Instantiate(Soundsineed[3]);
                        NewSound4.position = new Vector3(-242, 2677, -60);
                        break;
                    case 5:
                        Transform NewSound42;
                        NewSound42 = Instantiate(Soundsineed[4]);
                        NewSound42.position = new Vector3(-242, 2677, -60);
                        break;
                }
            }

        }

        // For codes 2 to 13 the entry is the code plus 3: for example, code 3 clones entry 6 and
        // code 13 clones entry 16. The array therefore needs at least 17 entries for the highest
        // code.
        if (iTuveuxlequel == 2)
        {
            Transform NewSound5;
            NewSound5 = Instantiate(Soundsineed[5]);
            NewSound5.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 3)
        {
            Transform NewSound6;
            NewSound6 = Instantiate(Soundsineed[6]);
            NewSound6.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 4)
        {
            Transform NewSound7;
            NewSound7 = Instantiate(Soundsineed[7]);
            NewSound7.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 5)
        {
            Transform NewSound8;
            NewSound8 = Instantiate(Soundsineed[8]);
            NewSound8.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 6)
        {
            Transform NewSound9;
            NewSound9 = Instantiate(Soundsineed[9]);
            NewSound9.position = new Vector3(-242, 2677, -60);
        }

        if (iTuveuxlequel == 7)
        {
            Transform NewSound10;
            NewSound10 = Instantiate(Soundsineed[10]);
            NewSound10.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 8)
        {
            Transform NewSound11;
            NewSound11 = Instantiate(Soundsineed[11]);
            NewSound11.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 9)
        {
            Transform NewSound12;
            NewSound12 = Instantiate(Soundsineed[12]);
            NewSound12.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 10)
        {
            Transform NewSound13;
            NewSound13 = Instantiate(Soundsineed[13]);
            NewSound13.position = new Vector3(-242, 2677, -60);
        }

        if (iTuveuxlequel == 11)
        {
            Transform NewSound14;
            NewSound14 = Instantiate(Soundsineed[14]);
            NewSound14.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 12)
        {
            Transform NewSound15;
            NewSound15 = Instantiate(Soundsineed[15]);
            NewSound15.position = new Vector3(-242, 2677, -60);
        }
        if (iTuveuxlequel == 13)
        {
            Transform NewSound16;
            NewSound16 = Instantiate(Soundsineed[16]);
            NewSound16.position = new Vector3(-242, 2677, -60);
        }
    }
}
