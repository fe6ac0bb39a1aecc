/*
 * Gives the buff of the owner's skill 162 to random allies other than the owner, capped by both
 * the awake level and that skill's level.
 */
using UnityEngine;

//熊猫
public class AwakePanda : AwakeSkill
{
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        var allies = GetAlliesList(_awakeSkill);
        RandomSelectList(allies, _awakeSkill.Level);
        if (allies.Count > 0)
        {
            var actSkill = _awakeSkill.SkillOwner.ChaOwner.GetSkillByLogicId(162);
            AddChaListAsSkill(allies, actSkill, null, actSkill.Level);
        }
    }
}
