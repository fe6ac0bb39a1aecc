/*
 * Each instance registers itself in a static list in StartEffect and leaves it in OnDisable, and
 * CommSkill333CallBack passes a cast skill to every registered instance. When the caster is on the
 * opposing side and the Rate roll succeeds, the owner and its allies have every cooling-down
 * active skill reduced by DecCD.
 */
using UnityEngine;
using System.Collections.Generic;

// 333
// 汉：狂欢。
// 己方脱手技全体脱手概率到达时可减少全体主动技能的冷却回合。
public class CommSkill333 : AwakeSkill
{
    private GameSkill m_skill;
    private float m_decCD;
    private float m_rate;

    /// <summary>
    /// Shared by all instances, so one callback reaches every side's copy. The Contains check in
    /// StartEffect stops repeat calls from registering an instance twice.
    /// </summary>
    private static List<CommSkill333> sm_skillList = new List<CommSkill333>();

    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        m_skill = _awakeSkill;
        var cfg = m_skill.GetBuffConfig(2);
        m_rate = cfg.Rate.GetValue(m_skill.Level);
        // DecreaseCD adds it to the elapsed time, so a positive value shortens cooldowns.
        m_decCD = cfg.DecCD.GetValue(m_skill.Level);
        if (!sm_skillList.Contains(this))
            sm_skillList.Add(this);
    }

    public void OnDisable()
    {
        if (sm_skillList.Contains(this))
            sm_skillList.Remove(this);
    }

    private void ActSkillCall(GameSkill _gs)
    {
        if (!m_skill.SkillOwner.ChaOwner.CanBeAttackTarget())
            return;
        
        if (Random.Range(0f ,1f) > m_rate)
            return;

        // Only hero-versus-enemy pairs count. A caster on the owner's own side, or an owner that
        // is neither a hero nor an enemy, triggers nothing.
        if ((m_skill.SkillOwner.ChaOwner is GameEnemy && _gs.SkillOwner.ChaOwner is GameHero)
            || (m_skill.SkillOwner.ChaOwner is GameHero && _gs.SkillOwner.ChaOwner is GameEnemy))
        {
            var alliesList = GetAlliesList(m_skill);
            alliesList.Add(m_skill.SkillOwner.ChaOwner);
            foreach (var cha in alliesList)
            {
                for (int i = 0; i < cha.GetSkillCount(); i++)
                {
                    var gs = cha.GetSkill(i);
                    // Applies to active skills that are cooling down.
                    if (gs.SkillAttr.SkillType == proto.SkillTypeEnum.Active
                        && gs.IsCDTime())
                    {
                        gs.DecreaseCD(m_decCD);
                    }
                }
            }
        }
    }

    public static void CommSkill333CallBack(GameSkill _gs)
    {
        foreach (var item in sm_skillList)
        {
            item.ActSkillCall(_gs);
        }
    }
}
