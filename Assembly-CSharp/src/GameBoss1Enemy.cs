/*
 * Boss enemy with four skills that runs two independent timers while it can be targeted. One timer
 * periodically summons a number of minions that continue the boss's route, then applies skill 2.
 * The other timer periodically casts a sleep skill on a hero near the boss. While either coroutine
 * runs, its flag makes Update return early unless the boss is dead, which pauses the base AI and
 * both timers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameBoss1Enemy : GameEnemy
{
    private bool m_callingState = false;
    private float m_callTimer = 0.0f;
    private float m_sleepTimer = 0.0f;
    private bool m_sleepState = false;

    /// <summary>
    /// Number of minions per summon; overwritten by the third parameter field.
    /// </summary>
    private int m_callNum = 3;
    /// <summary>
    /// Both intervals are replaced in ParseParam with the cooldowns from the skills' buff configs.
    /// </summary>
    private float m_callInterval = 25.0f;
    private float m_sleepInterval = 10.0f;

    public GameBoss1Enemy()
        : base()
    {
    }

    public override void ParseParam(string _param)
    {
        base.ParseParam(_param);

        // Parameter layout: skillId0, skillId1, callNum, skillId2, skillId3, so the call count
        // sits between the second and third skill ids; fewer than five fields makes the indexing
        // throw.
        string[] t_skillParm = _param.Split(',');
        int t_skillId0 = int.Parse(t_skillParm[0]);
        int t_skillId1 = int.Parse(t_skillParm[1]);
        m_callNum = int.Parse(t_skillParm[2]);
        int t_skillId2 = int.Parse(t_skillParm[3]);
        int t_skillId3 = int.Parse(t_skillParm[4]);
        m_skillList.Add(new GameSkill(t_skillId0, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId1, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId2, ChaAttr));
        m_skillList.Add(new GameSkill(t_skillId3, ChaAttr));

        // The summon interval comes from buff config 2 of skill 1 and the sleep interval from buff
        // config 2 of skill 3.
        m_callInterval = GetSkill(1).GetBuffConfig(2).CD.GetValue(1, 0);
        m_sleepInterval = GetSkill(3).GetBuffConfig(2).CD.GetValue(1, 0);
    }
    
    public override void Update()
    {
        if (State != ChaState.Die)
        {
            // A dead boss still runs base.Update, so death handling continues even in the middle
            // of a skill.
            if (m_callingState || m_sleepState)
            {
                return;
            }
        }
        base.Update();

        // Timers only accumulate while the boss is targetable and reset to zero when they fire; if
        // both cross their threshold in the same frame, both coroutines start.
        if (CanBeAttackTarget())
        {
            if ((m_callTimer += Time.deltaTime) >= m_callInterval)
            {
                m_callTimer = 0.0f;
                StartCoroutine(CallingProcess());
            }

            if ((m_sleepTimer += Time.deltaTime) >= m_sleepInterval)
            {
                m_sleepTimer = 0.0f;
                StartCoroutine(SleepProcess());
            }
        }
    }

    private IEnumerator CallingProcess()
    {
        m_callingState = true;

        // The action length returned here is reused for every wait in this coroutine.
        float t_time = PlayAttackAction(1);
        yield return new WaitForSeconds(t_time);

        GameSkill t_calling = GetSkill(1);
        if (!string.IsNullOrEmpty(t_calling.SkillAttr.CallPet))
        {
            FightScene t_scene = AbsScene.GetInstance<FightScene>();
            // Each minion gets 1 exp and stats from the summon skill's buff config 2, spawns at
            // the boss's comeout index, and receives the boss's reached waypoint index so it
            // follows the route from the same point; summons are 0.3 s apart.
            for (int i = 0; i < m_callNum; ++i)
            {
                pdata.EnemyAttr t_attr = new pdata.EnemyAttr();
                t_attr.EarnExp = 1;
                t_attr.BaseAttr = new pdata.CharAttr();
                GameCallCha.PrepareChaAttrs(t_attr.BaseAttr, t_calling.GetBuffConfig(2), 1);
                GameEnemy t_enemy = t_scene.CreateEnemy(t_attr, ComeoutIdx, t_calling.SkillAttr.CallPet);
                t_enemy.Castle = t_scene.HeroCastleObj;
                t_enemy.ComeoutIdx = ComeoutIdx;
                t_enemy.PrepareEnemyWaypoints(m_reachWaypointIdx);
                t_enemy.transform.forward = transform.forward;
                Vector3 t_pos = GameCallCha.GetCallingBornPos(this);
                // Falls back to the boss's own position when the computed spawn point is not
                // walkable.
                if (!Globals.Instance.MFindWayPoint.CanMove(t_pos))
                {
                    t_pos = transform.position;
                }
                t_enemy.transform.position = t_pos;
                yield return new WaitForSeconds(0.3f);
            }
            // After the minions appear, the boss plays action 0 and applies skill 2 at its own
            // transform.
            PlayAttackAction(0);
            yield return new WaitForSeconds(t_time);

            GetSkill(2).Effect(transform, 1.0f);

            yield return new WaitForSeconds(t_time);
            if (State != ChaState.Move)
            {
                StartIdle();
            }
        }
        else
        {
            // Without a pet name, no minions are spawned and the flag clears right after the first
            // action.
            Debug.LogError("BOSS has no callpet skill");
        }
        m_callingState = false;
    }

    private IEnumerator SleepProcess()
    {
        m_sleepState = true;

        GameSkill t_sleepSkill = GetSkill(3);
        // An 8-unit radius is squared to 64 so it can be compared with sqrMagnitude.
        float t_range = 8.0f;
        t_range *= t_range;
        FightScene t_scene = AbsScene.GetInstance<FightScene>();
        // Only the first hero in list order within range is put to sleep; if no hero is close, the
        // coroutine ends in the same frame without an animation.
        foreach (GameHero hero in t_scene.GetHeroList())
        {
            if ((hero.transform.position - transform.position).sqrMagnitude < t_range)
            {
                float t_time = PlayAttackAction(1);
                yield return new WaitForSeconds(t_time);

                t_sleepSkill.Effect(hero.transform, 1.0f, true, true);

                yield return new WaitForSeconds(t_time);
                if (State != ChaState.Move)
                {
                    StartIdle();
                }
                break;
            }
        }
        m_sleepState = false;
    }
}
