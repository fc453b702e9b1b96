/// <summary>
/// Ability holding damage values; ShowEnemyHealth writes a fraction into the UI's enemy bar.
/// </summary>
public class AttackAbility : Ability {

	public float damage;
	public float damageMultiplier = 1f;

	public void ShowEnemyHealth (float fraction)
	{
		UIController.Instance.enemyHealth.fillAmount = fraction;
	}
}
