/*
 * An enemy that only casts skills. The first comma-separated parameter is a '|'-separated list of
 * skill IDs, each turned into a skill.
 */
using System;
using UnityEngine;

/// <summary>
/// 技能怪物
/// 只会放技能，自身没有复杂的AI
/// </summary>
public class GameSkillEnemy : GameEnemy {
	public override void ParseParam(string _param) {
		base.ParseParam(_param);
		
		string[] _arrParam = _param.Split(new char[] { ',' });
		if(_arrParam.Length >= 1) {
			// "101|102,x" yields skills 101 and 102.
			_arrParam = _arrParam[0].Split(new char[]{ '|' });
			foreach(string _skillID in _arrParam) {
				int skillID = int.Parse(_skillID);
				GameSkill _skill = new GameSkill(skillID, ChaAttr, null);
				m_skillList.Add(_skill);
			}
		}
	}
}
