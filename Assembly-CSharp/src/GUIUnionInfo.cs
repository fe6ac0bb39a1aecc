/*
 * A union window built on GUIHero that shows union info, chat and the public note on the left, and
 * member, help and copy pages on the right. Its second mode slides a hero list in over the union
 * panel so heroes can be placed into copy slots, either for the player's own copy or for another
 * member's copy from the help list. m_unionOrHeroListState records which mode is showing, and
 * SwitchPanel is the only place that toggles it and slides the panels. On entering hero-list mode,
 * SwitchPanel snapshots the copy slots into m_formerFightHeroData, and it writes them back on
 * leaving. m_currFightHeroItem and m_currHelpListItem tell every handler which slot and which help
 * entry the player is editing.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The many public fields are scene references. Awake assumes they are all assigned, because it
/// dereferences them without null checks.
/// </summary>
public class GUIUnionInfo : GUIHero
{
    /// <summary>
    /// Index 0 shows the chat and any other index shows the public note, as decided in
    /// RadioBtnsSelChange.
    /// </summary>
    public UIRadioButton[] RadioBtns;
    /// <summary>
    /// Matched to RightPages by index, so RightPages needs at least as many entries as this array.
    /// </summary>
    public UIRadioButton[] PageRadioBtns;
    public GameObject[] RightPages;

    public ScrollTextArea PubNote;
    public UnionChat PubChat;
    public UIButton UnionListBtn;

    public GameObject HeroListParent;
    public GameObject PubUnionParent;

    /// <summary>
    /// The copy slot currently highlighted while the hero list is open. It is null on the union
    /// panel, and SwitchPanel clears it when switching back.
    /// </summary>
    FightHeroItem m_currFightHeroItem;
    /// <summary>
    /// Copy of every CopyHeroes slot's hero, taken when the hero list opens. It is written back
    /// when the panel returns with a slot still selected, so choices that were never confirmed are
    /// undone. Awake sizes it to CopyHeroes.Length.
    /// </summary>
    pdata.Hero[] m_formerFightHeroData;
    /// <summary>
    /// True while the union panel is shown and false while the hero list is shown. Because it
    /// starts true, the SwitchPanel(true) calls made during Awake change nothing.
    /// </summary>
    bool m_unionOrHeroListState = true;
    /// <summary>
    /// Highlight for the selected slot. It is ticked in Update and pointed at a slot's widgets in
    /// SwitchPanel.
    /// </summary>
    FlashLogic m_selectedHeroItemFlash = new FlashLogic(0.5f, 0.5f, 1f, 0, true);

    public UISprite FightHeroItemAddBtnPrefab;

    public UILabel UnionContriText;
    public UILabel UnionActivityText;
    public UILabel UnionCombatText;

    // Member page
    public UIScrollList MemberList;
    public UnionInfoItem MemberListItemPrefab;
    public UIButton MemberQuitBtn;
    public UIButton MemberEditNoteBtn;

    public UnionKickMenu MemberOperationMenu;
    public UnionTitleAssign MemberTitleAssign;

    // Help page
    public UIScrollList HelpList;
    public UnionHelpItem HelpListItemPrefab;
    public UIButton HelpListRefreshBtn;
    UnionHelpItem m_currHelpListItem;

    // Copy page
    public UIScrollList CopyList;
    public UnionCopyItem CopyListItemPrefab;
    public ScrollTextArea CopyInfoText;
    public Transform CopyHeroesParent;
    public FightHeroItem[] CopyHeroes;
    public UIGrid CopyItemListParent;
    public UIGrid CopyEnemyListParent;
    public UIButton CopyCancellBtn;
    public UIButton CopyStartBtn;
    public UISprite CopyCanStartNum;

    // Hero list page
    public UIButton HeroListConfirmBtn;
    public UIButton HeroListCancelBtn;

    /// <summary>
    /// Sets up the inherited hero list, wires every button to the BtnEvents dispatcher, builds the
    /// copy list and hooks the copy slots. RefreshCopyList runs before m_formerFightHeroData is
    /// allocated. This works only because SwitchPanel(true) does nothing while the state is already
    /// true, so the unallocated array is never touched.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        // Turns on the union-help display of each hero list item so its help count is shown while
        // picking helpers.
        for (int i = 0; i < HeroList.Count; i++)
        {
            HeroListItem t_item = (HeroListItem)HeroList.GetItem(i);
            t_item.EnableUnionHelp = true;
            t_item.RefreshUnionHelp();
        }

        UIEventListener.Get(UnionContriText.gameObject).onPress = UnionContributionTextPress;

        foreach (UIRadioButton _btn in RadioBtns)
            _btn.SetClickSelectedChangeEvent(RadioBtnsSelChange);
        RadioBtns[0].Selected = true;
        // The handler is called directly so the chat/note visibility matches the initial
        // selection.
        RadioBtnsSelChange(RadioBtns[0]);

        foreach (UIRadioButton _btn in PageRadioBtns)
            _btn.SetClickSelectedChangeEvent(PageRadioBtnsSelChange);
        PageRadioBtns[0].Selected = true;
        // Calling this also runs SwitchPanel(true), which is a no-op at this point, and shows only
        // the first right page.
        PageRadioBtnsSelChange(PageRadioBtns[0]);

        // All of these buttons share BtnEvents, which tells them apart by comparing the sender
        // against each button's GameObject.
        UIEventListener.Get(HeroListConfirmBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(HeroListCancelBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(UnionListBtn.gameObject).onClick = BtnEvents;

        UIEventListener.Get(MemberQuitBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(MemberEditNoteBtn.gameObject).onClick = BtnEvents;

        UIEventListener.Get(HelpListRefreshBtn.gameObject).onClick = BtnEvents;

        UIEventListener.Get(CopyStartBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(CopyCancellBtn.gameObject).onClick = BtnEvents;

        UIEventListener.Get(MemberOperationMenu.KickBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(MemberOperationMenu.OperationBtn.gameObject).onClick = BtnEvents;

        UIEventListener.Get(MemberTitleAssign.AssignViceBtn.gameObject).onClick = BtnEvents;
        UIEventListener.Get(MemberTitleAssign.AssignElderBtn.gameObject).onClick = BtnEvents;

        MemberList.SetSelectChangeEvent(MemberListSelectChange, false);
        CopyList.SetSelectChangeEvent(CopyListItemSelectChange, true);

        RefreshCopyList();

        foreach (FightHeroItem _item in CopyHeroes)
        {
            _item.ItemClickEvent = CopyOwnHeroTapEvent;
            if (_item.CloseBtn != null)
            {
                UIEventListener.Get(_item.CloseBtn.gameObject).onClick = CopyOwnHeroCloseBtnEvent;
            }

            // Lets a drag that starts on a hero slot scroll the copy description panel that the
            // slots sit inside.
            UIDragPanelContents _drag = _item.gameObject.AddComponent<UIDragPanelContents>();
            _drag.draggablePanel = CopyInfoText.ContainPanel;
        }

        m_formerFightHeroData = new pdata.Hero[CopyHeroes.Length];

        // Update main union button new tip state
        GUIMain t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        // ClearUnionNotifyPoint's boolean result decides whether the CopyCanStartNum marker is
        // shown.
        if (t_gui.ClearUnionNotifyPoint())
            CopyCanStartNum.gameObject.SetActive(true);
        else
            CopyCanStartNum.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the main window's union notify point again when this window closes.
    /// </summary>
    public override void Close()
    {
        base.Close();
        GUIMain t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        t_gui.ClearUnionNotifyPoint();
    }


    // ----------------------------- Hero list Logic -----------------------------

    bool IsOwnCopyHeroes(FightHeroItem _item)
    {
        if (m_currHelpListItem != null)
            return false;

        bool t_state = true;
        for (int i = CopyHeroes.Length - 1; i >= 1; i--)
        {
            if (CopyHeroes[i].gameObject.activeSelf)
            {
                if (_item == CopyHeroes[i])
                {
                    t_state = false;
                }
                break;
            }
        }
        return t_state;
    }

    /// <summary>
    /// Acts only in hero-list mode with a slot selected. For an own slot, it rejects a hero whose
    /// LogicID is already placed, fills the slot and then jumps to the next empty active slot that
    /// shows an add button. For a help slot, it rejects a duplicate LogicID and heroes whose combat
    /// is under the union minimum. Tapping with the helper slot selected and no help entry returns
    /// to the union panel.
    /// </summary>
    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
        if (!m_unionOrHeroListState && m_currFightHeroItem != null)
        {
            if (IsOwnCopyHeroes(m_currFightHeroItem))
            {
                int t_id = _item.HeroData.Attrs.BaseAttr.LogicID;
                foreach (FightHeroItem item in CopyHeroes)
                {
                    if (item.HeroData != null && item.HeroData.Attrs.BaseAttr.LogicID == t_id)
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6048, UILabel.UIColorType.NothingColor, 3f);
                        return;
                    }
                }

                StartFightHeroesMoveAni(_item, m_currFightHeroItem);
                // Any hero already in the slot is replaced. It is not pushed back anywhere.
                m_currFightHeroItem.HeroData = _item.HeroData;
                UpdateHeroListFightIcon();

                foreach (FightHeroItem _heroNode in CopyHeroes)
                {
                    if (_heroNode.gameObject.activeSelf && _heroNode.AddBtn != null && _heroNode.AddBtn.gameObject.activeSelf && _heroNode.HeroData == null)
                    {
                        // The state is forced back to true so that the following
                        // SwitchPanel(false) sees a change and moves the highlight. Passing false
                        // keeps the snapshot taken when the list first opened.
                        m_unionOrHeroListState = true;
                        SwitchPanel(false, _heroNode, false);
                        break;
                    }
                }
            }
            else if (m_currHelpListItem != null)
            {
                foreach (pdata.Hero item in m_currHelpListItem.CopyData.FightHeroes)
                {
                    if (item.Attrs.BaseAttr.LogicID == _item.HeroData.Attrs.BaseAttr.LogicID)
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6048, UILabel.UIColorType.NothingColor, 3f);
                        return;
                    }
                }

                pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                // Example: with UnionMinHelpHeroCombat 5000, a hero with 4800 combat is refused
                // and the prompt quotes both the hero name and 5000.
                if (_item.HeroData.Combat < t_entry.UnionMinHelpHeroCombat)
                {
                    string t_str = LocalText.GetString(6104, HeroConfig.GetHeroName(_item.HeroData), t_entry.UnionMinHelpHeroCombat);
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_str, UILabel.UIColorType.NothingColor, 3f);
                    return;
                }

                StartFightHeroesMoveAni(_item, m_currFightHeroItem);
                m_currFightHeroItem.HeroData = _item.HeroData;
                UpdateHeroListFightIcon();
            }
            else
            {
                SwitchPanel(true);
            }
        }
    }

    public override void Update()
    {
        base.Update();

        m_selectedHeroItemFlash.Update();
    }

    void RadioBtnsSelChange(UIRadioButton _btn)
    {
        if (_btn.Selected)
        {
            for (int i = 0; i < RadioBtns.Length; ++i)
            {
                if (_btn == RadioBtns[i])
                {
                    if (i == 0)
                    {
                        PubNote.gameObject.SetActive(false);
                        PubChat.gameObject.SetActive(true);
                    }
                    else
                    {
                        PubNote.gameObject.SetActive(true);
                        PubChat.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Any page change first returns to the union panel, which discards an unconfirmed hero
    /// selection. Then it shows only the page whose index matches the selected button.
    /// </summary>
    void PageRadioBtnsSelChange(UIRadioButton _btn)
    {
        SwitchPanel(true);

        if (_btn.Selected)
        {
            for (int i = 0; i < PageRadioBtns.Length; ++i)
            {
                if (_btn == PageRadioBtns[i])
                {
                    RightPages[i].SetActive(true);
                }
                else
                {
                    RightPages[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Opens the kick/operation menu for the member just selected. Deselection does nothing.
    /// </summary>
    void MemberListSelectChange(UIListItem _item)
    {
        if (_item != null && _item.Selected)
        {
            MemberOperationMenu.Show(((UnionInfoItem)_item).MemberData);
        }
    }

    /// <summary>
    /// Single click dispatcher. Each branch matches one button, and most server requests are sent
    /// only from a confirmation dialog's yes callback.
    /// </summary>
    void BtnEvents(GameObject _btn)
    {
        if (_btn == MemberOperationMenu.KickBtn.gameObject)
        {
            MemberOperationMenu.gameObject.SetActive(false);
            // Member data is captured before the dialog so the callback still targets this member
            // even if the menu is reused.
            proto.GS2C_UnionInfo.MemberData t_data = MemberOperationMenu.MemberData;
            string t_str = LocalText.GetString(6043, Utils.GetVipColorName(t_data.Vip, t_data.Name));
            GUIDialog.PopupYesNoDialog(t_str, () =>
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionQuit(t_data.Pid, false);
            });
        }
        else if (_btn == MemberOperationMenu.OperationBtn.gameObject)
        {
            MemberOperationMenu.gameObject.SetActive(false);
            proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();

            string t_title = Singleton<GameDataManager>.Instance.GetUnionMemberTitle(MemberOperationMenu.MemberData.Pid);
            // A member who already holds a title is offered a confirmation that sends title code
            // -1. An untitled member gets the title picker instead.
            if (t_title != null)
            {
                string t_name = Utils.GetVipColorName(MemberOperationMenu.MemberData.Vip, MemberOperationMenu.MemberData.Name);
                string t_str = LocalText.GetString(6081, t_name, t_title);
                GUIDialog.PopupYesNoDialog(t_str, () =>
                {
                    Singleton<NetSender>.Instance.Request_C2GS_UnionAssignTitle(MemberOperationMenu.MemberData.Pid, -1);
                });
            }
            else
            {
                MemberTitleAssign.Show(MemberOperationMenu.MemberData);
                pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                // Only the union creator can press the vice-title button, because this compares
                // the player's Pid with CreatorPid.
                MemberTitleAssign.AssignViceBtn.isEnabled = t_entry.Pid.Equals(t_luig.UnionData.CreatorPid);
            }
        }
        else if (_btn == MemberTitleAssign.AssignViceBtn.gameObject)
        {
            proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();
            if (!string.IsNullOrEmpty(t_luig.UnionData.ViceCreator))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6082, UILabel.UIColorType.NothingColor, 3f);
            }
            // Title code 0 is sent for the vice button and 1 for the elder button.
            Singleton<NetSender>.Instance.Request_C2GS_UnionAssignTitle(MemberTitleAssign.MemberData.Pid, 0);
        }
        else if (_btn == MemberTitleAssign.AssignElderBtn.gameObject)
        {
            Singleton<NetSender>.Instance.Request_C2GS_UnionAssignTitle(MemberTitleAssign.MemberData.Pid, 1);
        }
        else if (_btn == HeroListConfirmBtn.gameObject)
        {
            // Confirm requires the selected slot to hold a hero. Otherwise prompt 6045 is shown.
            if (m_currFightHeroItem.HeroData != null)
            {
                if (IsOwnCopyHeroes(m_currFightHeroItem))
                {
                    pdata.UnionCopyData t_copyData = ((UnionCopyItem)CopyList.SelectedItem).CopyData;
                    CopyConfig t_copyConfig = ConfigBase.GetConfig<CopyConfig>(t_copyData.CopyId);

                    // The last slot is the helper slot, so the own slots number heroes.max - 1.
                    // Example: heroes.max 3 gives t_maxNum 2, and slots 1 and 0 must both be
                    // filled, or prompt 6099 reports 2.
                    int t_maxNum = t_copyConfig.heroes.max - 1;
                    for (int i = t_maxNum - 1; i >= 0; i--)
                    {
                        if (CopyHeroes[i].HeroData == null)
                        {
                            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6099, t_maxNum), UILabel.UIColorType.NothingColor, 3f);
                            return;
                        }
                    }

                    pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                    pdata.UnionCopyData t_ucd = t_entry.UnionCopy.Find((u) => u.CopyId == t_copyConfig._id);
                    // A copy the player already has a record for is republished at once with an
                    // empty note. A new copy first asks for a note.
                    if (t_ucd != null)
                    {
                        Singleton<NetSender>.Instance.Request_C2GS_UnionPublishCopy(t_copyConfig, CopyHeroes, string.Empty);
                    }
                    else
                    {
                        string t_str = LocalText.GetString(6044, HeroConfig.GetHeroName(m_currFightHeroItem.HeroData), t_copyConfig.GetFullName());

                        // The default note is the last one saved for this copy id, or text 6046 if
                        // none was saved. An empty input falls back to that default, and the
                        // result is saved for next time.
                        string t_defaultText = GameConst.GetUnionCopyNote(t_copyData.CopyId);
                        if (string.IsNullOrEmpty(t_defaultText))
                            t_defaultText = LocalText.GetString(6046);

                        GUIDialog.PopupInputDialog(t_str, (string _note) =>
                        {
                            if (string.IsNullOrEmpty(_note))
                                _note = t_defaultText;

                            GameConst.SetUnionCopyNote(t_copyData.CopyId, _note);
                            Singleton<NetSender>.Instance.Request_C2GS_UnionPublishCopy(t_copyConfig, CopyHeroes, _note);
                        }, null, t_defaultText);
                    }
                }
                else if (m_currHelpListItem != null)
                {
                    pdata.UnionCopyData t_copyData = m_currHelpListItem.CopyData;

                    string t_str = LocalText.GetString(6047, HeroConfig.GetHeroName(m_currFightHeroItem.HeroData),
                        Utils.GetVipColorName(t_copyData.PublisherVip, t_copyData.PublisherName));

                    pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                    // The player's VIP level indexes TiLiConfig to get the allowed number of free
                    // helps per hero.
                    pdata.TiLiData t_data = t_entry.TiLiConfig[t_entry.Vip];
                    // Example: UnionHeroHelp 3 and a hero that has helped 2 times gives free help,
                    // while 3 times does not.
                    bool t_freeHelp = m_currFightHeroItem.HeroData.UnionHelp < t_data.UnionHeroHelp;
                    if (t_freeHelp && t_copyData.FightHeroes.Count >= 2)
                    {
                        // Starts at index 1, so slot 0 is not checked. If the player already has a
                        // hero in any later slot of this copy, the help is no longer free.
                        for (int i = 1; i < t_copyData.FightHeroes.Count; i++)
                        {
                            if (t_copyData.FightHeroes[i].Pid.Equals(t_entry.Pid))
                            {
                                t_freeHelp = false;
                                break;
                            }
                        }
                    }

                    if (!t_freeHelp)
                    {
                        if (!Singleton<GameDataManager>.Instance.TestHasEnoughGold(t_entry.UnionCopyHelpMoreTimesGold))
                            return;

                        t_str += LocalText.GetString(6063, m_currFightHeroItem.HeroData.UnionHelp, t_data.UnionHeroHelp, t_entry.UnionCopyHelpMoreTimesGold);
                    }

                    GUIDialog.PopupYesNoDialog(t_str, () =>
                    {
                        Singleton<NetSender>.Instance.Request_C2GS_UnionHelp(t_copyData.PublisherPid, t_copyData.CopyId,
                            m_currFightHeroItem.HeroData.Id, t_freeHelp);
                    });
                }
            }
            else
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6045, UILabel.UIColorType.NothingColor, 3f);
            }
        }
        else if (_btn == HeroListCancelBtn.gameObject)
        {
            SwitchPanel(true);
        }
        else if (_btn == HelpListRefreshBtn.gameObject)
        {
            Singleton<NetSender>.Instance.Request_C2GS_UnionHelpList();
        }
        else if (_btn == MemberQuitBtn.gameObject)
        {
            // The creator cannot leave while other members remain and no vice creator is set.
            proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();
            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            bool creator = t_entry.Pid.Equals(t_luig.UnionData.CreatorPid);
            if (creator)
            {
                if (t_luig.UnionData.MemberNum > 1 && string.IsNullOrEmpty(t_luig.UnionData.ViceCreator))
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6085, UILabel.UIColorType.NothingColor, 3f);
                    return;
                }
            }

            string t_title = Singleton<GameDataManager>.Instance.GetUnionMemberTitle(t_entry.Pid);
            string t_str;
            if (t_title != null)
            {
                t_str = LocalText.GetString(6084, t_title);
                // A creator with other members gets the 6084 text plus the 6086 addition. A
                // creator who is the only member gets text 6053, and t_title is cleared, so the
                // quit request is sent with false.
                if (creator)
                {
                    if (t_luig.UnionData.MemberNum > 1)
                        t_str += LocalText.GetString(6086);
                    else
                    {
                        t_str = LocalText.GetString(6053);
                        t_title = null;
                    }
                }
            }
            else
            {
                t_str = LocalText.GetString(6052);
            }
            
            GUIDialog.PopupYesNoDialog(t_str, () =>
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionQuit(null, t_title != null);
            });
        }
        else if (_btn == CopyStartBtn.gameObject)
        {
            // Starting requires enough stamina for the copy. The copy config is stored on
            // GUIFightHero before the enter request, and the ids of every hero in the copy's fight
            // list are sent along.
            UnionCopyItem t_item = (UnionCopyItem)CopyList.SelectedItem;
            CopyConfig t_copy = ConfigBase.GetConfig<CopyConfig>(t_item.CopyData.CopyId);
            if (!GUIFightHero.TestTiliEnough(t_copy.TiLi))
                return;

            GUIFightHero.CurrCopyConfig = t_copy;
            List<string> t_fightHeroes = new List<string>();
            t_item.CopyData.FightHeroes.ForEach((pdata.Hero h) => { t_fightHeroes.Add(h.Id); });
            Singleton<NetSender>.Instance.RequestEnterCopy(t_item.CopyData.CopyId, t_fightHeroes, 1);

            GUILoading.Show(null);
        }
        else if (_btn == MemberEditNoteBtn.gameObject)
        {
            proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();
            // The input dialog is prefilled with the union's current public note, and whatever is
            // typed is sent as the new note.
            GUIDialog.PopupInputDialog(6009, (t_text) =>
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionInfo(t_text);
            }, null, t_luig.UnionData.PubNote);
        }
        else if (_btn == UnionListBtn.gameObject)
        {
            Singleton<NetSender>.Instance.Request_C2GS_UnionList(-1, GUIUnionList.PageNum);
        }
        else if (_btn == CopyCancellBtn.gameObject)
        {
            // A finished copy (FinishTime above 0) only hides the cancel button.
            UnionCopyItem t_item = (UnionCopyItem)CopyList.SelectedItem;
            if (t_item.CopyData.FinishTime > 0)
            {
                CopyCancellBtn.gameObject.SetActive(false);
                return;
            }

            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            // Cancelling is refused while any placed hero belongs to another player. Find returns
            // the first hero whose Pid differs from the player's.
            if (t_item.CopyData.FightHeroes.Find((pdata.Hero h) => { return !h.Pid.Equals(t_entry.Pid); }) != null)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6101, UILabel.UIColorType.NothingColor, 3f);
                return;
            }

            CopyConfig t_copy = ConfigBase.GetConfig<CopyConfig>(t_item.CopyData.CopyId);
            string t_str = LocalText.GetString(6102, t_copy.GetFullName());
            GUIDialog.PopupYesNoDialog(t_str, () =>
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionCopyKickHero(t_item.CopyData.CopyId, string.Empty, true);
            });
        }
    }

    /// <summary>
    /// Shows the contribution tooltip while the label is held down and clears it on release.
    /// </summary>
    void UnionContributionTextPress(GameObject _label, bool _pressing)
    {
        if (_pressing)
        {
            Singleton<Globals>.Instance.MGUIManager.ShowTips(LocalText.GetString(6066) + "\n\n"
                + LocalText.GetString(6067) + "\n\n" + LocalText.GetString(6204), UnionContriText);
        }
        else
            Singleton<Globals>.Instance.MGUIManager.ShowTips(null, null);
    }

    /// <summary>
    /// The player's contribution is always filled in. Union activity and combat are filled in only
    /// when the server union info exists. Combat shows Combat1 and Combat with the fixed suffixes
    /// written here.
    /// </summary>
    public void RefreshUnionContri()
    {
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        UnionContriText.text = Utils.GetCommaString(t_entry.UnionContribution);

        proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();
        if (t_luig != null)
        {
            UnionActivityText.text = Utils.GetCommaString(t_luig.UnionData.TotalAct);
            UnionCombatText.text = Utils.GetCommaString(t_luig.UnionData.Combat1) + "(10p)/" + Utils.GetCommaString(t_luig.UnionData.Combat) + "(20p)";
        }
    }

    /// <summary>
    /// Rebuilds the left-hand summary, the member list, the chat and the quit button label from a
    /// fresh union info message.
    /// </summary>
    public void RefreshInfoData(proto.GS2C_UnionInfo _proto)
    {
        RefreshUnionContri();

        // Statistics union summary info
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

        int t_upkeep = 0;
        StringBuilder t_sb = new StringBuilder();
        // Collects the names of cities occupied by this union and adds up their upkeep by copy id.
        // If there are none, the list reads "--".
        foreach (pdata.UnionOccupationData t_uod in t_entry.CitiesOccupationUnions)
        {
            if (t_uod.UnionId.Equals(_proto.UnionData.UnionId))
            {
                CopyConfig t_copy = ConfigBase.GetConfig<CopyConfig>(t_uod.CopydId);
                if (t_sb.Length > 0)
                    t_sb.Append(", ");
                t_sb.Append(LocalText.GetString(t_copy.note.title));

                t_upkeep += t_entry.UnionOccupationMaintainAct[t_uod.CopydId];
            }
        }
        if (t_sb.Length == 0)
            t_sb.Append("--");

        PubNote.SetText(LocalText.GetString(6016, _proto.UnionData.MemberNum, t_entry.UnionMaxMemberNum, _proto.UnionData.FWins, _proto.UnionData.FFails,
            _proto.UnionData.FPoint, t_sb.ToString(), t_upkeep, _proto.UnionData.Name, _proto.UnionData.PubNote.Replace("$n", "\n")), true);

        // The note edit button shows for the creator or the vice creator.
        MemberEditNoteBtn.gameObject.SetActive(_proto.UnionData.CreatorPid.Equals(t_entry.Pid) || _proto.UnionData.ViceCreator.Equals(t_entry.Pid));

        // Sorts members by total UnionAct, highest first. Example: x totals 5 and y totals 8, so
        // the comparator returns 3 and y comes before x.
        _proto.Member.Sort(
            (proto.GS2C_UnionInfo.MemberData x, proto.GS2C_UnionInfo.MemberData y) =>
            {
                int xact = 0;
                x.UnionAct.ForEach((u) => { xact += u; });
                int yact = 0;
                y.UnionAct.ForEach((u) => { yact += u; });
                return yact - xact;
            });

        int t_gmtTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
        int t_joinTime = t_entry.UnionNewbieTime;
        string t_title = null;

        MemberList.ClearList(true);
        for (int i = 0; i < _proto.Member.Count; ++i)
        {
            proto.GS2C_UnionInfo.MemberData _data = _proto.Member[i];
            UnionInfoItem _item = (UnionInfoItem)Instantiate(MemberListItemPrefab);
            _item.SetData(_data, t_gmtTime, t_joinTime);

            t_title = Singleton<GameDataManager>.Instance.GetUnionMemberTitle(_data.Pid);
            // Titled members show their title prefixed to their displayed name.
            if (t_title != null)
                _item.Name.text = t_title + "-" + _item.Name.text;

            MemberList.AddItem(_item, -1);
        }
        MemberList.ArrageItems(false, true);

        PubChat.RefreshChats(_proto.Chats, _proto.UnionData.Joins);

        t_title = Singleton<GameDataManager>.Instance.GetUnionMemberTitle(t_entry.Pid);
        // The label depends on the player's standing: text 6030 for an untitled member, 6087 for a
        // creator who is the only member, and otherwise 6083 built with the player's title.
        if (t_title == null)
            GUIManager.SetText(MemberQuitBtn, 6030);
        else
        {
            proto.GS2C_UnionInfo t_luig = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_UnionInfo>();
            if (t_luig.UnionData.CreatorPid.Equals(t_entry.Pid) && t_luig.UnionData.MemberNum == 1)
            {
                GUIManager.SetText(MemberQuitBtn, 6087); // 解散工会
            }
            else
            {
                GUIManager.SetText(MemberQuitBtn, LocalText.GetString(6083, t_title));
            }
        }
    }

    /// <summary>
    /// True unless the help entry was published by the local player.
    /// </summary>
    public bool CanHelpCopyItem(UnionHelpItem _helpItem)
    {
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        bool t_state = !_helpItem.CopyData.PublisherPid.Equals(t_entry.Pid);
        return t_state;
    }

    /// <summary>
    /// An entry counts as gone once it has finished (FinishTime above 0) or its fight list has
    /// reached heroes.max. Example: heroes.max 3 with 3 heroes placed is removed.
    /// </summary>
    static bool IsRemoved(proto.UnionCopyData _ucd)
    {
        bool t_removed = _ucd.FinishTime > 0;
        if (!t_removed)
        {
            CopyConfig t_copy = ConfigBase.GetConfig<CopyConfig>(_ucd.CopyId);
            t_removed = _ucd.FightHeroes.Count >= t_copy.heroes.max;
        }
        return t_removed;
    }

    /// <summary>
    /// Removed copies never get an item. Others are converted from the proto to client data and get
    /// the tap handler.
    /// </summary>
    void AddHelpListItemImpl(proto.UnionCopyData ucd)
    {
        if (IsRemoved(ucd))
            return;

        UnionHelpItem _item = (UnionHelpItem)Instantiate(HelpListItemPrefab);
        _item.CopyData = GameDataManager.ConvertServerToClient<pdata.UnionCopyData>(ucd, null);
        _item.HeroesTapEvent = CopyHelpItemTapEvent;
        HelpList.AddItem(_item, 0);
    }

    /// <summary>
    /// HelpListType 0 rebuilds the whole help list. Any other type merges updates keyed by
    /// publisher Pid plus copy id: matches are removed if finished or full and refreshed otherwise,
    /// and unseen copies are added.
    /// </summary>
    public void RefreshHelpList(proto.GS2C_UnionHelpList _proto, bool _isOwnList)
    {
        if (_proto.HelpListType == 0)
        {
            HelpList.ClearList(true);

            for (int i = 0; i < _proto.Copies.Count; i++)
            {
                AddHelpListItemImpl(_proto.Copies[i]);
            }

            HelpList.ArrageItems(false, true);
        }
        else
        {
            // When the update concerns the player's own copies, the copy page is rebuilt as well.
            // That rebuild also returns to the union panel.
            if (_isOwnList)
                RefreshCopyList();

            bool t_reboot = false;
            bool t_needUpdateAfterInfo = false;
            foreach (proto.UnionCopyData ucd in _proto.Copies)
            {
                // An update for the publisher whose copy is being helped forces the selection to
                // be dropped once the merge ends.
                if (m_currHelpListItem != null && m_currHelpListItem.CopyData.PublisherPid.Equals(ucd.PublisherPid))
                {
                    t_reboot = true;
                }

                bool t_skip = false;
                for (int i = 0; i < HelpList.Count; i++)
                {
                    UnionHelpItem _helpItem = (UnionHelpItem)HelpList.GetItem(i);
                    if (ucd.PublisherPid.Equals(_helpItem.CopyData.PublisherPid) && ucd.CopyId == _helpItem.CopyData.CopyId)
                    {
                        t_skip = true;
                        if (IsRemoved(ucd))
                        {
                            t_needUpdateAfterInfo = true;
                            HelpList.RemoveItem(i);
                            i--;
                        }
                        else
                        {
                            _helpItem.CopyData = GameDataManager.ConvertServerToClient<pdata.UnionCopyData>(ucd, null);
                        }
                        break;
                    }
                }

                if (!t_skip)
                {
                    t_needUpdateAfterInfo = true;
                    AddHelpListItemImpl(ucd);
                }
            }

            // Rearranges only when an item was added or removed. Data-only refreshes keep the
            // layout.
            if (t_needUpdateAfterInfo)
                HelpList.ArrageItems(false, true);

            if (t_reboot)
            {
                // Clearing the slot before switching stops SwitchPanel from writing the snapshot
                // back into the own copy slots.
                m_currFightHeroItem = null;
                SwitchPanel(true);
            }
        }
    }

    /// <summary>
    /// For a filled slot, tapping the currently highlighted slot sends its hero back to the list,
    /// and any other filled slot shows hero info. An empty slot in another member's copy selects
    /// that entry and opens the hero list on that slot.
    /// </summary>
    void CopyHelpItemTapEvent(UnionHelpItem _item, FightHeroItem _hero)
    {
        if (_hero.HeroData != null)
        {
            if (m_selectedHeroItemFlash.EnableFlash && m_currFightHeroItem == _hero)
            {
                StartFightHeroesMoveAni(_hero, HeroList);
                _hero.HeroData = null;
                UpdateHeroListFightIcon();
            }
            else
            {
                GUIChaInfo.ShowCharInfo(_hero.HeroData, _hero.PassiveSkillAttr, GUIManager.GetUIScreenPos(_hero), true);
            }
        }
        else
        {
            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            if (!_item.CopyData.PublisherPid.Equals(t_entry.Pid) && CanHelpCopyItem(_item))
            {
                m_currHelpListItem = _item;
                SwitchPanel(false, _hero);
            }
        }
    }

    /// <summary>
    /// Rebuilds the nine copy items for ids 2000 to 2008. Each item takes the player's matching
    /// UnionCopy record, or a placeholder with FinishTime -1. On the first build (empty list) it
    /// selects the first copy whose FinishTime is 0. Example: records 2003 finished and 2005
    /// running select index 5. Later rebuilds keep the old index, and a negative index falls back
    /// to SelectDefaultOne.
    /// </summary>
    public void RefreshCopyList()
    {
        SwitchPanel(true);

        bool t_initState = CopyList.Count == 0;
        int t_oldIdx = CopyList.GetItemIdx(CopyList.SelectedItem);
        CopyList.ClearList(true);

        int t_selectedIdx = -1;
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        for (int i = 2000; i < 2009; i++)
        {
            UnionCopyItem _item = (UnionCopyItem)Instantiate(CopyListItemPrefab);
            foreach (pdata.UnionCopyData ucd in t_entry.UnionCopy)
            {
                if (ucd.CopyId == i)
                {
                    _item.CopyData = ucd;
                    if (t_initState && t_selectedIdx < 0 && _item.CopyData.FinishTime == 0)
                        t_selectedIdx = i - 2000;
                    break;
                }
            }

            if (_item.CopyData == null)
            {
                pdata.UnionCopyData temp = new pdata.UnionCopyData();
                temp.FinishTime = -1;
                temp.CopyId = i;
                _item.CopyData = temp;
            }

            CopyList.AddItem(_item, -1);
        }
        CopyList.ArrageItems(false, false);

        if (!t_initState)
            t_selectedIdx = t_oldIdx;

        if (t_selectedIdx >= 0)
            CopyList.SetSelectedItemByIdx(t_selectedIdx, true, t_initState);
        else
            CopyList.SelectDefaultOne();
    }

    /// <summary>
    /// Reapplies the selection handler to redraw the selected copy's slots and description.
    /// </summary>
    public void RefreshPhantomCopyNote()
    {
        CopyListItemSelectChange(CopyList.SelectedItem);
    }

    /// <summary>
    /// Lays out the selected copy. The first heroes.max slots are shown and the rest are hidden.
    /// Slots before the last active one get add buttons, and the last gets a close button only when
    /// filled. A filled slot stays editable only while FinishTime is 0 or below. Example with
    /// heroes.max 3: slots 0 and 1 can be added to, and slot 2 can be kicked.
    /// </summary>
    void CopyListItemSelectChange(UIListItem _item)
    {
        SwitchPanel(true);

        if (_item != null && _item.Selected)
        {
            pdata.UnionCopyData _cd = ((UnionCopyItem)_item).CopyData;

            CopyHeroesParent.gameObject.SetActive(true);
            CopyItemListParent.gameObject.SetActive(true);
            CopyEnemyListParent.gameObject.SetActive(true);

            CopyConfig t_copy = ConfigBase.GetConfig<CopyConfig>(_cd.CopyId);

            for (int i = 0; i < CopyHeroes.Length; i++)
            {
                if (i < t_copy.heroes.max)
                {
                    CopyHeroes[i].gameObject.SetActive(true);

                    bool t_showAdd = i < t_copy.heroes.max - 1;
                    bool t_showClose = !t_showAdd;

                    CopyHeroes[i].ShowCloseBtn = !t_showAdd;
                    CopyHeroes[i].ShowAddBtn = t_showAdd;

                    bool t_canEdit = true;
                    if (i < _cd.FightHeroes.Count)
                    {
                        CopyHeroes[i].HeroData = _cd.FightHeroes[i];
                        t_canEdit = _cd.FinishTime <= 0;
                    }
                    else
                    {
                        CopyHeroes[i].HeroData = null;
                        t_showClose = false;
                    }

                    if (CopyHeroes[i].AddBtn != null)
                    {
                        CopyHeroes[i].AddBtn.gameObject.SetActive(t_showAdd && t_canEdit);
                    }

                    if (CopyHeroes[i].CloseBtn != null)
                    {
                        CopyHeroes[i].CloseBtn.gameObject.SetActive(t_showClose && t_canEdit);
                    }
                }
                else
                {
                    CopyHeroes[i].gameObject.SetActive(false);
                }
            }

            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            StringBuilder t_sb = new StringBuilder();
            t_sb.Append(t_copy.GetFullName()).Append("\n");
            t_sb.Append(LocalText.GetString(6054));

            // 将“派出武将”这个标签放到最上方
            CopyInfoText.Text.text = t_sb.ToString();
            // The text holds only the title and label at this point, so its pixel height places
            // the hero row just below them.
            CopyHeroesParent.transform.localPosition = new Vector3(0f, -CopyInfoText.Text.pixelSize.y, -10f);

            // Blank lines reserve room in the text for the hero row placed above.
            t_sb.Append("\n\n\n\n\n");

            foreach (pdata.Hero t_hero in _cd.FightHeroes)
            {
                t_sb.Append(LocalText.GetString(6055, Utils.GetVipColorName(t_hero.OwnerVip, t_hero.OwnerName), HeroConfig.GetHeroName(t_hero)));
            }
            t_sb.Append("\n");
            t_sb.Append(LocalText.GetString(215, t_copy.TiLi, t_entry.TiLi)).Append("\n");
            // The remaining daily copy count is clamped at 0 so extra records never show a
            // negative number.
            t_sb.Append(LocalText.GetString(6057, Mathf.Max(0, t_entry.UnionMaxCopyPerDay - t_entry.UnionCopy.Count), t_entry.UnionMaxCopyPerDay)).Append("\n");
            t_sb.Append(LocalText.GetString(6058, t_copy.reward.unionContribution)).Append("\n");
            t_sb.Append(LocalText.GetString(6059, t_copy.reward.honor)).Append("\n");
            t_sb.Append(LocalText.GetString(209));

            // These loaders get the same builder, grid and text area, between the 209 and 258
            // labels appended here.
            GUIFightHero.LoadDropItemsDesc(t_copy, CopyItemListParent, CopyInfoText, t_sb);

            t_sb.Append(LocalText.GetString(258));
            GUIFightHero.LoadEnemiesList(t_copy, CopyEnemyListParent, CopyInfoText, t_sb);

            t_sb.Append("\n\n   ").Append(LocalText.GetString(t_copy.note.desc)).Append("\n");

            string t_text = LocalText.GetString(6060, t_entry.UnionCopyHelpRewardContribution);
            t_sb.Append(t_text);
            CopyInfoText.SetText(t_sb.ToString(), true);

            // Start is shown only for a running copy (FinishTime 0) whose slots are all filled.
            // The -1 placeholder never shows it.
            if (_cd.FinishTime == 0 && _cd.FightHeroes.Count >= t_copy.heroes.max)
                CopyStartBtn.gameObject.SetActive(true);
            else
                CopyStartBtn.gameObject.SetActive(false);

            CopyCancellBtn.gameObject.SetActive(_cd.FinishTime == 0);
        }
    }


    /// <summary>
    /// Updates only in hero-list mode. In help mode it marks list heroes already in that copy, plus
    /// the one in the selected slot. Otherwise it marks heroes in the own slots, leaving out the
    /// helper slot. Heroes are matched by Id.
    /// </summary>
    void UpdateHeroListFightIcon()
    {
        if (m_unionOrHeroListState)
            return;

        for (int i = 0; i < HeroList.Count; i++)
        {
            HeroListItem _hero = (HeroListItem)HeroList.GetItem(i);
            bool t_isFight = false;
            if (m_currHelpListItem != null)
            {
                pdata.UnionCopyData t_ucd = m_currHelpListItem.CopyData;
                foreach (pdata.Hero _fightHero in t_ucd.FightHeroes)
                {
                    if (_fightHero.Id.Equals(_hero.HeroData.Id))
                    {
                        t_isFight = true;
                        break;
                    }
                }

                if (m_currFightHeroItem.HeroData != null && m_currFightHeroItem.HeroData.Id.Equals(_hero.HeroData.Id))
                    t_isFight = true;
            }
            else
            {
                foreach (FightHeroItem _fightHero in CopyHeroes)
                {
                    if (IsOwnCopyHeroes(_fightHero) && _fightHero.HeroData != null && _fightHero.HeroData.Id.Equals(_hero.HeroData.Id))
                    {
                        t_isFight = true;
                        break;
                    }
                }
            }

            _hero.HeaderSlot.SetFightEnable(t_isFight);
        }
    }

    /// <summary>
    /// On the union panel, own slots open the hero list while the copy is new (within the daily
    /// limit) or still running. A finished copy, or the helper slot, shows hero info instead. In
    /// hero-list mode, tapping the selected filled slot returns its hero, and tapping another own
    /// slot moves the highlight there.
    /// </summary>
    void CopyOwnHeroTapEvent(GameObject _heroItem)
    {
        FightHeroItem _item = _heroItem.GetComponent<FightHeroItem>();
        if (m_unionOrHeroListState)
        {
            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            if (IsOwnCopyHeroes(_item))
            {
                UnionCopyItem t_copyItem = (UnionCopyItem)CopyList.SelectedItem;
                pdata.UnionCopyData t_ucd = t_entry.UnionCopy.Find((u) => u.CopyId == t_copyItem.CopyData.CopyId);
                if (t_ucd == null)
                {
                    // Example: with UnionMaxCopyPerDay 2 and two records already present, a third
                    // copy cannot be started.
                    if (t_entry.UnionCopy.Count >= t_entry.UnionMaxCopyPerDay)
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6049, t_entry.UnionMaxCopyPerDay), UILabel.UIColorType.NothingColor, 3f);
                        return;
                    }

                    SwitchPanel(false, _item);
                }
                else if (t_ucd.FinishTime <= 0)
                {
                    SwitchPanel(false, _item);
                }
                else if (_item.HeroData != null)
                {
                    if (_item.HeroData.Pid.Equals(t_entry.Pid))
                    {
                        // The player's own hero is looked up by LogicID in the player's hero list
                        // so the info shows its current data rather than the copy's stored data.
                        pdata.Hero t_hero = t_entry.Heroes.Find(
                            (pdata.Hero h) => { return h.Attrs.BaseAttr.LogicID == _item.HeroData.Attrs.BaseAttr.LogicID; });
                        if (t_hero != null)
                            GUIChaInfo.ShowCharInfo(t_hero, _item.PassiveSkillAttr, GUIManager.GetUIScreenPos(_item), true);
                    }
                    else
                    {
                        GUIChaInfo.ShowCharInfo(_item.HeroData, _item.PassiveSkillAttr, GUIManager.GetUIScreenPos(_item), true);
                    }
                }
            }
            else if (_item.HeroData != null)
            {
                GUIChaInfo.ShowCharInfo(_item.HeroData, _item.PassiveSkillAttr, GUIManager.GetUIScreenPos(_item), true);
            }
        }
        else
        {
            if (_item == m_currFightHeroItem)
            {
                if (_item.HeroData != null)
                {
                    StartFightHeroesMoveAni(_item, HeroList);
                    _item.HeroData = null;
                    UpdateHeroListFightIcon();
                }
            }
            else if (IsOwnCopyHeroes(_item))
            {
                // The state is forced back to true so SwitchPanel moves the highlight, and false
                // keeps the snapshot from when the list opened.
                m_unionOrHeroListState = true;
                SwitchPanel(false, _item, false);
            }
        }
    }

    /// <summary>
    /// Slot 0 is skipped. The matching slot's helper can be kicked only if the player's honor
    /// covers UnionCopyKickHeroHonor, which the confirmation quotes.
    /// </summary>
    void CopyOwnHeroCloseBtnEvent(GameObject _btn)
    {
        for (int i = 1; i < CopyHeroes.Length; i++)
        {
            if (_btn == CopyHeroes[i].CloseBtn.gameObject)
            {
                pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                if (t_entry.Honor < t_entry.UnionCopyKickHeroHonor)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6051, t_entry.UnionCopyKickHeroHonor), UILabel.UIColorType.NothingColor, 3f);
                    return;
                }

                FightHeroItem t_item = CopyHeroes[i];
                string t_str = LocalText.GetString(6050, t_entry.UnionCopyKickHeroHonor, Utils.GetVipColorName(t_item.HeroData.OwnerVip, t_item.HeroData.OwnerName),
                    HeroConfig.GetHeroName(t_item.HeroData));

                GUIDialog.PopupYesNoDialog(t_str, () =>
                {
                    // The copy is read from the list selection when the confirmation is accepted,
                    // not when the button was pressed.
                    UnionCopyItem t_copyItem = (UnionCopyItem)CopyList.SelectedItem;
                    Singleton<NetSender>.Instance.Request_C2GS_UnionCopyKickHero(t_copyItem.CopyData.CopyId, t_item.HeroData.Id, false);
                });
                break;
            }
        }
    }

    /// <summary>
    /// Does nothing unless the requested mode differs from the current one. Switching to the hero
    /// list requires a non-null _flashHeroItem, because its transform and widgets are used
    /// directly.
    /// </summary>
    void SwitchPanel(bool _unionOrHeroListState, FightHeroItem _flashHeroItem = null, bool _restoreFightHero = true)
    {
        if (m_unionOrHeroListState != _unionOrHeroListState)
        {
            m_unionOrHeroListState = _unionOrHeroListState;
            if (m_unionOrHeroListState)
            {
                // move to union info ui
                iTween.MoveTo(PubUnionParent.gameObject, Vector3.zero, 0.5f);
                // The two panels swap between x = 0 and x = -385 over 0.5 seconds, so whichever is
                // not at 0 is slid aside.
                iTween.MoveTo(HeroListParent.gameObject, new Vector3(-385f, 0f, 0f), 0.5f);

                m_selectedHeroItemFlash.ClearFlashWidget();
                m_selectedHeroItemFlash.EnableFlash = false;
                if (m_currFightHeroItem != null)
                {
                    // Restores every slot from the snapshot, undoing changes that were not
                    // confirmed. Callers skip this by nulling m_currFightHeroItem first.
                    for (int i = 0; i < m_formerFightHeroData.Length; i++)
                        CopyHeroes[i].HeroData = m_formerFightHeroData[i];
                }
                if (m_currHelpListItem != null)
                {
                    // Redraws the help entry that was being edited before the reference is
                    // dropped.
                    m_currHelpListItem.RefreshData();
                }
                m_currHelpListItem = null;
                m_currFightHeroItem = null;

                HelpListRefreshBtn.gameObject.SetActive(true);
            }
            else
            {
                // move to hero list ui
                if (_restoreFightHero)
                {
                    // A false _restoreFightHero keeps the earlier snapshot when the highlight only
                    // moves between slots.
                    for (int i = 0; i < m_formerFightHeroData.Length; i++)
                        m_formerFightHeroData[i] = CopyHeroes[i].HeroData;
                }

                iTween.MoveTo(PubUnionParent.gameObject, new Vector3(-385f, 0f, 0f), 0.5f);
                iTween.MoveTo(HeroListParent.gameObject, Vector3.zero, 0.5f);

                m_selectedHeroItemFlash.ClearFlashWidget();
                // The selected slot pulses in scale between 1 and 1.1, and its child widgets are
                // handed to the highlight.
                m_selectedHeroItemFlash.SetEnableScale(_flashHeroItem.transform, 1f, 1.1f, true);
                m_selectedHeroItemFlash.AddFlashWidget(_flashHeroItem.GetComponentsInChildren<UIWidget>());
                m_selectedHeroItemFlash.EnableFlash = true;
                m_currFightHeroItem = _flashHeroItem;

                UpdateHeroListFightIcon();

                // The help list refresh button is hidden while picking heroes, so a list refresh
                // cannot arrive from it mid-selection.
                HelpListRefreshBtn.gameObject.SetActive(false);
            }
        }
    }
}
