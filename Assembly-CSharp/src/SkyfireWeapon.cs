/*
 * A delayed area strike. StartAttackEffect arms a 0.7 second countdown in Update, and when it
 * ends, OnHit damages every enemy within SkyfireDestroyRange of the fall position. Damage for each
 * hit is a random value between the wizard's min and max. AttackEffectEmit returns null, so no
 * flying copy is made. Start must run before FallPosition is used, because it creates the fall
 * marker.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 魔法师技能:天火术
/// 预警图标出现，数秒后OnHit
/// 范围增益至全屏幕
/// </summary>
public class SkyfireWeapon : HitWeapon
{
    private const float FlyTime = 0.7f;                 // 天火Attack做Death的总时间
    private float m_flyTimer = 0.0f;
    private HeroWizard m_heroWizard;                    // 英雄

    /// <summary>
    /// One strike per cast: after the countdown the counter reaches 1, so no restart happens and
    /// OnHit runs once.
    /// </summary>
    private int m_destroyCount = 1;
    /// <summary>
    /// int.MaxValue keeps Update idle until StartAttackEffect resets the counter to 0.
    /// </summary>
    private int m_destroyCounter = int.MaxValue;

    private Transform m_fallPosition;                   // 天火落下预警的位置

    public UnityEngine.Vector3 FallPosition
    {
        get
        {
            return m_fallPosition.position;
        }
        set
        {
            m_fallPosition.position = value;
        }
    }

    public override void Start()
    {
        base.Start();
        WeaponHitShakeCameraTime *= 2.0f;

        m_fallPosition = new GameObject("SkyfireWeapon_FallPos").transform;
        // Damage and range come from the HeroWizard on the same GameObject, so the weapon needs
        // that component alongside it.
        m_heroWizard = GetComponent<HeroWizard>();
    }

    public override bool StartAttackEffect()
    {
        // The base result is ignored, so this always reports success, even when the base gating
        // refuses.
        base.StartAttackEffect();
        m_destroyCounter = 0;
        m_flyTimer = 0.0f;

        // 攻击特效的基础延迟时间
        m_weaponStartDuration = 3.0f;
        return true;
    }

    public override GameObject AttackEffectEmit(Transform _target)
    {
        return null;
    }

    public override Transform GetEffectStartParent()
    {
        return m_fallPosition;
    }

    public override float GetWeaponAttack()
    {
        return UnityEngine.Random.Range(m_heroWizard.WizardDataAttr.SkyfireDestroyMin, m_heroWizard.WizardDataAttr.SkyfireDestroyMax);
    }

    public override proto.AttackTypeEnum GetWeaponAttackType()
    {
        return proto.AttackTypeEnum.ATTACK_SKILL;
    }

    public float GetSkyfireRange()
    {
        return m_heroWizard.WizardDataAttr.SkyfireDestroyRange;
    }

    /// <summary>
    /// 更新天火
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (m_destroyCounter < m_destroyCount)
        {
            if ((m_flyTimer += Time.deltaTime) >= FlyTime)
            {
                if ((m_destroyCounter += 1) < m_destroyCount)
                {
                    base.StartAttackEffect();

                    m_flyTimer = 0.0f;
                }
                this.OnHit();
            }
        }
    }

    public override void OnHit()
    {
        CreateHitEffect(m_fallPosition);
        Utils.ShakeScreen(5.0f, WeaponHitShakeCameraTime, true);
        var t_scene = AbsScene.GetInstance<FightScene>();

        List<GameEnemy> t_list = t_scene.GetEnemyList();
        float t_rangeSqr = GetSkyfireRange() * GetSkyfireRange();
        for (int i = 0; i < t_list.Count; ++i)
        {
            var t_ememy = t_list[i];
            // Compares squared distances to avoid a square root. Every enemy strictly inside the
            // radius is hit, with the scene's wizard as the attacker.
            if ((t_ememy.transform.localPosition - FallPosition).sqrMagnitude < t_rangeSqr)
            {
                t_ememy.OnBeenAttacked(t_scene.HeroWizardObj, this);
            }
        }
    }

}
