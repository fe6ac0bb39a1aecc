/*
 * Player hero that extends GameCha with waypoint pathfinding, a return to its guard spot,
 * sidestepping around obstacles, tower teleport, death with a tombstone and in-place revive, and
 * tallies of experience and gold from kills. When idle, ProcessIdle walks the stored waypoints one
 * at a time. After the last one it runs the base search, attacks nearby enemies or joins the
 * nearest fighting friend, and finally walks back to the spot recorded when a chase began.
 * ProcessMoving sends movement through a detour routine that turns left or right around side
 * collisions and rejoins the straight line once it is clear. While a teleport runs, Update plays
 * its animation instead of the base update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using pdata;


/// <summary>
/// 玩家角色对象
/// </summary>
public class GameHero : GameCha
{
    /// <summary>
    /// 返回守卫位置准备开始的时间
    /// </summary>
    public const float ReturnDefenceTime = 0.5f;

    /// <summary>
    /// 寻路碰撞的角色层级遮罩
    /// </summary>
    private const int CollisionLayerMask = 101376;


    /// <summary>
    /// 尝试角色碰撞时候的转动角度单位
    /// </summary>
    private const int CollisionTestMoveRotDelta = 10;


    /// <summary>
    /// 英雄属性
    /// </summary>
    private Hero m_heroAttr;
    /// <summary>
    /// 英雄属性
    /// </summary>
    public Hero HeroAttr
    {
        get { return m_heroAttr; }
        set
        {
            // Replacing the hero data builds a new ChaAttr from its base attributes, so nothing
            // held by the previous ChaAttr object carries over.
            m_heroAttr = value;
            ChaAttr = new GameChaAttr(m_heroAttr.Attrs.BaseAttr, this);
        }
    }


    /// <summary>
    /// 本次获得经验
    /// </summary>
    private int m_earnExp = 0;
    /// <summary>
    /// 本次获得的经验
    /// </summary>
    public virtual int EarnExp
    {
        get
        {
            return m_earnExp;
        }
        set
        {
            // Negative totals are clamped to zero, so subtracting more than was earned leaves 0.
            m_earnExp = value;
            if (m_earnExp < 0)
            {
                m_earnExp = 0;
            }
        }
    }

    /// <summary>
    /// 当前行动力
    /// </summary>
    public override float CurrAP
    {
        get
        {
            return base.CurrAP;
        }
        set
        {
            // A nonzero previous value shows the change, old minus new and truncated to int, on
            // this hero's fight bar icon: going from 10 to 7 shows 3. The icon is looked up once
            // from the fight window and cached, and called characters never look it up. Setting
            // from 0 shows nothing.
            if (base.CurrAP != 0)
            {
                float deltaValue = base.CurrAP - value;

                //触发显示，但是如果在战斗场景中传送门释放的技能动画除外
                if (m_fightHeroItem == null && !(this is GameCallCha))
                {
                    GUIFight guiFight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFight>();
                    if (guiFight != null)
                    {
                        m_fightHeroItem = guiFight.FindFightHeroItem(this);
                    }
                }
                if (m_fightHeroItem != null)
                {
                    m_fightHeroItem.HeaderSlot.ShowAPNumber((int)deltaValue);
                }
            }
            base.CurrAP = value;
        }
    }

    /// <summary>
    /// 战斗界面显示这个英雄的图标
    /// </summary>
    private FightHeroItem m_fightHeroItem = null;


    /// <summary>
    /// 本次获取的金币
    /// </summary>
    private int m_earnGold = 0;
    /// <summary>
    /// 本次的到的金币
    /// </summary>
    public virtual int EarnGold
    {
        get
        {
            return m_earnGold;
        }
        set
        {
            // Clamped to zero in the same way as EarnExp.
            m_earnGold = value;
            if (m_earnGold < 0)
            {
                m_earnGold = 0;
            }
        }
    }

    /// <summary>
    /// 碰撞被阻挡时候的，移动方向
    /// </summary>
    private CollisionTestMoveDir m_collisionMoveDirType = CollisionTestMoveDir.None;

    /// <summary>
    /// 碰撞被阻挡时候的，移动方向
    /// </summary>
    private Vector3 m_collisionMoveDir = Vector3.zero;

    /// <summary>
    /// 战斗时候的移动状态
    /// </summary>
    private bool m_moveFightState = false;

    /// <summary>
    /// 返回守卫状态
    /// </summary>
    public bool ReturnDefencePosState
    {
        get;
        set;
    }

    /// <summary>
    /// 返回守卫原来的位置
    /// </summary>
    private Vector3 m_formerDefencePos = Vector3.zero;

    /// <summary>
    /// 返回守卫原来的角度
    /// </summary>
    private Vector3 m_formerDefenceDir = Vector3.zero;

    /// <summary>
    /// 时间计时器,当玩家角色英雄死亡之后，什么地方什么点复活
    /// </summary>
    public float ReviveTimer
    {
        get;
        set;
    }

    /// <summary>
    /// 返回守卫位置计算mDefenceTimer
    /// </summary>
    private float m_returnDefencePosTimer = 0f;

    /// <summary>
    /// 传送状态
    /// </summary>
    private bool m_transTowerState = false;

    /// <summary>
    /// 传送目标位置
    /// </summary>
    private Vector3 m_transTowerPos = Vector3.zero;

    /// <summary>
    /// 传送阶段，true为开始阶段，false为结束阶段
    /// </summary>
    private bool m_transTowerStartOrEnd = true;

    /// <summary>
    /// 传送计时长
    /// </summary>
    private float m_transTowerTimer = 0f;

    /// <summary>
    /// 传送前角色的原始缩放
    /// </summary>
    private Vector3 m_transTowerFormerScale = Vector3.one;


    /// <summary>
    /// 当前总共的路点数目
    /// </summary>
    private int m_currWaypointIdx = 0;
    /// <summary>
    /// The pathfinder fills the waypoint buffer with x,z pairs. m_currWaypointNum is how many
    /// entries are valid, and m_currWaypointIdx is the one currently being walked to.
    /// ClearFindWayPointState only resets the count, which is enough to stop ProcessIdle from
    /// advancing.
    /// </summary>
    private int m_currWaypointNum = 0;
    private Vector2[] m_waypointList = new Vector2[100];


    /// <summary>
    /// 角色死亡后的墓碑
    /// </summary>
    private HeroTombstone m_tombstone = null;


    /// <summary>
    /// 复活英雄的技能
    /// </summary>
    private GameSkill m_reviveSkill = null;


    /// <summary>
    /// 雇佣召唤兽瞄准角色的目标
    /// </summary>
    private GameEnemy m_aimTarget = null;

    /// <summary>
    /// 雇佣召唤兽瞄准角色的目标
    /// </summary>
    public GameEnemy AimTarget
    {
        get { return m_aimTarget; }
        set
        {
            // Clearing the aim target also drops any chase target, even one set by other code.
            m_aimTarget = value;
            if (m_aimTarget == null)
            {
                ChaseTarget = null;
            }
        }
    }


    /// <summary>
    /// 死亡的时候所在的位置，用做死后复活
    /// </summary>
    private Vector3 m_deadPosForRevive = Vector3.zero;


    /// <summary>
    /// 死后产生一个英雄墓碑
    /// </summary>
    private void CreatemReviveTombstone()
    {
        // Any previous tombstone is destroyed first, so a hero has at most one. The new one is
        // placed at the hero's position snapped to terrain height and linked back to this hero.
        if (m_tombstone != null)
        {
            GameObject.Destroy(m_tombstone.gameObject);
        }

        GameObject tombPrefab = (GameObject)Instantiate(Resources.Load("Speff/ReviveTombstone"));
        m_tombstone = tombPrefab.AddComponent<HeroTombstone>();
        Vector3 tombPos = transform.position;
        CopyScene.TestTerrainHeight(ref tombPos);
        m_tombstone.transform.position = tombPos;

        m_tombstone.DeadHero = this;
    }

    public void DestroyTombstone()
    {
        if (m_tombstone != null)
        {
            GameObject.Destroy(m_tombstone.gameObject);
            m_tombstone = null;
        }
    }

    /// <summary>
    /// 角色死亡之后能够在原地复活
    /// </summary>
    public void StartRevive()
    {
        // Reactivates the object that OnDie deactivated and puts it back at the position StartDie
        // stored. Guard return, pathing and collision ignoring are cleared so the hero restarts in
        // Idle.
        gameObject.SetActive(true);

        transform.localPosition = m_deadPosForRevive;
        ReturnDefencePosState = false;

        SetIgnoreCollision(false);
        State = ChaState.Idle;

        ClearFindWayPointState();

        //清除所有Buff状态
        ChaAttr.RemoveAllBuff();

        // Passive effects are applied again after RemoveAllBuff, and every skill leaves cooldown.
        foreach (GameSkill skill in m_skillList)
        {
            skill.PassiveEffect();

            skill.SetInCDTime(false);
        }

        StartReviveSkillEffect();

        StartIdle();

        GUICopy guiCopy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        // When the revived hero is the one selected in the copy window and a fight scene is
        // active, the fight scene selects it again.
        if (guiCopy.CurrSelectedHeroItem != null && guiCopy.CurrSelectedHeroItem.HeaderSlot.HeroCha == this && AbsScene.IsInFightScene())
        {//如果复活的角色是战斗选中的当前角色，需要设置视角追踪
            AbsScene.GetInstance<FightScene>().SetSelectCha(this);
        }

        //死亡复原提示
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(315, HeroConfig.GetHeroName(HeroAttr)), UILabel.UIColorType.NothingColor, 3f);

        //角色复活血量回满
        CurrHP = ChaAttr.GetMaxHP(false, false);
        AddHeader(new Blood(this));
        AddHeader(new MiniMapHeader(this));
    }


    public void StartReviveSkillEffect()
    {
        // The revive skill is built once and cached, so its level is the hero's level at the first
        // revive and later revives reuse it.
        if (m_reviveSkill == null)
        {
            SkillLevel skillLevel = new SkillLevel();
            skillLevel.SkillID = 300;
            skillLevel.Level = HeroAttr.Attrs.Level;
            m_reviveSkill = new GameSkill(skillLevel, ChaAttr, null);
        }

        m_reviveSkill.Effect(transform, 1f, false, true);
    }

    public void StartTransTower(Vector3 _dst)
    {
        // Ignored while a transfer is already running or the hero is dead. The current scale is
        // saved because ProcessTowerTrans rebuilds the scale from it every frame.
        if (m_transTowerState == false && State != ChaState.Die)
        {
            m_transTowerState = true;
            m_transTowerPos = _dst;
            m_transTowerFormerScale = transform.localScale;
            m_transTowerTimer = 0f;
            m_transTowerStartOrEnd = true;

            PlayIdleAction();

            //修改角色的渲染状态
            SetMeterialShader("Fade/MobileColorAdditive");
            SetShadowVisible(false);
            SetMeterialShaderColor("_Color", Color.white);
        }
    }


    /// <summary>
    /// 清除寻路状态
    /// </summary>
    public void ClearFindWayPointState()
    {
        m_currWaypointNum = 0;
    }

    public override void StartChase(GameEntity _target)
    {
        base.StartChase(_target);

        if (ChaseTarget != null)
        {
            // The guard spot and facing are stored only on the first chase after a return, so
            // chained chases keep the original spot to come back to.
            if (ReturnDefencePosState == false)
            {
                m_formerDefencePos = transform.localPosition;
                m_formerDefenceDir = transform.forward;
                ReturnDefencePosState = true;
            }
        }
    }

    public void StartFindWayPoint(Vector3 _dst, bool _moveFightState = false, bool _defenceDst = false)
    {
        Vector2 current = new Vector2(transform.position.x, transform.position.z);
        Vector2 dst = new Vector2(_dst.x, _dst.z);
        // Pathfinding works in the x,z plane. If it fails, the hero does not start moving, but the
        // guard and fight flags below are still updated.
        if (Singleton<Globals>.Instance.MFindWayPoint.ComputeWayPoint(current, dst, m_waypointList, out m_currWaypointNum))
        {
            m_currWaypointIdx = 0;
            StartMoveWayPoint(m_waypointList[m_currWaypointIdx]);
        }
        
        // With _defenceDst the destination itself becomes the guard spot, so the hero walks back
        // there after fights; otherwise any guard return is cancelled.
        if (_defenceDst)
        {
            ReturnDefencePosState = true;
            m_formerDefencePos = _dst;
            m_formerDefenceDir = transform.forward;
        }
        else 
        {
            ReturnDefencePosState = false;
        }

        m_moveFightState = _moveFightState;

        GUINewbie.GetTeachUnit().HeroFindWayMove(this);
    }

    private void StartMoveWayPoint(Vector2 _dst)
    {
        Vector3 dst = new Vector3(_dst.x, 0, _dst.y);
        // Y comes from the terrain. If TestTerrainHeight returns false the move is skipped and the
        // hero stays idle, so the next ProcessIdle moves on to the following waypoint.
        if (CopyScene.TestTerrainHeight(ref dst))
        {
            StartMoveTo(dst);
        }
    }


    protected override void ProcessIdle()
    {
        if (m_escapeState)
        {
            StartEscape();
            return;
        }

        // Each time the hero goes idle, the next waypoint is started, until index count minus one
        // has been reached. Index 0 was started by StartFindWayPoint.
        if (m_currWaypointIdx + 1 < m_currWaypointNum)
        {
            StartMoveWayPoint(m_waypointList[++m_currWaypointIdx]);
        }
        else
        {
#region 搜索目标，并移动攻击

            base.ProcessIdle();

#endregion

#region 优先攻击定时选中目标，如果没有就停止选择目标为空,可能目标已经移动了那就再来一次攻击

            if (State == ChaState.Idle)
            {
                // Enemies in reach come before helping friends.
                if (FindTargetAttack() == false)
                {
                    HelpFriendInRange();
                }

                if (State == ChaState.Idle && ReturnDefencePosState)
                {
                    //返回到出发前的守卫位置上
                    if ((m_formerDefencePos - transform.localPosition).sqrMagnitude > 0.1f)
                    {
                        m_returnDefencePosTimer += Time.deltaTime;

                        if (m_returnDefencePosTimer >= ReturnDefenceTime)
                        {
                            StartMoveTo(m_formerDefencePos);
                            m_moveFightState = true;
                        }
                    }
                    else
                    {
                        // On arrival guard return ends. The hero turns to the stored facing only
                        // when it came back through a fight move.
                        ReturnDefencePosState = false;
                        //玩家角色到达指定点会重新调整下方向
                        if (m_moveFightState)
                        {
                            m_moveFightState = false;
                            AdjustRotationDir(transform.localPosition + m_formerDefenceDir);
                        }
                    }
                }

                m_collisionMoveDirType = CollisionTestMoveDir.None;
            }
            #endregion
        }
    }

    protected void HelpFriendInRange()
    {
        if (State == ChaState.Idle)
        {
            // The attack region is squared once so HelpFriendImpl can compare squared distances.
            // Heroes are checked first, and called characters only when no hero qualifies.
            float attackRange = ChaAttr.GetAttackRegion(false);
            attackRange *= attackRange;

            CopyScene copyScene = AbsScene.GetInstance<CopyScene>();
            //先从英雄寻找，再从召唤兽寻找
            if (HelpFriendImpl(attackRange, copyScene.GetHeroList()) == null)
            {
                HelpFriendImpl(attackRange, copyScene.GetCallingList());
            }
        }
    }

    /// <summary>
    /// Picks the nearest friend within range that is attacking a GameEnemy and chases that enemy,
    /// returning the friend or null. The foreach casts each list item to GameHero.
    /// </summary>
    private GameHero HelpFriendImpl(float _sqrRange, IList _friendList)
    {
        float minDelta = float.MaxValue;
        GameHero helpFriend = null;
        foreach (GameHero hero in _friendList)
        {
            float sqrDis;
            sqrDis = (transform.position - hero.transform.position).sqrMagnitude;
            if (sqrDis <= _sqrRange)
            {
                if (sqrDis < minDelta && hero.State == ChaState.Attack && hero.AttackTarget is GameEnemy)
                {
                    minDelta = sqrDis;
                    helpFriend = hero;
                }
            }
        }
        if (helpFriend != null)
        {
            StartChase(helpFriend.AttackTarget);
        }

        return helpFriend;
    }


    public override void StartMoveTo(Vector3 _dst)
    {
        base.StartMoveTo(_dst);

        // Every new move resets the guard-return wait and abandons any detour, so a detour never
        // carries over to another destination.
        m_returnDefencePosTimer = 0f;

        m_collisionMoveDirType = CollisionTestMoveDir.None;
    }

    public override void Update()
    {
        // While teleporting, the base update is skipped.
        if (m_transTowerState)
        {
            ProcessTowerTrans();
        }
        else
        {
            base.Update();
        }

        if (AimTarget != null)
        {
            // The aim target is dropped once it dies or freezes; through the setter this also
            // clears the chase.
            if (!AimTarget.CanBeAttackTarget())
            {
                AimTarget = null;
            }
        }
    }

    private void ProcessTowerTrans()
    {
        // Runs in two phases of 0.8 s. On the way in the timer rises and the percent goes from 0
        // to 1, stretching height toward 4 times the saved scale with easeOutCirc and fading alpha
        // from 1 to 0; at 0.4 s the percent is 0.5. The hero then jumps to the target and goes
        // idle. The timer then counts back down so the effect reverses until the normal shader and
        // shadow return.
        float transDeltTimer = 0.8f;
        float transUpMul = 4f;
        float transPrecent = 0f;

        if (m_transTowerStartOrEnd)
        {
            if ((m_transTowerTimer += Time.deltaTime) < transDeltTimer)
            {
                transPrecent = m_transTowerTimer / transDeltTimer;
            }
            else
            {
                transPrecent = transDeltTimer;
                transform.localPosition = m_transTowerPos;
                m_transTowerStartOrEnd = false;
                StartIdle();
            }
        }
        else
        {
            if ((m_transTowerTimer -= Time.deltaTime) > 0f)
            {
                transPrecent = m_transTowerTimer / transDeltTimer;
            }
            else
            {
                transPrecent = 0;
                //改回角色的渲染状态
                SetMeterialShader("Mobile/Diffuse");
                SetShadowVisible(true);
                m_transTowerState = false;
            }
        }
        
        Vector3 currScale = m_transTowerFormerScale;
        currScale.y = iTween.easeOutCirc(currScale.y, transUpMul * currScale.y, transPrecent);
        transform.localScale = currScale;

        float alpha = iTween.easeOutCirc(1, 0, transPrecent);
        SetMeterialShaderColor("_Color", new Color(0.5f, 0.5f, 0.5f, alpha));
    }

    protected override CollisionFlags ProcessMoving()
    {
        // While moving in fight mode without a chase, each frame first looks for a target. If one
        // is found, the movement step is skipped for this frame.
        if (ChaseTarget == null && m_moveFightState)
        {
            if (FindTargetAttack())
            {
                return CollisionFlags.None;
            }
        }

        return ProcessCollisionMoving();
    }

    /// <summary>
    /// Normal steps use the base movement; during a detour the controller moves along
    /// m_collisionMoveDir at MoveSpeed. On a side hit, the hero stops if the destination is
    /// occupied. Otherwise it turns left and right in steps: with left at 30 degrees and right at
    /// 50, left wins. On a tie, the side whose direction has the larger dot product with the way to
    /// the destination is used.
    /// </summary>
    private CollisionFlags ProcessCollisionMoving()
    {
        Vector3 orgMoveDir;
        CollisionFlags collisionFlags;
        //正常行走
        if (m_collisionMoveDirType == CollisionTestMoveDir.None)
        {
            collisionFlags = base.ProcessMoving();
            orgMoveDir = m_moveDir;
        }
        else
        {
            collisionFlags = m_controller.Move(Time.deltaTime * m_collisionMoveDir * MoveSpeed);
            orgMoveDir = m_collisionMoveDir;
        }

        if ((collisionFlags & CollisionFlags.Sides) != 0)
        {
            if (!CollisionDstAvailTest())
            {
                State = ChaState.Idle;
                PlayIdleAction();
                return collisionFlags;
            }

            Vector3 leftMoveDir = orgMoveDir;
            Vector3 rightMoveDir = orgMoveDir;
            int minLeftAngleDelta = CollisionTestMove(true, ref leftMoveDir);
            int minRightAngleDelta = CollisionTestMove(false, ref rightMoveDir);
            //记录转动次数较少的一边，切换到那个方向移动
            //一般左右碰壁这种情况
            if (minLeftAngleDelta < minRightAngleDelta)
            {
                m_collisionMoveDir = leftMoveDir;
                m_collisionMoveDirType = CollisionTestMoveDir.Left;
            }
            else if (minLeftAngleDelta > minRightAngleDelta)
            {
                m_collisionMoveDir = rightMoveDir;
                m_collisionMoveDirType = CollisionTestMoveDir.Right;
            }
            else
            {
                //如果旋转角度一样的情况，矿区角色用户的目标点方向，向量比较取最大的
                //主要针对角色在碰壁角的情况以及，碰到角色碰撞体的情况
                Vector3 dstDir = (m_moveDst - transform.localPosition).normalized;
                float leftMulDst = Vector3.Dot(dstDir, leftMoveDir);
                float rightMulDst = Vector3.Dot(dstDir, rightMoveDir);
                if (leftMulDst > rightMulDst)
                {
                    m_collisionMoveDir = leftMoveDir;
                    m_collisionMoveDirType = CollisionTestMoveDir.Left;
                }
                else
                {
                    m_collisionMoveDir = rightMoveDir;
                    m_collisionMoveDirType = CollisionTestMoveDir.Right;
                }
            }
        }
        else if (m_collisionMoveDirType != CollisionTestMoveDir.None)
        {
            // As soon as nothing lies on the straight line to the destination, normal movement
            // resumes and the hero turns to face it.
            if (CollisionTestDstMoveAvail())
            {
                m_collisionMoveDirType = CollisionTestMoveDir.None;
                AdjustRotationDir(m_moveDst);
            }
            else
            {
                // With no side contact but the straight line still blocked, the detour direction
                // is added to the direction to the destination and renormalized, which bends the
                // path back a little each frame.
                m_collisionMoveDir = m_collisionMoveDir + (m_moveDst - transform.localPosition).normalized;
                m_collisionMoveDir.Normalize();
            }
        }

        return collisionFlags;
    }


    /// <summary>
    /// 目标点碰撞检测，如果目标点处于角色碰撞范围之内
    /// </summary>
    private bool CollisionDstAvailTest()
    {
        // Sweeps a sphere of the controller radius down from 20 units above the destination, over
        // 50 units, against CollisionLayerMask. Returns false when the hero is already near an
        // occupied destination. That means within about 0.71 units (0.5 squared) for its own
        // collider. For another entity it means within the sum of both collider widths; widths 1
        // and 0.8 give 1.8 units, 3.24 squared.
        Ray ray = new Ray(m_moveDst + Vector3.up * 20f, Vector3.down);
        RaycastHit[] hits = Physics.SphereCastAll(ray, m_controller.radius,
                                                  50f, CollisionLayerMask);
        if (hits != null)
        {
            foreach (var hit in hits)
            {
                if (hit.collider.gameObject == gameObject)//针对，自己的角色死亡的时候
                {
                    if ((m_moveDst - transform.position).sqrMagnitude < 0.5f)
                    {
                        return false;
                    }
                }
                else
                {
                    GameEntity gameEntity = hit.collider.GetComponentInChildren<GameEntity>();
                    if (gameEntity != null)
                    {
                        float colDis = gameEntity.GetColliderWidth() + GetColliderWidth();
                        colDis *= colDis;

                        if ((m_moveDst - transform.position).sqrMagnitude <= colDis)
                        {
                            return false;
                        }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 检测从当前位置直接走到目标点的路线上是否有阻挡
    /// </summary>
    private bool CollisionTestDstMoveAvail()
    {
        // Casts from the hero at half its collider height toward the destination, for exactly the
        // remaining distance, using the controller radius. Any hit on the masked layers means the
        // straight path is still blocked.
        Vector3 dstDir = m_moveDst - transform.localPosition;
        float dstDis = dstDir.magnitude;
        dstDir.Normalize();

        Ray ray = new Ray(transform.localPosition + Vector3.up * GetColliderHeightHalf(), dstDir);
        if (Physics.SphereCast(ray, m_controller.radius, dstDis, CollisionLayerMask))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 尝试碰壁之后转动方向，返回转动到可行走区域的角度
    /// </summary>
    /// <param name="_leftOrRight">碰撞移动的方向</param>
    /// <param name="_moveDir">碰撞方向</param>
    /// <returns></returns>
    private int CollisionTestMove(bool _leftOrRight, ref Vector3 _moveDir)
    {
        // Rotates the given direction about the up axis in 10-degree steps, negative angles for
        // the left side, and stops at the first direction with no sphere hit. It returns that
        // angle. If every step up to 170 is blocked, it returns 180 while _moveDir holds the
        // 170-degree direction, so a fully blocked side loses against any side that found a gap.
        RaycastHit hit;
        Vector3 testMoveDir = Vector3.zero;
        int angleDelta = CollisionTestMoveRotDelta;
        for (; angleDelta < 180; angleDelta += CollisionTestMoveRotDelta)
        {
            if (_leftOrRight)
            {
                testMoveDir = Quaternion.AngleAxis(-angleDelta, Vector3.up) * _moveDir;
            }
            else
            {
                testMoveDir = Quaternion.AngleAxis(angleDelta, Vector3.up) * _moveDir;
            }

            if (!CollisionSphereTest(testMoveDir, out hit))
            {
                break;
            }
        }

        _moveDir = testMoveDir;

        return angleDelta;
    }


    /// <summary>
    /// 碰撞检测判断是否可以移动
    /// </summary>
    /// <returns></returns>
    private bool CollisionSphereTest(Vector3 _moveDir, out RaycastHit _hit)
    {
        // Starts at the controller center in world space and probes radius plus one unit ahead;
        // true means the direction is blocked.
        Vector3 actorPos = transform.position + m_controller.center;
        if (Physics.SphereCast(actorPos, m_controller.radius, _moveDir, out _hit,
                               m_controller.radius + 1, CollisionLayerMask))
        {
            return true;
        }

        return false;
    }

    #region 选中英雄

    protected override void ProcessAttackEnd()
    {
        base.ProcessAttackEnd();
        // After an attack, an idle hero goes back to its aim target if that target can still be
        // attacked.
        if (State == ChaState.Idle)
        {
            if (AimTarget != null && AimTarget.CanBeAttackTarget())
            {
                StartChase(AimTarget);
            }
        }
    }
    #endregion


    public override void StartDie()
    {
        base.StartDie();

        // The death position is saved for StartRevive, and the revive timer restarts from zero.
        // The scene is notified only when a copy scene exists.
        ReviveTimer = 0f;

        m_deadPosForRevive = transform.localPosition;

        CopyScene copyScene = AbsScene.GetInstance<CopyScene>();
        if (copyScene != null)
        {
            copyScene.GameHeroStartDie(this);
        }
    }

    public override void StartSkillHitTarget(Vector3 _pos)
    {
        // Using a skill on a position drops the aim target, and with it the chase, before the base
        // skill handling runs.
        AimTarget = null;
        base.StartSkillHitTarget(_pos);
    }


    public override void OnDie()
    {
        base.OnDie();

        // Restores the shader and shadow that ProcessDieStartDisappear changed, then deactivates
        // the object until StartRevive.
        SetMeterialShader("Mobile/Diffuse");
        SetShadowVisible(true);

        gameObject.SetActive(false);

        CopyScene copyScene = AbsScene.GetInstance<CopyScene>();
        copyScene.GameHeroOnDead(this);

        //如果不是召唤兽就创建复活墓碑
        if (!(this is GameCallCha))
        {
            CreatemReviveTombstone();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        DestroyTombstone();
    }

    protected override void ProcessDieStartDisappear()
    {
        base.ProcessDieStartDisappear();

        //修改角色的渲染状态
        SetMeterialShader("Fade/MobileColorAdditive");
        SetMeterialShaderColor("_Color", Color.white);
        SetShadowVisible(false);
    }

    protected override void ProcessDieDisappearing(Vector3 _disappearPos, float _disappearTimer)
    {
        // With a timer of 0.25 the hero is a quarter of its collider height up with alpha 0.75;
        // Lerp clamps the rise at full height.
        float y = Mathf.Lerp(_disappearPos.y, _disappearPos.y + GetColliderHeight(), _disappearTimer);
        transform.localPosition = new Vector3(_disappearPos.x, y, _disappearPos.z);

        Color shaderColor = new Color(0.5f, 0.5f, 0.5f, 1 - _disappearTimer);
        SetMeterialShaderColor("_Color", shaderColor);
    }

    public override void OnKilledGameCha(GameCha _who)
    {
        base.OnKilledGameCha(_who);

        if (_who is GameEnemy)
        {
            GameEnemy gameEnemy = (GameEnemy)_who;

            // Rewards add ChaAttr's bonus on top of the enemy's base amount: 100 base exp with
            // GetExp returning 20 adds 120. When any gold is earned, a coin effect appears at the
            // top of the enemy, faces away from the hero's facing, and is destroyed after 1
            // second.
            int earnExp = gameEnemy.EnemyAttr.EarnExp;
            int earbGold = gameEnemy.EnemyAttr.EarnGold;
            earnExp += ChaAttr.GetExp(earnExp);
            earbGold += ChaAttr.GetGold(earbGold);
            
            EarnExp += earnExp;
            EarnGold += earbGold;

            if (earbGold > 0)
            {
                GameObject gold = (GameObject)Instantiate(Singleton<Globals>.Instance.MEffectManager.GoldCoinPrefab);
                gold.transform.localPosition = _who.transform.localPosition + Vector3.up*_who.GetColliderHeight();
                gold.transform.forward = -transform.forward;
                GameObject.Destroy(gold, 1f);
            }
        }
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        base.OnBeenAttacked(_who, _how);

        // Only in a fight scene does the hero turn on the attacker, and only when it is idle with
        // no chase target or walking in fight mode with none. The newbie teaching unit is notified
        // and the snapshot flag is set in every case.
        if ((State == ChaState.Idle && ChaseTarget == null)
            || (State == ChaState.Move && m_moveFightState && ChaseTarget == null))
        {//待机状态,搜索目标攻击，如果没有攻击目标的话就设置为选中目标
            if (AbsScene.IsInFightScene())
            {
                StartChase(_who);
            }
        }

        TeachUnit teachUnit = GUINewbie.GetTeachUnit();
        teachUnit.HeroBeenAttacked(this, _who);

        FightScene.HeroBeenAttackedForTakeSnapshot = true;
    }



    /// <summary>
    /// The side a collision detour turns to; None means normal movement.
    /// </summary>
    public enum CollisionTestMoveDir
    {
        None,
        Left,
        Right,
    }
}
