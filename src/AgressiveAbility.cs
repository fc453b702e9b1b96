/// <summary>
/// Marker ability with no members; Program gives it to one side-1 animal.
/// </summary>
public class AgressiveAbility : Ability {
}
