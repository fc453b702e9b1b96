/// <summary>
/// Ability with an Act hook, empty here, that ButtonCoolDown invokes on click.
/// </summary>
public class ActiveAbility : Ability {

	public ButtonCoolDown buttonCoolDown;

	public virtual void Act ()
	{
	}
}
