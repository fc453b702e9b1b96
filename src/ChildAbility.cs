/// <summary>
/// Ability linking an animal to a parent Player; Program links the ally to the player.
/// </summary>
public class ChildAbility : Ability {

	public Player parent;
}
