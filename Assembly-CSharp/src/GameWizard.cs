/*
 * Base for characters that heal allies or attack foes, with the cure and attack lists supplied by
 * subclasses. Setting WizardDataAttr builds minimal stats from the wizard data and sets up
 * CureBehaviour with the same interval and range. On idle frames the cure is tried first; a
 * triggered cure starts the attack animation with no target. At the attack point a cure that runs
 * takes the place of a normal hit. The character returns to idle only when no cure triggers and no
 * target remains.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using proto;

public abstract class GameWizard : GameCha
{
	private WizardAttr m_wizardAttr;
	public override float RotateSpeed { get { return 2f; } }
	public WizardAttr WizardDataAttr
	{
		get{ return m_wizardAttr; }
		set{ m_wizardAttr = value;
			ChaAttr = new GameChaAttr(new pdata.CharAttr(), this);
			// HP and AP of 1 are placeholders; the fighting values come from the wizard data
			// below.
			ChaAttr.BaseAttr.HP = 1;
			ChaAttr.BaseAttr.AP = 1;
			ChaAttr.BaseAttr.AttackInterval = m_wizardAttr.WizardActInterval;
			ChaAttr.BaseAttr.AttackRange = m_wizardAttr.WizardActRange;
			ChaAttr.BaseAttr.AttackRegion = m_wizardAttr.WizardActRange;
			ChaAttr.BaseAttr.AttackMin = m_wizardAttr.WizardAttackMin;
			ChaAttr.BaseAttr.AttackMax = m_wizardAttr.WizardAttackMax;
			ChaAttr.BaseAttr.AttackType = AttackTypeEnum.ATTACK_SKILL;
			ChaAttr.BaseAttr.AttackRate = 1;
			// Healing costs no AP.
			m_cureBeh.ComsumeAP = 0;
			m_cureBeh.CureHPMin = m_wizardAttr.WizardCureHPMin;
			m_cureBeh.CureHPMax = m_wizardAttr.WizardCureHPMax;
			m_cureBeh.CureInterval = m_wizardAttr.WizardActInterval;
			// Range is kept squared so distance checks can compare squared lengths.
			m_cureBeh.CureRangeSqr = ChaAttr.GetAttackRange() * ChaAttr.GetAttackRange();
			m_cureBeh.ProxyCha = this;
			// GetCureList is called only here, so the cure behaviour keeps that one list object.
			m_cureBeh.ForCureList = GetCureList();}
	}

	abstract protected IList GetCureList();
	abstract protected IList GetAttackList();
	/// <summary>
	/// Field initializers run before any property setter, so the setter above always finds this
	/// object.
	/// </summary>
	private CureBehaviour m_cureBeh = new CureBehaviour();
	protected override void ProcessIdle()
	{
		base.ProcessIdle();
		if (State == ChaState.Idle)
		{
			m_cureBeh.UpdateInterval();
			bool t_isTriggered = m_cureBeh.TriggerCureSkill();
			if (!t_isTriggered)
			{
				if (FindTargetAttack())
				{
					AdjustRotationDir(ChaseTarget.transform.localPosition);
				}
			}
			else
			{
				State = ChaState.Attack;
				// A cure has no attack target; the animation is played only to carry the heal.
				AttackTarget = null;
				PlayAttackAction();
			}
		}
	}

	protected override void ProcessAttacking()
	{
		m_cureBeh.UpdateInterval();
		base.ProcessAttacking();
	}

	protected override void ProcessAttackPoint()
	{
		if (m_cureBeh.DoCureSkill())
		{
			return;
		}
		base.ProcessAttackPoint();
	}
	
	protected override bool ProcessAttackEndChangeIdle()
	{
		return (!m_cureBeh.TriggerCureSkill() && AttackTarget == null);
	}

	public override float PlayAttackAction(int _skillActIdx = 0, bool _skillAct = false)
	{
		// Any index the caller passed is ignored: 1 is chosen when the cure list has entries,
		// otherwise 0.
		_skillActIdx = m_cureBeh.CureList.Count > 0 ? 1 : 0;
		return base.PlayAttackAction(_skillActIdx, _skillAct);
	}	
}
