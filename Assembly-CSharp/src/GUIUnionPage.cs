/// <summary>
/// Builds the union-fight screens: a hero picker for setting the fight lineup or challenging an
/// opponent, the tabbed fight panel, an auto-queue options popup, and a popup for swapping a
/// fighter for a candidate. The hero picker extends the arena window, hides the fight panel while
/// it is open and shows it again on Close. Most decisions read the shared union list data. Its
/// State (queue, prepare or fighting) decides whether the lineup can be edited and which tab and
/// marker the fight panel shows. User choices end as NetSender requests for the lineup, a
/// challenge, auto-queue flags or an exchange.
/// </summary>
public class GUIUnionFHero : GUIArena
{
    /// <summary>
    /// Read by PrepareChallengeOtherHeroes, RefreshChallengeText and ChallengeBtnEvent, so it needs
    /// to be assigned before the challenge view is prepared.
    /// </summary>
    public pdata.UnionFighter OpponentFighter { get; set; }

    public override void Awake()
    {
        base.Awake();

        // Hides the fight panel while this window is open. Close shows it again.
        Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIUnionFight>();
    }

    protected override void LineupChangeBtnEvent()
    {
        //阵容调整按钮
        if (FightHeroes.Count >= 4)
        {
            // Sent only with at least four heroes chosen. With fewer heroes nothing happens and no
            // prompt is shown.
            Singleton<NetSender>.Instance.Request_C2GS_UnionFLineup(FightHeroes);
        }
    }

    //副本列表英雄Item的点击事件
    protected override void FightHeroItemListEvt(UIListItem _item)
    {
        //在阵容设置状态下
        if (m_lineupOrChallenge)
        {
            //如果是队伍成员，则使用队伍的英雄信息
            var uListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
            // In the prepare state the lineup is editable, so the base arena handling applies. In
            // any other state a selected item only opens its hero info.
            if (uListData.State == proto.UnionFState.UnionFPrepare)
            {
                base.FightHeroItemListEvt(_item);
            }
            else if (_item != null && _item.Selected)
            {
                var heroItem = (FightHeroItem)_item;
                // The match is made by LogicID. The item's hero data is replaced by the copy
                // stored in the union lineup, so the info panel shows the lineup's values.
                var heroData = uListData.UnionFLineup.Find(h => h.Attrs.BaseAttr.LogicID == heroItem.HeroData.Attrs.BaseAttr.LogicID);
                if (heroData != null && heroItem.HeroData != heroData)
                {
                    heroItem.HeroData = heroData;
                }
                GUIChaInfo.ShowCharInfo(heroItem.HeroData, heroItem.PassiveSkillAttr, GUIManager.GetUIScreenPos(heroItem), true);
            }
        }
        else
        {
            base.FightHeroItemListEvt(_item);
        }
    }

    protected override void ChallengeBtnEvent()
    {       
        // Four heroes are the minimum for a challenge. With fewer heroes, prompt 2051 is shown and
        // no request is sent.
        if (FightHeroes.Count < 4)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2051, UILabel.UIColorType.NothingColor);
        }
        else
        {
            var data = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
            var entry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
            // The player's own fighter record, found by Pid, supplies the attack count used both
            // in the prompt and in the request.
            var ownFighter = data.Fighters.Find(f => f.Pid.Equals(entry.Pid));
            string prompt;
            // The prompt text is chosen by whether the opponent has fewer towers than
            // entry.UnionFightTowerNum. The first variant also shows Towers + 1, so 2 towers gives
            // 3. Attacks left are UnionFightChallengeNum minus Attacks, so 5 − 2 = 3.
            if(OpponentFighter.Towers < entry.UnionFightTowerNum)
            {
                prompt = LocalText.GetString(6155,
                    new object[] { Utils.GetVipColorName(OpponentFighter.Vip, OpponentFighter.Name), 
                        OpponentFighter.Towers + 1, (entry.UnionFightChallengeNum - ownFighter.Attacks), entry.UnionFightChallengeNum });
            }
            else
            {
                prompt = LocalText.GetString(6158,
                    new object[] { Utils.GetVipColorName(OpponentFighter.Vip, OpponentFighter.Name), (entry.UnionFightChallengeNum - ownFighter.Attacks), entry.UnionFightChallengeNum });
            }

            GUIDialog.PopupYesNoDialog(prompt, () =>
                {
                    // Runs only when the player answers Yes. The loading screen opens after the
                    // request is sent.
                    Singleton<NetSender>.Instance.Request_C2GS_UnionFChallenge(FightHeroes, OpponentFighter.Pid, OpponentFighter.Towers, ownFighter.Attacks);
                    //添加loading界面 
                    GUILoading.Show(null);
                } );
        }
    }

    protected override void UpdateTitle()
    {
        // True means lineup mode. The same flag gates editing in CannotSetLineup and the hero item
        // click handler.
        if (m_lineupOrChallenge)
        {
            TitleLabel.text = LocalText.GetString(6137, new object[] { LineupHeroList.Count });
        }
        else
        {
            TitleLabel.text = LocalText.GetString(6138, new object[] { ChallengeOwnHeroList.Count });
        }
    }

    public override void RefreshLineupBtnVisible()
    {
        // The change button shows only in the prepare state, with four or more heroes, and when at
        // least one chosen hero is missing from the stored lineup by LogicID. An unchanged lineup
        // keeps the button hidden.
        bool enabled = false;
        if (FightHeroes.Count >= 4)
        {
            var uListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
            if (uListData.State == proto.UnionFState.UnionFPrepare)
            {
                foreach (var h in FightHeroes)
                {
                    if (uListData.UnionFLineup.Find(hh => hh.Attrs.BaseAttr.LogicID == h.HeroData.Attrs.BaseAttr.LogicID) == null)
                    {
                        enabled = true;
                        break;
                    }
                }
            }
        }

        LineupChangeBtn.gameObject.SetActive(enabled);
    }

    protected override void PrepareLineup()
    {
        // Rebuilds the selection from scratch. Each hero-list item whose LogicID appears in the
        // stored union lineup is selected again, in hero-list order.
        FightHeroes.Clear();

        var listData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
        for (int i = 0; i < HeroList.Count; ++i)
        {
            var item = (HeroListItem)HeroList.GetItem(i);
            var h = listData.UnionFLineup.Find(hh => hh.Attrs.BaseAttr.LogicID == item.HeroData.Attrs.BaseAttr.LogicID);
            if (h != null)
            {
                FightHeroes.Add(item);
            }
        }

        string ruleText = LocalText.GetString(6153);
        // Outside the prepare state, text 6152 is placed in front of text 6153.
        if (listData.State != proto.UnionFState.UnionFPrepare)
        {
            ruleText = LocalText.GetString(6152) + ruleText;
        }
        LineupRuleText.SetText(ruleText);
    }

    protected override void PrepareChallengeOtherHeroes()
    {
        // Opponent data comes entirely from OpponentFighter. Its heroes are turned into simple
        // hero records, and their HP and AP labels are hidden.
        m_otherCombat = OpponentFighter.Combat;

        ChallengeOtherHeroList.ClearList(true);
        // 显示其它英雄信息
        foreach (var item in OpponentFighter.Heroes)
        {
            var heroItem = (FightHeroItem)Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
            heroItem.HeroData = UnionFightListMenu.GetSimpleHero(item);
            heroItem.HeaderSlot.HPText.gameObject.SetActive(false);
            heroItem.HeaderSlot.APText.gameObject.SetActive(false);

            ChallengeOtherHeroList.AddItem(heroItem);
        }
        ChallengeOtherHeroList.ArrageItems(false, false);
    }

    //刷新英雄挑战的文字
    protected override void RefreshChallengeText()
    {
        // Own combat is the sum of the chosen heroes' Combat, for example 1200 + 900 + 800 + 700 =
        // 3600. It is shown beside the opponent's combat and the three reward values.
        int combat = 0;
        foreach (var hero in FightHeroes)
        {
            combat += hero.HeroData.Combat;
        }
        ChallengeInfoText.SetText(LocalText.GetString(6154, new object[] { OpponentFighter.Combat, combat, OpponentFighter.RewardContri, OpponentFighter.RewardFeat, OpponentFighter.RewardHonor }));
    }

    bool CannotSetLineup()
    {
        // Editing is blocked only in lineup mode outside the prepare state. Challenge mode always
        // allows picking heroes.
        var data = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
        //不在设置阵容状态下
        if (m_lineupOrChallenge && data.State != proto.UnionFState.UnionFPrepare)
        {
            return true;
        }
        return false;
    }

    protected override void RemoveFightHeroes(pdata.Hero _h)
    {      
        // The same guard wraps both add and remove, so a blocked lineup cannot change through
        // either path.
        if (CannotSetLineup())
        {
            return;
        }

        base.RemoveFightHeroes(_h);
    }

    protected override void AddFightHeroItem(HeroListItem _item)
    {
        if (CannotSetLineup())
        {
            return;
        }

        base.AddFightHeroItem(_item);
    }

    public override void Close()
    {
        base.Close();

        // Brings back the fight panel that Awake hid.
        Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUIUnionFight>(false);
    }
}

/// <summary>
/// Tabbed fight panel. RadioPages index i shows the i-th of the queue, tower, list and log pages.
/// PagePoints and PagePointsText indices 0 to 2 mark the queue, prepare and fighting states.
/// </summary>
public class GUIUnionFight : GUIWindowForm
{
    public UIRadioButton[]          RadioPages;
    public UnityEngine.Transform[]  PagePoints;
    public UILabel[]                PagePointsText;
    
    public UnionFQueue QueuePage;
    public UnionFTower TowerPage;
    public UnionFList  ListPage;
    public UnionFLog   LogPage;

    public UnionFChat ChatPanel;

    public UIButton RuleBtn;
    public UnionFRulePopup RulePopup;

    public override void Awake()
    {
        base.Awake();

        foreach (var radio in RadioPages)
        {
            radio.SetClickSelectedChangeEvent(RadioPageBtnClick);
        }
        // Opens on the first tab. RadioPageBtnClick is called directly so the page is shown.
        RadioPages[0].Selected = true;
        RadioPageBtnClick(RadioPages[0]);

        UIEventListener.Get(RuleBtn.gameObject).onClick = BtnEvent;
    }

    public void RefreshData()
    {
        QueuePage.RefreshData();
        TowerPage.RefreshData();
        ListPage.RefreshData();
        LogPage.RefreshData();

        var data = GameDataManager.Instance.GetServerData<proto.GS2C_UnionFightPanel>();
        ChatPanel.RefreshChats(data.Chats, data.UnionData.Joins);

        // All state markers are hidden first. The switch then shows only the marker matching State
        // and jumps to its tab. Any other state leaves every marker hidden and the tab unchanged.
        foreach (var p in PagePoints)
        {
            p.gameObject.SetActive(false);
        }
        var uListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
        switch (uListData.State)
        {
            case proto.UnionFState.UnionFQueue:
                PagePoints[0].gameObject.SetActive(true);
                RadioPages[0].Selected = true;
                RadioPageBtnClick(RadioPages[0]);
                break;
            case proto.UnionFState.UnionFPrepare:
                PagePoints[1].gameObject.SetActive(true);
                RadioPages[1].Selected = true;
                RadioPageBtnClick(RadioPages[1]);
                break;
            case proto.UnionFState.UnionFFighting:
                PagePoints[2].gameObject.SetActive(true);
                RadioPages[2].Selected = true;
                RadioPageBtnClick(RadioPages[2]);
                break;
        }
        // Must follow the switch, since RefreshPointText picks its text from whichever marker is
        // now active.
        RefreshPointText();
    }

    public void RefreshPointText()
    {
        var playerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        var uListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
        if (PagePoints[0].gameObject.activeSelf)
        {
            // The queue marker shows QCounter + 1, so a counter of 0 shows 1.
            PagePointsText[0].text = (uListData.QCounter + 1).ToString();
        }
        else if (PagePoints[1].gameObject.activeSelf)
        {
            // Shows the towers still buildable, as the maximum minus those built, for example 5 −
            // 2 = 3.
            PagePointsText[1].text = (playerEntry.UnionFightTowerBuildMaxNum - playerEntry.UnionTowerNum).ToString();
        }
        else if (PagePoints[2].gameObject.activeSelf)
        {
            // The fighting count shows only if the player is among Fighters, and the label is
            // hidden otherwise. Its value is the challenge count minus the player's Attacks.
            bool flag = false;
            foreach (var item in uListData.Fighters)
            {
                if (item.Pid.Equals(playerEntry.Pid))
                {
                    flag = true;
                    PagePointsText[2].text = (playerEntry.UnionFightChallengeNum - item.Attacks).ToString();
                }
            }
            PagePointsText[2].gameObject.SetActive(flag);
        }
    }

    void BtnEvent(UnityEngine.GameObject _btn)
    {
        if (_btn == RuleBtn.gameObject)
        {
            if (RadioPages[0].Selected)
            {
                RulePopup.Show(LocalText.GetString(6199));
            }
            else if (RadioPages[1].Selected)
            {
                RulePopup.Show(LocalText.GetString(6200));
            }
            else if (RadioPages[2].Selected)
            {
                RulePopup.Show(LocalText.GetString(6201));
            }
        }
    }

    void RadioPageBtnClick(UIRadioButton _btn)
    {
        if (_btn.Selected)
        {
            // Kept in the same order as RadioPages. Each RadioPages index reads this array, so
            // there can be at most four buttons.
            UnityEngine.GameObject[] gos = new UnityEngine.GameObject[]
            { 
                QueuePage.gameObject, TowerPage.gameObject, ListPage.gameObject,
                LogPage.gameObject};

            int idx = 0;
            for (int i = 0; i < RadioPages.Length; i++)
            {
                if (RadioPages[i] == _btn)
                {
                    idx = i;
                    gos[i].SetActive(true);
                    if (gos[i] == QueuePage.gameObject)
                    {
                        // The queue and list pages refresh their list items every time they are
                        // shown.
                        QueuePage.MainList.ReFlashListItem();
                    }
                    else if (gos[i] == ListPage.gameObject)
                    {
                        ListPage.OwnList.ReFlashListItem();
                    }
                }
                else
                {
                    gos[i].SetActive(false);
                }
            }

            // The rule button is hidden only on the fourth tab (log), for which BtnEvent has no
            // rule text.
            RuleBtn.gameObject.SetActive(idx < 3);
        }
    }
}

public class UnionAutoQueue : PopupPanel
{
    public UICheckbox[] AutoOpts;
    public ScrollTextArea Note;

    public void Show()
    {
        Popup();

        Note.SetText(LocalText.GetString(6222));

        var playerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        var unionListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
        // Only the creator or the vice creator may change the options. Other players see them
        // disabled.
        bool isAdmin = playerEntry.Pid.Equals(unionListData.CreatorPid) || playerEntry.Pid.Equals(unionListData.ViceCreator);
        for (int idx = 0; idx < AutoOpts.Length; idx++)
        {
            var opt = AutoOpts[idx];
            // Bit idx of AutoQueue maps to checkbox idx. For example, AutoQueue 5 (binary 101)
            // checks boxes 0 and 2.
            opt.isChecked = ((unionListData.AutoQueue >> idx) & 0x01) != 0;
            opt.enabled = isAdmin;
        }
    }

    public override void Close()
    {
        base.Close();

        // The first box's enabled state carries the admin check made in Show. Non-admins close
        // without sending anything.
        if (AutoOpts[0].enabled)
        {
            int flag = 0;
            for (int idx = 0; idx < AutoOpts.Length; idx++)
            {
                var opt = AutoOpts[idx];
                if (opt.isChecked)
                {
                    // Rebuilds the mask from the boxes, so boxes 0 and 2 give 1 | 4 = 5. A request
                    // goes out only when the mask differs from the stored value.
                    flag |= (1 << (idx & 0xff));
                }
            }

            var unionListData = GameDataManager.Instance.GetClientData<pdata.UnionListData>();
            if (flag != unionListData.AutoQueue)
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionAutoQueue(flag);
            }
        }
    }
}

public class UnionFCandItem : UIListItem
{
    public UILabel Name;
    public UILabel Combat;

    /// <summary>
    /// Setting CandData stores it in Data and refreshes both labels at once.
    /// </summary>
    public pdata.UnionCandidate CandData
    {
        get { return (pdata.UnionCandidate)Data; }
        set { Data = value; RefreshData(); }
    }

    public void RefreshData()
    {
        Name.text = Utils.GetVipColorName(CandData.Vip, CandData.Name);
        Combat.text = CandData.Combat.ToString();
    }
}

public class UnionFCandPopup : PopupPanel
{
    public UILabel ChangeText;
    public UIScrollList CandList;
    public UnionFCandItem UnionFCandItemPrefab;
    public UIButton OKBtn;

    private pdata.UnionFighter m_changeFighter;

    public override void Awake()
    {
        base.Awake();

        // The OK button stays hidden until a candidate is selected, so BtnEvent runs only after a
        // selection.
        CandList.SetSelectChangeEvent((_item) => { OKBtn.gameObject.SetActive(true); }, true);

        UIEventListener.Get(OKBtn.gameObject).onClick = BtnEvent;
    }

    void BtnEvent(UnityEngine.GameObject _btn)
    {
        if (_btn == OKBtn.gameObject)
        {
            var item = (UnionFCandItem)CandList.SelectedItem;
            // Asks the server to swap the fighter passed to Show for the chosen candidate, then
            // closes the popup.
            Singleton<NetSender>.Instance.Request_C2GS_UnionFExchange(m_changeFighter.Pid, item.CandData.Pid);

            Close();
        }
    }

    public void Show(pdata.UnionFighter _changeFighter)
    {
        Popup();

        // Kept for BtnEvent, which sends this fighter's Pid.
        m_changeFighter = _changeFighter;
        var data = GameDataManager.Instance.GetClientData<pdata.UnionListData>();

        ChangeText.text = LocalText.GetString(6143, new object[]{ Utils.GetVipColorName(m_changeFighter.Vip, m_changeFighter.Name) });

        // The candidate list is rebuilt from the union data each time the popup opens.
        CandList.ClearList(true);
        foreach (var c in data.UnionCandidate)
        {
            var item = (UnionFCandItem)Instantiate(UnionFCandItemPrefab);
            item.CandData = c;
            CandList.AddItem(item);
        }
        CandList.ArrageItems(false, false);

        OKBtn.gameObject.SetActive(false);
    }
}
