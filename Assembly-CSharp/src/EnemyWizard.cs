/*
 * Enemy-side wizard that heals from the fight scene's enemy list and attacks its hero list.
 */
using System.Collections;

public class EnemyWizard : GameWizard
{
    protected override IList GetCureList()
    {
        return AbsScene.GetInstance<FightScene>().GetEnemyList();
    }

    protected override IList GetAttackList()
    {
        return AbsScene.GetInstance<FightScene>().GetHeroList();
    }
}
