/// <summary>
/// Game modes, by the value of GestionMenu.iModeDeJeu: 0 is death match, 1 is game of crown.
/// </summary>
public enum TypeDeMode
{
	Deathmatch = 0,
	Roi = 1
}
