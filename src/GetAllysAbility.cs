/*
 * Ability keeping a list of allies and a separately stored count, which Program keeps equal.
 */
using System.Collections.Generic;

public class GetAllysAbility : Ability {

	public List<AllyAbility> allies = new List<AllyAbility> ();
	public int alliesCount;
}
