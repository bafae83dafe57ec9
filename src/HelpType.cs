/// <summary>
/// Names the help a HelpEnabler zone shows when the engine enters it.
/// </summary>
public enum HelpType
{
	Brake,
	Camera,
	Swipe,
	turn,
	HornXP,
	Signal,
	combo1,
	combo2
}
