/*
 * Fires the awake skill at the target. It then finds the attackable affected character with the
 * lowest blood percent below 10 and casts the skill listed first in AttachIDList at that character
 * by forcing its target.
 */
using UnityEngine;

public class AwakeSkillFocus : AwakeSkill
{
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        _awakeSkill.SkillWeaponEffect(_target);

        float minPercent = 10f; //百分比血量最低标记
        GameCha minCha = null;
        foreach (GameCha cha in _awakeSkill.EffectChaList)
        {
            if (!cha.CanBeAttackTarget())
                continue;

            var percent = cha.GetBloodPercent();
            if (percent < minPercent)
            {
                minCha = cha;
                minPercent = percent;
            }
        }

        if (minCha != null)
        {
            GameSkill skill = _awakeSkill.SkillOwner.ChaOwner.GetSkillByLogicId(_awakeSkill.SkillAttr.AttachIDList[0]);
            // The forced target is cleared straight afterwards, so it covers only this one
            // SkillWeaponEffect call.
            skill.ForceTargetCha = minCha;
            skill.SkillWeaponEffect(minCha.transform);
            skill.ForceTargetCha = null;
        }
    }
}
