/*
 * Boss enemy with four skills. When a normal attack on a hero ends, it starts the first of skills
 * 1 to 3 that is out of cooldown as a coroutine. Skill 1 is an untargeted cold-line effect. Skill
 * 2 pulls nearby heroes and summoned units to a fixed distance from the boss. Skill 3 fires a
 * projectile that bounces between close targets. Each coroutine sets its own slot in m_skillState,
 * and Update skips the base AI while any slot is set. Skill 0 is never released here, but its buff
 * range sets how far grabbed units land.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameBoss2Enemy : GameEnemy
{
    /// <summary>
    /// Slot 0 is the cold line (skill 1), slot 1 the grab (skill 2), and slot 2 the bounce (skill
    /// 3).
    /// </summary>
    private bool[] m_skillState = new bool[3] { false, false, false };
    private int m_bounceSkillMaxNum = 10;
    /// <summary>
    /// Squared distance; the default is 2.5 squared, which is 6.25.
    /// </summary>
    private float m_bounceSkillMinSqrDist = 25.0f / 4.0f;

    public GameBoss2Enemy()
        : base()
    {
    }

    public override void ParseParam(string _param)
    {
        base.ParseParam(_param);

        // Parameter layout: four skill ids, the maximum bounce count, and the bounce distance,
        // which is squared for comparison with sqrMagnitude (for example 3 becomes 9).
        string[] t_skillParm = _param.Split(',');
        int t_skillId0 = int.Parse(t_skillParm[0]);
        int t_skillId1 = int.Parse(t_skillParm[1]);
        int t_skillId2 = int.Parse(t_skillParm[2]);
        int t_skillId3 = int.Parse(t_skillParm[3]);
        m_bounceSkillMaxNum = int.Parse(t_skillParm[4]);
        m_bounceSkillMinSqrDist = float.Parse(t_skillParm[5], System.Globalization.CultureInfo.InvariantCulture);
        m_bounceSkillMinSqrDist *= m_bounceSkillMinSqrDist;

        m_skillList.Add(new GameSkill(t_skillId0, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId1, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId2, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId3, ChaAttr));
    }

    public override void Update()
    {
        foreach (bool skill in m_skillState)
        {
            if (skill)
            {
                return;
            }
        }
        base.Update();
    }

    protected override void ProcessAttackEnd()
    {
        base.ProcessAttackEnd();
        if (AttackTarget is GameHero)
        {
            // Starts at 1, so skill 0 is never auto-released; the outer break stops at the first
            // ready skill, and indexes above 3 start nothing.
            for (int i = 1; i < m_skillList.Count; ++i)
            {
                GameSkill skill = m_skillList[i];

                if (!skill.IsCDTime())
                {
                    switch (i)
                    {
                        case 1:
                            StartCoroutine(ColdLineSkill());
                            break;
                        case 2:
                            StartCoroutine(GrabHeroSkill());
                            break;
                        case 3:
                            StartCoroutine(BounceSkill());
                            break;
                    }
                    break;
                }
            }
        }
    }

    private IEnumerator ColdLineSkill()
    {
        m_skillState[0] = true;
        float t_time = PlayAttackAction(1);
        yield return new WaitForSeconds(t_time);
        Utils.ShakeScreen(0.6f, 2.0f);
        GameSkill skill = GetSkill(1);
        if (skill.SkillWeapon != null)
        {
            skill.SkillWeapon.StartAttackEffect();
        }
        // The effect is applied with no target transform.
        skill.Effect(null);
        yield return new WaitForSeconds(t_time);
        m_skillState[0] = false;
    }

    private IEnumerator GrabHeroSkill()
    {
        m_skillState[1] = true;
        float t_time = PlayAttackAction(1);
        yield return new WaitForSeconds(t_time);
        GameSkill t_skill = GetSkill(2);
        if (t_skill.SkillWeapon != null)
        {
            t_skill.SkillWeapon.StartAttackEffect();
        }
        yield return new WaitForSeconds(1.0f);
        // The slot is cleared before the grab, but everything below runs without yielding, so the
        // grab and the effect happen in this same frame.
        m_skillState[1] = false;

        // The grab radius is 7 unless buff config 2 of skill 2 has a Range; it is squared, so 7
        // becomes 49.
        float t_range = 7.0f;
        BuffConfig t_bf = t_skill.GetBuffConfig(2);
        if(t_bf.Range != null)
        {
            t_range = t_bf.Range.GetValue(1, 0);
        }
        t_range *= t_range;

        // Grabbed units land at half of skill 0's range, for example a range of 5 gives 2.5, or
        // 2.5 when there is no Range.
        float t_coldDist = 2.5f;
        t_bf = GetSkill(0).GetBuffConfig(2);
        if (t_bf.Range != null)
        {
            t_coldDist = t_bf.Range.GetValue(1, 0) / 2.0f;
        }

        FightScene t_scene = AbsScene.GetInstance<FightScene>();
        GrabList(t_scene.GetHeroList(), t_range, t_coldDist);
        GrabList(t_scene.GetCallingList(), t_range, t_coldDist);

        t_skill.Effect(null);
    }

    /// <summary>
    /// Each living unit within the squared range is moved onto the line from the boss through its
    /// current spot, at exactly _grabDist; every element is cast to GameHero, and local positions
    /// are compared directly.
    /// </summary>
    private void GrabList(IList _list, float _sqrRange, float _grabDist)
    {
        foreach (GameHero hero in _list)
        {
            if (hero.State == ChaState.Die)
            {
                continue;
            }
            Vector3 v = hero.transform.localPosition - transform.localPosition;
            float t_dist = v.sqrMagnitude;
            if (t_dist <= _sqrRange)
            {
                v.Normalize();
                hero.transform.localPosition = transform.localPosition + v * _grabDist;
            }
        }
    }

    private IEnumerator BounceSkill()
    {
        m_skillState[2] = true;
        float t_time = PlayAttackAction(1);
        yield return new WaitForSeconds(t_time);
        GameSkill t_skill = GetSkill(3);
        if (t_skill.SkillWeapon != null)
        {
            t_skill.SkillWeapon.StartAttackEffect();
        }

        FightScene t_scene = AbsScene.GetInstance<FightScene>();
        // The first projectile is emitted at AttackTarget; each emission returns a new object
        // whose HitWeapon is tracked from then on.
        HitWeapon t_weapon = (HitWeapon)t_skill.SkillWeapon;
        t_weapon = t_weapon.AttackEffectEmit(AttackTarget.transform).GetComponent<HitWeapon>();
        int t_counter = 0;
        // At most m_bounceSkillMaxNum hits are applied; for example, a maximum of 3 allows three
        // Effect calls before the loop ends.
        while (t_counter++ < m_bounceSkillMaxNum && State != ChaState.Die)
        {
            // Polls every frame until the current projectile reports a hit; if the boss dies
            // meanwhile, the slot is cleared and the coroutine ends.
            while (!t_weapon.HasBeenHit)
            {
                yield return null;
                if (State == ChaState.Die)
                {
                    m_skillState[2] = false;
                    yield break;
                }
            }
            t_skill.Effect(t_weapon.AttackTarget, 1.0f, false);

            // Heroes are searched before summoned units; the chain stops when neither list has a
            // unit close to the last target.
            Transform t_next = FindBounceSkillNext(t_scene.GetHeroList(), t_weapon.AttackTarget);
            if (t_next == null)
            {
                t_next = FindBounceSkillNext(t_scene.GetCallingList(), t_weapon.AttackTarget);
            }
            if (t_next == null)
            {
                break;
            }
            // The next projectile starts from where the previous one hit, not from the boss.
            Vector3 t_pos = t_weapon.transform.localPosition;
            t_weapon = t_weapon.AttackEffectEmit(t_next).GetComponent<HitWeapon>();
            t_weapon.transform.localPosition = t_pos;
        }

        yield return new WaitForSeconds(t_time);
        m_skillState[2] = false;
    }

    /// <summary>
    /// Returns the first unit in list order, other than the current target, whose squared distance
    /// to it is below m_bounceSkillMinSqrDist (not the nearest one), or null if there is none.
    /// </summary>
    private Transform FindBounceSkillNext(IList _list, Transform _currTarget)
    {
        foreach (GameHero hero in _list)
        {
            if (hero.transform != _currTarget)
            {
                float t_distSqr;
                Vector3 v = _currTarget.localPosition - hero.transform.localPosition;
                t_distSqr = v.sqrMagnitude;
                if (t_distSqr < m_bounceSkillMinSqrDist)
                {
                    return hero.transform;
                }
            }
        }
        return null;
    }
}
