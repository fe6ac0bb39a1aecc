/*
 * Gives a character a periodic healing skill in two steps. TriggerCureSkill checks the cooldown,
 * the caster's state and AP, then collects living, injured allies in range into CureList; on
 * success it spends AP and restarts the cooldown. DoCureSkill then heals each collected target
 * once and empties the list. UpdateInterval must be called each frame for the cooldown to advance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 治疗技能的行为类
/// </summary>
public class CureBehaviour : BehaviourProxy
{
    public IList ForCureList;       // 治疗目标列表

    public float ComsumeAP;         // 治疗消耗的怒气

    public float CureInterval = 2;  // 技能触发的冷却间隔
    protected float m_cureTimer;    // 治疗技能的计时器
    /// <summary>
    /// Compared with squared distances, so no square root is needed; for a 5-unit range set 25.
    /// </summary>
    public float CureRangeSqr
    { get; set; }                   // 治疗的距离平方

    public float CureHPMin;
    public float CureHPMax;

    // 本次治疗的对象列表... 
    private List<GameCha> m_cureList = new List<GameCha>();
    public List<GameCha> CureList
    {
        get { return m_cureList; }
    }

    public void UpdateInterval()
    {
        m_cureTimer += Time.deltaTime;
    }
    /// <summary>
    /// 发动治疗技能
    /// </summary>
    /// <returns></returns>
    public bool DoCureSkill()
    {
        if (m_cureList.Count > 0)
        {
            foreach (GameCha cha in m_cureList)
            {
                // Targets that died after being collected are skipped.
                if (cha.State != GameEntity.ChaState.Die)
                {
                    GameObject effect = (GameObject)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.CureEffectPrefab);
                    cha.AddFollowEffect(effect, 1.0f);

                    // Float Random.Range includes both ends; with 10 and 20 each target gains 10
                    // to 20 HP.
                    cha.CurrHP += UnityEngine.Random.Range(CureHPMin, CureHPMax);
                }
            }
            m_cureList.Clear();
            return true;
        }
        return false;
    }
    /// <summary>
    /// 触发治疗技能
    /// </summary>
    /// <returns></returns>
    public bool TriggerCureSkill()
    {
        bool flag = false;
        // 冷却时间到并且怒气充足
        if (m_cureTimer >= CureInterval && ProxyCha.State != GameEntity.ChaState.Die && ComsumeAP <= ProxyCha.CurrAP)
        {
            m_cureList.Clear();
            foreach (GameCha chaObj in ForCureList)
            {
                if (chaObj.State != GameEntity.ChaState.Die && chaObj != ProxyCha)
                {
                    if (chaObj.CurrHP < chaObj.ChaAttr.GetMaxHP(false, false))
                    {
                        float distSqr;
                        Vector3 dist = chaObj.transform.localPosition - ProxyCha.transform.localPosition;
                        distSqr = dist.sqrMagnitude;
                        if (distSqr <= CureRangeSqr)
                        {
                            m_cureList.Add(chaObj);
                        }
                    }
                }
            }
            // AP and cooldown are spent only when someone was found; otherwise the timer keeps its
            // value and the next call tries again at once.
            if (m_cureList.Count != 0)
            {
                ProxyCha.CurrAP -= ComsumeAP;
                flag = true;
                m_cureTimer = 0;
            }
        }

        return flag;
    }
}
