/*
 * Base enemy AI. Each enemy follows a waypoint route copied from the scene region of its
 * ComeoutIdx, shifted to start where the enemy stands, and then targets the castle or heroes
 * depending on AttackBaseType. AttackDefault chooses the next destination. ProcessIdle,
 * ProcessMoving and the attack-end hook use that choice to switch between chasing and attacking.
 * OnBeenAttacked and FixedUpdate let enemies turn toward attackers or nearby targets. OnDie
 * destroys the enemy together with its waypoint helper object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameEnemy : GameCha
{
    public int ComeoutIdx
    {
        get;
        set;
    }
    /// <summary>
    /// Route points in world space; the list stays empty until PrepareEnemyWaypoints finds the
    /// scene data.
    /// </summary>
    List<Vector3> m_waypoints = new List<Vector3>();
    /// <summary>
    /// A helper entity placed on the next waypoint so that a waypoint can be chased like any other
    /// target.
    /// </summary>
    EnemyWaypointEntity m_waypointDstEntity;
    public GameEntity Castle;

    protected proto.MonsterBaseType m_attackBaseType;
    public proto.MonsterBaseType AttackBaseType
    {
        get
        {
            return m_attackBaseType;
        }
        set
        {
            m_attackBaseType = value;
        }
    }

    /// <summary>
    /// Destination priority: the owner of an aggressive buff, then the next waypoint, then, for
    /// ChaseHero enemies, the nearest attackable hero, then Castle; reading this property moves the
    /// waypoint helper.
    /// </summary>
    protected virtual GameEntity AttackDefault
    {
        get
        {
            GameBuff aggressiveBuff = ChaAttr.GetAggressiveBuff();
            if (aggressiveBuff != null)
            {
                return aggressiveBuff.EffectSkill.SkillOwner.ChaOwner;
            }
            else if (m_reachWaypointIdx + 1 < m_waypoints.Count)
            {
                m_waypointDstEntity.transform.position = m_waypoints[m_reachWaypointIdx + 1];
                return m_waypointDstEntity;
            }
            else if (AttackBaseType == proto.MonsterBaseType.ChaseHero)
            {
                float t_sqrDit = float.MaxValue;
                GameHero t_chaseHero = null;
                CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
                foreach (GameHero hero in t_scene.GetHeroList())
                {
                    if (hero.CanBeAttackTarget() == true)
                    {
                        float val = (hero.transform.position - transform.position).sqrMagnitude;
                        if (val < t_sqrDit)
                        {
                            t_chaseHero = hero;
                            t_sqrDit = val;
                        }
                    }
                }
                // With no attackable hero, null is returned only in arena scenes or short copies;
                // otherwise the code falls through to Castle.
                if (t_chaseHero != null || AbsScene.IsArenaScene() || GUIFightHero.CurrCopyConfig.IsShortCopy())
                {
                    return t_chaseHero;
                }
            }
            return Castle;
        }
    }

    /// <summary>
    /// -1 means no waypoint has been reached yet.
    /// </summary>
    protected int m_reachWaypointIdx = -1;
    /// <summary>
    /// True while the enemy is in Move state but not moving, so the idle animation is playing.
    /// </summary>
    protected bool m_moveIdleState = false;

    protected pdata.EnemyAttr m_enemyAttr;
    public pdata.EnemyAttr EnemyAttr
    {
        set
        {
            m_enemyAttr = value;
            // Assigning new attributes rebuilds ChaAttr and prepares HP and AP again.
            ChaAttr = new GameChaAttr(m_enemyAttr.BaseAttr, this);
            PrepareHPAP();
        }
        get
        {
            return m_enemyAttr;
        }
    }

    public override void Start()
    {
        base.Start();
        PrepareEnemyWaypoints(-1);
    }

    public void PrepareEnemyWaypoints(int _reachWaypointIdx)
    {
        // Builds the route only once: if waypoints already exist, as for summons prepared before
        // Start, later calls including Start do nothing.
        if (m_waypoints.Count == 0)
        {
            FightScene t_scene = AbsScene.GetInstance<FightScene>();
            if (t_scene != null
                && t_scene.EnemyWayPoints != null
                && ComeoutIdx < t_scene.EnemyWayPoints.Length)
            {
                // Each scene segment is applied again from the enemy's position; for example, a
                // region start (0,0,0), a spawn at (2,0,0) and points (5,0,0),(5,0,5) give
                // (7,0,0),(7,0,5).
                int t_waypointRegionIdx = ComeoutIdx;
                Vector3 advSrc = t_scene.EnemyStartRegions[t_waypointRegionIdx].transform.position;
                Vector3 advDst = transform.position;
                Transform[] t_waypointsTransformArray = t_scene.EnemyWayPoints[t_waypointRegionIdx].Point;
                for (int i = 0; i < t_waypointsTransformArray.Length; ++i)
                {
                    Vector3 newDstPoint = advDst + (t_waypointsTransformArray[i].position - advSrc);
                    m_waypoints.Add(newDstPoint);
                    advSrc = t_waypointsTransformArray[i].position;
                    advDst = newDstPoint;
                }
                m_reachWaypointIdx = _reachWaypointIdx;
                // The helper object is not parented to the enemy, so OnDie destroys it separately.
                GameObject t_dstEntityObj = new GameObject(name + "_WaypoingDst");
                m_waypointDstEntity = t_dstEntityObj.AddComponent<EnemyWaypointEntity>();
            }
        }
    }

    /// <summary>
    /// Does nothing here; subclasses parse their skill parameters.
    /// </summary>
    public virtual void ParseParam(string _param)
    {
    }

    protected override void ProcessIdle()
    {
        if (m_escapeState == true)
        {
            StartEscape();
            return;
        }

        // Going idle while chasing the waypoint helper means the waypoint was reached, so the
        // index advances and the next destination is chased.
        if (m_waypointDstEntity != null && ChaseTarget == m_waypointDstEntity)
        {
            m_reachWaypointIdx += 1;
            StartChase(AttackDefault);
        }
        else if (AttackBaseType == proto.MonsterBaseType.ChaseHero)
        {
            // A ChaseHero enemy keeps its current target while it can be attacked: it attacks when
            // in range, otherwise it chases.
            if (ChaseTarget != null && ChaseTarget.CanBeAttackTarget() == true)
            {
                if (AttackRangeEnough(ChaseTarget))
                {
                    StartAttack(ChaseTarget);
                    return;
                }
                else
                {
                    StartChase(ChaseTarget);
                    return;
                }
            }
            else
            {
                // When FindTargetAttack returns true, nothing more is done this idle step.
                if (FindTargetAttack())
                {
                    return;
                }
            }
            if (ChaseTarget != null
                && (ChaseTarget.State == ChaState.Attack
                    || ChaseTarget is HeroCastle))   //英雄攻击或者已经引到英雄城堡
            {
                StartAttack(ChaseTarget);
            }
            else
            {
                StartChase(AttackDefault);
            }
        }
        else
        {
            if (ChaseTarget != null && 
                (ChaseTarget.State == ChaState.Attack
               || ChaseTarget is HeroCastle))   //英雄攻击或者已经引到英雄城堡
            {
                StartAttack(ChaseTarget);
            }
            else
            {
                StartChase(AttackDefault);
            }
        }
    }

    /// <summary>
    /// Returning true sends the enemy to idle; ChaseHero enemies never idle here while the target
    /// is valid and instead resume chasing when it is out of range.
    /// </summary>
    protected override bool ProcessAttackEndChangeIdle()
    {
        if (AttackTarget == null || AttackTarget.CanBeAttackTarget() == false)
        {
            return true;
        }
        if (AttackBaseType == proto.MonsterBaseType.ChaseHero)
        {
            if (!AttackRangeEnough(AttackTarget))
            {
                StartChase(AttackTarget);
            }
            return false;
        }
        else if (AttackTarget.State != ChaState.Attack && (AttackTarget != AttackDefault))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Non-chasing enemies stop moving toward a character that is not attacking them, unless an
    /// aggressive buff holds them on it.
    /// </summary>
    protected virtual bool ProcessMoveChangeIdle()
    {
        if (AttackBaseType == proto.MonsterBaseType.ChaseHero)
        {//寻找英雄攻击的怪物由FindTargetAttack控制
            return false;
        }
        else if (ChaseTarget != null && ChaseTarget is GameCha && ChaAttr.GetAggressiveBuff() == null)
        {
            GameCha t_chaTarget = (GameCha)ChaseTarget; 
            if (t_chaTarget.State != ChaState.Attack || t_chaTarget.AttackTarget != this)
            {
                return true;
            }
        }
        return false;
    }

    protected override CollisionFlags ProcessMoving()
    {
        if (ProcessMoveChangeIdle())
        {
            StartIdle();
            return CollisionFlags.None;
        }

        Vector3 posSrc = transform.localPosition;
        CollisionFlags CollidFlags = base.ProcessMoving();
        if (State == ChaState.Move)
        {
            // A move of less than 0.001 units (squared 1e-6) counts as standing still; the
            // animation only changes when the standing state flips, so it is not restarted every
            // frame.
            float t_magn = (posSrc - transform.localPosition).sqrMagnitude;
            if (t_magn < 1e-06f)
            {
                if (m_moveIdleState == false)
                {
                    m_moveIdleState = true;
                    PlayIdleAction();
                }
            }
            else
            {
                if (m_moveIdleState == true)
                {
                    m_moveIdleState = false;
                    PlayMoveAction();
                }
            }
        }
        else
        {
            m_moveIdleState = false;
        }

        return CollidFlags;
    }

    public override void StartDie()
    {
        base.StartDie();
    
        CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
        if(t_scene != null)
        {
            t_scene.GameEnemyStartDie(this);
        }
    }

    public override void OnDie()
    {
        base.OnDie();

        // The waypoint helper is not a child, so it must be destroyed separately.
        Destroy(gameObject);

        if (m_waypointDstEntity != null)
        {
            Destroy(m_waypointDstEntity.gameObject);
            m_waypointDstEntity = null;
        }
    }

    protected virtual bool ChaseTargetOnBeenAttacked()
    {
        // Aggressive and escape buffs keep control of the target, so being hit does not redirect
        // the enemy.
        return ChaAttr.GetAggressiveBuff() == null
            && ChaAttr.GetEscapeBuff() == null;
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        base.OnBeenAttacked(_who, _how);

        //如果攻击我的角色是法师，则不拉仇恨
        if (_who is HeroWizard)
        {
            return;
        }

        if (ChaseTargetOnBeenAttacked())
        {
            // Only in fight scenes: a moving enemy turns to its attacker, an attacking enemy
            // switches only when it was attacking a castle, and other states ignore the hit.
            if (AbsScene.IsInFightScene())
            {
                if (State == ChaState.Move)
                {
                    if (ChaseTarget != _who)
                    {
                        StartChase(_who);
                    }
                }
                else if (State == ChaState.Attack)
                {//追赶城堡时被攻击
                    if (AttackTarget is GameCastle)
                    {
                        StartChase(_who);
                    }
                }
            }
        }
    }

    public virtual void FixedUpdate()
    {
        // Only enemies that are not ChaseCastle, have no escape or aggressive buff, and are moving
        // scan for targets, once per physics step.
        if (AttackBaseType == proto.MonsterBaseType.ChaseCastle)
        {
            return;
        }

        GameBuff buffAttack = ChaAttr.GetAggressiveBuff();
        if (ChaAttr.GetEscapeBuff() != null || buffAttack != null)
        {
            return;
        }

        if (State == ChaState.Move)
        {
            FindTargetAttack();
        }
    }
}
