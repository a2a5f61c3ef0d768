/*
 * Sets the Animator bool AnimBouton true on each frame only while both ChoisBouton and StatMenu
 * match the current GestionMenu values, and false otherwise.
 */
using UnityEngine;

public class AnimBouton : MonoBehaviour {

	
    private Animator anim;
	
    public int StatMenu;
	public int ChoisBouton;
	
	
	
	
	void Awake()
	{
		anim = GetComponent<Animator>();
		anim.SetBool("AnimBouton",false);
	}
	
	// Update is called once per frame
	
	void Update () {
       
			
		if (ChoisBouton == GestionMenu.ChoixCategorieMenu && StatMenu == GestionMenu.StatMenu)
        {
			anim.SetBool("AnimBouton",true);
		}
		
        else
        {
			anim.SetBool("AnimBouton",false);
			
		}
       
    }
	
	
}
