/*
 * When the acting skill has id 222, this removes buffs from each character that skill affected,
 * but only buffs whose ids appear in the awake skill's enhance-buff resist list. Removals are
 * counted separately for each character.
 */
using UnityEngine;

// 死亡凝视
public class AwakeDeathEye : AwakeSkill
{
    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        if (_actSkill.SkillAttr._id == 222)
        {
            var enhanceBuf = _awakeSkill.GetEnhanceBuff();
            if (enhanceBuf.ResistBuff != null)
            {
                foreach (GameCha item in _actSkill.EffectChaList)
                {
                    int count = 0;
                    // Buffs are scanned from the last index down. The removal count is compared
                    // with the awake level after each buff, and scanning of that character stops
                    // once the count reaches the level.
                    for (int i=item.ChaAttr.BuffList.Count - 1; i >= 0; --i)
                    {
                        var buff = item.ChaAttr.BuffList[i];
                        for (int j = 0; j < enhanceBuf.ResistBuff.Length; ++j)
                        {
                            if (enhanceBuf.ResistBuff[j] == buff.EffectBuff._id)
                            {
                                buff.Dispose();
                                count++;
                            }   
                        }
                        if (count >= _awakeSkill.Level)
                            break;   
                    }
                }
            }
        }
    }
}
