/*
 * Runs the main world-map scene. On Start it captures the camera pose and links the scene's
 * castles into pre/post chains from CopyConfig. It then marks each castle completed or
 * highlighted, tints the fog by progress, and hides the chest and duel field until certain copies
 * are complete. The camera orbits the world origin: m_cameraPos holds the orbit position,
 * MoveCameraPos(float, float) rotates it and drops any result outside a fixed box, and drag
 * gestures turn screen offsets into angles. Static fields outlive the scene so the camera pose and
 * the last animated copy survive reloads. Taps raycast onto layer 12 and route to chest, union
 * fight, duel or castle handling.
 */
using UnityEngine;
using proto;
using pdata;
using System.Collections.Generic;
using CopyCompleteAttr = pdata.CopyCompleteAttr;
using PlayerEntry = pdata.PlayerEntry;
using UnionListData = proto.UnionListData;
using UnionOccupationData = pdata.UnionOccupationData;

public class MainScene : AbsScene {

    /// <summary>
    /// Per-axis bounds for the camera position; a candidate position with any component outside
    /// them is discarded, not clamped, so the camera simply stays where it was.
    /// </summary>
    static readonly Vector3 CameraMinPosition = new Vector3(-28f, 49f, -101f);
    static readonly Vector3 CameraMaxPosition = new Vector3(33f, 92f, -66f);


    /// <summary>
    /// Indexed by (int)CopyType of a castle's highest completed copy in CreateOneCaslteSign, so
    /// both arrays need an entry for every CopyType value that can occur there.
    /// </summary>
    public GameObject[] CastleIndictor_Path;
    public GameObject[] CastleIndictor_Arrow;


    /// <summary>
    /// Rotation from the direction toward the origin to the camera's authored forward, captured
    /// once in Start and multiplied onto every LookRotation so orbiting keeps the authored tilt.
    /// </summary>
    Quaternion m_cameraForwardOffset;


    /// <summary>
    /// Static, so it stays false for every later load of the scene in the same run, which switches
    /// Start to restoring the saved camera pose.
    /// </summary>
    static bool sm_firstEnterGame = true;

    CastleAttr[] m_castleAttributes;
    
    [HideInInspector]
    public CastleAttr NextFightCastle;


    public ChestAttr ChestCastle;


    public UnionFightAttr UnionFight;


    public DuelFieldAttr DuelField;


    /// <summary>
    /// Copy id whose first-victory sequence has already been shown; because GS2C_EndCopy server
    /// data can still be present on the next scene load, this stops the same sequence from
    /// replaying.
    /// </summary>
    static int sm_formerAnimatedCopyId = -1;


    //记录上次相机的位置
    static Vector3 sm_formerCameraPos;
    /// <summary>
    /// Written on first entry, at the end of a drag and when a first-victory animation finishes;
    /// read back by Start on re-entry.
    /// </summary>
    static Vector3 sm_formerCameraEuler;


    /// <summary>
    /// Orbit degrees per pixel of drag: on a 1280-pixel-wide screen DragScaleX is 22.885 / 1280 ≈
    /// 0.0179, so a full-width drag yaws about 22.9 degrees; computed once in Awake from the screen
    /// size at that moment.
    /// </summary>
    float DragScaleX;
    float DragScaleY;


    public CastleAttr[] GetCastles() {
        return m_castleAttributes;
    }


    public override void Awake() {
        DragScaleX = 22.885f / Screen.width;
        DragScaleY = 13.26f / Screen.height;

        base.Awake();
    }

    public override void Start() {
        base.Start();

        // m_cameraPos and m_cameraForwardOffset must both be set before MoveCameraPos(0, 0), which
        // rebuilds position and rotation from them.
        Transform cameraTransform = Camera.main.transform;
        m_cameraPos = cameraTransform.position;
        m_cameraForwardOffset = Quaternion.FromToRotation(-m_cameraPos.normalized, cameraTransform.forward);
        MoveCameraPos(0f, 0f);

        // Castles must be gathered before SortCastleAttrbute, which links them and builds their
        // signs, possibly moving the camera through MoveCameraFocus.
        m_castleAttributes = GetComponentsInChildren<CastleAttr>();


        SortCastleAttrbute();

        Singleton<Globals>.Instance.MAudioManager.PlayMainLevelBGMusic();

        SetMainSceneFogColor();


        // On re-entry the saved pose overrides whatever focus the castle signs just applied;
        // m_cameraPos keeps the focus value until the next drag starts and re-reads the real
        // position.
        if (!sm_firstEnterGame) {
            Camera.main.transform.position = sm_formerCameraPos;
            Camera.main.transform.eulerAngles = sm_formerCameraEuler;
        }
        else {
            sm_formerCameraPos = Camera.main.transform.position;
            sm_formerCameraEuler = Camera.main.transform.eulerAngles;
        }


        sm_firstEnterGame = false;


        // The chest is only deactivated while copy 3 is incomplete, whereas the duel field is
        // destroyed and nulled until copy 8, which is why RayCastCastleProcess null-checks
        // DuelField but not ChestCastle.
        if(!GameDataManager.Instance.IsCopyCompleted(3)) {
            ChestCastle.DestroyHeaders();
            ChestCastle.gameObject.SetActive(false);
        }


        if(!GameDataManager.Instance.IsCopyCompleted(8)) {
            GameObject.Destroy(DuelField.gameObject);
            DuelField = null;
        }


        //检测背包中红点的quest
        PlayerEntry t_playerEntry = GameDataManager.Instance.GetClientData<PlayerEntry>();
        // Any entry in ExItems starts tutorial step 12.
        if (t_playerEntry.ExItems.Count > 0) {
            GUINewbie.StartTeach(12);
        }


        Singleton<Globals>.Instance.MStart.CheckAppPauseState();

        ConfigEffect();
    }


    void ConfigEffect() {
        // Both flags follow the same low-performance check: on such devices the MobileBloom
        // component on the main camera, if present, is disabled and fog is turned off.
        bool m_isBlurBloomEffect = false;
        bool m_isLightShaford = false;

        if (GameConst.IsLowPerformenceDev) {
            m_isBlurBloomEffect = true;
            m_isLightShaford = true;
        }


        if (m_isBlurBloomEffect) {
            MonoBehaviour t_blurBloomEffect = (MonoBehaviour)Camera.main.GetComponent("MobileBloom");
            if (t_blurBloomEffect != null) {
                t_blurBloomEffect.enabled = false;
            }
        }

        if (m_isLightShaford) {
            RenderSettings.fog = false;
        }
    }


    void SetMainSceneFogColor() {
        // Fog brightness is the fraction of copies won against all configured copies: 15 successes
        // out of 60 configs gives 0.25, a dark grey; more victories brighten it toward white.
        int t_count = 0;
        PlayerEntry t_playerEntry = GameDataManager.Instance.GetClientData<PlayerEntry>();
        foreach (CopyCompleteAttr item in t_playerEntry.CopyList) {
            if(item.CompleteStyle == CopyComplete.result_success) {
                ++t_count;
            }
        }

        int t_configCount = ConfigBase.GetConfigList<CopyConfig>().Count;
        float t_colorFactor = (float)t_count / (float)t_configCount;
        RenderSettings.fogColor = new Color(t_colorFactor, t_colorFactor, t_colorFactor);
    }


    void SortCastleAttrbute() {
        // Resolves each castle's configured pre and post copy ids to castle objects in the scene
        // by linear search; -1 means no link, and an id with no matching castle leaves the link
        // unset.
        foreach (CastleAttr item in m_castleAttributes) {
            CopyConfig t_copyConfig = ConfigBase.GetConfig<CopyConfig>(item.CastleCopyID);

            if(t_copyConfig.pre != -1) {
                foreach (CastleAttr t_item in m_castleAttributes) {
                    if(t_item.CastleCopyID == t_copyConfig.pre) {
                        item.PreCastle = t_item;
                        break;
                    }
                }
            }


            if(t_copyConfig.post != -1) {
                foreach (CastleAttr t_item in m_castleAttributes) {
                    if(t_item.CastleCopyID == t_copyConfig.post) {
                        item.PostCastle = t_item;
                        break;
                    }
                }
            }
        }


        CreateCastleSign();
    }


    public void CreateCastleSign() {
        // Each castle is reset first, so this can be called again to rebuild all signs. A
        // completed castle gets its flag; an uncompleted one whose predecessor is missing or
        // completed is highlighted and focused, so when several qualify the camera ends on the
        // last one processed or on a NextFightCastle set inside CreateOneCaslteSign.
        foreach(CastleAttr item in m_castleAttributes) {
            item.Reset();

            CopyCompleteAttr t_copyCompleteAttr = GameDataManager.Instance.GetCopyCompleteAttr(item.CastleCopyID);
            if(t_copyCompleteAttr != null) {
                CreateOneCaslteSign(item, t_copyCompleteAttr);
            }
            else {
                if(item.PreCastle == null || GameDataManager.Instance.IsCopyCompleted(item.PreCastle.CastleCopyID)) {
                    item.CreateCastleHighLightEffect();
                    MoveCameraFocus(item.transform.position);
                }
            }
        }
    }


    public void SetCastleOccupationInfo(int _copyId, UnionListData _union) {
        // Upserts the occupation record for this copy id, updating the first match or appending a
        // new one, then refreshes every castle.
        PlayerEntry t_player = GameDataManager.Instance.GetClientData<PlayerEntry>();
        UnionOccupationData t_data = t_player.CitiesOccupationUnions.Find(delegate(UnionOccupationData c) {
            return c.CopydId == _copyId;
        });

        if (t_data != null) {
            t_data.State = _union.State;
            t_data.UnionId = _union.UnionId;
            t_data.UnionName = _union.Name;
        }
        else {
            UnionOccupationData t_occupationData = new UnionOccupationData();
            t_occupationData.CopydId = _copyId;
            t_occupationData.UnionName = _union.Name;
            t_occupationData.State = _union.State;
            t_occupationData.UnionId = _union.UnionId;
            t_player.CitiesOccupationUnions.Add(t_occupationData);
        }

        RefreshCastleOccupationInfo();
    }


    public void RemoveCastleOccupationInfo(int _copyId) {
        // Castles are refreshed only when a record was actually removed.
        PlayerEntry t_player = GameDataManager.Instance.GetClientData<PlayerEntry>();
        UnionOccupationData t_data = t_player.CitiesOccupationUnions.Find(delegate(UnionOccupationData c) {
            return c.CopydId == _copyId;
        });

        if (t_data != null) {
            t_player.CitiesOccupationUnions.Remove(t_data);
            RefreshCastleOccupationInfo();
        }
    }


    public void RefreshCastleOccupationInfo() {
        foreach (CastleAttr item in m_castleAttributes) {
            item.RefreshOccupationInfo();
        }
    }


    void CreateOneCaslteSign(CastleAttr castle, CopyCompleteAttr _attr) {
        // Places the completion flag, then handles the two chain shapes: a castle with a successor
        // gets an indicator toward it, and a castle at the end of a chain with a predecessor may
        // trigger the camera move toward the castle with copy id 0.
        castle.CreateCompleteFlag(_attr);

        //设置下一关指引特效
        if(castle.PostCastle != null) {
            bool t_doAnimation = false;
            iTween.EventDelegate t_onAnimateCompleted = null;

            //此处与服务器通讯时会存在时序问题，需要注意
            GS2C_EndCopy t_endCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();
            // The sequence runs only for a first-time victory on a copy this castle contains and
            // only once per copy id; recording the id before anything else stops later sign
            // rebuilds from restarting it.
            if(t_endCopy != null && t_endCopy.Result == EndCopyResult.ECOPY_RESULT_VICTORY
               && t_endCopy.FirstEndCopy && castle.ContainsCopyId(t_endCopy.CopyId)
               && sm_formerAnimatedCopyId != t_endCopy.CopyId) {
                sm_formerAnimatedCopyId = t_endCopy.CopyId;

                t_doAnimation = true;

                GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                t_main.HideWindow();

                // Runs when the indicator animation ends: saves the camera pose for re-entry,
                // plays the new-hero movie first if one is specified, then prepares movie
                // triggers; the main window reappears here only if no "CopyFirstSuccReturn" movie
                // was triggered.
                t_onAnimateCompleted = delegate() {
                    sm_formerCameraPos = Camera.main.transform.position;
                    sm_formerCameraEuler = Camera.main.transform.eulerAngles;

                    iTween.EventDelegate t_movieDele = delegate(){
                        PrepareMovieTriggers(t_endCopy.CopyId);
                        if (!TriggerMovie("CopyFirstSuccReturn", null)) {
                            t_main.ShowWindow();
                        }
                    };

                    if (t_endCopy.NewHeroLogicIdSpecified) {
                        GUISceneMovie.StartMovie(
                                t_endCopy.NewHeroLogicId,
                                delegate() {
                                    t_movieDele();
                                }
                                );
                    }
                    else {
                        t_movieDele();
                    }
                };
            }


            // The copy type of the highest completed copy picks both the indicator prefabs and
            // which of the successor's copy ids counts as the next fight: for copy_daily it is
            // CastleHeroCopyID, for copy_plot CastleCopyID, for any other type CastleIronCopyID.
            int t_curHeighestCopyId = castle.GetHighestCompleteCopyId();
            CopyType t_copyType = GameDataManager.Instance.GetCopyType(t_curHeighestCopyId);
            castle.CreateIndicatorToPostCastle(t_doAnimation, CastleIndictor_Path[(int)t_copyType], CastleIndictor_Arrow[(int)t_copyType], t_onAnimateCompleted);


            int t_nextCopyId;
            switch (t_copyType) {
                case CopyType.copy_plot:
                    t_nextCopyId = castle.PostCastle.CastleCopyID;
                    break;
                case CopyType.copy_daily:
                    t_nextCopyId = castle.PostCastle.CastleHeroCopyID;
                    break;
                default: //CopyType.Iron:
                    t_nextCopyId = castle.PostCastle.CastleIronCopyID;
                    break;
            }
            // NextFightCastle is set only while that next copy is still incomplete, so once it is
            // beaten it keeps whatever value it already had.
            if (!GameDataManager.Instance.IsCopyCompleted(t_nextCopyId)) {
                NextFightCastle = castle.PostCastle;

                //在动画未播放时就设置镜头
                if (!t_doAnimation) {
                    NextFightCastle.CreateCastleHighLightEffect();
                    MoveCameraFocus(NextFightCastle.transform.position);
                }
            }
        }
        else if (castle.PreCastle != null) {
            //特殊处理invasion copy1的撤离，就占用区外的其他城堡指示另一个城堡
            GS2C_EndCopy t_endCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();
            // Same once-per-copy first-victory gate as above, here for a castle with no successor.
            if (t_endCopy != null && t_endCopy.Result == EndCopyResult.ECOPY_RESULT_VICTORY
               && t_endCopy.FirstEndCopy
               && castle.ContainsCopyId(t_endCopy.CopyId)
               && sm_formerAnimatedCopyId != t_endCopy.CopyId) {

                sm_formerAnimatedCopyId = t_endCopy.CopyId;


                //找到拥有copy1的城堡，将主相机定位过去，再创建箭头指示; 此处_t2与_t都可以为castle
                #region 寻找城堡
                foreach (CastleAttr _t2 in m_castleAttributes) {
                    CastleAttr _t = _t2;
                    if (_t.CastleCopyID == 0) {
                        GUIMain t_guiMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                        t_guiMain.HideWindow();

                        castle.MoveCameraToCastle(true, _t, null, null, delegate() {
                            t_guiMain.ShowWindow();
                            t_guiMain.CopyMenuObj.SetCopyMenuVisible(_t, false);
                        });

                        break;
                    }
                } 
                #endregion
            }
        }
    }


    public Vector3 MoveCameraFocus(Vector3 _focusPos) {
        // The first call re-applies the current orbit position so that TestCameraFocus measures
        // from it; the camera is then translated by the gap between that focus point and the
        // target. If the shifted position falls outside the bounds, the camera does not move, yet
        // the shifted value is still stored and returned; if TestCameraFocus fails, the current
        // m_cameraPos is returned.
        MoveCameraPos(0f, 0f);
        Vector3 t_cameraFocus;
        if (TestCameraFocus(out t_cameraFocus)) {
            Vector3 t_offset = _focusPos - t_cameraFocus;
            m_cameraPos = Camera.main.transform.position + t_offset;
            MoveCameraPos(0f, 0f);
        }

        return m_cameraPos;
    }


    Vector3 m_cameraPos = Vector3.zero;

    public void MoveCameraPos(Vector3 _pos) {
        // Sets the orbit position directly; it is applied only if it lies inside the camera
        // bounds.
        m_cameraPos = _pos;
        MoveCameraPos(0f, 0f);
    }


    //将相机围绕原点转一定角度
    void MoveCameraPos(float _x, float _y) {
        // _x yaws by that many degrees around world up and _y pitches around the horizontal axis
        // perpendicular to the position, both about the origin, so distance from the origin is
        // kept. Example: m_cameraPos (0, 60, -80) with _x = 10 becomes about (-13.9, 60, -78.8),
        // which is inside the bounds and is applied.
        Vector3 t_newPos;
        if (_x != 0f) {
            t_newPos = Quaternion.AngleAxis(_x, Vector3.up) * m_cameraPos;
        }
        else {
            t_newPos = m_cameraPos;
        }


        if (_y != 0f) {
            t_newPos = Quaternion.AngleAxis(_y, Vector3.Cross(t_newPos, Vector3.up)) * t_newPos;
        }


        if (t_newPos.x < CameraMinPosition.x || t_newPos.x > CameraMaxPosition.x) {
            return;
        }
        if (t_newPos.y < CameraMinPosition.y || t_newPos.y > CameraMaxPosition.y) {
            return;
        }
        if (t_newPos.z < CameraMinPosition.z || t_newPos.z > CameraMaxPosition.z) {
            return;
        }


        Camera.main.transform.position = t_newPos;

        // The camera is aimed at the origin first, then the stored forward offset restores its
        // authored tilt.
        Vector3 t_forward = -t_newPos.normalized;
        Vector3 t_right = Vector3.up - t_forward;
        Camera.main.transform.rotation = Quaternion.LookRotation(t_forward, t_right) * m_cameraForwardOffset;
    }


    protected override void OnDragImpl(DragGesture gesture) {
        // Started records both the camera position and the finger position; each Updated rotates
        // from that start position by the total finger offset rather than by the offset since the
        // last frame, so rejected frames leave the last accepted pose. Screen y is negated so that
        // dragging up pitches the camera the opposite way.
        if (gesture.Phase == ContinuousGesturePhase.Started) {
            m_cameraPos = Camera.main.transform.position;
            m_fingerDownPosition = gesture.Position;
        }
        else if (gesture.Phase == ContinuousGesturePhase.Updated) {
            Vector2 t_fingerMoveOffset = gesture.Position - m_fingerDownPosition;
            MoveCameraPos(t_fingerMoveOffset.x * this.DragScaleX, -t_fingerMoveOffset.y * this.DragScaleY);
        }
        else if(gesture.Phase == ContinuousGesturePhase.Ended) {
            // Re-syncs the orbit position with the camera and saves the pose for the next scene
            // entry.
            m_cameraPos = Camera.main.transform.position;

            sm_formerCameraPos = Camera.main.transform.position;
            sm_formerCameraEuler = Camera.main.transform.eulerAngles;
        }
    }


    Vector2 m_fingerDownPosition = Vector2.zero;


    protected override void OnTapImpl(TapGesture gesture) {
        RayCastCastleProcess(new Vector3(gesture.Position.x, gesture.Position.y, 0f), true);

    }


    /// <summary>
    /// Only colliders on layer 12 within 1000 units are hit. A castle is returned only when it is
    /// enterable, completed and has no honor to collect; uncompleted castles open the fight window
    /// with their config, and non-enterable castles get a punch-scale shake. Every other outcome
    /// returns null.
    /// </summary>
    public CastleAttr RayCastCastleProcess(Vector3 _screenPos, bool _popupEnterCity) {
        RaycastHit t_hitInfo;
        Ray t_ray = Camera.main.ScreenPointToRay(_screenPos);
        if (Physics.Raycast(t_ray, out t_hitInfo, 1000, 1 << 12)) {
            if (t_hitInfo.collider.gameObject == ChestCastle.gameObject) {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIChest>(null);
            }
            else if(t_hitInfo.collider.gameObject == UnionFight.gameObject) {
                PlayerEntry t_playerEntry = GameDataManager.Instance.GetClientData<PlayerEntry>();
                // A player with no union gets prompt 6119 for 3 seconds and no request is sent.
                if(string.IsNullOrEmpty(t_playerEntry.UnionId)) {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6119, UILabel.UIColorType.NothingColor, 3f);
                    return null;
                }

                NetSender.Instance.Request_C2GS_UnionFightPanel();
            }
            else if(DuelField != null && t_hitInfo.collider.gameObject == DuelField.gameObject) {
                NetSender.Instance.Request_C2GS_ListDuel(0, false);
            }
            else {
                CastleAttr t_castleAttr = t_hitInfo.collider.gameObject.GetComponent<CastleAttr>();
                if (t_castleAttr != null) {
                    if (t_castleAttr.EnableEnter) {
                        if (GameDataManager.Instance.IsCopyCompleted(t_castleAttr.CastleCopyID)) {
                            if (t_castleAttr.GuardHeader != null && t_castleAttr.GuardHeader.CanCollectHonor()) {
                                t_castleAttr.GuardHeader.CollectHonor();
                                return null;
                            }


                            if (_popupEnterCity) {
                                GUIMain t_mainWindow = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                                t_mainWindow.CopyMenuObj.SetCopyMenuVisible(t_castleAttr, false);
                            }
                            return t_castleAttr;
                        }
                        else {
                            GUIFightHero.CurrCopyConfig = ConfigBase.GetConfig<CopyConfig>(t_castleAttr.CastleCopyID);
                            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIFightHero>(null);
                        }
                    }
                    else {
                        iTween.PunchScale(t_hitInfo.collider.gameObject, Vector3.one * 0.5f, 1f);
                    }
                }
            }
        }

        return null;
    }


    /// <summary>
    /// Pinch gestures are ignored in this scene.
    /// </summary>
    protected override void OnPinchImpl(PinchGesture gesture) {

    }


    public override void OnDestroy() {
        base.OnDestroy();

        // Background music is stopped after the base scene cleanup.
        Singleton<Globals>.Instance.MAudioManager.StopBGMusic();
    }
}
