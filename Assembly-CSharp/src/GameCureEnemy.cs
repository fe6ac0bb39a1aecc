/*
 * An enemy that mixes healing into its attack cycle through a CureBehaviour it owns. ParseParam
 * fills the behaviour's cost, heal amounts, range and interval from a comma-separated string and
 * points it at the fight scene's enemy list. The attack hooks then trigger, tick and apply the
 * heal, and a heal replaces the normal attack point.
 */
using UnityEngine;

public class GameCureEnemy : GameEnemy {

    private CureBehaviour m_cureBehaviour = new CureBehaviour();
     
    public GameCureEnemy()
    { 
    }

    public override void ParseParam(string _param)
    {
        base.ParseParam(_param);
        // The same string the base class parsed is read here and needs at least four fields, e.g.
        // "10,5-8,3,2", where field 1 is a min-max pair split on '-'.
        string[] sArray = _param.Split(',');
        
        m_cureBehaviour.ComsumeAP = float.Parse(sArray[0], System.Globalization.CultureInfo.InvariantCulture);
        string[] tempS = sArray[1].Split('-');
        m_cureBehaviour.CureHPMin = float.Parse(tempS[0], System.Globalization.CultureInfo.InvariantCulture);
        m_cureBehaviour.CureHPMax = float.Parse(tempS[1], System.Globalization.CultureInfo.InvariantCulture);

        float _r = float.Parse(sArray[2], System.Globalization.CultureInfo.InvariantCulture);
        // Stored squared, so a radius of 3 becomes 9.
        m_cureBehaviour.CureRangeSqr = _r * _r;

        m_cureBehaviour.CureInterval = float.Parse(sArray[3], System.Globalization.CultureInfo.InvariantCulture);

        m_cureBehaviour.ForCureList = AbsScene.GetInstance<FightScene>().GetEnemyList();
        m_cureBehaviour.ProxyCha = this;
    }

    public override void StartAttack(GameEntity _target)
    {
        m_cureBehaviour.TriggerCureSkill();
        base.StartAttack(_target);
    }

	protected override void ProcessAttacking()
    {
        m_cureBehaviour.UpdateInterval();
        base.ProcessAttacking();
    }

    protected override void ProcessAttackPoint()
    { 
        if (m_cureBehaviour.DoCureSkill())
            return;

        base.ProcessAttackPoint();
    }

    protected override void ProcessAttackEnd()
    {
        base.ProcessAttackEnd();
        m_cureBehaviour.TriggerCureSkill();
    }

    public override float PlayAttackAction(int _skillActIdx = 0, bool _skillAct = false)
    {
        // The caller's index is ignored: action 1 is played while CureList has entries, otherwise
        // 0.
        _skillActIdx = m_cureBehaviour.CureList.Count > 0 ? 1 : 0;
        return base.PlayAttackAction(_skillActIdx, _skillAct);
    }

    public override void StartDie()
    { 
        m_cureBehaviour.CureList.Clear();
        base.StartDie();
    }

}
