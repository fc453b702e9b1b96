/// <summary>
/// Ability carrying an isAlly flag; Program sets it and lists the ally in GetAllysAbility.
/// </summary>
public class AllyAbility : Ability {

	public bool isAlly;
}
