/*
 * Runs one combat level ("copy"): Awake reads the server's enter-copy data, parses revive prices,
 * builds castles, wizards and towers, creates the hidden marker objects and starts a snapshot
 * coroutine. Start blocks touch input until the opening movie ends, then spawns heroes and starts
 * tutorials. Each frame the marker objects and the minimap view rectangle are updated, while tap
 * and drag gestures select characters, order moves or chases, pick up drops and pan the camera.
 * EnemyWaveAttack starts one spawn coroutine per start region and tracks them in per-wave flag
 * arrays; EnemiesRushOver and EnemiesDeadOver read those arrays to decide the win.
 * m_copyConditionTriggered makes win or failure run once, until StartAllRevive clears it after a
 * revive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Overrides CopyScene's lifecycle, gesture and death hooks; the hero list, tower list, selected
/// character and skill-drag flag used below are inherited members.
/// </summary>
public class FightScene : CopyScene
{
    public EnemyWayPoint[] EnemyWayPoints;
    public Transform HeroWizardPosition;
    public Transform EnemyWizardPosition;
    /// <summary>
    /// Indexed in step with the server tower list in PrepareCastle, and each entry needs a child
    /// named ModelPos for CreateTower to parent the model under.
    /// </summary>
    public GameObject[] HeroTowersPosition;

    public HeroCastle HeroCastleObj;
    public EnemyCastle EnemyCastleObj;
    /// <summary>
    /// Indexed by wave number in PrepareShortCopyHeroesPos, so short copies need at least one entry
    /// per enemy wave.
    /// </summary>
    public Transform[] ShortCopyPosition;

    /// <summary>
    /// Found by GameObject name in Awake; the lookup throws if no object called "MiniMap Camera"
    /// exists.
    /// </summary>
    private Camera m_miniMapCamera = null;

    [System.Serializable]
    public class EnemyWayPoint
    {
        public Transform[] Point;
    }

    public Camera MiniMapCamera
    {
        get { return m_miniMapCamera; }
    }

    [HideInInspector]
    public int LostTowerNum = 0;

    private List<int> m_pickedItemsList = new List<int>();   // 记录捡取的道具列表
    /// <summary>
    /// Filled by CreateDropItem; the public field and GetDroppedItemList hand out the same list, so
    /// callers can change it directly.
    /// </summary>
    public List<GameDropItem> m_droppedItemList = new List<GameDropItem>();  // 记录进入场景中的道具

    private GameObject m_skyfirePressAttackRange = null;
    private GameObject m_heroTransRange = null;
    /// <summary>
    /// Recomputed every LateUpdate by UpdateHeroTransRange and read by OnDragImpl to keep the
    /// camera still while a hero item is being dragged.
    /// </summary>
    private bool m_draggingHeroTransState = false;

    private GameObject m_crowdMoveDst = null;

    private GameObject m_heroMoveIndicator = null;
    private Animation m_heroMoveIndicatorAni = null;
    private float m_heroMoveIndicatorAniLength = 0.0f;
    /// <summary>
    /// Seconds the move indicator has been visible; UpdateHeroMoveIndicator hides it once this
    /// exceeds the cached clip length.
    /// </summary>
    private float m_heroMoveIndicatorTimer = 0.0f;

    /// <summary>
    /// Server data for this copy. If it is missing, Awake returns early, yet the Start callback,
    /// wave spawning and revive code all read it, so they assume it was present.
    /// </summary>
    private proto.GS2C_EnterCopy m_fightProto = null;
    private GUICopy m_guiCopy = null;
    /// <summary>
    /// Index into m_reviveGold for the next revive price; the server's reply sets it in
    /// StartAllRevive, and a revive is offered only while it is below the array length.
    /// </summary>
    private int m_reviveIdx = 0;
    private int[] m_reviveGold = null;

    private MeshFilter m_miniMapCameraRect = null;
    /// <summary>
    /// World positions of the minimap rectangle's four corners; y stays at 80 and only x and z
    /// follow the raycasts.
    /// </summary>
    private Vector3[] m_miniMapCameraRectVertices = new Vector3[4];
    /// <summary>
    /// Screen-space corners, fixed at creation from the screen size at that moment: 0 is top-left,
    /// 1 bottom-left, 2 bottom-right, 3 top-right.
    /// </summary>
    private Vector2[] m_miniMapCameraCornerPos = new Vector2[4]; 

    private Vector3 m_moveCameraStart = Vector3.zero;
    /// <summary>
    /// Camera position and finger position at drag start; each drag update offsets from these, not
    /// from the previous frame, so small errors do not build up.
    /// </summary>
    private Vector2 m_moveFingerStart = Vector2.zero;

    public override void Awake()
    {
        // In a city scene the component removes itself unless the copy is entered from the city,
        // and it skips base.Awake entirely.
        if (AbsScene.IsCityScene() && !Singleton<Globals>.Instance.EnterCopyInCity)
        {
            GameObject.Destroy(this);
            return;
        }

        // Per-pixel pan factors that OnDragImpl later multiplies by camera height. For example,
        // with a 1000 px wide screen DragScaleX is 0.0024875, so at camera height 20 a 100 px drag
        // moves the camera about 4.98 units.
        DragScaleX = 2.4875f / Screen.width;
        DragScaleY = 1.326f / Screen.height;

        base.Awake();

        m_miniMapCamera = GameObject.Find("MiniMap Camera").GetComponent<Camera>();

        // 获取服务端副本信息
        m_fightProto = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
        // With no server data, only base.Awake and the minimap lookup have run, so the castles,
        // markers and snapshot coroutine are never created.
        if (m_fightProto == null)
        {
            return;
        }
        // Revive prices arrive as one string split on ';' and each piece goes through int.Parse.
        // For example, "10;20;50" allows three revives costing 10, 20 and 50. An empty or
        // non-numeric piece makes int.Parse throw.
        string[] raliveGold = m_fightProto.RevivePrice.Split(';');
        m_reviveGold = new int[raliveGold.Length];
        for (int i = 0; i < raliveGold.Length; i++ )
        {
            m_reviveGold[i] = int.Parse(raliveGold[i]);
        }

        // 准备剧情相关数据
        PrepareMovieTriggers(m_fightProto.CopyID);

        // The hero castle is always prepared. PrepareCastle reads the attribute's Wizard and
        // Towers whatever else happens, so HeroCastle must be present in the data.
        PrepareCastle(HeroCastleObj, HeroWizardPosition, m_fightProto.HeroCastle);
        // Without enemy castle data, the scene's EnemyCastle component (not its GameObject) is
        // destroyed and the field is nulled; the tap handler and the win check test that field for
        // null.
        if (m_fightProto.EnemyCastle != null)
        {
            PrepareCastle(EnemyCastleObj, EnemyWizardPosition, m_fightProto.EnemyCastle);
        }
        else if (EnemyCastleObj != null)
        {
            Object.Destroy(EnemyCastleObj);
            EnemyCastleObj = null;
        }

        // 天降技能预制体
        m_skyfirePressAttackRange = Instantiate(Resources.Load("Speff/Skyfire/Skyfire_Range")) as GameObject;
        // Marker prefabs start hidden and are shown on demand: hero transfer range by
        // UpdateHeroTransRange, crowd destination by UpdateCrowdMove.
        m_skyfirePressAttackRange.SetActive(false);

        // 英雄转移示意
        m_heroTransRange = Instantiate(Resources.Load("Common/HeroTransRange")) as GameObject;
        m_heroTransRange.SetActive(false);

        m_crowdMoveDst = Instantiate(Resources.Load("Common/CrowdMoveDst")) as GameObject;
        m_crowdMoveDst.SetActive(false);

        m_heroMoveIndicator = Instantiate(Singleton<Globals>.Instance.MEffectManager.MoveIndicatorEffect) as GameObject;
        m_heroMoveIndicatorAni = m_heroMoveIndicator.GetComponentInChildren<Animation>();
        m_heroMoveIndicator.SetActive(false);
        // The clip length is cached once so UpdateHeroMoveIndicator can hide the indicator after
        // exactly one play-through.
        m_heroMoveIndicatorAniLength = m_heroMoveIndicatorAni.clip.length;

        // The snapshot coroutine needs m_fightProto.Attackers, which is why it starts only after
        // the server data check.
        StartCoroutine(TakeFightSnapshot());
    }

    /// <summary>
    /// Links server castle data to a scene castle, spawns a wizard at the given position, then
    /// builds towers. A mismatch between scene and data only logs a warning and carries on. The
    /// position reference decides the side: if it equals HeroWizardPosition a HeroWizard is added,
    /// otherwise an EnemyWizard.
    /// </summary>
    private void PrepareCastle(GameCastle _castle, Transform _position, proto.CastleAttr _castleAttr)
    {
        if (_castle != null)
        {
            if (_castleAttr != null)
            {
                _castle.Attr = _castleAttr;
            }
            else
            {
                Debug.LogWarning("Scene has [" + _castle.name + "] model but the proto DO NOT!");
            }
        }
        else if (_castleAttr != null)
        {
            Debug.LogWarning("Proto has Castle data but the scene has NOT model!");
        }

        // A wizard is spawned only when the scene gives a position for it; the prefab path comes
        // from the wizard config's Shape, and the model takes the marker's facing and position.
        if (_position != null)
        {
            if (_castleAttr.Wizard != null)
            {
                WizardConfig wizardConfig = ConfigBase.GetConfig<WizardConfig>(_castleAttr.Wizard.LogicID);
                GameObject obj = Resources.Load("CharacterPrefab/" + wizardConfig.Shape) as GameObject;
                obj = GameObject.Instantiate(obj) as GameObject;
                obj.transform.forward = _position.forward;
                obj.transform.position = _position.position;

                GameWizard wizard = null;
                if (_position == HeroWizardPosition)
                {
                    HeroWizardObj = obj.AddComponent<HeroWizard>();
                    // Only the hero wizard gets a range circle, scaled to WizardActRange, which
                    // SetAllTowersTransRangeVisible toggles together with the tower circles.
                    HeroWizardObj.TowerTransRange = CreateTowerTransObj(HeroWizardObj.transform, _castleAttr.Wizard.WizardActRange);
                    wizard = HeroWizardObj;
                }
                else
                {
                    EnemyWizardObj = obj.AddComponent<EnemyWizard>();
                    wizard = EnemyWizardObj;
                }
                wizard.WizardDataAttr = _castleAttr.Wizard;
            }
            else
            {
                Debug.LogWarning("Scene has [" + _position.name + "] model but the proto DO NOT!");
            }
        }
        else if (_castleAttr.Wizard != null)
        {
            Debug.LogWarning("Proto has Wizard data but the scene has NOT model!");
        }

        // build towers
        if (_castleAttr.Towers.Count > 0)
        {
            for (int i = 0; i < _castleAttr.Towers.Count; ++i)
            {
                proto.CastleTower towerAttr = _castleAttr.Towers[i];
                // Towers are placed by index into HeroTowersPosition whichever castle is being
                // prepared. With 5 server towers and 3 positions, towers 0 to 2 are built and two
                // warnings are logged.
                if (i < HeroTowersPosition.Length)
                {
                    CreateTower(GameDataManager.ConvertServerToClient<pdata.CastleTower>(towerAttr), HeroTowersPosition[i]);
                }
                else
                {
                    Debug.LogWarning("server castle info has more tower!!!");
                }
            }
        }
    }

    public override void Start()
    {
        base.Start();

        // The GUI window is fetched before the movie starts because the movie callback and the
        // per-frame updaters rely on it.
        m_guiCopy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();

        // 禁止在播放开场剧情前就操作
        SetEnableFingerTouch(false);
        // Touch stays disabled until the CopyStart movie's callback runs, so heroes, music and
        // tutorials all begin only after the movie.
        TriggerMovie("CopyStart", delegate()
        {  
            // 开场剧情开完后开始执行副本游戏逻辑
            SetEnableFingerTouch(true);

            PrepareHeroes();

            Singleton<Globals>.Instance.MAudioManager.PlayFightMusic();

            // 新手指引
            GUINewbie.StartTeach(0);
            GUINewbie.StartTeach(1);
            switch (m_fightProto.CopyID)
            {
                case 1:
                    GUINewbie.StartTeach(3);
                    break;
                case 2:
                    GUINewbie.StartTeach(7);
                    break;
                case 3:
                    GUINewbie.StartTeach(10);
                    break;
            }

            // Short copies call NextWave(false) as soon as the heroes exist.
            if (GUIFightHero.CurrCopyConfig.IsShortCopy())
            {
                m_guiCopy.NextWave(false);
            }
        });
    }

    public override void Update()
    {
        base.Update();

        UpdateHeroMoveIndicator();
    }

    public override void LateUpdate()
    {
        base.LateUpdate();

        // Runs after base.LateUpdate. The hero-range update also sets the drag flag that
        // OnDragImpl reads, and the minimap update builds its mesh on the first call.
        UpdateHeroTransRange();
        UpdateCameraMiniMap();
        UpdateCrowdMove();
    }

    public List<int> GetPickedItemList()
    {
        return m_pickedItemsList;
    }

    public List<GameDropItem> GetDroppedItemList()
    {
        return m_droppedItemList;
    }

    /// <summary>
    /// Spawns this copy's heroes once; if the hero list is not empty it returns at once, so
    /// repeated calls are harmless.
    /// </summary>
    public void PrepareHeroes()
    {
        if (m_heroList.Count != 0)
        {
            return;
        }

        proto.GS2C_EnterCopy p_enterCopyProto = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
        pdata.PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

        List<Vector3> newPosList = new List<Vector3>();

        CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(p_enterCopyProto.CopyID);
        // Magic copies take their team from the union copy entry with this copy's id: the local
        // player's own heroes are rebuilt from local data matched by LogicID, and other players'
        // heroes come from the server's copy.
        if (t_config.IsMagicCopy())
        {
            pdata.UnionCopyData t_copyData = playerEntry.UnionCopy.Find(delegate(pdata.UnionCopyData u) 
            {
                return u.CopyId == t_config._id;
            });
            foreach (pdata.Hero fhero in t_copyData.FightHeroes)
            {
                GameHero t_hero = null;
                if (fhero.Pid.Equals(playerEntry.Pid))
                {
                    // local player's hero
                    pdata.Hero t_localHero = playerEntry.Heroes.Find(delegate(pdata.Hero hh) 
                    {
                        return (hh.Attrs.BaseAttr.LogicID == fhero.Attrs.BaseAttr.LogicID) ;
                    });
                    t_hero = CreateHero<GameHero>(t_localHero);
                }
                else
                {
                    t_hero = CreateHero<GameHero>(fhero);
                }
                newPosList.Add(t_hero.transform.localPosition);
            }
        }
        else
        {
            // Other copies build each hero whose id is listed in the enter-copy data, looking it
            // up among the local player's heroes.
            foreach (string hid in p_enterCopyProto.Heroes)
            {
                pdata.Hero phero = playerEntry.Heroes.Find(delegate(pdata.Hero h) { return h.Id.Equals(hid); });
                GameHero newHero = CreateHero<GameHero>(phero);
                newPosList.Add(newHero.transform.localPosition);
            }
        }

        foreach (GameHero hero in GetHeroList())
        {
            hero.PrepareSkill(hero.HeroAttr);
        }

        // HP and AP are prepared in a second pass, after every hero has its skills.
        foreach (GameHero hero in GetHeroList())
        {
            hero.PrepareHPAP();
        }

        // The heroes' starting positions, collected above, are rearranged inside
        // HeroesStartRegion.
        CopyScene.SortListPosition<GameHero>(newPosList, GetHeroList(), HeroesStartRegion, false);
    }

    private void UpdateHeroTransRange()
    {
        if (m_guiCopy == null)
        {
            return;
        }
        // Cleared every frame and set again only while a fight hero item is pressed and the button
        // is held, so releasing the press ends the camera lock on the next LateUpdate.
        m_draggingHeroTransState = false;
        if (m_guiCopy.CurrPressFightHeroItem != null && Utils.GetButtonPressed())
        {
            m_draggingHeroTransState = true;

            Vector3 pos = Utils.GetButtonPosition();
            // When the pointer is over the GUI, the tower circles are hidden and the marker is not
            // moved.
            if (GUIWindow.TestGUICamera(pos))
            {
                SetAllTowersTransRangeVisible(false);
                return;
            }

            // Tower and wizard circles appear only for a hero item with fly shoes; the hero
            // transfer marker appears for any pressed item.
            if (m_guiCopy.CurrPressFightHeroItem.HasFlyShoesItem())
            {
                SetAllTowersTransRangeVisible(true);
            }
            SetHeroTransRangeVisible(true);

            if (AbsScene.RayTestTerrain(ref pos))
            {
                // The marker is placed 0.01 above the terrain hit so the flat marker sits on top
                // of the ground surface.
                pos.y += 0.01f;
                m_heroTransRange.transform.localPosition = pos;
            }
        }
    }

    public void SetCrowdMoveDstVisible(bool _visible)
    {
        // SetActive is called only when the state actually changes.
        if (_visible != m_crowdMoveDst.activeSelf)
        {
            m_crowdMoveDst.SetActive(_visible);
        }
    }

    public GameObject GetCrowdMoveDst()
    {
        return m_crowdMoveDst;
    }

    /// <summary>
    /// Ignored while paused. Every living hero gets a path to the destination and loses its aim
    /// target, so they walk instead of chasing; dead heroes are skipped.
    /// </summary>
    public void CrowdMoveTo(Vector3 _dst)
    {
        if (IsPauseState())
        {
            return;
        }

        List<GameHero> t_hero = GetHeroList();
        foreach (var h in t_hero)
        {
            if (h.State != GameEntity.ChaState.Die)
            {
                h.StartFindWayPoint(_dst);
                h.AimTarget = null;
            }
        }
        SetCrowdMoveDstVisible(false);

        CreateMoveTargetPrefab(_dst);
    }

    private void UpdateCrowdMove()
    {
        if (m_guiCopy == null)
        {
            return;
        }

        // Works like the hero transfer marker: while crowd-move is pressed, the destination marker
        // follows the terrain point under the pointer, and it is hidden when the pointer is over
        // the GUI.
        if (m_guiCopy.CrowdMovingPressState && Utils.GetButtonPressed())
        {
            Vector3 pos = Utils.GetButtonPosition();
            if (GUIWindow.TestGUICamera(pos))
            {
                SetCrowdMoveDstVisible(false);
                return;
            }
            SetCrowdMoveDstVisible(true);

            if (AbsScene.RayTestTerrain(ref pos))
            {
                pos.y += 0.01f;
                m_crowdMoveDst.transform.localPosition = pos;
            }
        }
    }

    /// <summary>
    /// The first call only builds the rectangle mesh; each later call casts rays from the four
    /// screen corners with layer mask 512 (layer 9) and copies the hit x and z into the vertices. A
    /// corner whose ray misses keeps its previous position.
    /// </summary>
    private void UpdateCameraMiniMap()
    {
        if (m_miniMapCameraRect == null)
        {
            GameObject obj = new GameObject("MiniMapCameraRect");
            obj.layer = 13;

            m_miniMapCameraRect = obj.AddComponent<MeshFilter>();
            m_miniMapCameraRect.mesh = new Mesh();

            MeshRenderer mr = obj.AddComponent<MeshRenderer>();
            mr.castShadows = false;
            mr.receiveShadows = false;
            Material mat = new Material(Shader.Find("Fade/MobileColorAdditive"));
            mat.SetColor("_Color", new Color(1, 1, 1, 0.3f));
            mat.mainTexture = new Texture2D(1, 1);
            mr.material = mat;

            Vector2[] uvs = new Vector2[4];
            int[] tri = new int[6];
            for (int i = 0; i < 4; i++)
            {
                m_miniMapCameraRectVertices[i] = new Vector3(0, 80, 0);
                m_miniMapCameraCornerPos[i] = Vector2.zero;
                uvs[i] = Vector2.zero;
            }
            // UVs match the corners: 0 is (0,1), 1 is (0,0), 2 is (1,0), 3 is (1,1).
            uvs[0].y = 1; uvs[2].x = 1;
            uvs[3].x = 1; uvs[3].y = 1;

            // Two triangles, (0,3,1) and (3,2,1), cover the quad formed by the four corners.
            tri[0] = 0; tri[1] = 3; tri[2] = 1;
            tri[3] = 3; tri[4] = 2; tri[5] = 1;

            m_miniMapCameraCornerPos[0].y = Screen.height - 1;
            m_miniMapCameraCornerPos[2].x = Screen.width - 1;
            m_miniMapCameraCornerPos[3].x = Screen.width - 1;
            m_miniMapCameraCornerPos[3].y = Screen.height - 1;

            m_miniMapCameraRect.mesh.vertices = m_miniMapCameraRectVertices;
            m_miniMapCameraRect.mesh.uv = uvs;
            m_miniMapCameraRect.mesh.triangles = tri;
        }
        else
        {
            RaycastHit info;
            for (int i = 0; i < 4; i++)
            {
                if (AbsScene.RayTestScene(m_miniMapCameraCornerPos[i], out info, 512))
                {
                    m_miniMapCameraRectVertices[i].x = info.point.x;
                    m_miniMapCameraRectVertices[i].z = info.point.z;
                }
            }
            m_miniMapCameraRect.mesh.vertices = m_miniMapCameraRectVertices;
        }
    }

    private void UpdateHeroMoveIndicator()
    {
        if (m_heroMoveIndicator != null && m_heroMoveIndicator.activeSelf)
        {
            m_heroMoveIndicatorTimer += Time.deltaTime;
            if (m_heroMoveIndicatorTimer > m_heroMoveIndicatorAniLength)
            {
                m_heroMoveIndicatorTimer = 0.0f;
                m_heroMoveIndicator.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Resets the timer and replays the animation from the start with StopAll, so a new move order
    /// restarts the indicator even if it is already showing.
    /// </summary>
    public void CreateMoveTargetPrefab(Vector3 _pos)
    {
        m_heroMoveIndicatorTimer = 0.0f;
        m_heroMoveIndicator.SetActive(true);
        m_heroMoveIndicator.transform.localPosition = _pos;
        m_heroMoveIndicatorAni.Play(PlayMode.StopAll);
    }

    protected override void OnDragImpl(DragGesture gesture)
    {
        // 释放技能圈圈时不允许操作镜头
        if (m_draggingSkillState || m_draggingHeroTransState)
        {
            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            m_moveCameraStart = Camera.main.transform.localPosition;
            m_moveFingerStart = gesture.Position;
        }
        else if (gesture.Phase == ContinuousGesturePhase.Updated)
        {
            // Pan speed grows with camera height, so the ground under the finger moves at about
            // the same rate whatever the zoom.
            float deltaX = DragScaleX * m_moveCameraStart.y;
            float deltaZ = DragScaleY * m_moveCameraStart.y;

            Vector2 fingerDelta = gesture.Position - m_moveFingerStart;
            // The finger offset is subtracted, so the camera moves opposite to the finger and the
            // ground appears to follow it; RestrictCamera then clamps the result.
            Vector3 newCameraPos = m_moveCameraStart - new Vector3(fingerDelta.x * deltaX, 0, fingerDelta.y * deltaZ);
            RestrictCamera(ref newCameraPos);
            Camera.main.transform.position = newCameraPos;
        }
    }

    protected override void OnTapImpl(TapGesture gesture)
    {
        RaycastHit info;

        // Tap handling runs up to three ray passes in priority order: dropped items (not in short
        // copies), then characters, then ground, monsters and castles. The first pass that acts
        // returns.
        if (GUIFightHero.CurrCopyConfig == null || !GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            if (AbsScene.RayTestScene(gesture.Position, out info, 512))    // 道具在MAPS层
            {
                // Compared with sqrMagnitude, so 6.25 means any living item within 2.5 units of
                // the tap point; the first match is picked up by the first hero in the list.
                float distance = 6.25f;
                foreach (GameDropItem dropItem in GetDroppedItemList())
                {
                    Vector3 dir = dropItem.transform.position - info.point;
                    if (dropItem.State != GameEntity.ChaState.Die && dir.sqrMagnitude <= distance)
                    {
                        dropItem.PickItem(this, GetHeroList()[0], true);
                        return;
                    }
                }
            }
        }

        // Mask 1024 is layer 10. Tapping the character that is already selected falls through to
        // the later passes.
        if (AbsScene.RayTestScene(gesture.Position, out info, 1024))
        {
            // Tapping a called character returns without changing the selection, so it neither
            // selects nor issues an order.
            if (m_currSelectCha == null || info.collider.gameObject != m_currSelectCha.gameObject)
            {
                GameCha cha = info.collider.gameObject.GetComponent<GameCha>();
                if (!(cha is GameCallCha))      // 选中召唤角色时不进行选中操作 -> 视为 [TAP] 操作
                {
                    SetSelectCha(cha);
                    m_guiCopy.SelectedFightHeroItem((GameHero)cha, false);
                }
                return;
            }
        }

        // The mask covers layers 9, 11 and 12 (512 + 2048 + 4096 = 6656); the switch then branches
        // on the layer of the collider that was hit.
        int layer = 1 << 9 | 1 << 11 | 1 << 12;
        if (AbsScene.RayTestScene(gesture.Position, out info, layer))
        {
            switch (info.collider.gameObject.layer)
            {
                case 9:     // 地面
                    // In crowd-move mode every living hero moves, and one move sound plays: from
                    // the selected character if it is alive, otherwise from the first living hero.
                    if (m_guiCopy.CrowdMovingState)
                    {
                        CrowdMoveTo(info.point);
                        if (m_currSelectCha != null && m_currSelectCha.State != GameEntity.ChaState.Die)
                        {
                            m_currSelectCha.ChaConfig.PlayMoveSound();
                        }
                        else
                        {
                            foreach (var hero in GetHeroList())
                            {
                                if (hero.State != GameEntity.ChaState.Die)
                                {
                                    hero.ChaConfig.PlayMoveSound();
                                    break;
                                }
                            }
                        }
                    }
                    else if (m_currSelectCha is GameHero)
                    {
                        // Otherwise only a selected hero moves; its active skill and aim target
                        // are cleared so the walk is not overridden.
                        GameHero hero = (GameHero)m_currSelectCha;
                        hero.StartFindWayPoint(info.point);
                        hero.CurrActiveSkill = null;
                        hero.AimTarget = null;
                        hero.ChaConfig.PlayMoveSound();
                        CreateMoveTargetPrefab(info.point);
                    }
                    break;

                case 11:    // 怪物
                    {
                        // Without a selection, a monster tap does nothing; otherwise the selection
                        // chases it, and heroes also keep it as their aim target.
                        if (m_currSelectCha == null)
                        {
                            break;
                        }
                        GameEnemy target = info.collider.gameObject.GetComponent<GameEnemy>();
                        m_currSelectCha.StartChase(target);
                        if (m_currSelectCha is GameHero)
                        {
                            ((GameHero)m_currSelectCha).AimTarget = target;
                        }
                        break;
                    }

                case 12:    // 城堡
                    // Only the enemy castle can be targeted. The active skill is cleared first so
                    // the character does a plain chase.
                    if (m_currSelectCha != null && EnemyCastleObj != null && EnemyCastleObj.gameObject == info.collider.gameObject)
                    {
                        m_currSelectCha.CurrActiveSkill = null;
                        m_currSelectCha.StartChase(EnemyCastleObj);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Builds one tower model under the slot's ModelPos child on layer 15, facing HeroForward, with
    /// a hidden range circle scaled to its AttackRange, and adds it to the tower list that
    /// SetAllTowersTransRangeVisible walks.
    /// </summary>
    private void CreateTower(pdata.CastleTower _tower, GameObject _towerObj)
    {
        // 创建模型
        Transform modelParent = _towerObj.transform.Find("ModelPos");

        MonsterConfig monsterConfig = ConfigBase.GetConfig<MonsterConfig>(_tower.TowerAttr.LogicID);
        GameObject obj = Resources.Load("CharacterPrefab/" + monsterConfig.Shape) as GameObject;
        obj = GameObject.Instantiate(obj) as GameObject;
        obj.layer = 15;
        obj.transform.parent = modelParent;
        obj.transform.localPosition = Vector3.zero;

        GameTower gameTower = obj.AddComponent<GameTower>();
        gameTower.TowerAttr = _tower;
        gameTower.transform.forward = HeroForward;
        gameTower.TowerTransRange = CreateTowerTransObj(gameTower.transform, _tower.TowerAttr.AttackRange);

        m_heroTowerList.Add(gameTower);
    }
        
    /// <summary>
    /// Creates a range circle parented to the given transform, placed at the terrain height at the
    /// parent's position and scaled by the range on x and z only. It starts hidden.
    /// </summary>
    private GameObject CreateTowerTransObj(Transform _parent, float _range)
    {
        GameObject obj = Resources.Load("Common/TowerTransRange") as GameObject;
        obj = GameObject.Instantiate(obj) as GameObject;
        obj.transform.parent = _parent;
        Vector3 pos = _parent.position;
        TestTerrainHeight(ref pos);
        obj.transform.localPosition = new Vector3(0, pos.y, 0);
        obj.transform.localScale = new Vector3(_range, 1.0f, _range);
        obj.SetActive(false);
        return obj;
    }

    public void SetAllTowersTransRangeVisible(bool _visible)
    {
        foreach (GameTower tower in m_heroTowerList)
        {
            tower.TowerTransRange.SetActive(_visible);
        }
        if (HeroWizardObj != null)
        {
            HeroWizardObj.TowerTransRange.SetActive(_visible);
        }
    }

    public void SetHeroTransRangeVisible(bool _visible)
    {
        m_heroTransRange.SetActive(_visible);
    }

    public void RemoveHeroTower(GameTower _tower)
    {
        // Remove returns false for a tower already removed, so each tower counts toward
        // LostTowerNum at most once.
        if (m_heroTowerList.Remove(_tower))
        {
            ++LostTowerNum;
        }
    }

    /// <summary>
    /// Starts wave _wave; an index past the last wave is ignored. Entry i of the wave's Enemies
    /// spawns at start region i, so a wave must not list more entries than there are
    /// EnemyStartRegions.
    /// </summary>
    public void EnemyWaveAttack(int _wave)
    {
        IList<proto.EnemyWave> waveList = m_fightProto.Attackers;
        if (_wave < waveList.Count)
        {
            // One flag per start region for this wave, true while that region's spawn coroutine
            // runs; the array is shared with the coroutines, which clear their own slot.
            bool[] t_waveRushing = new bool[EnemyStartRegions.Length];
            m_enemiesRushing.Add(t_waveRushing);

            IList<proto.EnemyData> list = waveList[_wave].Enemies;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].List.Count > 0)
                {
                    t_waveRushing[i] = true;
                    StartCoroutine(CreateEnemyCoroutine(_wave, i, list[i], t_waveRushing));
                }
            }

            CopyConfig t_copyConfig = GUIFightHero.CurrCopyConfig;
            if (t_copyConfig.note.waveText.Count > 0)
            {
                foreach (var w in t_copyConfig.note.waveText)
                {
                    // A wave text applies to its own wave index, or with idx -1 to the last wave.
                    // With 4 waves, starting wave 3 matches idx 3 or -1. Only the first match is
                    // shown.
                    if (w.idx == _wave
                        || (w.idx == -1 && _wave + 1 == waveList.Count))
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(w.text, UILabel.UIColorType.NothingColor, 3.0f);
                        break;
                    }
                }
            }

            // Set from the most recently started wave, so it becomes true once the last wave has
            // started.
            m_enemiesRushFinalWave = (_wave == waveList.Count - 1);

            if (GUIFightHero.CurrCopyConfig.IsShortCopy())
            {
                PrepareShortCopyHeroesPos(_wave);
            }
        }
    }

    /// <summary>
    /// False while any spawn coroutine of any started wave is still running. Flag arrays are never
    /// removed from the list, so every wave ever started is checked. With no wave started the list
    /// is empty and the result is true.
    /// </summary>
    public bool EnemiesRushOver
    {
        get
        {
            if (m_enemiesRushing != null)
            {
                foreach (var w in m_enemiesRushing)
                {
                    foreach (var t in w)
                    {
                        if (t)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// True only when the last wave has started, every spawn coroutine is done, and no enemy
    /// remains in the list.
    /// </summary>
    public bool EnemiesDeadOver
    {
        get
        {
            return (m_enemiesRushFinalWave && EnemiesRushOver && GetEnemyList().Count == 0);
        }
    }

    /// <summary>
    /// Moves the living team so its average position lands on this wave's ShortCopyPosition. For
    /// example, heroes at (0,0,0) and (2,0,4) average to (1,0,2); a target of (11,0,12) gives a
    /// delta of (10,0,10). A hero whose shifted spot is not walkable goes to the center instead.
    /// </summary>
    private void PrepareShortCopyHeroesPos(int _waveIdx)
    {
        Vector3 oldCenter = Vector3.zero;
        int t_heroHalive = 0;
        foreach (var h in GetHeroList())
        {
            if (h.State != GameEntity.ChaState.Die)
            {
                oldCenter += h.transform.localPosition;
                ++t_heroHalive;
            }
        }
        oldCenter /= t_heroHalive;
        Vector3 newCenter = ShortCopyPosition[_waveIdx].position;
        Vector3 delta = newCenter - oldCenter;
        foreach (var h in GetHeroList())
        {
            if (h.State != GameEntity.ChaState.Die)
            {
                Vector3 pos = h.transform.localPosition + delta;
                if (Singleton<Globals>.Instance.MFindWayPoint.CanMove(pos))
                {
                    h.transform.localPosition = pos;
                }
                else
                {
                    h.transform.localPosition = newCenter;
                }
                h.ReturnDefencePosState = false;
                h.StartIdle();
            }
        }            

        // Called characters get the same offset without the walkability check.
        foreach (var c in GetCallingList())
        {
            if (c.State != GameEntity.ChaState.Die)
            {
                c.transform.localPosition = c.transform.localPosition + delta;
                c.ReturnDefencePosState = false;
                c.StartIdle();
            }
        }
        // The camera shifts by the gap between its current focus point and the new center, clamped
        // by RestrictCamera, so the team stays in view.
        Vector3 focus;
        if (AbsScene.TestCameraFocus(out focus))
        {
            Vector3 newPos = Camera.main.transform.position + (newCenter - focus);
            RestrictCamera(ref newPos);
            Camera.main.transform.position = newPos;
        }
        if (_waveIdx != 0)
        {
            // 第一波结束后，开始让场景淡入直到莫名地到下一波开始
            SceneFadeInOut.Instance.FadeInScene(1.0f);
        }
    }

    /// <summary>
    /// Spawns one start region's enemies spread evenly over ComeOutTime, with no wait after the
    /// last one. For example, 10 seconds and 5 enemies gives 2 seconds between spawns, the last one
    /// at 8 seconds. Pause is checked before each spawn. At the end the region's flag is cleared,
    /// which EnemiesRushOver reads.
    /// </summary>
    private IEnumerator CreateEnemyCoroutine(int _waveIdx, int _comeoutIdx, proto.EnemyData _enemies, bool[] _waveRushing)
    {
        m_guiCopy.StartMiniMapWarning(EnemyStartRegions[_comeoutIdx].GetRandomPos());

        float t_waitTime = _enemies.ComeOutTime / _enemies.List.Count;
        for (int i = 0; i < _enemies.List.Count; i++)
        {
            while (IsPauseState())
            {
                yield return null;
            }
            proto.EnemyAttr attr = _enemies.List[i];
            GameEnemy t_enemy = CreateEnemy(GameDataManager.ConvertServerToClient<pdata.EnemyAttr>(attr), _comeoutIdx);
            t_enemy.Castle = HeroCastleObj;
            // Each spawned enemy is also recorded as discovered; TriggerEnemyWaveStart is told the
            // wave and the enemy's position in the list.
            AddFoundNewEnemy(attr.BaseAttr.LogicID);
            TriggerEnemyWaveStart(_waveIdx, i, null);
            if (i + 1 < _enemies.List.Count)
            {
                yield return new WaitForSeconds(t_waitTime);
            }
        }
        _waveRushing[_comeoutIdx] = false;
    }

    public GUICopy GetGUICopy()
    {
        return m_guiCopy;
    }

    /// <summary>
    /// Only an enemy id not yet in the player's FoundEnemies is added there, to this session's
    /// new-enemy list and to the GUI, so each kind is reported once.
    /// </summary>
    private void AddFoundNewEnemy(int _id)
    {
        pdata.PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        if (playerEntry.FoundEnemies.IndexOf(_id) == -1)
        {
            playerEntry.FoundEnemies.Add(_id);
            m_newEnemiesList.Add(_id);
            m_guiCopy.AddNewEnemyInfo(_id);
        }
    }

    /// <summary>
    /// Fans the drops over the half circle behind the enemy. The backward vector is turned 90
    /// degrees about y, then item i is rotated by 180/(n+1)*(i+1) degrees. With one item the step
    /// is 90, so it faces straight back; with three items the angles are 45, 90 and 135. Every item
    /// starts at the enemy's position on the terrain, and only its facing differs.
    /// </summary>
    public void CreateDropItem(GameEnemy _enemy)
    {
        float deltaXZ = 180.0f / (_enemy.EnemyAttr.DropItemsId.Count + 1);
        Vector3 baseForward = -_enemy.transform.forward;
        baseForward = new Vector3(baseForward.z * -1, baseForward.y, baseForward.x);
        for (int i = 0; i < _enemy.EnemyAttr.DropItemsId.Count; i++)
        {
            GameObject dropItem = Instantiate(Singleton<Globals>.Instance.MEffectManager.CopyDropItemPrefab) as GameObject;
            Vector3 basePos = _enemy.transform.localPosition;
            TestTerrainHeight(ref basePos);
            dropItem.transform.localPosition = basePos;
            dropItem.transform.forward = Quaternion.AngleAxis(deltaXZ * (i + 1), Vector3.up) * baseForward;
            GameDropItem scriptObj = dropItem.AddComponent<GameDropItem>();
            scriptObj.DropItemLogicId = _enemy.EnemyAttr.DropItemsId[i];
            GetDroppedItemList().Add(scriptObj);
        }
    }

    public override void TriggerWinCondition()
    {
        if (m_copyConditionTriggered)
        {
            return;
        }

        // In short copies, victory is automatic once every enemy is dead. If all enemies have
        // spawned but some are alive, a menu lets the player confirm ending the fight through
        // dialog 317.
        if (GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            if (EnemiesDeadOver)
            {
                TriggerSuccConditionImpl();
            }
            else if (EnemiesRushOver)
            {
                m_guiCopy.ShowShortCopyMenu(delegate()
                {
                    GUIDialog.PopupYesNoDialog(317, delegate()
                    {
                        // 确定战斗结束
                        TriggerSuccConditionImpl();
                        m_guiCopy.ShortCopyMenuObj.gameObject.SetActive(false);
                    }, null);
                });
            }
        }
        else
        {
            if (EnemiesDeadOver)
            {
                // With an enemy castle, victory also needs it at zero HP. The EnemyWaveEnd movie
                // triggers either way once all waves are cleared.
                if (EnemyCastleObj != null)
                {
                    if (EnemyCastleObj.CurrHP <= 0.0f)
                    {
                        TriggerSuccConditionImpl();
                    }
                    TriggerMovie("EnemyWaveEnd", null);
                }
                else
                {
                    TriggerSuccConditionImpl();
                }
            }
        }
    }

    private void TriggerSuccConditionImpl()
    {
        if (m_copyConditionTriggered)
        {
            return;
        }
        // The flag is set before the movie starts, so later win or failure calls during the movie
        // are ignored.
        m_copyConditionTriggered = true;

        // 禁止成功后的一系列动作过程中的点击事件操作
        SetEnableFingerTouch(false);
        TriggerMovie("CopySucc", delegate()
        {
            PauseCopyScene();

            // After the success movie, the game pauses and every dropped item left on the ground
            // is picked up by a random hero (the upper bound of Random.Range is exclusive for
            // ints), then a victory result with the elapsed time is sent.
            foreach (GameDropItem item in GetDroppedItemList())
            {
                GameHero hero = GetHeroList()[Random.Range(0, GetHeroList().Count)];
                item.PickItem(this, hero, true);
            }

            Singleton<NetSender>.Instance.RequestEndCopy(proto.EndCopyResult.ECOPY_RESULT_VICTORY, this, m_guiCopy.SpendTime);
        });
    }

    public void TriggerFailedCondition()
    {
        if (m_copyConditionTriggered)
        {
            return;
        }
        m_copyConditionTriggered = true;

        // Pauses at once. In non-short copies, when the camera focus can be found, the camera
        // glides over 3 seconds by the offset between that focus and the hero castle before the
        // failure flow runs.
        PauseCopyScene();

        // 镜头焦点会跳到英雄城堡上 -> 当前副本不需要显示 -> 立刻闪开成功失败面板
        Vector3 focus;
        if (!GUIFightHero.CurrCopyConfig.IsShortCopy() && AbsScene.TestCameraFocus(out focus))
        {
            focus = HeroCastleObj.transform.position - focus;
            focus = Camera.main.transform.position + focus;
            Hashtable args = iTween.Hash("position", focus, "time", 3, "easetype", iTween.EaseType.linear);
            iTween.MoveTo(Camera.main.gameObject, args, null, delegate()
            {
                TriggerFailedImpl();
            });
        }
        else
        {
            TriggerFailedImpl();
        }
    }

    /// <summary>
    /// After the failure movie, a revive is offered while prices remain. Confirming sends a revive
    /// request only when the player has enough gold, and otherwise the menu stays open. Declining
    /// ends the copy as a victory for magic copies past wave 1 and as a loss for all others.
    /// </summary>
    private void TriggerFailedImpl()
    {
        TriggerMovie("CopyFailed", delegate()
        {
            // 所有玩法副本都开放复活机制
            if (m_reviveIdx < m_reviveGold.Length)
            {
                int t_gold = m_reviveGold[m_reviveIdx];

                int t_waveLeft = m_guiCopy.EnemyWaveCount - m_guiCopy.CurrEnemyWave;
                m_guiCopy.ReviveMenuObj.Show(t_gold, t_waveLeft, delegate(GameObject go)
                {
                    if (Singleton<GameDataManager>.Instance.TestHasEnoughGold(t_gold))
                    {
                        Singleton<NetSender>.Instance.Request_C2GS_CopyRevive(m_fightProto.CopyID, m_reviveIdx);
                    }
                },
                delegate(GameObject go)
                {
                    if (CopyConfig.IsMagicCopy(m_fightProto.CopyID) && m_guiCopy.CurrEnemyWave > 1)
                    {
                        Singleton<NetSender>.Instance.RequestEndCopy(proto.EndCopyResult.ECOPY_RESULT_VICTORY, this, m_guiCopy.SpendTime);
                    }
                    else
                    {
                        Singleton<NetSender>.Instance.RequestEndCopy(proto.EndCopyResult.EndCopyResultLose, this, m_guiCopy.SpendTime);
                    }
                    m_guiCopy.ReviveMenuObj.gameObject.SetActive(false);
                });
            }
            else
            {
                Singleton<NetSender>.Instance.RequestEndCopy(proto.EndCopyResult.EndCopyResultLose, this, m_guiCopy.SpendTime);
            }
        });
    }

    public override void GameEnemyStartDie(GameEnemy _cha)
    {
        // Drops are created before the base death handling runs.
        if (_cha.EnemyAttr.DropItemsId.Count != 0)
        {
            CreateDropItem(_cha);
        }

        base.GameEnemyStartDie(_cha);
    }

    public override void GameHeroStartDie(GameHero _hero)
    {
        // Called characters do not clear the selection or show the death prompt (text 314 with the
        // hero's name).
        if (!(_hero is GameCallCha))
        {
            SetSelectCha(null);
            m_guiCopy.SelectedFightHeroItem(null, false);

            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(314, HeroConfig.GetHeroName(_hero.HeroAttr)), 
                UILabel.UIColorType.NothingColor, 3.0f);
        }

        base.GameHeroStartDie(_hero);
    }

    public override void GameHeroOnDead(GameHero _hero)
    {
        // Only short copies fail here, once no hero is left alive; in other copy types this
        // override does nothing.
        if (GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            // 只有全员阵尾才会结束战斗
            foreach (var h in GetHeroList())
            {
                if (h.State != GameEntity.ChaState.Die)
                {
                    return;
                }
            }
            TriggerFailedCondition();
        }
    }

    /// <summary>
    /// Applies a revive granted by the server: it stores the next price index, clears the win/fail
    /// flag so both can fire again, restores the hero castle, revives dead heroes, heals living
    /// ones to full and refills everyone's AP, then resumes the scene.
    /// </summary>
    public void StartAllRevive(proto.GS2C_CopyRevive _protoObj)
    {
        m_reviveIdx = _protoObj.ReviveIdx;

        m_copyConditionTriggered = false;

        HeroCastleObj.CurrHP = HeroCastleObj.Attr.HP;
        HeroCastleObj.State = GameEntity.ChaState.Idle;

        foreach (var hero in m_heroList)
        {
            if (hero.State == GameEntity.ChaState.Die)
            {
                hero.StartRevive();
            }
            else
            {
                hero.CurrHP = hero.ChaAttr.GetMaxHP(false, false);
                hero.StartReviveSkillEffect();
            }

            hero.CurrAP = hero.ChaAttr.GetMaxAP(false);
        }

        m_guiCopy.ReviveMenuObj.gameObject.SetActive(false);

        if (GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            // The wave index is clamped to the last wave. With 3 waves and CurrEnemyWave 3, index
            // 2's DelayTime becomes the new SpendTime.
            int t_currWave = m_guiCopy.CurrEnemyWave;
            if (t_currWave >= m_fightProto.Attackers.Count)
            {
                t_currWave--;
            }
            m_guiCopy.SpendTime = m_fightProto.Attackers[t_currWave].DelayTime;

            // If no enemies remain, the win check runs at once; this happens before
            // ResumeCopyScene.
            if (GetEnemyList().Count == 0)
            {
                TriggerWinCondition();
            }
        }

        ResumeCopyScene();
    }

    /// <summary>
    /// Set by code outside this class; TakeFightSnapshot clears it and polls it once a second to
    /// wait for the next hero hit.
    /// </summary>
    public static bool HeroBeenAttackedForTakeSnapshot = false;

    /// <summary>
    /// Takes three camera snapshots, each 1 to 9 whole seconds after a hero is hit: the first after
    /// the first hit, the second once half the waves are reached, the third once the wave counter
    /// reaches the total. With 5 waves, the halfway point is integer 5/2 = 2.
    /// </summary>
    private IEnumerator TakeFightSnapshot()
    {
        // 防守塔开始创建后准备fbx截屏
        if (GetHeroTowerList().Count > 0)
        {
            // When towers exist, waits 2 seconds before CalcMovePoint runs.
            yield return new WaitForSeconds(2);
        }
        Singleton<Globals>.Instance.MFindWayPoint.CalcMovePoint(null);
        int t_enemyWaveCount = m_fightProto.Attackers.Count;
        HeroBeenAttackedForTakeSnapshot = false;
        while (!HeroBeenAttackedForTakeSnapshot)
        {
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(Random.Range(1, 10));
        Singleton<Globals>.Instance.MEffectManager.TakeFightCameraSnapshot(0);

        int t_waitCount = Mathf.FloorToInt(t_enemyWaveCount / 2);
        while (m_guiCopy.CurrEnemyWave < t_waitCount)
        {
            yield return new WaitForSeconds(1);
        }
        HeroBeenAttackedForTakeSnapshot = false;
        while (!HeroBeenAttackedForTakeSnapshot)
        {
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(Random.Range(1, 10));
        Singleton<Globals>.Instance.MEffectManager.TakeFightCameraSnapshot(1);

        while (m_guiCopy.CurrEnemyWave < t_enemyWaveCount)
        {
            yield return new WaitForSeconds(1);
        }
        HeroBeenAttackedForTakeSnapshot = false;
        while (!HeroBeenAttackedForTakeSnapshot)
        {
            yield return new WaitForSeconds(1);
        }
        yield return new WaitForSeconds(Random.Range(1, 10));
        Singleton<Globals>.Instance.MEffectManager.TakeFightCameraSnapshot(2);
    }

    // 为获取未遇到的怪物信息
    private List<int> m_newEnemiesList = new List<int>();
    public List<int> GetNewEnemiesList()
    {
        return m_newEnemiesList;
    }

    /// <summary>
    /// One bool array per started wave, with one flag per start region; see EnemyWaveAttack and
    /// EnemiesRushOver.
    /// </summary>
    private List<bool[]> m_enemiesRushing = new List<bool[]>();
    private bool m_enemiesRushFinalWave = false;

    /// <summary>
    /// Set by TriggerSuccConditionImpl and TriggerFailedCondition; only StartAllRevive clears it.
    /// </summary>
    private bool m_copyConditionTriggered = false;
    public bool CopyConditionTriggered
    {
        get { return m_copyConditionTriggered; }
    }

    /// <summary>
    /// Set in Awake from the screen size and used only by OnDragImpl.
    /// </summary>
    private float DragScaleX = 0;
    private float DragScaleY = 0;
}
