/*
 * Base class for awakening effects. Subclasses implement StartEffect and use these helpers to
 * collect allied or opposing characters from the copy scene, thin a list down at random, and apply
 * a skill's buff and hit effect to random picks. GetAlliesList and GetEnemiesList both go through
 * GetChaList. RandomSelectList and AddChaListAsSkill then shrink the returned list in place.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class AwakeSkill : MonoBehaviour
{
    public abstract void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill);

    protected List<GameCha> GetAlliesList(GameSkill _Skill, int _effectHeroType = -1)
    {
        return GetChaList(_Skill, true, _effectHeroType);
    }

    protected List<GameCha> GetEnemiesList(GameSkill _skill, int _effectHeroType = -1)
    {
        return GetChaList(_skill, false, _effectHeroType);
    }

    /// <summary>
    /// The side is chosen relative to the owner. A hero owner's allies and a non-hero owner's
    /// enemies come from the hero list; the other two cases come from the enemy list, where only
    /// GameGuardEnemy entries qualify. The owner itself and untargetable characters are skipped.
    /// The range comes from buff config 2 at the skill's level and is squared so it can be compared
    /// with squared distance; a missing config or range leaves it at 0, which means no distance
    /// limit.
    /// </summary>
    private List<GameCha> GetChaList(GameSkill _skill, bool _alliesOrEnemy, int _effectHeroType)
    {
        float sqrange = 0f;
        var buff = _skill.GetBuffConfig(2);
        if (buff != null && buff.Range != null)
        {
            sqrange = buff.Range.GetValue(_skill.Level);
            sqrange *= sqrange;
        }
        var scene = AbsScene.GetInstance<CopyScene>();
        var chaList = new List<GameCha>();
        if ((_skill.SkillOwner.ChaOwner is GameHero && _alliesOrEnemy) ||
            (!(_skill.SkillOwner.ChaOwner is GameHero) && !_alliesOrEnemy))
        {
            foreach (GameHero item in scene.GetHeroList())
            {
                if (!item.CanBeAttackTarget())
                    continue;

                // _effectHeroType is one higher than HeroConfig.Type, and -1 means any type. For
                // example, 2 keeps only heroes whose Type is 1.
                if (_effectHeroType != -1)
                {
                    var heroConfig = ConfigBase.GetConfig<HeroConfig>(item.HeroAttr.Attrs.BaseAttr.LogicID);
                    if (_effectHeroType - 1 != (int)heroConfig.Type)
                        continue;
                }
                
                if (item != _skill.SkillOwner.ChaOwner)
                {
                    if (sqrange != 0f)
                    {
                        var sqdist = (_skill.SkillOwner.ChaOwner.transform.position - item.transform.position).sqrMagnitude;
                        if (sqdist > sqrange)
                            continue;
                    }
                    chaList.Add(item);
                }
            }
        }
        else
        {
            foreach (GameEnemy item in scene.GetEnemyList())
            {
                if (!item.CanBeAttackTarget())
                    continue;

                if (item is GameGuardEnemy && item != _skill.SkillOwner.ChaOwner)
                {
                    if (_effectHeroType != -1)
                    {
                        GameGuardEnemy guard = (GameGuardEnemy)item;
                        var heroConfig = ConfigBase.GetConfig<HeroConfig>(guard.HeroData.Attrs.BaseAttr.LogicID);
                        if (_effectHeroType - 1 != (int)heroConfig.Type)
                            continue;
                    }
                    
                    if (sqrange != 0f)
                    {
                        var sqdist = (_skill.SkillOwner.ChaOwner.transform.position - item.transform.position).sqrMagnitude;
                        if (sqdist > sqrange)
                            continue;
                    }
                    chaList.Add(item);
                }
            }
        }
        return chaList;
    }

    /// <summary>
    /// Removes random entries until exactly _selectNum remain; for example, 5 entries with
    /// _selectNum 2 lose 3. A list already at or below _selectNum is left as it is.
    /// </summary>
    public static void RandomSelectList(List<GameCha> _list, int _selectNum)
    {
        if (_selectNum < _list.Count)
        {
            _selectNum = _list.Count - _selectNum;
            while (_selectNum-- > 0)
            {
                _list.RemoveAt(Random.Range(0, _list.Count));
            }
        }
    }

    // 随机给列表中的cha添加技能buff，用于熊猫，树妖等产生额外施法的觉醒
    protected void AddChaListAsSkill(List<GameCha> _chaList, GameSkill _skill, GameSkill _otherSkill, int _addCount)
    {
        if (_chaList.Count <= 0)
            return;

        if (_skill != null)
        {
            // Each pick is removed from _chaList, so picks are distinct and the caller's list is
            // used up. With 3 entries and _addCount 5, only 3 characters get the buff.
            for (int i = 0; i < _addCount && _chaList.Count > 0; i++)
            {
                int index = Random.Range(0, _chaList.Count);
                AddSkillBufEffect(_chaList[index], _skill);
                if (_otherSkill != null)
                    AddSkillBufEffect(_chaList[index], _otherSkill);
                _chaList.RemoveAt(index);
            }
        }
    }

    protected void AddSkillBufEffect(GameCha _cha, GameSkill _gs)
    {	
        GameCha cha = _cha;
        cha.ChaAttr.AddBuff(_gs.GetBuffConfig(2), _gs);
        // When the skill has a hit weapon, the hit effect it creates is attached to the
        // character's buff for this skill, which is looked up after AddBuff.
        var hitWeapon = (HitWeapon)_gs.SkillWeapon;
        if (hitWeapon != null)
        {
            var gb = cha.ChaAttr.GetBuffBySkill(_gs);
            GameObject effectObj = hitWeapon.CreateHitEffect(cha.transform);
            gb.AttachEffectObj(effectObj);
        }
    }
}
