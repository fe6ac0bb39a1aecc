/*
 * On death, releases skill 0 as an explosion once and moves the enemy far below the scene. It
 * leaves the start effect to fade on its own, and lets base death handling run only after the
 * disappear timer passes 2 s. During disappearing, the enemy scales up rather than using the base
 * behaviour.
 */
using UnityEngine;

/// <summary>
/// 继承自GameSkillEnemy，实现怪物死亡后技能爆炸的特效。
/// </summary>
public class GameDeadExpEnemy : GameSkillEnemy
{
    /// <summary>
    /// Ensures the explosion triggers only on the first OnDie call.
    /// </summary>
    private bool m_onDie = false;

    public GameDeadExpEnemy()
        : base()
    {
    }

    protected override void ProcessDieDisappearing(Vector3 _disappearPos, float _disappearTimer)
    {
        // Scale eases from 1.0 to 1.2 as the timer grows.
        float scale = iTween.easeOutCirc(1.0f, 1.2f, _disappearTimer);
        transform.localScale = new Vector3(scale, scale, scale);
    }

    public override void OnDie()
    {
        //等待、触发爆炸→进入消失阶段
        if (!m_onDie)
        {
            //触发爆炸
            m_onDie = true;
            GameSkill skill = GetSkill(0);
            skill.SkillWeapon.AttachStartEffect(this);
            skill.Effect(null);

            if (skill.SkillWeapon.WeaponStartInstance != null)
            {
                // Detaching keeps the effect in place after the enemy is moved away; it is
                // destroyed 2 s later, and the reference is cleared.
                skill.SkillWeapon.WeaponStartInstance.transform.parent = null;
                Destroy(skill.SkillWeapon.WeaponStartInstance, 2.0f);
                skill.SkillWeapon.WeaponStartInstance = null;
            }
            //隐藏自己
            transform.localPosition = new Vector3(0.0f, -50.0f, 0.0f);
        }
        else
        {
            if (m_disappearTimer > 2.0f)
            {
                base.OnDie();
            }
        }
    }
}
