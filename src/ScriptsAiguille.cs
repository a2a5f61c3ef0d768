/*
 * Turns a needle on the main menu toward the entry held in GestionMenu.ChoixCategorieMenu, with
 * the four entries 90 degrees apart. When the choice differs from the last entry reached, it plans
 * the turn once, rotates 10 degrees about z per frame until the planned angle is covered, and then
 * records the new entry. In any other menu state it snaps back to the identity rotation and entry
 * 0.
 */
using UnityEngine;

public class ScriptsAiguille : MonoBehaviour 
{
	
	private int AnciennePosAiguille;
	private int tempsDeplacement ;
	private int DeplacementAEffectuer ;
	private int Direction;
	/// <summary>
	/// Set while a turn is planned and under way, so a change of choice mid-turn does not replan
	/// the angle or the direction.
	/// </summary>
	private bool changement;
	
	void Start () 
	{
		
		AnciennePosAiguille = 0;
		tempsDeplacement = 0;
		changement = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GestionMenu.StatMenu == 0)
		{
			
			if(AnciennePosAiguille != GestionMenu.ChoixCategorieMenu)
			{
				
				if(!changement)
				{
					
					// Direction 0 turns toward negative z and direction 1 toward positive z. Going
					// around toward negative z, the entries follow 0, 1, 2, 3, so a move between
					// opposite entries (0 and 2, or 1 and 3) is 180 degrees in direction 0.
					if(AnciennePosAiguille == 0 && GestionMenu.ChoixCategorieMenu == 1)
					{
						DeplacementAEffectuer = 90;
						Direction = 0 ; 
					}
					
					if(AnciennePosAiguille == 0 && GestionMenu.ChoixCategorieMenu == 2)
					{
						DeplacementAEffectuer = 180;
						Direction = 0 ; 
					}
					
					if(AnciennePosAiguille == 0 && GestionMenu.ChoixCategorieMenu == 3)
					{
						DeplacementAEffectuer = 90;
						Direction = 1;
					}
					
					if(AnciennePosAiguille == 1 && GestionMenu.ChoixCategorieMenu == 0)
					{
						DeplacementAEffectuer = 90;
						Direction = 1 ; 
					}
					if(AnciennePosAiguille == 1 && GestionMenu.ChoixCategorieMenu == 2)
					{
						DeplacementAEffectuer = 90;
						Direction = 0 ; 
					}
					
					if(AnciennePosAiguille == 1 && GestionMenu.ChoixCategorieMenu == 3)
					{
						DeplacementAEffectuer = 180;
						Direction = 0;
					}
					
					if(AnciennePosAiguille == 2 && GestionMenu.ChoixCategorieMenu == 1)
					{
						DeplacementAEffectuer = 90;
						Direction = 1 ; 
					}
					
					if(AnciennePosAiguille == 2 && GestionMenu.ChoixCategorieMenu == 3)
					{
						DeplacementAEffectuer = 90;
						Direction = 0;
					}
					
					if(AnciennePosAiguille == 2 && GestionMenu.ChoixCategorieMenu == 0)
					{
						DeplacementAEffectuer = 180;
						Direction = 0;
					}
					
					if(AnciennePosAiguille == 3 && GestionMenu.ChoixCategorieMenu == 2)
					{
						DeplacementAEffectuer = 90;
						Direction = 1 ; 
					}
					
					if(AnciennePosAiguille == 3 && GestionMenu.ChoixCategorieMenu == 1)
					{
						DeplacementAEffectuer = 180;
						Direction = 0;
					}
					
					if(AnciennePosAiguille == 3 && GestionMenu.ChoixCategorieMenu == 0)
					{
						DeplacementAEffectuer = 90;
						Direction = 0 ; 
					}
					changement = true;
				}
				
				
				if(Direction == 0)
				{
					// One 10-degree step per rendered frame, so a 90-degree turn takes nine frames
					// and a 180-degree turn takes eighteen.
					transform.Rotate(new Vector3(0, 0, -10));
					tempsDeplacement += 10;
				}else if(Direction == 1)
				{
					transform.Rotate(new Vector3(0, 0, 10));
					tempsDeplacement += 10;
				}
				
				// Steps of 10 land exactly on 90 or 180, which lets this exact equality end the
				// turn.
				if(tempsDeplacement == DeplacementAEffectuer)
				{
					
					changement = false;
					tempsDeplacement = 0;
					AnciennePosAiguille = GestionMenu.ChoixCategorieMenu;
				}
				
				
			}
			
		}else
		{
			// Leaving the main menu snaps the hand back to entry 0 so the mapping starts from a
			// known angle, with no turn left planned.
			transform.rotation = Quaternion.identity;
			AnciennePosAiguille = 0;
			changement = false;
			tempsDeplacement = 0;
		}
	}
}
