using UnityEngine;

// 树妖
public class AwakeTree : AwakeSkill
{
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        var allies = GetAlliesList(_awakeSkill);
        RandomSelectList(allies, _awakeSkill.Level);
        if (allies.Count > 0)
        {
            var actSkill = _awakeSkill.SkillOwner.ChaOwner.GetSkillByLogicId(181);
            AddChaListAsSkill(allies, actSkill, null, actSkill.Level);
        }
    }
}
