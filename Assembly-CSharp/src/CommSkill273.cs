/*
 * Restores the owner's HP and AP in proportion to damage taken. The awake skill's
 * BeenAttackedHurtVal, plus the absolute hit-HP value of the owner's skill 272 if it has one, is
 * fed into buff config 2's HitHP and HitAP at the awake level. The HP gain is then shown as a hit
 * number.
 */
using UnityEngine;

// 273，死亡之吻的完成已知觉醒技能
public class CommSkill273 : AwakeSkill
{
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        var cfg = _awakeSkill.GetBuffConfig(2);
        float hurt = _awakeSkill.BeenAttackedHurtVal;
        var deadKissSkill = _awakeSkill.SkillOwner.ChaOwner.GetSkillByLogicId(272);
        if (deadKissSkill != null)
        {
            hurt += Mathf.Abs(deadKissSkill.SkillHitHPHurtValue);
        }
        float hp = cfg.HitHP.GetValue(hurt, _awakeSkill.Level);
        float ap = cfg.HitAP.GetValue(hurt, _awakeSkill.Level);
        
        _awakeSkill.SkillOwner.ChaOwner.CurrHP += hp;
        _awakeSkill.SkillOwner.ChaOwner.CurrAP += ap;
        Singleton<Globals>.Instance.MGUIManager.HitNumberEffect(-hp, _awakeSkill.SkillOwner.ChaOwner, _awakeSkill.SkillOwner.ChaOwner, false);
    }
}
