/*
 * Outside fight scenes, this fires the awake skill. If any affected character is a guard hero or
 * guard enemy, it resets the arena grab positions, passing whether the owner is an enemy. Skill
 * 115 delays that reset by its buff-2 time, which Update tracks; other skills reset at once.
 */
using UnityEngine;

// 复仇,嗜血
public class AwakeSkillResetTarget : AwakeSkill
{
    private float m_timer;
    private float m_time;
    private GameSkill m_awakeSkill = null;
    private bool m_resetPos = true;
    
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        // 战斗中忽略
        if (AbsScene.IsInFightScene())
            return;

        m_awakeSkill = _awakeSkill;
        _awakeSkill.SkillWeaponEffect(_target);
        m_resetPos = false;
        foreach (var cha in _awakeSkill.EffectChaList)
        {
            if (cha is GameGuardHero || cha is GameGuardEnemy)
            {
                m_resetPos = true;
                break;
            }
        }

        if (_awakeSkill.SkillAttr._id == 115)
        {
            m_timer = 0f;
            m_time = _awakeSkill.GetBuffConfig(2).Time.GetValue(_awakeSkill.Level);
        }
        else
        {
            Reset();
        }
    }

    public void Update()
    {
        if (CopyScene.IsPauseState())
            return;

        // m_time stays 0 until a delayed reset is armed, and Reset sets it back to 0 once it runs,
        // so the reset fires once per arming. Paused frames add no time.
        if (m_time > 0f)
        {
            if ((m_timer += Time.deltaTime) > m_time)
            {
                Reset();
            }
        }
    }

    private void Reset()
    {
        if (m_resetPos)
        {
            m_time = 0f;
            var scene = AbsScene.GetInstance<CopyScene>();
            if (scene != null)
                scene.ResetArenaGrabPos(m_awakeSkill.SkillOwner.ChaOwner is GameEnemy);
        }
    }
}
