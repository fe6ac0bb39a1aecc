/*
 * Gives an enemy active skills that fire after its normal attack on a hero ends: the first active
 * skill out of cooldown is released by a coroutine. ParseParam sizes m_skillState to the skill
 * count, and each slot stays true while that skill's release is running. While any slot is set,
 * Update skips the base AI and only advances the attack animation timer. ActiveSkillRelease waits
 * out any stun, plays the skill action, applies the skill through Hit at the attack point, and
 * clears the slot once the action has finished.
 */
using UnityEngine;
using System.Collections;

public class GameActSkillEnemy : GameSkillEnemy
{
    /// <summary>
    /// One flag per entry of m_skillList, with the same index; null until ParseParam or a subclass
    /// allocates it, and Update iterates it every frame.
    /// </summary>
    protected bool[] m_skillState = null;

    public GameActSkillEnemy()
    {
    }

    public override void ParseParam(string _param)
    {
        base.ParseParam(_param);

        // Must come after base.ParseParam so GetSkillCount already includes the skills added
        // there.
        m_skillState = new bool[GetSkillCount()];
    }

    protected override void ProcessAttackEnd()
    {
        base.ProcessAttackEnd();
        if (AttackTarget is GameHero)
        {
            // Only the first active skill out of cooldown is considered; the break happens even
            // when that skill is already releasing, so a later ready skill is not tried in that
            // frame.
            for (int i = 0; i < m_skillList.Count; ++i)
            {
                GameSkill skill = m_skillList[i];
                if (skill.SkillAttr.SkillType == proto.SkillTypeEnum.Active &&
                    !skill.IsCDTime())
                {
                    // Keeps a second release of the same skill from starting while one is still in
                    // progress.
                    if (!m_skillState[i])
                    {
                        StartCoroutine(ActiveSkillRelease(i));
                    }
                    break;
                }
            }
        }
    }

    public override void Update()
    {
        foreach (bool skillState in m_skillState)
        {
            if (skillState)
            {
                if (State == ChaState.Attack)
                {
                    // Base logic is skipped here, so the attack animation timer is advanced by
                    // hand while the skill action plays.
                    m_attackAnimationTimer += Time.deltaTime;
                    m_attackAnimationPointStarted = true;
                }
                return;
            }
        }
        base.Update();
    }

    /// <summary>
    /// A HitWeapon with a hit prefab sends an emitted effect toward the target; otherwise the start
    /// effect is attached to the target, which is cast to GameCha, and the skill effect is applied
    /// at once.
    /// </summary>
    void Hit(GameSkill _skill, GameEntity _target)
    {
        if (_skill.SkillWeapon is HitWeapon &&
            ((HitWeapon)_skill.SkillWeapon).WeaponHitPrefab != null)
        {
            HitWeapon weapon = (HitWeapon)_skill.SkillWeapon;
            weapon.StartAttackEffect();
            weapon.AttackEffectEmit(_target.transform);
        }
        else
        {
            if (_skill.SkillWeapon != null)
            {
                _skill.SkillWeapon.AttachStartEffect((GameCha)_target);
            }
            _skill.Effect(_target.transform, 1.0f, true);
        }
    }

    protected virtual IEnumerator ActiveSkillRelease(int _idx)
    {
        if (AttackTarget is GameHero)
        {
            // The flag is not set yet, so Update keeps running the base logic while the enemy is
            // stunned.
            while (ChaAttr.HasStunBuff())
            {
                yield return null;
            }

            m_skillState[_idx] = true;
            float t_actTime = PlayAttackAction(1, true);
            // Example: an action of 2.0 s with a percent of 0.4 hits at 0.8 s, and the flag is
            // cleared 1.2 s after that.
            float t_attackPoint = t_actTime * ChaConfig.Skill2AttackPointPercent;
            yield return new WaitForSeconds(t_attackPoint);
            try
            {
                if (State != ChaState.Die)
                {
                    GameSkill t_skill = GetSkill(_idx);
                    BuffConfig t_config = t_skill.GetBuffConfig(2);
                    // A skill with no Distance in buff config 2 hits the enemy itself; with a
                    // Distance it still hits itself when it has buff config 0 but not 1, and
                    // otherwise hits AttackTarget, falling back to ChaseTarget.
                    if (t_config.Distance != null)
                    {
                        GameEntity t_target;
                        if (t_skill.GetBuffConfig(0) != null && t_skill.GetBuffConfig(1) == null)
                        {
                            t_target = this;
                        }
                        else
                        {
                            t_target = AttackTarget != null ? AttackTarget : ChaseTarget;
                        }
                        Hit(t_skill, t_target);
                    }
                    else
                    {
                        Hit(t_skill, this);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Logging instead of rethrowing lets the coroutine continue, so the final wait and
                // the flag reset below still run.
                Debug.LogError(e.Message + "\n" + e.StackTrace);
            }
            yield return new WaitForSeconds(t_actTime - t_attackPoint);
            m_skillState[_idx] = false;
        }
    }
}
