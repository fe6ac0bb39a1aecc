/*
 * Keeps skill 276 in sync with the owner and its in-range allies. Each StartEffect compares the
 * new roster with the last one, grants the skill at the awake level to newcomers and strips it
 * from anyone who left. OnDisable strips it from everyone tracked.
 */
using UnityEngine;
using System.Collections.Generic;

// 血祭
public class AwakeBloodMage : AwakeSkill
{
    private const int AddedSkillId = 276;
    /// <summary>
    /// This is null until the first StartEffect, so the first call grants the skill to the whole
    /// roster. After OnDisable the list is empty but not null, so on the next call every ally
    /// counts as new again.
    /// </summary>
    private List<GameCha> m_currentChar;
    private List<GameCha> m_addList = new List<GameCha>();
    private List<GameCha> m_removeList = new List<GameCha>();

    public override void StartEffect(Transform _target, GameSkill _awakeSkill, GameSkill _actSkill)
    {
        var alliesList = GetAlliesList(_awakeSkill);
        alliesList.Add(_awakeSkill.SkillOwner.ChaOwner);

        if (m_currentChar != null)
        {
            foreach (var item in alliesList)
            {
                if (!m_currentChar.Contains(item))
                    m_addList.Add(item);
            }
            foreach (var item in m_currentChar)
            {
                if (!alliesList.Contains(item))
                    m_removeList.Add(item);
            }
        }
        else
            m_addList.AddRange(alliesList);
            
        m_currentChar = alliesList;
        foreach (var item in m_addList)
        {
            item.AddSkill(AddedSkillId, _awakeSkill.Level);
        }
        foreach (var item in m_removeList)
        {
            item.RemoveSkillByLogicId(AddedSkillId);
        }
        m_addList.Clear();
        m_removeList.Clear();
    }

    public void OnDisable()
    {
        if (m_currentChar != null)
        {
            foreach (var cha in m_currentChar)
            {
                cha.RemoveSkillByLogicId(AddedSkillId);
            }
            m_currentChar.Clear();
        }
    }
}
