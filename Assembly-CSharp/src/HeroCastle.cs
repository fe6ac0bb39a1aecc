/*
 * Handles hits on a castle whose loss ends the fight. Out-of-range attacks are ignored; other hits
 * reduce HP through the base class, trigger fight failure at zero HP, and flash the screen.
 */
using UnityEngine;

/// <summary>
/// 英雄家
/// </summary>
public class HeroCastle : GameCastle
{
    public HeroCastle()
        : base()
    {
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        if (!_who.AttackRangeEnough(this))
            return;
        base.OnBeenAttacked(_who, _how);

        if (CurrHP <= 0.0f)
        {
            // Game Over
            AbsScene.GetInstance<FightScene>().TriggerFailedCondition();
        }

        Singleton<Globals>.Instance.MGUIManager.FlashBeenAttackedMask();
    }
}
