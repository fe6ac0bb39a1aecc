/*
 * Drives the in-battle HUD for a copy, using the GS2C_EnterCopy data cached by GameDataManager.
 * Awake wires the buttons and sizes the widgets from that data, then Update runs, each frame, the
 * wave timer, castle health, elapsed or remaining time, minimap presses, crowd-move button
 * placement and hero header reordering. The wave state is shared by UpdateEnemyRush, NextWave and
 * the next-wave button: m_enemyWave, m_nextWaveTimer and m_rushHoldState. Short copies swap the
 * wave countdown for a per-wave time budget in SpendTime, and ShowShortCopyMenu advances their
 * waves and collects the dropped items. Item pickups, minimap markers and header moves are
 * animated through iTween and coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using proto;
using System;

public class GUICopy : GUIFight
{
    /// <summary>
    /// Toggled by the crowd-move button, but only while CanCrowdFreeMove allows it;
    /// RefreshCrowdMoveFrame shows its value on the frame and the button sprite.
    /// </summary>
    [HideInInspector]
    public bool CrowdMovingState = true;
    /// <summary>
    /// True between the press and the release of the crowd-move button; the release is what orders
    /// the crowd to move.
    /// </summary>
    [HideInInspector]
    public bool CrowdMovingPressState;
    /// <summary>
    /// One-shot flag, so UpdateCrowdMoveBtnReset places the crowd-move button only once after the
    /// hero items exist.
    /// </summary>
    bool m_crowdMoveBtnReset;
    FlashLogic m_crowdMoveLockFlash = new FlashLogic(0.2f, 0.0f, 1.0f, 2, true);

    FlashLogic m_newEnemyInfoBtnFlash = new FlashLogic(0.5f, 0.5f, 1.0f, 0, true);

    /// <summary>
    /// Enemy ids waiting to be shown, oldest first. The info button is visible only while this
    /// queue holds entries: AddNewEnemyInfo shows it and the click that empties the queue hides it.
    /// </summary>
    Queue<int> m_newEnemyInfoShowList = new Queue<int>();

    public GUICopyReviveMenu ReviveMenuObj;

    public GUIShortCopyMenu ShortCopyMenuObj;

    public UIButton PauseMenuContinueBtn;

    public UIButton PauseMenuRestartCopyBtn;

    public UIButton PauseMenuReturnMainBtn;

    public NextWaveButton NextEnemyWaveBtn;
    public UISlider CastleBlood;
    public UILabel EnemyWaveText;
    public UILabel RewardRatioText;
    public UISprite RewardRatioPic;
    public UIButton CrowdMoveBtn;
    public UISprite CrowdMoveBtnBg;
    public UISprite CrowdMoveLock;
    public UISprite CrowdMoveLockFrame;
    public UISprite PickedChestPic;
    public UILabel PickedChestText;

    /// <summary>
    /// Offset in screen pixels between minimap-camera coordinates and positions local to MiniMap.
    /// The press mapping adds it and the icon and warning placement subtracts it, so the two
    /// mappings are inverses.
    /// </summary>
    const float MiniMapTextureSize = 128f;
    public MiniMapWarning MiniMapWarningPrefab;
    public GameObject PickItemMiniMapIcon;
    public PackageItemSlot PickItemMovingPrefab;
    public Transform MiniMap;
    public GameObject MiniMapBg;

    public UIButton NewEnemyInfoBtn;

    /// <summary>
    /// True while counting down a wave's HoldTime with the next-wave button hidden. False while
    /// counting down its DelayTime with the button visible.
    /// </summary>
    bool m_rushHoldState = true;
    /// <summary>
    /// Remaining time of the current phase. A value of -1 stops the countdown, either because every
    /// wave has been launched or because the wave's HoldTime is -1.
    /// </summary>
    float m_nextWaveTimer;
    /// <summary>
    /// Full DelayTime of the current countdown, kept so the button slider can show the fraction
    /// that has passed.
    /// </summary>
    float m_nextWaveTime;
    int m_enemyWave;
    int m_enemyWaveCount;
    GS2C_EnterCopy m_fightProto;

    FlashLogic m_spendTimeFlashLogic = new FlashLogic(0.2f, 0.5f, 1.0f, 0, true);
    public UISprite ModePic;
    FlashLogic m_chestModePicFlash;
    public UILabel SpendTimeLabel;
    /// <summary>
    /// Last whole second written to SpendTimeLabel, so the label text is rebuilt only when the
    /// second changes.
    /// </summary>
    int m_spendTimeSecond;
    /// <summary>
    /// Set by the first NextWave; the time label stays frozen until then.
    /// </summary>
    bool m_enemiesHasAttacked;
    /// <summary>
    /// Makes sure the low-time prompt pops up once each time the remaining short-copy time drops
    /// below the prompt threshold.
    /// </summary>
    bool m_spendTimePrompt;

    /// <summary>
    /// Accumulates frame time and is never reset, so after the first 0.5 s the header check runs
    /// every frame while no reorder animation is pending.
    /// </summary>
    float m_sortHeroesHeaderTimer;
    /// <summary>
    /// Hero items sorted each check by their character's x position. Index i in this list, in
    /// m_xPosGameHeroes1 and in m_heroesHeaderPos refers to the same header slot.
    /// </summary>
    List<FightHeroItem> m_xPosGameHeroes = new List<FightHeroItem>();
    /// <summary>
    /// Slot order from the previous check, compared against the fresh sort to detect swaps.
    /// </summary>
    List<FightHeroItem> m_xPosGameHeroes1 = new List<FightHeroItem>();
    /// <summary>
    /// The same hero items ordered by character depth (z), used to pick each header's vertical
    /// offset.
    /// </summary>
    List<FightHeroItem> m_yPosGameHeroes = new List<FightHeroItem>();
    /// <summary>
    /// Header target position for each slot, indexed like m_xPosGameHeroes.
    /// </summary>
    List<Vector3> m_heroesHeaderPos = new List<Vector3>();
    /// <summary>
    /// Pending header moves. While it is non-empty the sorting check is skipped; SortHeader empties
    /// it when it finishes.
    /// </summary>
    List<SortHeroHeaderData> m_heroesSortList = new List<SortHeroHeaderData>();

    /// <summary>
    /// Pairs a hero item with the slot position its header should slide to.
    /// </summary>
    class SortHeroHeaderData
    {
        public FightHeroItem h;
        public Vector3 p;

        public SortHeroHeaderData(FightHeroItem _hero, Vector3 _pos)
        {
            h = _hero;
            p = _pos;
        }
    }

    /// <summary>
    /// Creates the mode-icon flash on the first call and only re-enables it afterwards, so repeated
    /// calls never stack widgets onto it.
    /// </summary>
    public void EnableChestModePicFlash()
    {
        if (m_chestModePicFlash== null)
        {
            m_chestModePicFlash = new FlashLogic(0.2f, 0.2f, 1.0f, 2, true);
            m_chestModePicFlash.AddFlashWidget(ModePic);
        }
        m_chestModePicFlash.EnableFlash = true;
    }

    public int CurrEnemyWave
    {
        get
        {
            return m_enemyWave;
        }
    }

    public int EnemyWaveCount
    {
        get
        {
            return m_enemyWaveCount;
        }
    }

    /// <summary>
    /// Counts down the per-wave budget in short copies and counts elapsed time up in other copies;
    /// NextWave resets it for short copies.
    /// </summary>
    public float SpendTime
    {
        set;
        get;
    }

    /// <summary>
    /// Calls the base setup first, then reads the cached enter-copy data. The reads of Attackers[0]
    /// mean the copy needs at least one enemy wave.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // Every plain button goes through the one BtnEvent, which tells them apart by comparing
        // game objects.
        UIEventListener.Get(NextEnemyWaveBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(NewEnemyInfoBtn.gameObject).onClick = BtnEvent;

        UIEventListener.Get(PauseMenuContinueBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(PauseMenuRestartCopyBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(PauseMenuReturnMainBtn.gameObject).onClick = BtnEvent;

        // The crowd-move button needs both handlers: press and release drive the move order, while
        // a click toggles the mode.
        UIEventListener.Get(CrowdMoveBtn.gameObject).onPress = CrowdMovePressedEvent;
        UIEventListener.Get(CrowdMoveBtn.gameObject).onClick = CrowdMoveClickedEvent;

        PickItemMiniMapIcon.SetActive(false);
        ReviveMenuObj.gameObject.SetActive(false);
        ShortCopyMenuObj.gameObject.SetActive(false);

        // m_enemyWave starts at 0 and stands for both the next wave index and the count of waves
        // already launched, so the text starts at "0/N".
        m_fightProto = Singleton<GameDataManager>.Instance.GetServerData<GS2C_EnterCopy>();
        m_enemyWaveCount = m_fightProto.Attackers.Count;
        m_enemyWave = 0; 
        RefreshEnemyWaveText();
        
        GUIFightHero.CurrCopyConfig = ConfigBase.GetConfig<CopyConfig>(m_fightProto.CopyID);
        ModePic.spriteName = GUIManager.GetModeIconSpriteName(m_fightProto.CopyID);

        IList<EnemyWave> t_attackers = m_fightProto.Attackers;
        // Starts in the hold phase with the first wave's HoldTime; UpdateEnemyRush switches to the
        // DelayTime countdown when it runs out.
        m_nextWaveTimer = t_attackers[m_enemyWave].HoldTime;
        m_rushHoldState = true;

        m_spendTimeFlashLogic.AddFlashWidget(SpendTimeLabel);
        m_spendTimeFlashLogic.SetEnableScale(SpendTimeLabel.transform, 1f, 1.5f, true);

        m_newEnemyInfoBtnFlash.AddFlashWidget(NewEnemyInfoBtn.GetComponentsInChildren<UIWidget>());
        NewEnemyInfoBtn.gameObject.SetActive(false);

        InitMiniBg();


        // Short copies have no castle to defend. Hiding CastleBlood here also turns
        // UpdateCastleBlood off, because that method checks activeSelf.
        if (GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            NextEnemyWaveBtn.ShortCopyState = true;
            CastleBlood.gameObject.SetActive(false);
        }
        else
        {
            NextEnemyWaveBtn.SetVisible(true, true);
            GUIManager.SetText(NextEnemyWaveBtn, LocalText.GetString(300));
        }

        m_crowdMoveLockFlash.AddFlashWidget(CrowdMoveLock);
        // The lock icon is visible exactly when free crowd movement is not yet allowed for this
        // copy.
        CrowdMoveLock.gameObject.SetActive(!CanCrowdFreeMove());

        GS2C_EnterCopy t_serverData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_EnterCopy>();
        Vector3 t_heroBgScale = CrowdMoveLockFrame.transform.localScale;
        // Widens the frame by 116 units per hero plus a 30 unit margin, for example 4 heroes give
        // 4*116+30 = 494.
        t_heroBgScale.x = t_serverData.Heroes.Count * 116 + 30;
        CrowdMoveLockFrame.transform.localScale = t_heroBgScale;
        RefreshCrowdMoveFrame();

        // The ratio label is shown only for a bonus above 1, for example "x2". Ratios of 1 or less
        // hide both the text and its icon.
        if (m_fightProto.RewardRatio > 1)
        {
            RewardRatioText.text = "x"+m_fightProto.RewardRatio;
        }
        else
        {
            RewardRatioPic.gameObject.SetActive(false);
            RewardRatioText.gameObject.SetActive(false);
        }
    }

    void RefreshEnemyWaveText()
    {
        EnemyWaveText.text = m_enemyWave.ToString()+"/"+m_enemyWaveCount;
    }

    /// <summary>
    /// Uses a texture named after the copy's loadLevel from Resources/MiniMapBG. When no texture is
    /// found, the minimap keeps its existing material.
    /// </summary>
    void InitMiniBg()
    {
        GS2C_EnterCopy t_serverData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_EnterCopy>();
        if (t_serverData != null)
        {
            CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(t_serverData.CopyID);
                
            Texture2D t_tex = (Texture2D)Resources.Load("MiniMapBG/"+t_config.loadLevel);
            if (t_tex != null)
            {
                // Builds a new material on each call so the scene-specific texture is not written
                // onto a material shared with other renderers.
                Material t_mat = new Material(Shader.Find("Mobile/Particles/VertexLit Blended"));
                t_mat.mainTexture = t_tex;
                MeshRenderer t_mr = MiniMapBg.GetComponentInChildren<MeshRenderer>();
                t_mr.material = t_mat;
            }
        }
    }

    /// <summary>
    /// Plays a pickup animation only. The slot starts at scale zero at the drop item's screen spot,
    /// or at the hero's when no drop item is given, then grows for 1 s, then flies to
    /// PickedChestPic while shrinking for 1.2 s, and is destroyed at the end.
    /// </summary>
    public void PickItem(int _itemLogicId, GameHero _hero, GameDropItem _dropItem = null)
    {
        PackageItemSlot t_itemSlot = (PackageItemSlot)Instantiate(PickItemMovingPrefab);
        t_itemSlot.gameObject.SetActive(true);
        t_itemSlot.GetComponent<BoxCollider>().enabled = false;
        t_itemSlot.transform.parent = Singleton<Globals>.Instance.MGUIManager.MOverlayPanel.transform;
        t_itemSlot.transform.localScale = Vector3.zero;
        if (_dropItem != null)
        {
            t_itemSlot.transform.localPosition = GUIManager.WorldToGUIPoint(_dropItem.transform.position, UICamera);
        }
        else
        {
            t_itemSlot.transform.localPosition = GUIManager.WorldToGUIPoint(_hero.transform.position, UICamera);
        }

        // Minimal item data, level 1 and one in the stack, just enough for the slot to draw the
        // item's icon.
        pdata.ItemAttr t_itemAttr = new pdata.ItemAttr();
        t_itemAttr.LogicID = _itemLogicId;
        t_itemAttr.Level = 1;
        t_itemAttr.OverlayNum = 1;
        t_itemSlot.ItemData = t_itemAttr;

        // Converts the chest icon's screen position with the header panel's camera into local
        // coordinates, which the move below uses with islocal set.
        Camera t_camera = Utils.FindParentCamera(Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform);
        Vector3 t_moveTo = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(PickedChestPic), t_camera);

        iTween.ScaleTo(t_itemSlot.gameObject, iTween.Hash("time", 1, "scale", Vector3.one), null, new iTween.EventDelegate(delegate()
                                {
                                    iTween.MoveTo(t_itemSlot.gameObject, iTween.Hash("time", 1, "position", t_moveTo, "islocal", true), null, null);
                                    iTween.ScaleTo(t_itemSlot.gameObject, Vector3.zero, 1.2f, null, new iTween.EventDelegate(delegate ()
                                        {
                                            // The counter is read from the picked list only when
                                            // the animation ends, so callers that add to the list
                                            // right after PickItem, as AutoPickItems does, are
                                            // counted.
                                            GUIManager.ScaleSpriteAnimation(PickedChestPic, 1.3f, 0.7f, null);
                                            FightScene t_fs = AbsScene.GetInstance<FightScene>();
                                            if (t_fs != null)
                                            {
                                                PickedChestText.text = "x"+t_fs.GetPickedItemList().Count;
                                            }
                                            Destroy(t_itemSlot.gameObject);
                                        }));
                                }));
    }

    /// <summary>
    /// Maps a world position through the minimap camera into MiniMap's parent space by subtracting
    /// MiniMapTextureSize, the inverse of UpdateMiniMapPress. The icon is returned to the caller,
    /// who owns it and must remove it.
    /// </summary>
    public GameObject CreateItemPickIcon(Vector3 _worldPosition)
    {
        FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
        Vector3 t_pos = t_fightScene.MiniMapCamera.WorldToScreenPoint(_worldPosition);
        t_pos.z = 1f;
        t_pos.x -= MiniMapTextureSize;
        t_pos.y -= MiniMapTextureSize;

        GameObject t_itemIcon = (GameObject)Instantiate(PickItemMiniMapIcon);
        t_itemIcon.SetActive(true);
        t_itemIcon.transform.parent = MiniMap.parent;
        t_itemIcon.transform.localScale = Vector3.one;
        t_itemIcon.transform.localPosition = MiniMap.transform.localPosition + t_pos;
        return t_itemIcon;
    }

    /// <summary>
    /// The info-button and lock flashes keep animating while paused. Everything after the pause
    /// check, the timers included, stands still.
    /// </summary>
    public override void Update()
    {
        base.Update();

        m_newEnemyInfoBtnFlash.Update();
        m_crowdMoveLockFlash.Update();

        if (CopyScene.IsPauseState())
        {
            return;
        }

        if (m_chestModePicFlash != null)
        {
            m_chestModePicFlash.Update();
        }
        
        UpdateCastleBlood();
        UpdateSpendTimeLable();
        UpdateEnemyRush();
        UpdateMiniMapPress();
        UpdateCrowdMoveBtnReset();
        UpdateHeroHeaderSorting();
    }

    /// <summary>
    /// Runs once after m_initHeroItem is set. It finds the last active hero item that has an
    /// inactive one after it, for example items 0 to 2 active out of 5 gives index 2, and falls
    /// back to the last item when none qualifies.
    /// </summary>
    void UpdateCrowdMoveBtnReset()
    {
        if (m_initHeroItem && m_crowdMoveBtnReset == false)
        {
            m_crowdMoveBtnReset = true;
            int t_maxId = FightHeroItems.Length - 1;
            for (int i = 0; i < FightHeroItems.Length - 1 ; i++ )
            {
                if (FightHeroItems[i].gameObject.activeSelf == true && FightHeroItems[i + 1].gameObject.activeSelf == false)
                {
                    t_maxId = i;
                }
            }
            FightHeroItem t_fh = FightHeroItems[t_maxId];
            Vector3 t_endPos = t_fh.transform.parent.localPosition + t_fh.transform.localPosition;
            // Puts the button just to the right of that item, at its centre plus half its
            // background width plus half the button's width.
            t_endPos.x += t_fh.BgSprite.transform.localScale.x * 0.5f + GUIManager.GetSize(CrowdMoveBtn).x * 0.5f;
            CrowdMoveBtn.ResetPos(t_endPos);
        }
    }

    void UpdateCastleBlood()
    {
        if (!CastleBlood.gameObject.activeSelf)
        {
            return;
        }

        FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
        if (t_fightScene != null && t_fightScene.HeroCastleObj != null)
        {
            CastleBlood.sliderValue = t_fightScene.HeroCastleObj.GetBloodPercent();
        }
    }

    /// <summary>
    /// Stops updating once the copy's end condition has been triggered, so the shown time stays at
    /// its final value.
    /// </summary>
    void UpdateSpendTimeLable()
    {
        if (m_enemiesHasAttacked)//已经出怪了
        {
            FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
            if (t_fightScene != null && t_fightScene.CopyConditionTriggered == true)
            {
                return;
            }

            if (GUIFightHero.CurrCopyConfig.IsShortCopy())
            {
                m_spendTimeFlashLogic.Update();
                // In short copies SpendTime is a countdown. Reaching zero clamps it and triggers
                // the failure condition once.
                SpendTime -= Time.deltaTime;
                if (SpendTime < 0)
                {
                    SpendTime = 0;
                    t_fightScene.TriggerFailedCondition();
                    return;
                }
                else if (SpendTime < 20f)
                {
                    if (!m_spendTimeFlashLogic.EnableFlash)
                    {
                        m_spendTimeFlashLogic.EnableFlash = true;
                        SpendTimeLabel.ColorType = UILabel.UIColorType.NewColor8H;
                    }

                    float t_promptTime = 15f;
                    // The 15 s prompt is shown once per dip below the threshold, and
                    // m_spendTimePrompt is cleared again only after the time climbs back above 20
                    // s.
                    if (SpendTime < t_promptTime && m_spendTimePrompt == false)
                    {
                        m_spendTimePrompt = true;
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(316, new object[] { t_promptTime }), UILabel.UIColorType.NothingColor, 3);
                    }
                }
                else
                {
                    if (m_spendTimeFlashLogic.EnableFlash)
                    {
                        SpendTimeLabel.ColorType = UILabel.UIColorType.NewColorWhite;
                        m_spendTimeFlashLogic.EnableFlash = false;
                    }
                    m_spendTimePrompt = false;
                }
            }
            else
            {
                SpendTime += Time.deltaTime;
            }
            // Floors to whole seconds, for example 83.7 s gives 83, which is shown as "01:23" and
            // rebuilt only when the second changes.
            int t_wholeSecond = Mathf.FloorToInt(SpendTime);
            if (m_spendTimeSecond != t_wholeSecond)
            {
                m_spendTimeSecond = t_wholeSecond;
                SpendTimeLabel.text = Utils.TimeStampFormat(t_wholeSecond, "mm:ss", false);
            }
        }
    }

    /// <summary>
    /// Lets a press on the minimap recenter the main camera. It is skipped in short copies and
    /// while the fight scene reports a drag.
    /// </summary>
    void UpdateMiniMapPress()
    {
        if (GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            return;
        }

        if (Utils.GetButtonPressed())
        {
            FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
            if (t_fightScene == null || t_fightScene.IsDraggingState())
            {
                return;
            }
            
            Vector3 t_mapPressPos = Utils.GetButtonPosition();
            Ray t_ray = UICamera.ScreenPointToRay(t_mapPressPos);
            RaycastHit t_hitInfo;
            // The GUI-layer hit test makes sure the press landed on MiniMap itself and not on a
            // widget over it.
            if (Physics.Raycast(t_ray, out t_hitInfo, 1000.0f, 1 << (int)GameLayer.GUI))
            {
                if (t_hitInfo.collider.gameObject != MiniMap.gameObject)
                {
                    return;
                }
                // Turns the press into an offset from MiniMap's screen position, then adds
                // MiniMapTextureSize so the point can be cast from the minimap camera.
                t_mapPressPos -= UICamera.WorldToScreenPoint(MiniMap.transform.position);
                t_mapPressPos.x += MiniMapTextureSize;
                t_mapPressPos.y += MiniMapTextureSize;
                t_mapPressPos.z = 1f;
                
                t_ray = t_fightScene.MiniMapCamera.ScreenPointToRay(t_mapPressPos);

                if (Physics.Raycast(t_ray, out t_hitInfo, 1000.0f, 1 << (int)GameLayer.Ground))
                {
                    Vector3 t_focusPos;
                    if (AbsScene.TestCameraFocus(out t_focusPos))
                    {
                        // Moves the camera by the gap between the ground point under the press and
                        // the current focus point, then clamps it with RestrictCamera before
                        // applying it.
                        Vector3 t_dstOffset = t_hitInfo.point - t_focusPos;
                        t_mapPressPos = Camera.main.transform.localPosition + t_dstOffset;
                        
                        t_fightScene.RestrictCamera(ref t_mapPressPos);
                        
                        Camera.main.transform.localPosition = t_mapPressPos;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A two-phase wave timer. The hold phase waits for HoldTime with the button hidden, then the
    /// delay phase shows the button and launches the wave itself when DelayTime runs out.
    /// </summary>
    void UpdateEnemyRush()
    {
        if (m_rushHoldState)
        {
            // -1 is the stop value set after the last wave, or taken from a HoldTime of -1. Exact
            // float comparison works because -1 is only ever assigned, never reached by counting
            // down.
            if (m_nextWaveTimer == -1f)
            {
                return;
            }
            m_nextWaveTimer -= Time.deltaTime;
            if (m_nextWaveTimer < 0)
            {
                m_rushHoldState = false;
                IList<EnemyWave> t_attackers = m_fightProto.Attackers;
                m_nextWaveTime = t_attackers[m_enemyWave].DelayTime;
                m_nextWaveTimer = m_nextWaveTime;
                NextEnemyWaveBtn.SetVisible(true, false);
            }
        }
        else
        {
            if (NextEnemyWaveBtn.gameObject.activeSelf)
            {
                // The countdown only runs while the button is visible, so hiding it elsewhere also
                // pauses the automatic launch.
                m_nextWaveTimer -= Time.deltaTime;
                if (m_nextWaveTimer < 0)
                {
                    m_nextWaveTimer = 0;
                    NextWave();
                }
                else
                {
                    // With DelayTime 10 and 7.5 s left, the label reads "7" and the slider 1 -
                    // 7.5/10 = 0.25.
                    int t_intTimer = Mathf.FloorToInt(m_nextWaveTimer);
                    NextEnemyWaveBtn.SetTextSlider(t_intTimer.ToString(), 1.0f-m_nextWaveTimer/m_nextWaveTime);
                }
            }
        }
    }
    
    /// <summary>
    /// The base class handles its own buttons first, and every branch here matches one known button
    /// object.
    /// </summary>
    protected override void BtnEvent(GameObject obj)
    {
        base.BtnEvent(obj);
        if (obj == PauseMenuReturnMainBtn.gameObject)
        {
            PauseMenuObj.SetActive(false);
            // Dialog 105 confirms leaving. Yes quits and logs a Flurry event with the copy id, and
            // No resumes the paused fight.
            GUIDialog.PopupYesNoDialog(105, new iTween.EventDelegate(delegate()
                {
                    QuitToMain();
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.CopyCompleteReturn, new object[] { "CopyId", m_fightProto.CopyID });
                }),
                           new iTween.EventDelegate(delegate()
                {
                    AbsScene.GetInstance<FightScene>().ResumeCopyScene();
                }));

        }
        else if (obj == PauseMenuRestartCopyBtn.gameObject)
        {
            PauseMenuObj.SetActive(false);
            // Restart replays the cached enter-copy message through the network receiver, as if
            // the server had just sent it. The hero list is cleared first and this window is
            // closed, so the replay builds a fresh fight.
            GUIDialog.PopupYesNoDialog(312, new iTween.EventDelegate(delegate()
                {
                    GUILoading.Show(null);
                    Close();
                    CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
                    t_scene.GetHeroList().Clear();
                    GS2C_EnterCopy t_enterCopy = Singleton<GameDataManager>.Instance.GetServerData<GS2C_EnterCopy>();
                    Singleton<NetReceiver>.Instance.Recv_GS2C_EnterCopy(t_enterCopy);

                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.CopyCompleteRestart, new object[] { "CopyId", m_fightProto.CopyID });
                }),
                           new iTween.EventDelegate(delegate()
                {
                    AbsScene.GetInstance<FightScene>().ResumeCopyScene();
                }));
        }
        else if (obj == PauseMenuContinueBtn.gameObject)
        {
            PauseMenuObj.SetActive(false);
            AbsScene.GetInstance<FightScene>().ResumeCopyScene(); 
        }
        else if (obj == NextEnemyWaveBtn.gameObject)
        {
            // Clicks are ignored while the button is animating, which avoids launching a wave
            // during its show or hide motion.
            if (NextEnemyWaveBtn.IsAnimation == false)
            {
                NextWave(true);
            }
        }
        else if (obj == NewEnemyInfoBtn.gameObject)
        {
            // Shows the oldest queued enemy. The button hides and stops flashing once the last
            // entry has been shown.
            int t_enemyId = m_newEnemyInfoShowList.Dequeue();
            GUIChaInfo.ShowCharInfo(t_enemyId, GUIManager.GetUIScreenPos(NewEnemyInfoBtn));

            if (m_newEnemyInfoShowList.Count == 0)
            {
                NewEnemyInfoBtn.gameObject.SetActive(false);
                m_newEnemyInfoBtnFlash.EnableFlash = false;
            }
        }
    }

    /// <summary>
    /// Launches the wave at m_enemyWave. For short copies it first loads that wave's DelayTime into
    /// SpendTime as the time budget.
    /// </summary>
    public void NextWave(bool _clicked = false)
    {
        FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
        if( GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            SpendTime = m_fightProto.Attackers[m_enemyWave].DelayTime;
        }
        else if (_clicked && m_nextWaveTime != -1 && m_fightProto.Attackers[m_enemyWave].HoldTime != -1 && m_enemyWave > 0)
        {
            // The bonus is 8 AP per remaining second, clamped to 30..240. For example 10 s left
            // gives 80, 2 s gives 16 raised to 30, and 40 s gives 320 cut to 240.
            float t_apCount = m_nextWaveTimer*8;
            t_apCount = Mathf.Max(t_apCount, 30);
            t_apCount = Mathf.Min(t_apCount, 240);
            
            foreach(GameHero t_hero in t_fightScene.GetHeroList())
            {
                if (t_hero.State != GameEntity.ChaState.Die)
                {
                    t_hero.CurrAP += t_apCount;
                }

            }
        }
        
        // Passes the current index and then increments it, so with 5 waves the first call launches
        // index 0 and the text shows "1/5".
        t_fightScene.EnemyWaveAttack(m_enemyWave++);
        RefreshEnemyWaveText();
        // Arms the hold timer for the next wave, or sets -1 after the last one so UpdateEnemyRush
        // stops.
        if (m_enemyWave < m_enemyWaveCount)
        {
            IList<EnemyWave> t_attackers = m_fightProto.Attackers;
            m_nextWaveTimer = t_attackers[m_enemyWave].HoldTime;
        }
        else
        {
            m_nextWaveTimer = -1f;
        }
        NextEnemyWaveBtn.SetVisible(false, false);
        m_rushHoldState = true;
        m_enemiesHasAttacked = true;
    }

    /// <summary>
    /// Magic copies advance at once. Other short copies show the menu with the wave progress,
    /// passing through the caller's give-up callback and advancing only when the player continues.
    /// </summary>
    public void ShowShortCopyMenu(iTween.EventDelegate _giveupBtn)
    {
        if (GUIFightHero.CurrCopyConfig.IsMagicCopy())
        {
            ShortCopyNextWave();
        }
        else
        {
            ShortCopyMenuObj.Show(m_enemyWave, m_enemyWaveCount, _giveupBtn,
                                  new iTween.EventDelegate(
                                      delegate()
                                        {
                                            ShortCopyNextWave();
                                        }
                                      )
                                 );
           
        }
    }

    void ShortCopyNextWave()
    {
        NextWave();
        StartCoroutine(AutoPickItems());
    }

    /// <summary>
    /// Picks up every dropped item on the hero's behalf, one every 0.5 s. The first living hero in
    /// the list is the animation's start point.
    /// </summary>
    IEnumerator AutoPickItems()
    {
        FightScene t_scene = AbsScene.GetInstance<FightScene>();
        GameHero t_pickedHero = null;
        foreach (GameHero h in t_scene.GetHeroList())
        {
            if (h.State != GameEntity.ChaState.Die)
            {
                t_pickedHero = h;
                break;
            }
        }
        List<GameDropItem> t_items = t_scene.GetDroppedItemList();
        foreach (GameDropItem item in t_items)
        {
            // Each item is hidden and marked dead before its animation, and added to the picked
            // list so the chest counter includes it when that animation ends.
            item.gameObject.SetActive(false);
            item.State = GameEntity.ChaState.Die;
            PickItem(item.DropItemLogicId, t_pickedHero);
            t_scene.GetPickedItemList().Add(item.DropItemLogicId);
            yield return new WaitForSeconds(0.5f);
        }
        // The items are destroyed and the list cleared only after all animations have started,
        // since the first loop walks the same list.
        foreach (GameDropItem item in t_items)
        {
            Destroy(item.gameObject);
        }
        t_items.Clear();
    }

    /// <summary>
    /// On release, if the crowd destination marker is active, the crowd is sent to its position.
    /// </summary>
    void CrowdMovePressedEvent(GameObject _obj, bool _pressOrUp)
    {
        if (_pressOrUp)
        {
            CrowdMovingPressState = true;
        }
        else
        {
            CrowdMovingPressState = false;
            FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
            if (t_fightScene.GetCrowdMoveDst().activeSelf)
            {
                t_fightScene.CrowdMoveTo(t_fightScene.GetCrowdMoveDst().transform.position);
            }
        }
    }

    /// <summary>
    /// Free crowd movement is unlocked for a copy that has already been completed, and for any copy
    /// with id 3 or above. For example id 1, not completed, returns false.
    /// </summary>
    bool CanCrowdFreeMove()
    {
        if (Singleton<GameDataManager>.Instance.IsCopyCompleted(GUIFightHero.CurrCopyConfig._id))
        {
            return true;
        }
        return GUIFightHero.CurrCopyConfig._id >= 3;
    }

    void CrowdMoveClickedEvent(GameObject _obj)
    {
        // While locked, a click only flashes the lock icon, and the mode stays unchanged.
        if (!CanCrowdFreeMove())
        {
            m_crowdMoveLockFlash.EnableFlash = true;
            return;
        }
        CrowdMovingState = !CrowdMovingState;
        RefreshCrowdMoveFrame();
    }

    void RefreshCrowdMoveFrame()
    {
        // The on state uses an opaque orange frame with sprite Camera_1, and the off state a
        // half-transparent blue frame with Camera_2.
        if (CrowdMovingState)
        {
            CrowdMoveLockFrame.color = new Color(1.0f, 0.39f, 0f);
            CrowdMoveBtnBg.spriteName = "Camera_1";
        }
        else
        {
            CrowdMoveLockFrame.color = new Color(0f, 0.39f, 1.0f, 0.5f);
            CrowdMoveBtnBg.spriteName = "Camera_2";
        }
    }

    public void AddNewEnemyInfo(int _enemyId)
    {
        m_newEnemyInfoShowList.Enqueue(_enemyId);

        if (!NewEnemyInfoBtn.gameObject.activeSelf)
        {
            NewEnemyInfoBtn.gameObject.SetActive(true);
            m_newEnemyInfoBtnFlash.EnableFlash = true;
        }
    }

    /// <summary>
    /// Places a warning marker at the world position mapped onto the minimap, with the same offset
    /// as CreateItemPickIcon. It does nothing when no fight scene is present.
    /// </summary>
    public void StartMiniMapWarning(Vector3 _worldPosition)
    {
        FightScene t_fightScene = AbsScene.GetInstance<FightScene>();
        if (t_fightScene != null)
        {
            Vector3 t_pos = t_fightScene.MiniMapCamera.WorldToScreenPoint(_worldPosition);
            t_pos.z = 1f;
            t_pos.x -= MiniMapTextureSize;
            t_pos.y -= MiniMapTextureSize;
        
            MiniMapWarning t_warning = (MiniMapWarning)Instantiate(MiniMapWarningPrefab);
            t_warning.transform.parent = MiniMap.parent;
            t_warning.transform.localScale = Vector3.one;
            t_warning.transform.localPosition = MiniMap.transform.localPosition + t_pos;
        }
    }

    /// <summary>
    /// Closes this window, shows the main window and a loading screen, then loads the current city
    /// castle's level when its id is 0 or more, and "MainLevel" otherwise. The loading screen hides
    /// once the load callback fires.
    /// </summary>
    public void QuitToMain()
    {
        Close();
        GUIMain t_mainWindow = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();

        if (t_mainWindow != null)
        {
            t_mainWindow.ShowWindow();
        }

        GUILoading.Show(null);
        if (Singleton<Globals>.Instance.CurrCityCastleId >= 0)
        {
            CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(Singleton<Globals>.Instance.CurrCityCastleId);
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene(t_config.loadLevel, delegate(string _levelName)
            {
                GUILoading.Hide();
            });
        }
        else
        {
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("MainLevel", delegate(string _levelName)
            {
                GUILoading.Hide();
            });
        }

        Singleton<Globals>.Instance.EnterCopyInCity = false;
    }

    /// <summary>
    /// Short copies turn off hero revival.
    /// </summary>
    protected override bool DontReviveHeroes()
    {
        return GUIFightHero.CurrCopyConfig.IsShortCopy();
    }

    /// <summary>
    /// Keeps the hero header order matched to the characters' left-to-right order on the field.
    /// Headers swap only when a slot's character moved more than 7 units in x, and the swaps are
    /// animated by SortHeader.
    /// </summary>
    void UpdateHeroHeaderSorting()
    {
        if (m_initHeroItem == false)
        {
            return;
        }
        m_sortHeroesHeaderTimer += Time.deltaTime;

        if (m_sortHeroesHeaderTimer > 0.5f && m_heroesSortList.Count == 0)
        {
            // On the first run it collects the items that have a character, records their current
            // positions as slot positions, and spreads the headers vertically by depth right away.
            if (m_xPosGameHeroes.Count == 0)
            {
                foreach (var hero in FightHeroItems)
                {
                    if (hero.HeaderSlot.HeroCha != null)
                    {
                        m_xPosGameHeroes.Add(hero);
                        m_xPosGameHeroes1.Add(hero);

                        m_yPosGameHeroes.Add(hero);
                        m_heroesHeaderPos.Add(hero.transform.localPosition);
                    }
                }

                SortZPos(true);
            }

            // A single hero never needs reordering.
            if (m_xPosGameHeroes.Count == 1)
            {
                return;
            }
            // Ascending x order, so slot 0 holds the leftmost character.
            m_xPosGameHeroes.Sort(
                delegate(FightHeroItem x, FightHeroItem y) 
                { 
                    float xX = x.HeaderSlot.HeroCha.transform.localPosition.x;
                    float yX = y.HeaderSlot.HeroCha.transform.localPosition.x;
                    if(xX - yX> 0)
                        return 1;
                    else if(yX - xX> 0)
                        return -1;
                    return 0;
                });

            bool t_needFix = false;
            for (int i = 0; i < m_xPosGameHeroes.Count; ++i)
            {
                if (m_xPosGameHeroes[i] != m_xPosGameHeroes1[i])
                {
                    Vector3 p1 = m_xPosGameHeroes[i].HeaderSlot.HeroCha.transform.localPosition;
                    Vector3 p2 = m_xPosGameHeroes1[i].HeaderSlot.HeroCha.transform.localPosition;
                    // The 7-unit threshold stops headers from swapping back and forth while two
                    // characters stand at nearly the same x.
                    if (Mathf.Abs(p1.x - p2.x) > 7)
                    { 
                        t_needFix = true;
                    }
                }
            }

            if (t_needFix)
            {
                // Recomputes the vertical offsets for the new order without moving anything,
                // because the animation below does the moving.
                SortZPos(false);

                m_heroesSortList.Clear();

                for (int i = 0; i < m_xPosGameHeroes.Count; ++i)
                {
                    if (m_xPosGameHeroes[i] != m_xPosGameHeroes1[i])
                    {
                        // Records the new order and queues each slot whose hero changed, with that
                        // slot's stored target position.
                        m_xPosGameHeroes1[i] = m_xPosGameHeroes[i];
                        m_heroesSortList.Add(new SortHeroHeaderData(m_xPosGameHeroes[i], m_heroesHeaderPos[i]));
                    }
                }
                if (m_heroesSortList.Count != 0)
                {
                    StartCoroutine(SortHeader());
                }
            }
        }
    }

    /// <summary>
    /// Gives the headers vertical offsets by depth: the character with the largest z gets +20 and
    /// the others step down evenly to -20. For example 3 heroes get 20, 0 and -20 (t_add = 40/2). A
    /// single hero returns early, which avoids dividing by zero.
    /// </summary>
    void SortZPos(bool _moveHeader)
    {
        if (m_yPosGameHeroes.Count == 1)
        {
            return;
        }

        m_yPosGameHeroes.Sort(
            delegate(FightHeroItem x, FightHeroItem y)
            {
                float xX = x.HeaderSlot.HeroCha.transform.localPosition.z;
                float yX = y.HeaderSlot.HeroCha.transform.localPosition.z;
                if (xX - yX < 0)
                    return 1;
                else if (yX - xX < 0)
                    return -1;
                return 0;
            });

        float t_spacing = 20;
        float t_add = t_spacing*2 / (m_yPosGameHeroes.Count - 1);
        for (int i=0; i<m_yPosGameHeroes.Count; ++i)
        {
            for (int j = 0; j < m_xPosGameHeroes.Count; ++j)
            {
                if (m_xPosGameHeroes[j] == m_yPosGameHeroes[i])
                {
                    // The offset is written into the slot where that hero now sits in the x order,
                    // so position and slot stay paired.
                    Vector3 p = m_heroesHeaderPos[j];
                    p.y = i * -t_add + t_spacing;
                    m_heroesHeaderPos[j] = p;
                    if (_moveHeader)
                    {
                        m_xPosGameHeroes[j].transform.localPosition = p;
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Animates the queued headers one after another, 0.4 s each. Clearing the list at the end lets
    /// UpdateHeroHeaderSorting check again.
    /// </summary>
    IEnumerator SortHeader()
    {
        foreach (var data in m_heroesSortList)
        {
            Vector3 p1 = data.h.transform.localPosition;
            Vector3 p2 = data.p;

            iTween.ValueTo(data.h.gameObject, iTween.Hash("from", 0.0f,
                                                "to", 1.0f,
                                                "time", 0.4f,
                                                "onupdate", (Action<float>)(delta =>
                                                    {
                                                        // The header rises on a sine arc that peaks 20 units
                                                        // up halfway through and comes back to its starting
                                                        // y, while x eases out cubically to the slot's x and
                                                        // z stays fixed.
                                                        float add = Mathf.Sin(delta * Mathf.PI) * 20f;
                                                        float y = p1.y + add;
                                                        float x = iTween.easeOutCubic(p1.x, p2.x, delta);
                                                        data.h.transform.localPosition = new Vector3(x, y, p1.z);
                                                    }),
                                                "ignoretimescale", true));
            yield return new WaitForSeconds(0.4f);

        }
        m_heroesSortList.Clear();
    }
}
