/*
 * An enemy that launches a moving storm using skill 0. ParseParam reads the storm's lifetime and
 * speed from parameters 1 and 2, after the base class has taken parameter 0 as skill IDs. When an
 * attack ends and skill 0 is off cooldown, a new storm replaces the old one and heads the way the
 * enemy faces. Update moves it, applies the skill's effect every half second, and destroys it once
 * its lifetime passes.
 */
using System;
using UnityEngine;

/// <summary>
/// 迷雾怪
/// 会间隔一段时间发射一个迷雾
/// 迷雾范围内的所有Hero都会扣血
/// </summary>
public class GameStormEnemy : GameSkillEnemy {
	// 迷雾计时器
	private float m_stormTimer = 0.0f;
	// 迷雾效果计时器
	private float m_stormEffectTimer = 0.0f;
	// 迷雾对象
	private GameObject m_storm = null;
	// 迷雾速度
	private float m_stormSpeed = 1.0f;
	// 迷雾持续时间
	private float m_stormTime = 5.0f;
	// 移动方向
	private Vector3 m_stormMoveDir = Vector3.zero;
	
	public override void ParseParam(string _param) {
		base.ParseParam(_param);
		
		// 解析AI参数
		string[] _arrParam = _param.Split(new char[] { ',' });
		
		m_stormTime = float.Parse(_arrParam[1], System.Globalization.CultureInfo.InvariantCulture);
		m_stormSpeed = float.Parse(_arrParam[2], System.Globalization.CultureInfo.InvariantCulture);
		
		// 技能0为迷雾技能
		GetSkill(0).SetInCDTime(false);
	}
	
	private void DestroyStorm() {
		if(m_storm != null) {
			GameObject.Destroy(m_storm);
			m_storm = null;
		}
	}
	
	protected override void ProcessAttackEnd() {
		base.ProcessAttackEnd();
		
		GameSkill _skill = GetSkill(0);
		if(!_skill.IsCDTime()) {
			DestroyStorm();
			// The direction is fixed at launch, so the storm doesn't turn with the enemy.
			m_stormMoveDir = transform.forward;
			HitWeapon _weapon = (HitWeapon)_skill.SkillWeapon;
			m_storm = (GameObject)GameObject.Instantiate(_weapon.WeaponFlyPrefab);
			m_storm.transform.localPosition = _weapon.GetFlyStartPos();
			m_stormTimer = 0.0f;
			_skill.SetInCDTime(true);
		}
	}
	
	public override void Update () {
		base.Update();
		
		// 计算迷雾技能的特效和命中
		if(m_storm != null) {
			if((m_stormTimer += Time.deltaTime) >= m_stormTime) {
				DestroyStorm();
				return ;
			}
			
			if((m_stormEffectTimer += Time.deltaTime) >= 0.5f) {
				GameSkill _skill = GetSkill(0);
				// The effect runs at the storm's position and receives the elapsed time since the
				// last effect.
				_skill.Effect(m_storm.transform, m_stormEffectTimer, false, false);
				
				m_stormEffectTimer = 0.0f;
			}
			
			// 迷雾移动
			m_storm.transform.position += m_stormMoveDir * Time.deltaTime * m_stormSpeed;
		}
	}
	
	public override void OnDie() {
		base.OnDie();
		
		DestroyStorm();
	}
}
