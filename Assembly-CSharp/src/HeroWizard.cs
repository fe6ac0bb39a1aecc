/*
 * A hero-side wizard. It takes cure targets from the fight scene's hero list and attack targets
 * from its enemy list, and Awake logs an error if its object has no SkyfireWeapon.
 */
using System.Collections;
using UnityEngine;

public class HeroWizard : GameWizard
{
	[HideInInspector]
	public SkyfireWeapon Skyfire;

	[HideInInspector]
	public GameObject TowerTransRange;

	public override void Awake()
	{
		base.Awake();
		Skyfire = base.gameObject.GetComponent<SkyfireWeapon>();
		if (Skyfire == null)
		{
			Debug.LogError("Can't find SkyfireWeapon in this Wizard Model " + base.name);
		}
	}

	protected override IList GetCureList()
	{
		return AbsScene.GetInstance<FightScene>().GetHeroList();
	}

	protected override IList GetAttackList()
	{
		return AbsScene.GetInstance<FightScene>().GetEnemyList();
	}
}
