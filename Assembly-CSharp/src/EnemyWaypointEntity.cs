/*
 * Inert entity: it does nothing in Awake or Start, ignores hits, is never a target, and reports 0
 * blood out of a maximum of 1.
 */
using UnityEngine;

public class EnemyWaypointEntity : GameEntity
{	
	public override void Awake() {}

    public override void Start(){}
		
	public override float GetBloodPercent()
    {
        return 0f;
    }

    public override float GetMaxBlood()
    {
        return 1;
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
    }

    public override bool CanBeAttackTarget()
    {
        return false;
    }
}
