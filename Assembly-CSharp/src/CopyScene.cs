/*
 * Runs the shared side of a battle-copy scene: it spawns heroes and enemies from config data into
 * start regions, keeps per-side lists of live characters, tallies deaths, and gives each side an
 * ArenaProperPos order that decides which unit is the main target. Awake copies the camera bounds
 * and creates three hidden indicator objects. Start fetches the fight GUI, and until it exists
 * Update and LateUpdate leave the selection marker and the skill-drag range alone. Pinch gestures
 * move and re-pitch the camera inside the stored bounds. Pause and resume freeze or idle every
 * list and toggle both wizards, while subclasses supply hero-death and win handling.
 */
using UnityEngine;

/// <summary>
/// 副本战斗场景抽象自定义类
/// </summary>
public abstract class CopyScene : AbsScene
{
    /// <summary>
    /// 挑战时双方英雄的间距
    /// </summary>
    public const float ChallengeHeroesDisctance = 15f;

    /// <summary>
    /// 相机边界区域
    /// </summary>
    public Collider CameraRestriction;

    /// <summary>
    /// 相机边界区域
    /// </summary>
    private Bounds m_cameraBounds;

    /// <summary>
    /// 英雄出生点
    /// </summary>
    public AreaProperties HeroesStartRegion;

    /// <summary>
    /// 敌军出生点
    /// </summary>
    public AreaProperties[] EnemyStartRegions;

    /// <summary>
    /// 合大招的方向
    /// </summary>
    private Vector3 m_pinchCameraDir;

    /// <summary>
    /// 合大招的标示
    /// </summary>
    private bool m_pinchCameraState;
    
    /// <summary>
    /// 攻击范围标示
    /// </summary>
    private GameObject m_attackRange;

    /// <summary>
    /// 攻击目标标示
    /// </summary>
    private GameObject m_attackTarget;

    /// <summary>
    /// Last scale the attack-range ring was tweened toward; UpdateAttackRange compares it with the
    /// selected character's current range to decide whether to rescale.
    /// </summary>
    private float m_attackRangeScale;

    /// <summary>
    /// True only during a LateUpdate in which an active skill is pressed and the pointer is held;
    /// reset to false at the start of every UpdatePressSkillRange call once the GUI exists.
    /// </summary>
    protected bool m_draggingSkillState;

    /// <summary>
    /// Ground marker for a pressed skill's area, created hidden in Awake and shown, scaled and
    /// moved by UpdatePressSkillRange.
    /// </summary>
    private GameObject m_skillPressAttackRange;

    /// <summary>
    /// 相机方向
    /// </summary>
    private Vector3 m_cameraForward = Vector3.one;

    /// <summary>
    /// 相机右
    /// </summary>
    private Vector3 m_cameraRight = Vector3.one;

    /// <summary>
    /// 当前被选中的英雄
    /// </summary>
    protected GameCha m_currSelectCha;

    /// <summary>
    /// GUIFight逻辑类对象
    /// </summary>
    protected GUIFight m_guiFight;

    /// <summary>
    /// 英雄的管理器
    /// </summary>
    [HideInInspector]
    public HeroWizard HeroWizardObj;

    /// <summary>
    /// 敌军管理器
    /// </summary>
    [HideInInspector]
    public EnemyWizard EnemyWizardObj;
    
    /// <summary>
    /// 暂停副本状态
    /// </summary>
    protected bool m_pauseState;

    /// <summary>
    /// 英雄死亡后的处理
    /// </summary>
    /// <param name="_hero">Hero.</param>
    public abstract void GameHeroOnDead(GameHero _hero);

    /// <summary>
    /// 触发胜利条件
    /// </summary>
    public abstract void TriggerWinCondition();

    /// <summary>
    /// 英雄的死亡数量
    /// </summary>
    /// <value>英雄的死亡数</value>
    public int HeroDeadNum
    {
        // Incremented by GameHeroStartDie for heroes that are not summons, and reset to zero by
        // PrepareOwnGuardHeroes; compared with GuardEnemyDeadNum when a challenge times out.
        get; set;
    }

    /// <summary>
    /// 敌人死亡数量
    /// </summary>
    /// <value>敌方的死亡数</value>
    public int GuardEnemyDeadNum
    {
        // Counts only dying enemies that are GameGuardEnemy instances, and is reset together with
        // HeroDeadNum.
        get; set;
    }

    /// <summary>
    /// 英雄的朝向
    /// </summary>
    /// <value>英雄的朝向</value>
    public Vector3 HeroForward
    {
        // Reads the start region's forward on each access; new heroes are turned to face it.
        get { return HeroesStartRegion.GetForward(); }
    }

    public GameCha CurrSelectedCha
    {
        get { return m_currSelectCha; }
    }

    public bool IsPause
    {
        get { return m_pauseState; }
    }

    /// <summary>
    /// 英雄列表管理
    /// </summary>
    protected System.Collections.Generic.List<GameHero> m_heroList = new System.Collections.Generic.List<GameHero>();

    /// <summary>
    /// 敌人管理的列表
    /// </summary>
    protected System.Collections.Generic.List<GameEnemy> m_enemyList = new System.Collections.Generic.List<GameEnemy>();

    /// <summary>
    /// 英雄的塔的列表
    /// </summary>
    protected System.Collections.Generic.List<GameTower> m_heroTowerList = new System.Collections.Generic.List<GameTower>();

    /// <summary>
    /// 召唤物的管理
    /// </summary>
    protected System.Collections.Generic.List<GameCallCha> m_callingList = new System.Collections.Generic.List<GameCallCha>();

    /// <summary>
    /// Gets the hero list.
    /// </summary>
    /// <returns>The hero list.</returns>
    public System.Collections.Generic.List<GameHero> GetHeroList()
    {
        // Returns the scene's own list rather than a copy, so additions or removals by callers
        // change what pause, resume and targeting see.
        return m_heroList;
    }

    /// <summary>
    /// Gets the enemy list.
    /// </summary>
    /// <returns>The enemy list.</returns>
    public System.Collections.Generic.List<GameEnemy> GetEnemyList()
    {
        return m_enemyList;
    }

    /// <summary>
    /// Gets the hero tower list.
    /// </summary>
    /// <returns>The hero tower list.</returns>
    public System.Collections.Generic.List<GameTower> GetHeroTowerList()
    {
        return m_heroTowerList;
    }

    /// <summary>
    /// 召唤物列表
    /// </summary>
    /// <returns>召唤物列表</returns>
    public System.Collections.Generic.List<GameCallCha> GetCallingList()
    {
        return m_callingList;
    }

	/// <summary>
	/// 最大相机旋转的高度
	/// </summary>
	public float CameraMaxHeightRotation = 60f;

	/// <summary>
	/// 最小相机旋转的高度
	/// </summary>
	public float CameraMinHeightRotation = 40f;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	public override void Awake() {
		base.Awake();

		// 设置相机边界
		m_cameraBounds = CameraRestriction.bounds;
		// The bounds were copied into a field just before this because RestrictCamera and
		// UpdateCameraForward keep using them after the collider is destroyed.
		Destroy(CameraRestriction);

		// 设置默认的相机朝向
		m_cameraForward = Camera.main.transform.forward;
		// Flattening the forward vector gives a horizontal base direction, so UpdateCameraForward
		// can build the pitch from scratch by rotating it about the camera's right axis.
		m_cameraForward.y = 0;
		m_cameraForward.Normalize();
		m_cameraRight = Camera.main.transform.right;
		// Applies the height-based pitch once, so the starting camera angle matches the starting
		// height.
		UpdateCameraForward(Camera.main.transform.position.y);
		
		// 战斗场景预加载资源
		var atkRangePrefab = Resources.Load("Common/HeroAttackRange");
		// The range ring, the target marker and the skill range are created once here and kept
		// hidden; the update methods only toggle, scale and move them.
		m_attackRange = Instantiate(atkRangePrefab) as GameObject;
        m_attackRange.SetActive(false);
		
		var atkTargetPrefab = Resources.Load("Speff/AttackTarget/AttackTarget");
		m_attackTarget = Instantiate(atkTargetPrefab) as GameObject;
		m_attackTarget.SetActive(false);

		var skillRangePrefab = Resources.Load("Common/SkillAttackRange");
		m_skillPressAttackRange = Instantiate(skillRangePrefab) as GameObject;
		m_skillPressAttackRange.SetActive(false);
	}

    /// <summary>
    /// Start this instance.
    /// </summary>
    public override void Start()
    {
        // After the base start, the GUICopy window is stored as the fight GUI; until it is set,
        // UpdateAttackRange and UpdatePressSkillRange return at once.
        base.Start();

        // 副本中GUI
        m_guiFight = Globals.Instance.MGUIManager.GetGUIWindow<GUICopy>();
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public override void Update() {
        base.Update();

        UpdateAttackRange();
    }

    /// <summary>
    /// 延后刷新
    /// </summary>
    public virtual void LateUpdate() {
        // Runs in LateUpdate, so the skill range is placed after the frame's Update calls have
        // run.
        UpdatePressSkillRange();
    }

    /// <summary>
    /// 创建英雄列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_hero">Hero.</param>
    protected GameHero CreateHero<T>(pdata.Hero _hero) where T : GameHero
    {
        // Loads the prefab named by the hero config's Shape, spawns it on layer 10 facing
        // HeroForward, and adds the T component.
        HeroConfig config = ConfigBase.GetConfig<HeroConfig>(_hero.Attrs.BaseAttr.LogicID);
        GameObject tempGameobject = Resources.Load("CharacterPrefab/" + config.Shape) as GameObject;
        tempGameobject = Instantiate(tempGameobject) as GameObject;
        tempGameobject.layer = 10;
        tempGameobject.transform.forward = HeroForward;

        GameHero tempGameHero = tempGameobject.AddComponent<T>() as GameHero;
        // The spot is picked before the hero is added to m_heroList, so GenerateStartPosition
        // tests it only against heroes already present.
        tempGameobject.transform.localPosition = GetHeroStartPosition(tempGameHero);
        tempGameHero.HeroAttr = _hero;
        m_heroList.Add(tempGameHero);

        return tempGameHero;
    }

    /// <summary>
    /// Clears the heroes.
    /// </summary>
    public void ClearHeroes() {
        foreach (var item in m_heroList) {
            Destroy(item.gameObject);
        }
        // Destroy is requested for each hero object first; the list itself is emptied at once.
        m_heroList.Clear();
    }

    protected GameGuardEnemy CreateChallengePlayerHeroes(pdata.Hero _hero, string _playerName)
    {
        // A challenged player's heroes spawn in the first enemy region with ComeoutIdx 0, on layer
        // 11 and in the enemy list, so the scene handles them as enemies.
        AreaProperties area = EnemyStartRegions[0];
        
        HeroConfig config = ConfigBase.GetConfig<HeroConfig>(_hero.Attrs.BaseAttr.LogicID);
        GameObject obj = Resources.Load("CharacterPrefab/" + config.Shape) as GameObject;
        obj = Instantiate(obj) as GameObject;

        GameGuardEnemy heroObj = obj.AddComponent<GameGuardEnemy>();
        heroObj.ComeoutIdx = 0;
        heroObj.HeroData = _hero;
        obj.name = "PlayerGuardHero_" + config._id;
        obj.layer = 11;
        obj.transform.forward = area.GetForward();
        obj.transform.localPosition = GenerateStartPosition(area, m_enemyList, heroObj);
        m_enemyList.Add(heroObj);

        return heroObj;
    }

    protected void PrepareOwnGuardHeroes(System.Collections.Generic.List<pdata.Hero> _heroes)
    {
        // 清除自己在同步中创建的英雄
        foreach (var item in GetHeroList()) {
            Destroy(item.gameObject);
        }
        GetHeroList().Clear();
        // Heroes are rebuilt as GameGuardHero from the given data; CreateHero places each in
        // HeroesStartRegion, but the loops below move them.
        foreach (var item in _heroes) {
            CreateHero<GameGuardHero>(item);
        }

        // temp is an offset of 15 units along the first enemy region's forward; the own side is
        // set up around the point that far ahead of that region and faces back toward it.
        Vector3 temp = EnemyStartRegions[0].GetForward() * ChallengeHeroesDisctance;
        Vector3 temp2 = EnemyStartRegions[0].transform.position;
        Vector3 forward = -EnemyStartRegions[0].GetForward();

        System.Collections.Generic.List<Vector3> posList = new System.Collections.Generic.List<Vector3>();
        foreach (var item in GetHeroList()) {
            // Each hero is first spread over the enemy region and turned, and pos + temp is kept
            // as a candidate slot; SortListPosition then moves heroes onto their final slots.
            // Example: a region at (0,0,0) facing +z gives temp (0,0,15) and a slot origin at
            // (0,0,15).
            Vector3 pos = GenerateStartPosition(EnemyStartRegions[0], GetHeroList(), item);
            posList.Add(pos + temp);
            item.transform.localPosition = pos;
            item.transform.forward = forward;
            item.SetIgnoreCollision(true);
        }
        // Skills are prepared for every hero before any HP/AP setup runs, in two separate passes.
        foreach (var item in GetHeroList()) {
            item.PrepareSkill(item.HeroAttr);
        }
        foreach (var item in GetHeroList()) {
            item.PrepareHPAP();
        }
        // With four or fewer heroes the candidate slots are replaced by the fixed four-slot layout
        // around the origin; with more, the candidates are ordered by distance along forward.
        SortListPosition(posList, GetHeroList(),
            EnemyStartRegions[0].transform.position + temp, forward, true);

        // 设置相机
        Vector3 focus = temp2 + temp * 0.5f;
        // The new camera focus is halfway between the enemy region and the own slot origin, 7.5
        // units from each; the camera is shifted by the difference from its present focus, keeping
        // its angle, and left alone when no focus point is found.
        Vector3 oldFocus;
        if (TestCameraFocus(out oldFocus)) {
            Camera.main.transform.localPosition = Camera.main.transform.localPosition + (focus - oldFocus);
        }

        // Both death tallies restart, so the timeout result counts only this challenge.
        GuardEnemyDeadNum = HeroDeadNum = 0;
    }

    /// <summary>
    /// Gets the hero start position.
    /// </summary>
    /// <returns>The hero start position.</returns>
    /// <param name="_hero">Hero.</param>
    public Vector3 GetHeroStartPosition(GameHero _hero)
    {
        return GenerateStartPosition(HeroesStartRegion, GetHeroList(), _hero);
    }

    /// <summary>
    /// 创建敌军
    /// 副本敌人配置信息
    /// </summary>
    /// <returns>游戏敌军</returns>
    public GameEnemy CreateEnemy(pdata.EnemyAttr attr, int _enemiesComeoutIdx, string _shape = null)
    {
        // The come-out index chooses the spawn region and is stored on the enemy, so it must be a
        // valid index into EnemyStartRegions.
        AreaProperties area = EnemyStartRegions[_enemiesComeoutIdx];
        string ai;
        // 怪物资源
        MonsterConfig config = ConfigBase.GetConfig<MonsterConfig>(attr.BaseAttr.LogicID);
        // With no shape given, both the prefab and the AI component name come from the monster
        // config; with an explicit shape the plain GameEnemy component is used.
        if (string.IsNullOrEmpty(_shape))
        {
            _shape = config.Shape;
            ai = config.AI;
        } else {
            // Editor Monster shape, Idle Only
            ai = "GameEnemy";
        }

        GameObject monsterObj = Resources.Load("CharacterPrefab/" + _shape) as GameObject;
        monsterObj = Instantiate(monsterObj) as GameObject;
        // AddComponent by name attaches the component class named by ai.
        GameEnemy enemyObj = monsterObj.AddComponent(ai) as GameEnemy;
        enemyObj.ComeoutIdx = _enemiesComeoutIdx;
        enemyObj.EnemyAttr = attr;
        //不是剧情或小关的战斗就强制为物理敌人
        if (!AbsScene.IsInFightScene() || GUIFightHero.CurrCopyConfig.IsShortCopy()) {
            enemyObj.AttackBaseType = proto.MonsterBaseType.Common;
        } else if (config == null) {
            enemyObj.AttackBaseType = proto.MonsterBaseType.Common;
        } else {
            enemyObj.AttackBaseType = config.BaseType;
        }

        // A bad AIParam only logs an error with the text and stack trace; the enemy is still
        // named, placed and added.
        if (!string.IsNullOrEmpty(attr.AIParam)) {
            try {
                enemyObj.ParseParam(attr.AIParam);
            } catch (System.Exception e) {
                Debug.LogError(ai + " with error param : " + attr.AIParam + "\n" + e.Message + "\n" + e.StackTrace);
            }
        }
        monsterObj.name = ai + "_" + attr.BaseAttr.LogicID;
        monsterObj.layer = 11;
        monsterObj.transform.forward = area.GetForward();
        // The spot is chosen before this enemy joins m_enemyList, and is tested against all listed
        // enemies whatever their region.
        monsterObj.transform.localPosition = GenerateStartPosition(area, m_enemyList, enemyObj);
        m_enemyList.Add(enemyObj);

        return enemyObj;
    }

    /// <summary>
    /// 暂停副本
    /// </summary>
    public void PauseCopyScene()
    {
        m_pauseState = true;
        // Freeze order: touch input off, then enemies, living heroes, summons and towers, then
        // both wizards disabled when present; dead heroes are not frozen.
        SetEnableFingerTouch(false);
        foreach (var item in m_enemyList) {
            item.StartFreez();
        }
        foreach (var item in m_heroList) {
            if (item.State != GameEntity.ChaState.Die) {
                item.StartFreez();
            }
        }
        foreach (var item in m_callingList) {
            item.StartFreez();
        }
        foreach (var item in m_heroTowerList) {
            item.StartFreez();
        }

        if (HeroWizardObj != null) {
            HeroWizardObj.enabled = false;
        }
        if (EnemyWizardObj != null) {
            EnemyWizardObj.enabled = false;
        }
    }

    /// <summary>
    /// 恢复副本
    /// </summary>
    public void ResumeCopyScene()
    {
        m_pauseState = false;
        // Resuming re-enables touch and starts idle on every member of all four lists, then
        // re-enables the wizards when present.
        SetEnableFingerTouch(true);
        foreach (var item in m_enemyList) {
            item.StartIdle();
        }
        foreach (var item in m_heroList) {
            item.StartIdle();
        }
        foreach (var item in m_callingList) {
            item.StartIdle();
        }
        foreach (var item in m_heroTowerList) {
            item.StartIdle();
        }

        if (HeroWizardObj != null) {
            HeroWizardObj.enabled = true;
        }
        if (EnemyWizardObj != null) {
            EnemyWizardObj.enabled = true;
        }
    }

    /// <summary>
    /// 敌军开始死亡方法
    /// </summary>
    /// <param name="_cha">Cha.</param>
    public virtual void GameEnemyStartDie(GameEnemy _cha)
    {
        // Only guard enemies feed the tally used by the timeout result.
        if (_cha is GameGuardEnemy) {
            GuardEnemyDeadNum++;
        }
        
        for (int i = 0; i < m_enemyList.Count; i++) {
            GameEnemy gameEnemy = m_enemyList[i];
            if (gameEnemy == _cha) {
                // The main-target check and the re-sort happen while the dying enemy is still in
                // m_enemyList, before it is removed.
                if (IsMainAttackTarget(_cha)) {
                    ResetArenaGrabPos(false);
                }

                m_enemyList.RemoveAt(i);
                break;
            }
        }

        // 全灭敌人
        if (m_enemyList.Count == 0) {
            // Win fires as soon as the list is empty after the removal; an enemy not found in the
            // list changes nothing but the tally.
            TriggerWinCondition();
        }
    }

    /// <summary>
    /// Outside the fight scene, a character is the main target when its ArenaProperPos is no
    /// greater than the lowest ArenaProperPos among attackable members of its side: enemies for a
    /// GameEnemy, otherwise heroes and summons. Example: positions 0, 1 and 2, where the unit at 0
    /// can no longer be targeted, give a minimum of 1, so the unit at 1 is main. Inside the fight
    /// scene it returns false.
    /// </summary>
    public bool IsMainAttackTarget(GameCha _cha)
    {
        if (AbsScene.IsInFightScene()) {
            return false;
        }
        // If no member is attackable, minPos stays int.MaxValue and any character counts as main.
        int minPos = int.MaxValue;
        if (_cha is GameEnemy) {
            foreach (var item in GetEnemyList()) {
                if (item.CanBeAttackTarget()) {
                    if (item.ArenaProperPos < minPos) {
                        minPos = item.ArenaProperPos;
                    }
                }
            }
        } else {
            foreach (var item in GetHeroList()) {
                if (item.CanBeAttackTarget()) {
                    if (item.ArenaProperPos < minPos) {
                        minPos = item.ArenaProperPos;
                    }
                }
            }
            foreach (var item in GetCallingList()) {
                if (item.CanBeAttackTarget()) {
                    if (item.ArenaProperPos < minPos) {
                        minPos = item.ArenaProperPos;
                    }
                }
            }
        }
        return _cha.ArenaProperPos <= minPos;
    }

    /// <summary>
    /// Outside the fight scene, renumbers ArenaProperPos on one side by distance to the centroid of
    /// the other side: true renumbers heroes and summons, false renumbers enemies. It reads the
    /// lists of the CopyScene instance from AbsScene rather than this object.
    /// </summary>
    public void ResetArenaGrabPos(bool _heroOrEnemy)
    {
        if (AbsScene.IsInFightScene()) {
            return;
        }

        System.Collections.Generic.List<GameCha> sortedList = new System.Collections.Generic.List<GameCha>();
        System.Collections.Generic.List<GameCha> otherList = new System.Collections.Generic.List<GameCha>();
        CopyScene scene = AbsScene.GetInstance<CopyScene>();
        if (_heroOrEnemy) {
            foreach (var item in scene.GetHeroList()) {
                sortedList.Add(item);
            }
            foreach (var item in scene.GetCallingList()) {
                sortedList.Add(item);
            }
            foreach(var item in scene.GetEnemyList()) {
                otherList.Add(item);
            }
        } else {
            foreach (var item in scene.GetEnemyList()) {
                sortedList.Add(item);
            }
            foreach (var item in scene.GetHeroList()) {
                otherList.Add(item);
            }
            foreach (var item in scene.GetCallingList()) {
                otherList.Add(item);
            }
        }

        // 获得对方中心点坐标
        Vector3 t_pos = Vector3.zero;
        foreach (var item in otherList) {
            t_pos += item.transform.position;
        }
        // Example: the other side at (0,0,0) and (10,0,0) gives a centroid of (5,0,0); own units
        // at (5,0,3) and (5,0,8) have squared distances 9 and 64, so they get positions 0 and 1.
        t_pos /= otherList.Count;

        sortedList.Sort((GameCha x, GameCha y) =>{
            float dist_x = (x.transform.position - t_pos).sqrMagnitude;
            float dist_y = (y.transform.position - t_pos).sqrMagnitude;
            float diff = dist_x - dist_y;
            if (diff > 0) {
                return 1;
            } else if (diff < 0) {
                return -1;
            }
            return 0;
        });
        for (int i = 0; i < sortedList.Count; i++) {
            sortedList[i].ArenaProperPos = i;
        }

        // Every attackable unit on the other side is restarted in idle once the order changes.
        foreach (var item in otherList) {
            if (item.CanBeAttackTarget()) {
                item.StartIdle();
            }
        }
    }

    /// <summary>
    /// Games the hero start die.
    /// </summary>
    /// <param name="_hero">Hero.</param>
    public virtual void GameHeroStartDie(GameHero _hero)
    {
        // As for enemies, the re-sort of heroes runs before the death is tallied.
        if (IsMainAttackTarget(_hero)) {
            ResetArenaGrabPos(true);
        }
        
        // Summons arrive here as GameHero but are not counted as hero deaths.
        if (!(_hero is GameCallCha)) {
            HeroDeadNum++;
        }
    }

    protected override void OnPinchImpl(PinchGesture gesture) {
        // Pinch zoom is handled only inside the fight scene.
        if (!AbsScene.IsInFightScene()) {
            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Started) {
            Vector3 focus;
            // The zoom line is fixed at gesture start, from the camera toward the focus point;
            // without a focus point the rest of the gesture is ignored.
            if (AbsScene.TestCameraFocus(out focus)) {
                m_pinchCameraState = true;
                m_pinchCameraDir = focus - Camera.main.transform.position;
                m_pinchCameraDir.Normalize();
            } else {
                m_pinchCameraState = false;
            }
        } else if (gesture.Phase == ContinuousGesturePhase.Updated) {
            if (m_pinchCameraState) {
                // Each update moves along that line by Delta * 0.02, so a Delta of 50 moves one
                // unit, then clamps to the bounds and re-pitches for the new height.
                Vector3 newPos = Camera.main.transform.position + m_pinchCameraDir * (gesture.Delta * 0.02f);
                RestrictCamera(ref newPos);
                Camera.main.transform.position = newPos;
                UpdateCameraForward(newPos.y);
            }
        } else {
            m_pinchCameraState = false;
        }
    }

    /// <summary>
    /// 根据高度值更新相机的朝向
    /// </summary>
    /// <param name="_height"></param>
    protected void UpdateCameraForward(float _height) {
        // Pitch follows height linearly between the bottom and top of the bounds. Example: bounds
        // y from 10 to 30 and a height of 20 give a rate of 0.5 and a pitch of 50 degrees with the
        // default 40 and 60; Mathf.Lerp clamps the rate, so heights outside the bounds use 40 or
        // 60.
        float minRot = m_cameraBounds.min.y;
        float maxRot = m_cameraBounds.max.y;
        float heightRate = (_height - minRot) / (maxRot - minRot);
        float cameraRotationValue = Mathf.Lerp(CameraMinHeightRotation, CameraMaxHeightRotation, heightRate);
        // The rotation is about the right vector captured in Awake and is applied to the flat
        // forward, so the yaw never changes.
        Camera.main.transform.forward = Quaternion.AngleAxis(cameraRotationValue, m_cameraRight) * m_cameraForward;
    }

    /// <summary>
    /// 限制相机范围
    /// </summary>
    /// <param name="_camPos">相机位置</param>
    public void RestrictCamera(ref Vector3 _camPos) {
        // Each axis is clamped on its own to the stored bounds box.
        _camPos.x = Mathf.Clamp(_camPos.x, m_cameraBounds.min.x, m_cameraBounds.max.x);
        _camPos.y = Mathf.Clamp(_camPos.y, m_cameraBounds.min.y, m_cameraBounds.max.y);
        _camPos.z = Mathf.Clamp(_camPos.z, m_cameraBounds.min.z, m_cameraBounds.max.z);
    }

    private void EnableAttackRange(bool _enable)
    {
		// The ring restarts at unit scale and grows to the selected character's attack range over
		// one second, then is placed at once by UpdateAttackRange.
		if (_enable && m_currSelectCha != null) {
			m_attackRange.SetActive(true);
			m_attackRange.transform.localScale = Vector3.one;
			m_attackRangeScale = m_currSelectCha.ChaAttr.GetAttackRange(false);
			iTween.ScaleTo(m_attackRange, new Vector3(m_attackRangeScale, m_attackRangeScale, m_attackRangeScale), 1f);
			UpdateAttackRange();
		} else {
			m_attackRange.SetActive(false);
		}
    }

    /// <summary>
    /// Gets the select cha.
    /// </summary>
    /// <returns>The select cha.</returns>
    public GameCha GetSelectCha() {
        return m_currSelectCha;
    }

    /// <summary>
    /// Sets the select cha.
    /// </summary>
    /// <param name="_cha">Cha.</param>
    public void SetSelectCha(GameCha _cha) {
        m_currSelectCha = _cha;
        // Passing null hides the ring; selecting a hero also notifies the newbie teaching unit.
        EnableAttackRange(m_currSelectCha != null);
        if (_cha is GameHero)
        {
            GUINewbie.GetTeachUnit().HeroSelected(_cha as GameHero);
        }
    }

    private void UpdateAttackRange()
    {
        if (m_guiFight == null)
        {
            return;
        }

        if (m_currSelectCha != null) {
            // A dead selection is dropped here, which also hides the ring; the target marker keeps
            // its state until the next frame hides it.
            if (m_currSelectCha.State == GameEntity.ChaState.Die) {
                m_currSelectCha = null;
                EnableAttackRange(false);
                return;
            }

            Vector3 pos = m_currSelectCha.transform.position;
            // The ring is lifted 0.1 above the character's position.
            pos.y += 0.1f;
            m_attackRange.transform.position = pos;
			// 动态刷新 技能范围
			if (m_attackRangeScale != m_currSelectCha.ChaAttr.GetAttackRange(false) && m_attackRange.GetComponent<iTween>() == null) {
				// The ring is rescaled only when the range has changed and no iTween component is
				// attached to it, so a running scale tween is not restarted.
				m_attackRangeScale = m_currSelectCha.ChaAttr.GetAttackRange(false);
				iTween.ScaleTo(m_attackRange, new Vector3(m_attackRangeScale, m_attackRangeScale, m_attackRangeScale), 1f);
			}
			// The marker sits on top of the attack target while attacking and on top of the chase
			// target while moving, raised by that target's collider height; it is hidden
			// otherwise.
			if (m_currSelectCha.State == GameEntity.ChaState.Attack && m_currSelectCha.AttackTarget != null) {
                m_attackTarget.SetActive(true);
                m_attackTarget.transform.position = m_currSelectCha.AttackTarget.transform.position + Vector3.up * m_currSelectCha.AttackTarget.GetColliderHeight();
            } else if (m_currSelectCha.State == GameEntity.ChaState.Move && m_currSelectCha.ChaseTarget != null) {
                m_attackTarget.SetActive(true);
                m_attackTarget.transform.position = m_currSelectCha.ChaseTarget.transform.position + Vector3.up * m_currSelectCha.ChaseTarget.GetColliderHeight();
            } else {
                m_attackTarget.SetActive(false);
            }
        } else if (m_attackTarget.activeSelf) { 
            m_attackTarget.SetActive(false);
        }
    }

    private void UpdatePressSkillRange()
    {
        if (m_guiFight == null)
			return;

		// Cleared every frame so that it is true only while the drag below is in progress.
		m_draggingSkillState = false;

		GameObject skillRange = null;
		float rangeValue = 0f;
        if (m_guiFight.PressActiveSkill != null) {
            skillRange = m_skillPressAttackRange;

			int skillLv = m_guiFight.PressActiveSkill.SkillAttr.Level;
			// The displayed radius comes from the range of the skill's buff config at index 2,
			// evaluated at the skill's level.
			BuffConfig buffConfig = m_guiFight.PressActiveSkill.SkillAttr.GetBuffConfig(2);
			rangeValue = buffConfig.Range.GetValue(skillLv, 0);
		} else if (m_skillPressAttackRange.activeSelf) {
			m_skillPressAttackRange.SetActive(false);
		}

        if (skillRange != null) {
            if (Utils.GetButtonPressed()) {
				m_draggingSkillState = true;
                Vector3 screenPos = Utils.GetButtonPosition();
                // While the pointer is over the GUI the range is hidden and nothing else runs this
                // frame.
                if (GUIWindow.TestGUICamera(screenPos)) {
                    skillRange.SetActive(false);
                    return;
                }
                if (!skillRange.activeSelf) {
                    skillRange.SetActive(true);
					// Particle scale is set only when the range is shown, so it reflects the
					// radius at that moment.
					Utils.SetParticlesScale(skillRange.transform, rangeValue);
                }
                if (AbsScene.RayTestTerrain(ref screenPos)) {
                    // Raised 0.01 above the terrain hit; if the ray misses, the range stays where
                    // it was.
                    screenPos.y += 0.01f;
                    skillRange.transform.localPosition = screenPos;
                }
			} else if (skillRange.activeSelf) {
				skillRange.SetActive(false);
			}
			
		}
    }

	/// <summary>
	/// 超时结算
	/// </summary>
	/// <returns>The challenge result.</returns>
	protected proto.EndCopyResult GetChallengeTimeupResult()
	{
		// More guard-enemy deaths than hero deaths is a victory, fewer is a loss.
		if (GuardEnemyDeadNum > HeroDeadNum) {
			return proto.EndCopyResult.ECOPY_RESULT_VICTORY;
		} else if (GuardEnemyDeadNum < HeroDeadNum) {
			return proto.EndCopyResult.EndCopyResultLose;
		} else {
			// On a tie, the average blood percent of living guard enemies is compared with that of
			// living guard heroes, and the heroes win ties. Example: enemies at 0.5 and 0.3
			// average 0.4, so a single hero at 0.6 wins.
			int enemyCount = 0;
			float percent = 0;
			foreach (var item in GetEnemyList()) {
				if (item is GameGuardEnemy && item.State != GameEntity.ChaState.Die) {
					++ enemyCount;
					percent += item.GetBloodPercent();
				}
			}
			int heroCount = 0;
			float heroPercent = 0;
			foreach (var item in GetHeroList()) {
				if (item is GameGuardHero && item.State != GameEntity.ChaState.Die) {
					++ heroCount;
					heroPercent += item.GetBloodPercent();
				}
			}
			percent /= enemyCount;
			heroPercent /= heroCount;
			if (heroPercent >= percent) {
				return proto.EndCopyResult.ECOPY_RESULT_VICTORY;
			} else {
				return proto.EndCopyResult.EndCopyResultLose;
			}
		}
	}
    
    /// <summary>
    /// Draws random points in the region until one keeps at least the sum of the two collider
    /// half-widths from every listed character, with at most 20 passes; if the last pass still
    /// overlaps, the point drawn then is returned without another test. Items in _list must be
    /// GameCha.
    /// </summary>
    public static Vector3 GenerateStartPosition(AreaProperties _refRegion,
        System.Collections.IList _list, GameCha _refCha)
    {
        Vector3 pos = _refRegion.GetRandomPos();
        int loopIdx = 0;
        bool overlap = true;
        while (overlap && loopIdx++ < 20) {
            overlap = false;
            
            foreach (GameCha item in _list) {
                float dist = item.GetColliderWidthHalf() + 
                    (_refCha != null ? _refCha.GetColliderWidthHalf() : 0f);
                // Compared squared to avoid a square root. Example: half-widths 0.5 and 0.7 give
                // 1.2, squared 1.44; a character 1.0 away has a squared distance of 1.0, which
                // overlaps and forces a new draw.
                dist *= dist;
                // Listed characters are measured by localPosition against the region point.
                Vector3 diff = item.transform.localPosition - pos;
                if (diff.sqrMagnitude < dist) {
                    pos = _refRegion.GetRandomPos();
                    overlap = true;
                    break;
                }
            }
        }
        return pos;
    }
    
    /// <summary>
    /// Tests the terrain height.
    /// </summary>
    /// <returns><c>true</c>, if terrain height was tested, <c>false</c> otherwise.</returns>
    /// <param name="_pos">Position.</param>
    public static bool TestTerrainHeight(ref Vector3 _pos)
    {
        // The ray starts at height 100 and reaches 150 down, to a height of -50, against a fixed
        // layer mask; on a miss the method returns false and leaves _pos.y at 100.
        _pos.y = 100f;
		Ray r = new Ray(_pos, Vector3.down);
		RaycastHit hitInfo;
        if (Physics.Raycast(r, out hitInfo, 150f, 512)) {
			_pos.y = hitInfo.point.y;
            return true;
        }
        return false;
    }

    public static bool IsPauseState()
    {
        CopyScene scene = AbsScene.GetInstance<CopyScene>();
        // False when no CopyScene instance exists.
        return scene != null && scene.IsPause;
    }

    protected static void SortListPosition<T>(System.Collections.Generic.List<Vector3> _posList,
        System.Collections.Generic.List<T> _chaList, AreaProperties _area, bool _fixedPos = false) where T : GameCha
    {
        // Uses the region's own position and forward as the slot origin and the depth direction.
        Vector3 startPos = _area.transform.position;
        Vector3 startDir = _area.GetForward();

        SortListPosition(_posList, _chaList, startPos, startDir, _fixedPos);
    }

    /// <summary>
    /// Pairs characters with slots: with _fixedPos and at most four slots, the slots become a fixed
    /// four-point layout around _startPos; otherwise the given slots are ordered farthest along
    /// _startDir first. Characters are then ordered by attack range, shortest first, and character
    /// i takes slot i and ArenaProperPos i, so _posList must hold at least as many slots as
    /// _chaList has characters.
    /// </summary>
    protected static void SortListPosition<T>(System.Collections.Generic.List<Vector3> _posList,
        System.Collections.Generic.List<T> _chaList, Vector3 _startPos, Vector3 _startDir, bool _fixedPos = false) where T : GameCha {
        if (_fixedPos && _posList.Count <= 4) {
            // The first slot is 3 units along _startDir; the second and third are that offset and
            // its opposite turned by a fixed angle about the up axis, and the fourth is 3 units
            // back.
            Vector3 firstPos = _startDir * 3f;
            Vector3 firstGrabPos = _startPos + firstPos;

            Quaternion rotate = Quaternion.AngleAxis(-70.47381f, Vector3.up);
            Vector3 secondPos = firstPos;
            secondPos = rotate * secondPos;
            Vector3 secondGrabPos = _startPos + secondPos;

            Vector3 thirdPos = -firstPos;
            thirdPos = rotate * thirdPos;
            Vector3 thirdGrabPos = _startPos + thirdPos;

            Vector3 fourthGrabPos = _startPos - firstPos;

            _posList.Clear();

            _posList.Add(firstGrabPos);
            _posList.Add(secondGrabPos);
            _posList.Add(thirdGrabPos);
            _posList.Add(fourthGrabPos);
        } else {
            _posList.Sort((Vector3 x, Vector3 y) => {
                float dist_x = Vector3.Dot(x - _startPos, _startDir);
                float dist_y = Vector3.Dot(y - _startPos, _startDir);
                // The reversed difference sorts in descending order: a slot 5 along _startDir
                // comes before one at 2.
                float diff = dist_y - dist_x;
                if (diff > 0) {
                    return 1;
                } else if (diff < 0) {
                    return -1;
                }
                return 0;
            });
        }
        
        _chaList.Sort((T x, T y) => {
            float dist = x.ChaAttr.GetAttackRange(false) - y.ChaAttr.GetAttackRange(false);
            if (dist > 0) {
                return 1;
            } else if (dist < 0) {
                return -1;
            }
            // Equal ranges fall back to LogicID, lower first.
            return x.ChaAttr.BaseAttr.LogicID - y.ChaAttr.BaseAttr.LogicID; // 优先排 ID 靠前的
        });
        for (int i = 0; i < _chaList.Count; i++) {
            _chaList[i].transform.localPosition = _posList[i];
            int pp = i;
            _chaList[i].ArenaProperPos = pp; // 排序位置ID，用于锁敌逻辑
        }
    }
}
