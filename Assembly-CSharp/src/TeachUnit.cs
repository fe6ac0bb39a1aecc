/*
 * Base class for tutorial steps. A subclass overrides MainProcess as a coroutine that runs a
 * scripted series of highlights, hand hints and waits for player input, then yields to the base
 * MainProcess, which reports completion and destroys the object. Game code forwards events through
 * the public callback methods. Each Wait coroutine installs a predicate delegate, polls the shared
 * Continue flag every frame, and on a match clears the delegate and resets the flag. Since there
 * is a single Continue flag, waits run one after another. InitUnit must supply the GUINewbie
 * before MainProcess uses it, and OnDestroy closes that window and resumes a paused copy scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using pdata;

public abstract class TeachUnit : MonoBehaviour
{
    /// <summary>
    /// An entry's position here is the bit number that SendCompleteMsg sets in the player's
    /// NewbieIndex, matched against the concrete class name, so reordering entries changes which
    /// bit each step sets.
    /// </summary>
    public static string[] TeachUnitIdxName = new string[] {    "TeachUnit_SelectHero", 
                                                                "TeachUnit_Retreat", 
                                                                "TeachUnit_UpdateSkill",
                                                                "TeachUnit_UseSkill",
                                                                "TeachUnit_EnterCopy",
                                                                "TeachUnit_MiniMap",
                                                                "TeachUnit_EnterCity",
                                                                "TeachUnit_DragSkill",
                                                                "TeachUnit_Upstep",
                                                                "TeachUnit_Upstep1",
                                                                "TeachUnit_EveryHeroCtrl",
                                                                "TeachUnit_Grab",
                                                                "TeachUnit_ExItem",
                                                                "TeachUnit_Combat",
                                                            };
    protected GUINewbie m_GUINewbie;

    #region Callback method
    /// <summary>
    /// Written by whichever callback fires, using the active predicate's answer. The Wait
    /// coroutines read it and set it back to false when a wait ends, and every kind of wait shares
    /// it.
    /// </summary>
    private bool Continue = false;  // Callback methods will change it

    /// <summary>
    /// Each predicate returns true when the event is the one the current step waits for; the
    /// matching private field holds it only while its Wait coroutine runs.
    /// </summary>
    protected delegate bool HeroDelegate(GameCha _hero);
    private HeroDelegate m_heroSelectedDele;
    protected delegate bool HeroBeenAttackDelegate(GameCha _hero, GameCha _who);
    private HeroBeenAttackDelegate m_heroBeenAttackedDele;

    protected delegate bool WidgetEventDele(GameObject _widget);
    private WidgetEventDele m_widgetClickedDele;
    protected delegate bool GUIWindowDelegate(GameObject _window);
    private GUIWindowDelegate m_GUIWindowCreatedDele;
    private GUIWindowDelegate m_GUIWindowDestroyDele;
    private WidgetEventDele m_widgetPressedDele;
    protected delegate bool CastleMenuDelegate(CastleAttr _castle);
    private CastleMenuDelegate m_castleMenuDelegate;

    private HeroDelegate m_heroFindWayMoveDele;
    #endregion

	/// <summary>
	/// Completion is sent before the sequence starts, so the bit reaches the server even if the
	/// sequence never finishes; MainProcess sends it again at the end.
	/// </summary>
	public void Start()
	{
        SendCompleteMsg();
        StartCoroutine(MainProcess());
	}

    /// <summary>
    /// Must be called before the MainProcess coroutine first uses m_GUINewbie; OnDestroy only
    /// closes the window when this was set.
    /// </summary>
    public virtual void InitUnit(GUINewbie _gui)
    {
        m_GUINewbie = _gui;
    }

    #region Callback method

    /// <summary>
    /// Each callback passes the event to the active predicate, if any, and stores its answer in
    /// Continue; with no wait armed the event is ignored.
    /// </summary>
    public void HeroSelected(GameCha _hero)
    {
        if (m_heroSelectedDele != null)
        {
            Continue = m_heroSelectedDele(_hero);
        }
    }

    public void HeroBeenAttacked(GameHero _hero, GameCha _who)
    {
        if (m_heroBeenAttackedDele != null)
        {
            Continue = m_heroBeenAttackedDele(_hero, _who);
        }
    }

    /// <summary>
    /// The mask wait uses a flag instead of a predicate: any mask click while WaitNewbieMaskClicked
    /// runs ends it.
    /// </summary>
    public void NewbieMaskClick()
    {
        if (m_waitGUINewbieMaskClick)
            Continue = true;
    }

    public void WidgetClicked(GameObject _widget)
    {
        if (m_widgetClickedDele != null)
            Continue = m_widgetClickedDele(_widget);
    }
    public void WidgetPressed(GameObject _widget)
    {
        if (m_widgetPressedDele != null)
            Continue = m_widgetPressedDele(_widget);
    }

    public void GUIWindowCreated(GameObject _window)
    {
        if (m_GUIWindowCreatedDele != null)
            Continue = m_GUIWindowCreatedDele(_window);
    }

    public void GUIWindowDestroy(GameObject _window)
    {
        if (m_GUIWindowDestroyDele != null)
            Continue = m_GUIWindowDestroyDele(_window);
    }

    public void CastleMenuPopup(CastleAttr _attr)
    {
        if (m_castleMenuDelegate != null)
            Continue = m_castleMenuDelegate(_attr);
    }
    /// <summary>
    /// Unlike the other callbacks, once a match has set Continue, later move events cannot clear it
    /// before the waiting coroutine sees it.
    /// </summary>
    public void HeroFindWayMove(GameHero _hero)
    {
        if (m_heroFindWayMoveDele != null)
        {
            if (!Continue)  // Only execute match closure
                Continue = m_heroFindWayMoveDele(_hero);
        }
    }
    #endregion

    /// <summary>
    /// Zero position and size highlight no widget, so only the text for _textCode shows; the
    /// sequence then holds until the player taps the mask.
    /// </summary>
    protected IEnumerator StartIntroduceText(int _textCode)
    {
        m_GUINewbie.FocusRect(Vector3.zero, Vector3.zero, _textCode);
        m_GUINewbie.Hand.Hide();
        m_GUINewbie.Hand.Show();
        yield return StartCoroutine(WaitNewbieMaskClicked());
    }
    /// <summary>
    /// Sets bit i of NewbieIndex, where i is this class's index in TeachUnitIdxName, then sends the
    /// whole mask. For example, TeachUnit_EveryHeroCtrl at index 10 sets 1 &lt;&lt; 10 = 1024. A
    /// class missing from the list sets no bit, but the current mask is still sent; with no
    /// PlayerEntry nothing is sent.
    /// </summary>
    protected void SendCompleteMsg()
    {
        string t_className = GetType().Name;
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        if (t_player != null)
        {
            for (int i = 0; i < TeachUnitIdxName.Length; ++i)
            {
                if (t_className.Equals(TeachUnitIdxName[i]))
                {
                    t_player.NewbieIndex |= (1 << i);
                    break;
                }
            }
            Singleton<NetSender>.Instance.Request_C2GS_Newbie(t_player.NewbieIndex);
        }
    }

    /// <summary>
    /// Subclasses end their sequence by yielding to this, which reports completion and destroys the
    /// GameObject, which in turn runs OnDestroy.
    /// </summary>
    protected virtual IEnumerator MainProcess()
    {
        SendCompleteMsg();
        Destroy(gameObject);
        yield break;
    }

    /// <summary>
    /// Runs however the object is destroyed. It closes the newbie window if InitUnit set it and
    /// resumes the copy scene if that scene is paused.
    /// </summary>
    public virtual void OnDestroy()
    {
        // GUINewbie close window
        if (m_GUINewbie != null)
            m_GUINewbie.Close();
        // In copy scene, resume it
        CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
        if (t_scene != null && t_scene.IsPause)
        {
            t_scene.ResumeCopyScene();
        }
    }
    #region Wait method
    /// <summary>
    /// Every Wait coroutine has the same shape: arm, poll Continue once per frame, then disarm and
    /// reset Continue so the next wait starts from false.
    /// </summary>
    protected IEnumerator WaitNewbieMaskClicked()
    {
        m_waitGUINewbieMaskClick = true;
        while (!Continue)
        {
            yield return null;
        }
        m_waitGUINewbieMaskClick = false;
        Continue = false;
    }
    protected IEnumerator WaitHeroSelected(HeroDelegate _dele)
    {
        m_heroSelectedDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_heroSelectedDele = null;
        Continue = false;
    }
    protected IEnumerator WaitHeroBeenAttacked(HeroBeenAttackDelegate _dele)
    {
        m_heroBeenAttackedDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_heroBeenAttackedDele = null;
        Continue = false;
    }
    protected IEnumerator WaitWidgetClicked(WidgetEventDele _dele)
    {
        m_widgetClickedDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_widgetClickedDele = null;
        Continue = false;
    }
    protected IEnumerator WaitWidgetPressed(WidgetEventDele _dele)
    {
        m_widgetPressedDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_widgetPressedDele = null;
        Continue = false;
    }
    protected IEnumerator WaitWindowCreated(GUIWindowDelegate _dele)
    {
        m_GUIWindowCreatedDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_GUIWindowCreatedDele = null;
        Continue = false;
    }
    protected IEnumerator WaitWindowDestroy(GUIWindowDelegate _dele)
    {
        m_GUIWindowDestroyDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_GUIWindowDestroyDele = null;
        Continue = false;
    }
    protected IEnumerator WaitCastleMenu(CastleMenuDelegate _dele)
    {
        m_castleMenuDelegate = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_castleMenuDelegate = null;
        Continue = false;
    }
    protected IEnumerator WaitHeroFindWay(HeroDelegate _dele)
    {
        m_heroFindWayMoveDele = _dele;
        while (!Continue)
        {
            yield return null;
        }
        m_heroFindWayMoveDele = null;
        Continue = false;
    }
    #endregion
    #region Common TeachAction
    /// <summary>
    /// The highlight is placed by converting the component's screen position to GUI world space,
    /// and the wait ends only on a click whose GameObject is the component's own.
    /// </summary>
    protected IEnumerator FocusWaitClick(Component _uiWidget, int _localText)
    {
        Vector3 t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_uiWidget));
        Vector2 t_size = GUIManager.GetSize(_uiWidget);
        m_GUINewbie.FocusRect(t_pos, t_size, _localText);
        yield return StartCoroutine(WaitWidgetClicked(delegate(GameObject _widget)
        {
            return _widget == _uiWidget.gameObject;
        }));
    }

    /// <summary>
    /// Scans visible fight hero items in order and returns the first Active skill for which
    /// ConsumeAP(1f, false) is true, writing its hero to _h. In drag mode a skill is skipped unless
    /// buff config 2 has a Distance. Returns null and leaves _h untouched when nothing qualifies.
    /// </summary>
    private GameSkill GetPreparedSkill(GUICopy _gui, ref GameHero _h, bool _dragOrClick)
    {
        foreach (var item in _gui.FightHeroItems)
        {
            if (!item.gameObject.activeSelf) continue;
            GameHero t_hero = item.HeaderSlot.HeroCha;
            int t_count = t_hero.GetSkillCount();
            for (int i = 0; i < t_count; ++i)
            {
                var t_skill = t_hero.GetSkill(i);
                if (t_skill.SkillAttr.SkillType != proto.SkillTypeEnum.Active)
                    continue;
                if (t_skill.ConsumeAP(1f, false))
                {
                    if (_dragOrClick && (t_skill.GetBuffConfig(2) == null
                        || t_skill.GetBuffConfig(2).Distance == null))  // null 为 “-1”
                        continue;
                    _h = t_hero;
                    return t_skill;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Waits until a fight hero can afford a skill (one aimed by distance when _dragOrClick), has
    /// that hero selected so its icons take input, then points at the skill's icon: a tap to wait
    /// for, or a drag towards the skill's auto target and the press that starts it.
    /// </summary>
    protected IEnumerator IndicateUseClickSkill(bool _dragOrClick)
    {
        GUICopy t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        GameHero t_hero = null;
        GameSkill t_skill;
        // Polls once per frame until some hero has a qualifying skill.
        while ((t_skill = GetPreparedSkill(t_gui, ref t_hero, _dragOrClick)) == null)
            yield return null;

        // Text 2102 asks for the hero tap only when no hero or a different hero is selected;
        // otherwise the sequence goes straight to the icon.
        if (t_gui.CurrSelectedHeroItem == null || t_gui.CurrSelectedHeroItem.HeaderSlot.HeroCha != t_hero)
        {
            FightHeroItem t_item = System.Array.Find(t_gui.FightHeroItems, i => i.HeaderSlot.HeroCha == t_hero);
            yield return StartCoroutine(FocusWaitClick(t_item, 2102));
        }

        // The icon is matched by reference to the skill object found above.
        SkillIcon t_icon = t_gui.GetSkillIconList().Find(i => i.SkillAttr == t_skill);
        if (!_dragOrClick)
        {
            yield return StartCoroutine(FocusWaitClick(t_icon, 2103));
            yield break;
        }

        GameEntity t_target;
        // t_target only decides the hand's end point; t_dst is projected through the main camera
        // into GUI space.
        Vector3 t_dst = t_skill.GetAutoReleaseTarget(out t_target);
        Vector3 t_from = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_icon));
        // Without a target the hand stays on the icon.
        Vector3 t_to = t_target == null ? t_from : m_GUINewbie.ScreenPosToGUIWorldPos(Camera.main.WorldToScreenPoint(t_dst));
        m_GUINewbie.FocusRect(t_from, GUIManager.GetSize(t_icon), 2104, false);
        m_GUINewbie.Hand.SetDragging(t_from, t_to);
        // A press rather than a click ends the wait, matching the start of a drag from the icon.
        yield return StartCoroutine(WaitWidgetPressed(delegate(GameObject _widget)
        {
            return _widget == t_icon.gameObject;
        }));
    }

    /// <summary>
    /// Pans the camera to the castle whose CastleCopyID equals _castleId and draws a fixed 130 by
    /// 130 highlight at its screen position; if none matches, nothing is highlighted but the wait
    /// still runs. The wait ends only when the castle menu opens for that same castle, and the text
    /// window is cleared at that point.
    /// </summary>
    protected IEnumerator MoveAndCastleMenuPopup(int _castleId, int _textCode)
    {
        MainScene t_scene = AbsScene.GetInstance<MainScene>();
        foreach (var item in t_scene.GetCastles())
        {
            if (item.CastleCopyID == _castleId)
            {
                t_scene.MoveCameraFocus(item.transform.position);
                Vector3 t_pos = Camera.main.WorldToScreenPoint(item.transform.position);
                t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(t_pos);
                Vector3 t_size = new Vector2(130f, 130f);
                m_GUINewbie.FocusRect(t_pos, t_size, _textCode);
                break;
            }
        }

        yield return StartCoroutine(WaitCastleMenu(delegate (CastleAttr c)
        {
            if (c.CastleCopyID == _castleId) 
            {
                m_GUINewbie.FocusRect(Vector3.zero, Vector3.zero, " ", false);  // Hide window
                return true;
            }
            return false;
        }));

    }

    /// <summary>
    /// Indicator friend tower
    /// </summary>
    protected IEnumerator IndicatorTower(FightScene _scene, int _towerIdx, int _textCode)
    {
        // Shifts the camera by the offset between the tower and the current focus point, so the
        // tower ends up where the focus was. After a one second pan it highlights a 300 by 370
        // area and places a tap hint 80 units right and 80 down from its centre. It does not wait
        // for input.
        Vector3 t_pos = _scene.HeroTowersPosition[_towerIdx].transform.position;

        Vector3 t_focus;    // Camera original focus position
        AbsScene.TestCameraFocus(out t_focus);

        Vector3 t_src = Camera.main.transform.position;
        Vector3 t_dst = Camera.main.transform.position + (t_pos - t_focus);

        // Camera move to target in 1 sec
        yield return StartCoroutine(GUIWindow.UpdateTimer(1f, delegate(float _delta)
        {
            // Cubic ease-out from 0 to 1, so the pan slows as it arrives at t_dst.
            float p = iTween.easeOutCubic(0, 1, _delta);
            Camera.main.transform.position = Vector3.Lerp(t_src, t_dst, p);
        }));

        // Focus target position
        t_pos = Camera.main.WorldToScreenPoint(t_pos);
        // The screen point was taken after the pan, so the highlight follows the tower's new place
        // on screen.
        t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(t_pos);
        Vector3 t_size = new Vector2(300f, 370f);
        m_GUINewbie.FocusRect(t_pos, t_size, _textCode);

        t_pos.x += 80f;
        t_pos.y -= 80f;
        m_GUINewbie.Hand.SetTap(t_pos);
    }
    #endregion

    /// <summary>
    /// True only while WaitNewbieMaskClicked runs; NewbieMaskClick ignores clicks at other times.
    /// </summary>
    private bool m_waitGUINewbieMaskClick;

    /// <summary>
    /// Highlights the first NPC in NPCList whose id lies in [_npcId, _npcId + 100), so 3000 matches
    /// 3000 to 3099. The 120 by 150 rect is placed at half the collider height above the NPC's
    /// position. It does not wait for a click.
    /// </summary>
    protected void ClickNPC(CityScene _city, int _npcId, int _text)
    {
        // Show hand at copy npc box
        GameNPC t_npc = null;
        foreach (GameNPC _npc in _city.NPCList)
        {
            if (_npc.NPCId >= _npcId && _npc.NPCId < _npcId + 100)
            {
                t_npc = _npc;
                break;
            }
        }

        // From NPC pos to GUI world position
        Vector3 t_toPos = t_npc.transform.position;
        t_toPos += t_npc.GetColliderHeightHalf() * Vector3.up;    // NPC Position add collider height half
        t_toPos = m_GUINewbie.ScreenPosToGUIWorldPos(Camera.main.WorldToScreenPoint(t_toPos));   // To GUI world pos
        m_GUINewbie.FocusRect(t_toPos, new Vector3(120f, 150f), _text);
    }
}
