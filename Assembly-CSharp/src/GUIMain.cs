/*
 * Drives the main in-game HUD: it shows the player's currencies, name and stamina (TiLi) from the
 * client PlayerEntry, and puts count badges on the hero, mail, task and union buttons. It also
 * runs the slide-out chat panel and routes each HUD button click to the matching window or server
 * request. Awake wires every click handler, restores the saved world-chat language tab, records
 * the two currency bars' home positions and registers itself as Globals.MStart.MainGUI.
 * UpdateRegenTiLi runs the client stamina regen timer and the live stamina tip. The merchant
 * methods slide the currency bars away from those home positions and back.
 */
using System.Collections;
using UnityEngine;
using ZALROVIA.GUI;
using proto;
using pdata;
using DailyRecv = pdata.DailyRecv;
using Hero = pdata.Hero;
using ItemAttr = pdata.ItemAttr;
using Mail = pdata.Mail;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;
using Task = pdata.Task;
using TiLiData = pdata.TiLiData;
using TiLiDataPrice = pdata.TiLiDataPrice;

/// <summary>
/// Chat state lives in several arrays that are indexed in parallel. ChatChannelTabs,
/// ChatChannelTabsText, ChatChannelParent and m_newChatMessage share tab indices, and Languages and
/// WorldChatChannelArea share language indices.
/// </summary>
public class GUIMain : GUIWindow
{
    public UIButton FindFriendsBtn;
    public UIButton HerosBtn;
    public UIButton MailBtn;
    public UIButton TaskBtn;
    public UIButton HelpBtn;
    public UIButton UnionBtn;
    public UIButton DeleteAccInfoBtn;

    public UISprite GoldIcon;
    public UILabel GoldText;
    public UIButton GoldAddBtn;

    public Transform HonorAndFeat;
    public Transform TiLiAndArena;
    /// <summary>
    /// Home positions of the two currency bars, captured in Awake; ShowGUIMerchant offsets from
    /// them and HideGUIMerchant tweens back to them.
    /// </summary>
    private Vector3 m_honorAndFeatPos;
    private Vector3 m_TiLiAndArenaPos;
    public UISprite FeatIcon;
    public UILabel FeatText;
    public UISprite HonorIcon;
    public UILabel HonorText;
    public UILabel NameText;
    public UISprite TiLiIcon;
    public UILabel TiLiText; // e.x. 100/200 
    public UIButton TiLiAddBtn;

    public UILabel DuelCoinText;
    public UISprite ArenaCoinIcon;
    public UILabel ArenaCoinText;
    public UILabel UnionContriText;

    public UIButton SettingBtn;
    public UIButton PromotionBtn;

    public Transform ChatAreaParentPanel;
    public UISprite[] ChatChannelTabs;
    public UILabel[] ChatChannelTabsText;
    public GameObject[] ChatChannelParent;

    public ScrollChatArea[] WorldChatChannelArea;
    public ScrollChatArea SystemChatChannelArea;
    public ChatMessage ChatMessagePrefab;

    public UIButton ChatAreaSwitchBtn;
    public UISprite ChatColorMaskBG;
    public InvitePlayerMenu ChatInvitePlayerMenu;

    public GameObject ChatInputParent;
    public UIInput ChatInputText;
    public UIButton ChatSendBtn;

    /// <summary>
    /// One flag per chat tab, indexed by (int)ChatChannel, set when a message arrives while the
    /// chat panel is closed; sized in Awake to ChatChannelTabs.Length.
    /// </summary>
    private bool[] m_newChatMessage;

    public GameObject HidePart;
    public UIButton CityReturnMainBtn;
    public GUIMainEnterMenu CopyMenuObj;

    public GameObject LanguageParent;
    public UIRadioButton[] Languages;

    /// <summary>
    /// Number of messages received while the chat panel sits at its closed position; shown on
    /// ChatAreaSwitchBtn and reset whenever the panel is toggled or ClearNewMessageState runs.
    /// </summary>
    private int m_chatUnreadCount = 0;

    /// <summary>
    /// Seconds accumulated toward the next timed stamina regen request; reset to 0 each time a
    /// request is sent.
    /// </summary>
    private float m_regenTiLiTimer = 0f;
    /// <summary>
    /// Regen period in seconds, derived in RefreshData as RegenTime minutes times 60, e.g. 6
    /// minutes gives 360.
    /// </summary>
    private float m_regenTiLiInterval;
    private float m_regenTiLiMinutes;
    /// <summary>
    /// True while the stamina icon is held down, which makes UpdateRegenTiLi show the live regen
    /// tip.
    /// </summary>
    private bool m_regenTiLiTipsState = false;
    /// <summary>
    /// Whole-second countdown and buy count used the last time the tip string was built, so the
    /// string is only rebuilt when either changes.
    /// </summary>
    private int m_regenTiLiTipsValue = 0;
    private int m_regenTiLiTipsBuyCount = 0;
    private string m_regenTiLiTipsStr;
    /// <summary>
    /// Stamina cap for the player's current VIP level, taken from TiLiConfig in RefreshData.
    /// </summary>
    private int m_reginTiLiMax;

    /// <summary>
    /// Union badge count added through IncreaseUnionNotifyPoint on top of the union copies that can
    /// be started.
    /// </summary>
    private int m_unionNotifyPoint = 0;

    public GUIMain()
        : base()
    {

    }

    public override void Awake()
    {
        base.Awake();

        // Every HUD button shares FuncBtnsEvent, which tells them apart by comparing the clicked
        // GameObject.
        UIEventListener.Get(FindFriendsBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(HerosBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(MailBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(TaskBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(HelpBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(UnionBtn.gameObject).onClick = FuncBtnsEvent;

        UIEventListener.Get(ChatAreaSwitchBtn.gameObject).onClick = FuncBtnsEvent;
        UIEventListener.Get(ChatSendBtn.gameObject).onClick = FuncBtnsEvent;

        UIEventListener.Get(DeleteAccInfoBtn.gameObject).onClick = FuncBtnsEvent;

        UIEventListener.Get(ChatColorMaskBG.gameObject).onClick = FuncBtnsEvent;

        UIEventListener.Get(CityReturnMainBtn.gameObject).onClick = this.FuncBtnsEvent;

        UIEventListener.Get(GoldAddBtn.gameObject).onClick = this.FuncBtnsEvent;
        UIEventListener.Get(TiLiAddBtn.gameObject).onClick = this.FuncBtnsEvent;

        UIEventListener.Get(SettingBtn.gameObject).onClick = this.FuncBtnsEvent;
        UIEventListener.Get(PromotionBtn.gameObject).onClick = this.FuncBtnsEvent;

        // Honor and stamina icons use press/release instead of click, so a tip stays up only while
        // the icon is held.
        UIEventListener.Get(this.HonorIcon.gameObject).onPress = this.IconPressEvent;
        UIEventListener.Get(this.TiLiIcon.gameObject).onPress = this.IconPressEvent;

        foreach (UISprite btn in ChatChannelTabs)
        {
            UIEventListener.Get(btn.gameObject).onClick = ChatTabsBtnEvent;
        }
        // Selects the first tab before m_newChatMessage is allocated; ChatTabsBtnEvent does not
        // touch that array, so this order is fine.
        ChatTabsBtnEvent(ChatChannelTabs[0].gameObject);
        m_newChatMessage = new bool[ChatChannelTabs.Length];

        ChatInvitePlayerMenu.gameObject.SetActive(false);
        for (int i = 0; i < WorldChatChannelArea.Length; ++i)
        {
            // Clicking any world-chat message opens the invite menu for that message's sender
            // through ChatMessageClick.
            WorldChatChannelArea[i].SetChatMessageClickEvt(ChatMessageClick);
        }

        CopyMenuObj.gameObject.SetActive(false);
        CityReturnMainBtn.gameObject.SetActive(false);
        ChatColorMaskBG.gameObject.SetActive(false);

        // Caps the system channel at 100 messages.
        SystemChatChannelArea.MaxChatCount = 100;

        foreach (UIRadioButton btn in Languages)
        {
            btn.SetClickSelectedChangeEvent(this.LanguageRadioBtnEvent);
        }
        // Restores the saved world-chat language tab when the stored index is within Languages;
        // otherwise it falls back to the first one. Calling the handler directly also shows the
        // matching WorldChatChannelArea and writes the index back to the settings file.
        if (GameConst.SelectedWorldChannelTabIdx >= 0 &&
            GameConst.SelectedWorldChannelTabIdx < Languages.Length)
        {
            Languages[GameConst.SelectedWorldChannelTabIdx].Selected = true;
            LanguageRadioBtnEvent(Languages[GameConst.SelectedWorldChannelTabIdx]);
        }
        else
        {
            Languages[0].Selected = true;
            LanguageRadioBtnEvent(Languages[0]);
        }
        // Hidden after the language setup because the chat panel starts closed;
        // ChatAreaSwitchBtnEvt and ChatTabsBtnEvent show it again only when the world tab is
        // active.
        LanguageParent.SetActive(false);

        // Must run before ShowGUIMerchant or HideGUIMerchant is used, since both rely on these
        // stored positions.
        m_honorAndFeatPos = HonorAndFeat.localPosition;
        m_TiLiAndArenaPos = TiLiAndArena.localPosition;

        // hide delete account info button.
        if (!StartScript.DebugLabelShow)
        {
            // Besides being deactivated, the button is moved far off screen.
            DeleteAccInfoBtn.transform.localPosition = new Vector3(-10000f, 0f, 0f);
            DeleteAccInfoBtn.gameObject.SetActive(false);
        }

        RefreshData();

        // Position zero marks the chat panel's closed state; ChatAreaSwitchBtnEvt and
        // AddeUnreadSign both test for it.
        ChatAreaParentPanel.localPosition = Vector3.zero;

        this.ClearUnionNotifyPoint();

        Singleton<Globals>.Instance.MStart.MainGUI = this;

        // On the App Store platform, the promotion button is hidden when the player's Rpcode is
        // empty.
        if (Singleton<Globals>.Instance.MNativeProxy.GetPlatformString().StartsWith(GameConst.PlatformAppStore))
        {
            PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            //如果没有填写rpcode,则隐藏推广按钮
            if (string.IsNullOrEmpty(t_player.Rpcode))
            {
                PromotionBtn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Slides the currency bars to a fixed local y over 0.5 s, depending on the merchant. Elite
    /// merchants move the stamina/arena bar to y=42 and config id 110 moves the honor/feat bar to
    /// y=42. Union merchants drop the honor/feat bar to y=-45 and duel merchants drop the
    /// stamina/arena bar to y=-45. The checks are independent, so more than one move can apply to a
    /// single config.
    /// </summary>
    public void ShowGUIMerchant(NPCConfig _config)
    {
        if (_config.Type == NPCType.EliteMerchant)
        {
            Vector3 t_tiliPos = m_TiLiAndArenaPos;
            t_tiliPos.y = 42;
            iTween.MoveTo(this.TiLiAndArena.gameObject, t_tiliPos, 0.5f);
        }
        if (_config._id == 110)
        {
            Vector3 t_hfPos = m_honorAndFeatPos;
            t_hfPos.y = 42f;
            iTween.MoveTo(this.HonorAndFeat.gameObject, t_hfPos, 0.5f);
        }
        if (_config.Type == NPCType.UnionMerchant)
        {
            Vector3 t_hfPos = m_honorAndFeatPos;
            t_hfPos.y = -45f;
            iTween.MoveTo(this.HonorAndFeat.gameObject, t_hfPos, 0.5f);
        }
        if (_config.Type == NPCType.DuelMerchant)
        {
            Vector3 t_tlPos = m_TiLiAndArenaPos;
            t_tlPos.y = -45f;
            iTween.MoveTo(this.TiLiAndArena.gameObject, t_tlPos, 0.5f);
        }
    }

    /// <summary>
    /// Only starts a tween for a bar that is not already at its home position.
    /// </summary>
    public void HideGUIMerchant()
    {
        if (!Utils.VectorEquals(HonorAndFeat.localPosition, m_honorAndFeatPos))
        {
            iTween.MoveTo(this.HonorAndFeat.gameObject, m_honorAndFeatPos, 0.5f);
        }
        if (!Utils.VectorEquals(TiLiAndArena.localPosition, m_TiLiAndArenaPos))
        {
            iTween.MoveTo(this.TiLiAndArena.gameObject, m_TiLiAndArenaPos, 0.5f);
        }
    }

    public override void Start()
    {
        base.Start();

        // Requests the chat history once when the window starts; the replies presumably arrive
        // through AddWorldChatMessage/AddSystemMessage.
        Singleton<NetSender>.Instance.Request_C2GS_GetHistoryChat();
    }

    /// <summary>
    /// Recomputes the hero, medal, mail and task badges every time the window is enabled, because
    /// the player data may have changed while it was hidden.
    /// </summary>
    public void OnEnable()
    {
        this.CheckHeroesFreeSkillPoint();
        this.RefreshMedalPoint();
        this.RefreshUnreadMailSign();
        this.RefreshTaskDonePoint();
    }

    /// <summary>
    /// Shows only the WorldChatChannelArea whose index matches the selected language button and
    /// hides the rest. It saves the selected index to the settings file on every call. This relies
    /// on Languages and WorldChatChannelArea having the same length and order.
    /// </summary>
    private void LanguageRadioBtnEvent(UIRadioButton r)
    {
        for (int i = 0; i < Languages.Length; ++i)
        {
            if (Languages[i].Selected)
            {
                WorldChatChannelArea[i].gameObject.SetActive(true);
                GameConst.SelectedWorldChannelTabIdx = i;
                GameConst.WriteSettingFile();
            }
            else
            {
                WorldChatChannelArea[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Highlights the clicked tab with depth 2, a lighter tint and white text, and shows its
    /// content. Every other tab is dimmed and its content hidden. The language selector is visible
    /// only when tab 0 is chosen, and the input row is hidden only when tab 1 is chosen.
    /// </summary>
    private void ChatTabsBtnEvent(GameObject _obj)
    {
        for (int i = 0; i < ChatChannelTabs.Length; ++i)
        {
            if (ChatChannelTabs[i].gameObject == _obj)
            {
                ChatChannelTabs[i].depth = 2;
                ChatChannelTabs[i].color = new Color(0.6f, 0.6f, 0.6f);
                ChatChannelTabsText[i].color = Color.white;
                ChatChannelParent[i].SetActive(true);
                LanguageParent.SetActive(i == 0);
            }
            else
            {
                ChatChannelTabs[i].depth = 0;
                ChatChannelTabs[i].color = new Color(0.3f, 0.3f, 0.3f);
                ChatChannelTabsText[i].color = new Color(0.7f, 0.7f, 0.7f);
                ChatChannelParent[i].SetActive(false);
            }
        }
        ChatInputParent.SetActive(ChatChannelTabs[1].gameObject != _obj);
    }

    /// <summary>
    /// Copies the player's currencies and name onto the labels. It also reloads the stamina regen
    /// settings for the current VIP level, so call it again after a VIP change or the regen timer
    /// keeps the old interval and cap.
    /// </summary>
    public void RefreshData()
    {
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

        GoldText.text = Utils.GetCommaString(t_player.Gold);
        HonorText.text = Utils.GetCommaString(t_player.Honor);
        FeatText.text = Utils.GetCommaString(t_player.Feat);
        ArenaCoinText.text = Utils.GetCommaString(t_player.ArenaCoin);
        UnionContriText.text = Utils.GetCommaString(t_player.UnionContribution);
        DuelCoinText.text = Utils.GetCommaString(t_player.dCoin);
        NameText.color = UILabel.GetVipColor((int)t_player.Vip);
        if (t_player.Vip > 0)
        {
            // A VIP player's name gets a colored "[VIPn]" prefix closed by the "[-]" color tag,
            // e.g. VIP 3 gives the tag followed by "[VIP3][-]" and then the name.
            NameText.text = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor1H) + "[VIP"
                + t_player.Vip + "][-]" + t_player.PlayerName;
        }
        else
        {
            NameText.text = t_player.PlayerName;
        }

        // TiLiConfig is indexed directly by VIP level, so it needs an entry for every VIP level
        // the player can have.
        TiLiData t_tiliData = t_player.TiLiConfig[(int)t_player.Vip];
        m_regenTiLiMinutes = t_tiliData.RegenTime;
        m_regenTiLiInterval = m_regenTiLiMinutes * 60;
        m_reginTiLiMax = t_tiliData.Max;
        TiLiText.text = Utils.GetCommaString(t_player.TiLi) + "/" + Utils.GetCommaString(m_reginTiLiMax);
    }

    /// <summary>
    /// Sums unspent skill points across heroes for the hero button badge. A hero's points count
    /// only if fewer than 4 of its non-awake skills have reached their configured max level. A hero
    /// with 4 maxed regular skills adds nothing, even with points left over.
    /// </summary>
    public void CheckHeroesFreeSkillPoint()
    {
        int t_freePoint = 0;
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        foreach (Hero hero in t_player.Heroes)
        {
            // 当没有可以提升的技能点时，检查下一个人物，否则计算可用技能点数。
            int t_maxLevelCount = 0;
            foreach (SkillLevel skillLevel in hero.Skill)
            {
                SkillConfig skillConfig = ConfigBase.GetConfig<SkillConfig>(skillLevel.SkillID);
                if (skillConfig.SkillType != SkillTypeEnum.AwakeSkill &&
                    skillLevel.Level >= skillConfig.MaxLevel)
                {
                    ++t_maxLevelCount;
                }
            }
            if (t_maxLevelCount < 4)
            {
                t_freePoint += hero.SkillPoint;
            }
        }

        NotifyPoint.GetNotifyPoint(this.HerosBtn).SetNumber(t_freePoint);
    }

    /// <summary>
    /// Badge shows the accumulated union count plus the union copies currently startable.
    /// </summary>
    public void RefreshUnionNotifyPoint()
    {
        int t_unionCopyCan = Singleton<GameDataManager>.Instance.GetUnionCopyCanStart();
        NotifyPoint.GetNotifyPoint(this.UnionBtn).SetNumber(m_unionNotifyPoint + t_unionCopyCan);
    }

    public void IncreaseUnionNotifyPoint(int _inc)
    {
        m_unionNotifyPoint += _inc;
        RefreshUnionNotifyPoint();
    }

    /// <summary>
    /// Resets the stored count to the number of startable union copies alone and shows that. It
    /// returns whether anything remains to flag.
    /// </summary>
    public bool ClearUnionNotifyPoint()
    {
        m_unionNotifyPoint = Singleton<GameDataManager>.Instance.GetUnionCopyCanStart();
        NotifyPoint.GetNotifyPoint(this.UnionBtn).SetNumber(m_unionNotifyPoint);
        return m_unionNotifyPoint > 0;
    }

    /// <summary>
    /// Counts mails whose flag is Unread; zero is passed on to the badge as well.
    /// </summary>
    public void RefreshUnreadMailSign()
    {
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        int t_unreadMail = 0;
        foreach (Mail t_mail in t_player.Mails)
        {
            if (t_mail.Flag == MailReadFlag.Unread)
            {
                ++t_unreadMail;
            }
        }

        NotifyPoint.GetNotifyPoint(this.MailBtn).SetNumber(t_unreadMail);
    }

    /// <summary>
    /// Shows the medal marker on the hero button as soon as any package item's config reports its
    /// stack count as enough, and stops scanning at the first match.
    /// </summary>
    public void RefreshMedalPoint()
    {
        bool t_haveAny = false;
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        foreach (ItemAttr item in t_player.PackageList)
        {
            ItemConfig config = ConfigBase.GetConfig<ItemConfig>(item.LogicID);
            if (config.IsMedalEnough(item.OverlayNum))
            {
                t_haveAny = true;
                break;
            }
        }
        if (t_haveAny)
        {
            MedalPoint.AttachPoint(this.HerosBtn).gameObject.SetActive(true);
        }
        else
        {
            MedalPoint.AttachPoint(this.HerosBtn).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Daily entries add at most 1 to the badge, because the loop breaks at the first non-repeating
    /// entry whose RecvTime is set and has already passed server time. Each task then adds 1 when
    /// its type's progress is positive and at least its Repeat count. Tasks of the same type share
    /// one progress value.
    /// </summary>
    public void RefreshTaskDonePoint()
    {
        int t_doneTaskCount = 0;
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        foreach (DailyRecv dr in t_player.DailyList)
        {
            if (dr.Repeat == false && dr.RecvTime > 0 &&
                dr.RecvTime - Singleton<Globals>.Instance.MStart.GetServerGMTTime() <= 0)
            {
                ++t_doneTaskCount;
                break;
            }
        }
        foreach (Task task in t_player.TaskList)
        {
            int t_taskProgress = t_player.TaskProgress[(int)task.Type];
            if (t_taskProgress > 0 && t_taskProgress >= task.Repeat)
            {
                ++t_doneTaskCount;
            }
        }
        NotifyPoint.GetNotifyPoint(this.TaskBtn).SetNumber(t_doneTaskCount);
    }

    private void FuncBtnsEvent(GameObject _btn)
    {
        // 英雄系统
        if (_btn == HerosBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIPackageHero>();
        }
        // 邮件系统
        else if (_btn == MailBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIMail>();
        }
        // 日常
        else if (_btn == TaskBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUITask>();
        }
        // 帮助说明
        else if (_btn == HelpBtn.gameObject)
        {
            Singleton<Globals>.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL);
        }
        // 军团
        else if (_btn == UnionBtn.gameObject)
        {
            // With no union the client asks for the union list; with a union it asks for that
            // union's info. The matching window is not opened here.
            PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // 没有军团
            if (string.IsNullOrEmpty(t_player.UnionId))
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionList(-1, GUIUnionList.PageNum);
            }
            // 已经加入军团
            else
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionInfo();
            }
        }
        // 设置
        else if (_btn == SettingBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUISetting>();
        }
        // 推广
        else if (_btn == PromotionBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIPromotion>();
        }
        // 切换聊天区域
        else if (_btn == ChatAreaSwitchBtn.gameObject)
        {
            ChatAreaSwitchBtnEvt();
        }
        // 发送聊天信息
        else if (_btn == ChatSendBtn.gameObject)
        {
            // Empty input is ignored. Sending to world chat requires at least
            // WorldChannelFinishedCopyNum entries in CopyList; otherwise a prompt shows the
            // required number and nothing is sent.
            if (!string.IsNullOrEmpty(ChatInputText.text))
            {
                PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                if (t_player.CopyList.Count < t_player.WorldChannelFinishedCopyNum)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                        LocalText.GetString(627, t_player.WorldChannelFinishedCopyNum), UILabel.UIColorType.NothingColor);
                    return;
                }

                // The selected language button's index is cast to ChatLanguage, so the button
                // order must match that enum. If no button is selected, English is used.
                ChatLanguage t_lang = ChatLanguage.English;
                for (int i = 0; i < Languages.Length; ++i)
                {
                    if (Languages[i].Selected)
                    {
                        t_lang = (ChatLanguage)i;
                        break;
                    }
                }
                Singleton<NetSender>.Instance.Request_C2GS_Chat(ChatChannel.World, ChatInputText.text, t_lang);
                // The input is cleared right after the request is queued, without waiting for the
                // server reply.
                ChatInputText.text = string.Empty;
            }
        }
        // 删除账号数据
        else if (_btn == DeleteAccInfoBtn.gameObject)
        {
            // Opens a text input dialog whose entry is interpreted by SpecialTextEvent.
            GUIDialog.PopupInputDialog(118, delegate(string _text)
            {
                this.SpecialTextEvent(_text);
            });
        }
        else if (_btn == FindFriendsBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIRank>();
        }
        else if (_btn == ChatColorMaskBG.gameObject)
        {
            // Tapping the dimmed mask behaves exactly like the chat switch button, which closes
            // the open panel.
            FuncBtnsEvent(ChatAreaSwitchBtn.gameObject);
        }
        else if (_btn == this.CityReturnMainBtn.gameObject)
        {
            // Asks for confirmation before leaving the city scene.
            GUIDialog.PopupYesNoDialog(140, delegate() 
            {
                this.CityQuitToMain();
            }, null);
        }
        else if (_btn == this.GoldAddBtn.gameObject)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDaily>(null);
        }
        else if (_btn == this.TiLiAddBtn.gameObject)
        {
            // Buying stamina goes through BuyTili, which checks the purchase limit and gold before
            // asking for confirmation.
            this.BuyTili();
        }
    }

    private void ChatMessageClick(ChatMessage _msg)
    {
        ChatInvitePlayerMenu.Show(_msg);
    }

    /// <summary>
    /// Toggles the chat panel between its closed position (zero) and open position (x=-505). The
    /// toggle is ignored while any iTween is still running under the panel, which stops a double
    /// tap from stacking moves.
    /// </summary>
    private void ChatAreaSwitchBtnEvt()
    {
        // Are tween all finished
        if (ChatAreaParentPanel.GetComponentInChildren<iTween>() == null)
        {
            float t_startColorMaskBG;
            float t_endColorMaskBG;
            bool t_showOrHide = true;
            Vector3 t_endPos = Vector3.zero;
            if (Utils.VectorEquals(ChatAreaParentPanel.localPosition, Vector3.zero))
            {
                t_endPos.x = -505;
                t_showOrHide = true;
                t_startColorMaskBG = 0f;
                t_endColorMaskBG = 0.5f;
            }
            else
            {
                t_showOrHide = false;
                t_startColorMaskBG = 0.5f;
                t_endColorMaskBG = 0f;
            }
            // The mask is always activated for the animation; the completion callback then leaves
            // it active only when the panel was opened.
            ChatColorMaskBG.alpha = t_startColorMaskBG;
            ChatColorMaskBG.gameObject.SetActive(true);
            float t_timer = 0f;
            Hashtable t_hash=iTween.Hash("position",t_endPos, "time",0.5f, "islocal",true);          
            // The update callback advances a captured timer by each frame's delta and eases the
            // mask alpha over the same 0.5 s as the move. For example, opening goes from alpha 0
            // to 0.5, and at timer 0.25 the eased fraction is taken at 0.5.
            iTween.MoveTo(ChatAreaParentPanel.gameObject, t_hash, delegate()
            {
                t_timer += Time.deltaTime;
                ChatColorMaskBG.alpha = iTween.easeOutCirc(t_startColorMaskBG, t_endColorMaskBG, t_timer / 0.5f);
            },delegate()
            {
                ChatColorMaskBG.gameObject.SetActive(t_showOrHide);
            });

            // The unread badge clears on both opening and closing.
            m_chatUnreadCount = 0;
            NotifyPoint.GetNotifyPoint(ChatAreaSwitchBtn).SetNumber(m_chatUnreadCount);
            if (t_showOrHide)
            {
                // On opening, the first channel flagged with a new message, in tab index order,
                // becomes the active tab. All flags are then cleared.
                for (int i = 0; i < m_newChatMessage.Length; ++i)
                {
                    if (m_newChatMessage[i])
                    {
                        this.ChatTabsBtnEvent(ChatChannelTabs[i].gameObject);
                        break;
                    }
                }
                for (int i = 0; i < m_newChatMessage.Length; ++i)
                {
                    m_newChatMessage[i] = false;
                }
                // The language selector follows whether the world tab's content is the active one
                // after the tab switch above.
                LanguageParent.SetActive(ChatChannelParent[0].activeSelf);
            }
            else
            {
                LanguageParent.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clears the unread badge and per-tab flags without moving the chat panel.
    /// </summary>
    public void ClearNewMessageState()
    {
        this.m_chatUnreadCount = 0;
        NotifyPoint.GetNotifyPoint(ChatAreaSwitchBtn).SetNumber(m_chatUnreadCount);
        for (int i = 0; i < m_newChatMessage.Length; ++i)
        {
            m_newChatMessage[i] = false;
        }

    }

    /// <summary>
    /// On press, the honor icon shows one of two tips depending on whether the open merchant window
    /// is a union merchant. The stamina icon shows a fixed tip when a duel merchant is open;
    /// otherwise it switches on the live regen tip drawn each frame in UpdateRegenTiLi. Any release
    /// ends the live tip and clears whatever tip is showing.
    /// </summary>
    private void IconPressEvent(GameObject _obj, bool _pressOrUp)
    {
        if (_pressOrUp)
        {
            if (_obj == HonorIcon.gameObject)
            {
                GUIMerchant m = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMerchant>();
                if (m != null && m.MerchantConfig.Type == NPCType.UnionMerchant)
                {
                    Singleton<Globals>.Instance.MGUIManager.ShowTips(
                    LocalText.GetString(6066), HonorIcon);
                }
                else
                {
                    Singleton<Globals>.Instance.MGUIManager.ShowTips(
                    LocalText.GetString(149), HonorIcon);
                }
            }
            else if (_obj == TiLiIcon.gameObject)
            {
                GUIMerchant m = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMerchant>();
                if (m != null && m.MerchantConfig.Type == NPCType.DuelMerchant)
                {
                    Singleton<Globals>.Instance.MGUIManager.ShowTips(
                    LocalText.GetString(6430), TiLiIcon);
                }
                else
                {
                    m_regenTiLiTipsState = true;
                }
            }
        }
        else
        {
            m_regenTiLiTipsState = false;
            Singleton<Globals>.Instance.MGUIManager.ShowTips(null, null);
        }
    }

    /// <summary>
    /// Buys one stamina refill. Each entry of the VIP level's Price list is one allowed purchase,
    /// and BuyTiLiCount selects the next one. With 3 entries and 1 already bought, Price[1] is
    /// charged and the dialog shows 2 of 3 remaining. At 3 bought a prompt is shown instead.
    /// </summary>
    public void BuyTili()
    {
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        TiLiData tiliData = t_player.TiLiConfig[(int)t_player.Vip];
        // 已经到了vip所规定的可购买体力次数上限
        if (t_player.BuyTiLiCount >= tiliData.Price.Count)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(165,
                UILabel.UIColorType.NothingColor);
            return;
        }

        // 检查玩家身上的钱够不够
        TiLiDataPrice tiliPrice = tiliData.Price[t_player.BuyTiLiCount];
        if (t_player.Gold < tiliPrice.Price)
        {
            // 钱不够
            Singleton<GameDataManager>.Instance.PopupPayAskDlg(tiliPrice.Price);
            return;
        }

        string t_desc = LocalText.GetString(166, tiliPrice.Price, tiliPrice.Value,
            tiliData.Price.Count - t_player.BuyTiLiCount, tiliData.Price.Count);
        GUIDialog.PopupYesNoDialog(t_desc, delegate()
        {
            // Passing true marks a paid refill; the timed regen in UpdateRegenTiLi sends the same
            // request with false.
            Singleton<NetSender>.Instance.Request_C2GS_RegenTiLi(true);
        });
    }

    /// <summary>
    /// Handles commands typed into the dialog opened from the delete-account-info button. "fade"
    /// requests deletion of account info. Strings starting with "new" clear newbie progress flags,
    /// those starting with "rs" or "rl" reset hero skill points, and those starting with "final"
    /// play the all-copies-finished movie. Anything else shows a failure prompt.
    /// </summary>
    private void SpecialTextEvent(string _text)
    {
        if ("fade".Equals(_text))
        {
            Singleton<NetSender>.Instance.Request_C2GS_DeleteAccountInfo();
        }
        else if (_text.StartsWith("new"))
        {
            // The number starts after a one-character separator at index 3, so "new 5" parses 5
            // and clears only bit 5 of NewbieIndex. A bare "new", or "new" plus one character,
            // leaves the index at -1 and clears every bit. The result is sent to the server either
            // way.
            int t_index = -1;
            if (_text.Length > 4)
            {
                t_index = int.Parse(_text.Substring(4));
            }

            PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            if (t_index != -1)
            {
                player.NewbieIndex = (~(1 << t_index)) & player.NewbieIndex;
            }
            else
            {
                player.NewbieIndex = 0;
            }
            Singleton<NetSender>.Instance.Request_C2GS_Newbie(player.NewbieIndex);
        }
        else if (_text.StartsWith("rs") || _text.StartsWith("rl"))
        {
            // The number starts at index 3 after the two-letter command and a separator, e.g. "rl
            // 2" gives 2 and "rs 1" gives 1.
            int t_index = -1;
            if (_text.Length > 3)
            {
                t_index = int.Parse(_text.Substring(3));
            }
            PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // 按技能点清零
            if (_text.StartsWith("rl"))
            {
                // "rl" needs a positive value and sends it as the second argument to a reset for
                // every hero.
                if (t_index <= 0)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                        "reset level need right params!", UILabel.UIColorType.NothingColor);
                    return ;
                }

                foreach (Hero hero in player.Heroes)
                {
                    Singleton<NetSender>.Instance.Request_C2GS_ResetSkillPoint(hero.Id, t_index, 400);
                }
            }
            // 按技能点数量清零
            else
            {
                // "rs" is 1-based: "rs 1" resets only Heroes[0]. Any value outside the hero list,
                // including no value at all, resets every hero.
                --t_index;
                if (t_index >= 0 && t_index < player.Heroes.Count)
                {
                    Singleton<NetSender>.Instance.Request_C2GS_ResetSkillPoint(player.Heroes[t_index].Id, 0, 400);
                }
                else
                {
                    foreach (Hero hero in player.Heroes)
                    {
                        Singleton<NetSender>.Instance.Request_C2GS_ResetSkillPoint(hero.Id, 0, 400);
                    }
                }
            }
        }
        else if (_text.StartsWith("final"))
        {
            GUISceneMovie.StartFinishAllCopyMovie();
        }
        else
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                "operation is not successful.", UILabel.UIColorType.NothingColor);
        }
    }

    /// <summary>
    /// Shows the loading screen and leaves for "MainLevel", hiding it again in the load callback.
    /// The current city castle id is cleared to -1 as soon as the load starts, not when it
    /// finishes.
    /// </summary>
    private void CityQuitToMain()
    {
        GUILoading.Show();
        this.CityReturnMainBtn.gameObject.SetActive(false);
        Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("MainLevel", delegate(string _levelName) 
        {
            GUILoading.Hide();
        });
        Singleton<Globals>.Instance.CurrCityCastleId = -1;
    }

    /// <summary>
    /// Closing this window only hides it, and base.Close is not called.
    /// </summary>
    public override void Close()
    {
        HideWindow();
    }

    /// <summary>
    /// Advances the regen timer by Time.deltaTime, so it has to be called once per frame for the
    /// countdown to track real time. While stamina is below the cap, one regen request is sent each
    /// time the timer reaches the interval. At the cap the timer stops advancing but keeps its
    /// value.
    /// </summary>
    public void UpdateRegenTiLi()
    {
        PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        if (t_player.TiLi < m_reginTiLiMax)
        {
            m_regenTiLiTimer += Time.deltaTime;
            if (m_regenTiLiTimer >= m_regenTiLiInterval)
            {
                m_regenTiLiTimer = 0;
                Singleton<NetSender>.Instance.Request_C2GS_RegenTiLi(false);
            }
        }

        // tips
        if (m_regenTiLiTipsState)
        {
            // Seconds until the next point, rounded down; e.g. interval 360 and timer 100.4 gives
            // 259.
            int t_secondDecrease = Mathf.FloorToInt(m_regenTiLiInterval - m_regenTiLiTimer);
            if (m_regenTiLiTipsValue != t_secondDecrease ||
                m_regenTiLiTipsBuyCount != t_player.BuyTiLiCount)
            {
                m_regenTiLiTipsValue = t_secondDecrease;
                m_regenTiLiTipsBuyCount = t_player.BuyTiLiCount;
                TiLiData tilidata = t_player.TiLiConfig[(int)t_player.Vip];
                if (t_player.TiLi < m_reginTiLiMax)
                {
                    // Time to full counts every missing point as a whole interval minus the time
                    // already accumulated. For example, cap 120, stamina 117, interval 360 and
                    // timer 100 give 3*360-100 = 980 seconds.
                    int t_needTiliCount = m_reginTiLiMax - t_player.TiLi;
                    int t_totalRemainSeconds = Mathf.FloorToInt(t_needTiliCount *
                        m_regenTiLiInterval - m_regenTiLiTimer);
                    string t_currTime = Utils.TimeStampFormat(t_secondDecrease, "mm:ss", false);
                    string t_totalTime = Utils.TimeStampFormat(t_totalRemainSeconds, "HH:mm", true);
                    m_regenTiLiTipsStr = LocalText.GetString(150, m_regenTiLiMinutes,
                        LocalText.GetString(151, t_currTime, t_totalTime),
                        tilidata.Price.Count - t_player.BuyTiLiCount, tilidata.Price.Count);
                }
                else
                {
                    m_regenTiLiTipsStr = LocalText.GetString(150, m_regenTiLiMinutes,
                        LocalText.GetString(152), tilidata.Price.Count - t_player.BuyTiLiCount,
                        tilidata.Price.Count);
                }
                // The tip string is rebuilt only when the countdown second or buy count changes,
                // but it is pushed to ShowTips on every call while the icon is held.
                m_regenTiLiTipsStr += "\n\n" + LocalText.GetString(2053);
            }
            Singleton<Globals>.Instance.MGUIManager.ShowTips(m_regenTiLiTipsStr, TiLiIcon);
        }

    }

    /// <summary>
    /// Messages carrying a language go to the world area at that ChatLanguage index; others go to
    /// area 0. The unread marker is updated from the message's own channel.
    /// </summary>
    public void AddWorldChatMessage(GS2C_Chat _proto)
    {
        ChatMessage t_chatMsg = (ChatMessage)Instantiate(ChatMessagePrefab);
        t_chatMsg.Init(_proto.Channel, _proto.Name, _proto.Message, _proto.Pid, _proto.Date, _proto.Vip, _proto.UnionName);
        if (_proto.LangSpecified)
        {
            WorldChatChannelArea[(int)_proto.Lang].AddChatMsg(t_chatMsg);
        }
        else
        {
            WorldChatChannelArea[0].AddChatMsg(t_chatMsg);
        }
        AddeUnreadSign(_proto.Channel);
    }

    public void AddSystemMessage(string _message)
    {
        ChatMessage t_chatMsg = (ChatMessage)Instantiate(ChatMessagePrefab);
        // System messages use localized text 1000 as the sender and carry no player id, date, VIP
        // level or union.
        t_chatMsg.Init(ChatChannel.System, LocalText.GetString(1000), _message, null, 0, 0, null);
        SystemChatChannelArea.AddChatMsg(t_chatMsg);
        AddeUnreadSign(ChatChannel.System);
    }

    /// <summary>
    /// Counts a message as unread only while the panel is at its closed position. The message's
    /// channel value is used directly as a tab index into m_newChatMessage.
    /// </summary>
    private void AddeUnreadSign(ChatChannel _channel)
    {
        if (Utils.VectorEquals(ChatAreaParentPanel.localPosition, Vector3.zero))
        {
            ++m_chatUnreadCount;
            NotifyPoint.GetNotifyPoint(ChatAreaSwitchBtn).SetNumber(m_chatUnreadCount);
            m_newChatMessage[(int)_channel] = true;
        }
    }
}
