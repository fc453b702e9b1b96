/// <summary>
/// Animal that registers itself as Player.Instance after base Awake has collected its abilities,
/// and keeps a child count.
/// </summary>
public class Player : Animal {

	public static Player Instance;
	public int childsCount;

	protected override void Awake ()
	{
		base.Awake ();
		Instance = this;
	}
}
