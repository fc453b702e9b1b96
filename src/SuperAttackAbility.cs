/*
 * Adds a stronger area attack that costs endurance and hits every enemy animal inside a trigger
 * collider. Update makes the ability available only while the AttackAbility is active. Act deals
 * scaled damage and, for the player, grants money and mission progress based on the kind of animal
 * killed.
 */
using UnityEngine;


public class SuperAttackAbility : ActiveAbility {

		public PlayerTriggerCollider triggerCollider;
		private AttackAbility attackAbility;
		private Endurance endurance;
		public float enduranceCost = 25f;
		public override void AbilityStart ()
		{
				base.AbilityStart ();
				attackAbility = GetAbility<AttackAbility> ();
				endurance = GetAbility<Endurance> ();
				
		}

		protected override void Update ()
		{
				base.Update ();
				// The activator is re-evaluated each frame, so the super attack is usable only
				// while the normal attack is.
				if (attackAbility.active) {
						AddActivator (this);
				} else {
						RemoveActivator (this);
				}
		}
	
		public override void Act ()
		{
				base.Act ();

				// If endurance is below the cost, nothing happens: no cooldown, animation or
				// damage.
				if (endurance.Value >= enduranceCost) {
						endurance.Value -= enduranceCost;
						buttonCoolDown.SetTimer (10);
						animal.animator.SetTrigger ("specialAttack");
			
						foreach (GameObject obj in triggerCollider.collidedObjects) {
				// Collided objects may have been destroyed since they entered the trigger.
				if(obj == null)
									continue;
								Animal animal = obj.GetComponent<Animal> ();
								if (animal != null) {
										if (animal.side != this.animal.side) {
												Health enemyHealth = animal.GetAbility<Health> ();
												if (enemyHealth != null) {
														// Damage is scaled by 1.5 + level / 10; at level 5
														// it is base damage times multiplier times 2.0.
														// Rewards apply only when ApplyDamage reports a
														// kill.
														if (enemyHealth.ApplyDamage (attackAbility.damage * attackAbility.damageMultiplier * (1.5f + level / 10f), true)) {
								if (playerAbility) {
									// Bosses are checked first and count toward both the predator
									// and boss missions.
									if (animal.GetAbility<BossAbility>() != null) {
												LANRIDOR.GameManager.Instance.AddMoney (100);
												Mission.Progress(TaskType.KillPredator,1);
                        Mission.Progress(TaskType.KillBoss,1);
										} else if (animal.GetAbility<NeutralAbility>() != null) {
												LANRIDOR.GameManager.Instance.AddMoney (25);
                        Mission.Progress(TaskType.KillPeacefulAnimal,1);
										} else if (animal.GetAbility<AgressiveAbility>() != null) {
												LANRIDOR.GameManager.Instance.AddMoney (50);
                        Mission.Progress(TaskType.KillPredator,1);
										} else {
												LANRIDOR.GameManager.Instance.AddMoney (25);
                        Mission.Progress(TaskType.KillPeacefulAnimal,1);
										}
								}
														}
														if (playerAbility) {
																// Shows the enemy's remaining health fraction after
																// every hit, whether or not it died.
																attackAbility.ShowEnemyHealth (enemyHealth.Value / enemyHealth.maxValue);
														}
												}
										}
								}
						}
				
				}
		}
}
