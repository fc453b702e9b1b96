/// <summary>
/// StatAbility with nothing added; only its type sets it apart for GetAbility lookups.
/// </summary>
public class Endurance : StatAbility {
}
