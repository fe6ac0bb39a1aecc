/*
 * Enemy built from a hero's data. Setting HeroData turns the hero's base stats into EnemyAttr,
 * forces ChaseHero behaviour and attaches the hero attributes to ChaAttr. Skills come from
 * PrepareSkill, after which the skill state array is sized. AttackDefault returns the first
 * attackable hero or null, never the castle. The release coroutine sends the skill weapon toward
 * the skill's auto-release target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameGuardEnemy : GameActSkillEnemy
{
    private pdata.Hero m_heroData;

    public GameGuardEnemy()
        : base()
    {
    }

    public pdata.Hero HeroData
    {
        get
        {
            return m_heroData;
        }
        set
        {
            m_heroData = value;
            // Assigning null only clears the stored data; the current stats and behaviour stay as
            // they were.
            if (value != null)
            {
                pdata.EnemyAttr t_attr = new pdata.EnemyAttr();
                t_attr.BaseAttr = value.Attrs.BaseAttr;
                EnemyAttr = t_attr;
                m_attackBaseType = proto.MonsterBaseType.ChaseHero;
                ((GameChaAttr)ChaAttr).HeroAttribute = m_heroData.Attrs;
            }
        }
    }

    public override void PrepareSkill(pdata.Hero _hero)
    {
        base.PrepareSkill(_hero);

        // Sized after base.PrepareSkill so the count includes the skills just prepared.
        m_skillState = new bool[GetSkillCount()];
    }

    protected override GameEntity AttackDefault
    {
        get
        {
            CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
            foreach (GameHero hero in t_scene.GetHeroList())
            {
                if(hero.CanBeAttackTarget())
                {
                    return hero;
                }
            }
            return null;
        }
    }

    protected override IEnumerator ActiveSkillRelease(int _idx)
    {
        GameSkill t_skill = GetSkill(_idx);
        // When the start effect returns false, the release stops before the flag is set, so Update
        // continues normally.
        if (!t_skill.SkillWeapon.StartAttackEffect())   //Start特效会拥有攻击方向
        {
            yield break;
        }
        while (ChaAttr.HasStunBuff())
        {
            yield return null;
        }

        m_skillState[_idx] = true;

        yield return null;   //确保攻击方向先拥有
        float t_actTime = PlayAttackAction(1, true);
        float t_attackPoint = t_actTime * ChaConfig.Skill2AttackPointPercent;
        yield return new WaitForSeconds(t_attackPoint);
        // If the enemy can no longer be targeted, emission and the remaining wait are skipped and
        // the flag is cleared right away.
        if (CanBeAttackTarget())
        {
            try
            {
                HitWeapon t_weapon = (HitWeapon)t_skill.SkillWeapon;
                GameEntity t_target;
                // The target comes from the skill's own auto-release selection; nothing is emitted
                // when it finds none.
                t_skill.GetAutoReleaseTarget(out t_target);
                if (t_target != null)
                {
                    t_weapon.AttackEffectEmit(t_target.transform);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message + "\n" + e.StackTrace);
            }
            yield return new WaitForSeconds(t_actTime - t_attackPoint);
        }
        m_skillState[_idx] = false;
    }
}
