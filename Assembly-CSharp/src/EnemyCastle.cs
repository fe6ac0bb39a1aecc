/*
 * Enemy castle that cannot be targeted and ignores hits until the fight scene reports all enemies
 * dead. After that, a hit that leaves its HP at or below 0 triggers the win condition.
 */
using UnityEngine;

public class EnemyCastle : GameCastle
{
    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        FightScene scene = AbsScene.GetInstance<FightScene>();
        if (!scene.EnemiesDeadOver)
            return;

        base.OnBeenAttacked(_who, _how);

        if (CurrHP <= 0f)
        {
            AbsScene.GetInstance<FightScene>().TriggerWinCondition();
        }
    }

    public override bool CanBeAttackTarget()
    {
        FightScene scene = AbsScene.GetInstance<FightScene>();
        if (!scene.EnemiesDeadOver)
            return false;
        
        return base.CanBeAttackTarget();
    }
}
