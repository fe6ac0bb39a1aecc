/*
 * Drives the arena hero-selection window in one of two modes, chosen by SetLineupOrChallenge:
 * editing the saved defensive lineup, or picking up to four heroes to challenge or learn from
 * another player. It extends GUIHero, whose FightHeroes list and hero lists it filters through the
 * overridden add and remove hooks. Each of these hooks caps the team at four, then refreshes the
 * title and either the lineup button or the challenge text. Player state comes from the client
 * PlayerEntry, and opponent data comes from the cached GS2C_ArenaCheck and GS2C_Rank server
 * messages. The button handlers check costs locally, confirm with a dialog where needed, and send
 * the matching NetSender request. Opening the window hides GUIRank, and Close shows it again.
 */
using UnityEngine;
using System;
using proto;
using pdata;

public class GUIArena : GUIHero
{

    public UILabel TitleLabel;

    public UnityEngine.GameObject LineupParent;
    public UnityEngine.GameObject ChallengeParent;
    public UnityEngine.GameObject ChallengeBtnParent;

    public UnityEngine.GameObject LockHeroesBtnParent;
    public UISprite LockHeroesBtn;
    public UIButton LineupChangeBtn;
    public UIButton ChallengeBtn;

    public ScrollTextArea LineupRuleText;
    public ScrollTextArea ChallengeInfoText;

    public UIScrollList LineupHeroList;
    public UIScrollList ChallengeOwnHeroList;
    public UIScrollList ChallengeOtherHeroList;

    /// <summary>
    /// Sum of the opponent heroes' Combat, filled by PrepareChallengeOtherHeroes and shown by
    /// RefreshChallengeText.
    /// </summary>
    protected int m_otherCombat;
    /// <summary>
    /// True means lineup mode, false means challenge mode. UpdateTitle, GetFightHeroesScrollList
    /// and the add/remove hooks read it.
    /// </summary>
    protected bool m_lineupOrChallenge = true;

    public override void Awake()
    {
        base.Awake();
        Globals.Instance.MGUIManager.HideWindow<GUIRank>();

        // The default selection is made before the button listeners are wired.
        HeroList.SelectDefaultOne();

        if (LockHeroesBtn != null)
        {
            // The listener goes on the sprite's parent object, so the whole parent area takes the
            // click.
            UIEventListener.Get(LockHeroesBtn.transform.parent.gameObject).onClick = LockBtnEvent;
        }
        UIEventListener.Get(LineupChangeBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(ChallengeBtn.gameObject).onClick = BtnEvent;
    }

    void BtnEvent(GameObject _btn)
    {
        if (_btn == LineupChangeBtn.gameObject)
        {
            LineupChangeBtnEvent();
        }
        else if (_btn == ChallengeBtn.gameObject)
        {
            ChallengeBtnEvent();
        }
    }

    void LockBtnEvent(GameObject _btn)
    {
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // Locking is refused when the player's total combat is below the configured minimum, and
        // the prompt shows that minimum.
        if (p.TotalCombat < p.MinArenaLockHeroesCombat)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(LocalText.ID.ARENA_NOTICE20, p.MinArenaLockHeroesCombat), UILabel.UIColorType.NothingColor, 3.0f);
            return;
        }
        // The request sends the opposite of the lock state read when the dialog is confirmed, so
        // one button both locks and unlocks.
        GUIDialog.PopupYesNoDialog(LocalText.ID.ARENA_NOTICE18, delegate { NetSender.Instance.Request_C2GS_ArenaLockLineup(!p.ArenaData.LockedHeroes); });
    }

    protected virtual void LineupChangeBtnEvent()
    {
        if (FightHeroes.Count <= 0)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.ID.ARENA_NOTICE3, UILabel.UIColorType.NothingColor, 3.0f);
            return;
        }
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // When the lineup is locked and the selection still matches the saved lineup, the button
        // acts as a plain confirm: it sends a free change at once with no dialog.
        if (p.ArenaData.LockedHeroes && !HasChangedLineup())
        {
            NetSender.Instance.Request_C2GS_ArenaChangeLineup(FightHeroes, true);
            return;
        }
        bool freeOrPaid = true;
        string confirmText;
        // A ChangeNum of zero or less takes the free path, and the request flag is true. Otherwise
        // the change costs ArenaChangeLineupGold, and a player short of gold gets the pay prompt
        // instead of the confirm dialog.
        if (p.ArenaData.ChangeNum <= 0)
        {
            confirmText = LocalText.GetString(LocalText.ID.ARENA_NOTICE9);
        }
        else
        {
            freeOrPaid = false;
            if (p.Gold < p.ArenaChangeLineupGold)
            {
                GameDataManager.Instance.PopupPayAskDlg(p.ArenaChangeLineupGold);
                return;
            }
            confirmText = LocalText.GetString(LocalText.ID.ARENA_NOTICE10, p.ArenaChangeLineupGold);
        }
        GUIDialog.PopupYesNoDialog(confirmText, delegate { NetSender.Instance.Request_C2GS_ArenaChangeLineup(FightHeroes, freeOrPaid); });
    }

    protected virtual void ChallengeBtnEvent()
    {
        // A challenge needs four heroes. Because AddFightHeroItem caps the team at four, this
        // effectively requires exactly four.
        if (FightHeroes.Count < 4)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.ID.ARENA_NOTICE27, UILabel.UIColorType.NothingColor, 3.0f);
            return;
        }
        proto.GS2C_ArenaCheck s2c = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaCheck>();
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // ChallengeOrLearn chooses between a challenge (true) and a learn (false). All branches
        // send the same request with that flag.
        if (s2c.ChallengeOrLearn)
        {
            string confirmText;
            string memberName = Utils.GetVipColorName(s2c.Vip, s2c.ChallengeName);
            // Once the daily free attack count is used up, each further attack costs gold instead
            // of honor, and always asks for confirmation.
            if (p.ArenaData.AttackedNum >= p.ArenaMaxAttackNumADay)
            {
                if (p.Gold < p.ArenaAttackConsumeGold)
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(LocalText.ID.ARENA_NOTICE33, p.ArenaAttackConsumeGold), UILabel.UIColorType.NothingColor, 3.0f);
                    return;
                }
                confirmText = LocalText.GetString(LocalText.ID.ARENA_NOTICE13, p.ArenaAttackConsumeGold, memberName);
            }
            else
            {
                if (p.Honor < p.ArenaAttackConsumeHonor)
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(LocalText.ID.ARENA_NOTICE32, p.ArenaAttackConsumeHonor), UILabel.UIColorType.NothingColor, 3.0f);
                    return;
                }

                // The first honor-paid attack on this opponent is sent at once with no
                // confirmation. A repeat attack on an opponent already in Attacked asks first.
                if (!p.ArenaData.Attacked.Contains(s2c.Pid))
                {
                    GUILoading.Show(null);
                    NetSender.Instance.Request_C2GS_ArenaChallenge(s2c.Pid, s2c.ChallengeOrLearn, FightHeroes, p.ArenaData.AttackedNum);
                    return;
                }
                confirmText = LocalText.GetString(LocalText.ID.ARENA_NOTICE12, p.ArenaAttackConsumeHonor, memberName);
            }
            GUIDialog.PopupYesNoDialog(confirmText, delegate
            {
                // The hero count is checked again when the dialog is confirmed, not only when it
                // opened.
                if (FightHeroes.Count < 4)
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.ID.ARENA_NOTICE27, UILabel.UIColorType.NothingColor, 3.0f);
                    return;
                }
                GUILoading.Show(null);
                NetSender.Instance.Request_C2GS_ArenaChallenge(s2c.Pid, s2c.ChallengeOrLearn, FightHeroes, p.ArenaData.AttackedNum);
            });
        }
        else
        {
            // Learning always costs ArenaLearnOtherConsumeHonor and is sent without a confirmation
            // dialog.
            if (p.Honor < p.ArenaLearnOtherConsumeHonor)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(LocalText.ID.ARENA_NOTICE32, p.ArenaLearnOtherConsumeHonor), UILabel.UIColorType.NothingColor, 3.0f);
                return;
            }
            GUILoading.Show(null);
            NetSender.Instance.Request_C2GS_ArenaChallenge(s2c.Pid, s2c.ChallengeOrLearn, FightHeroes, p.ArenaData.AttackedNum);
        }
    }


    protected virtual void UpdateTitle()
    {
        if (m_lineupOrChallenge)
        {
            TitleLabel.text = LocalText.GetString(LocalText.ID.ARENA_NOTICE4, LineupHeroList.Count);
        }
        else
        {
            TitleLabel.text = LocalText.GetString(LocalText.ID.ARENA_NOTICE6, ChallengeOwnHeroList.Count);
        }
    }

    protected override UIScrollList GetFightHeroesScrollList()
    {
        // The base class adds and removes fight heroes through this list, so the mode must be set
        // before either list is used.
        return m_lineupOrChallenge ? LineupHeroList : ChallengeOwnHeroList;
    }

    protected override void AddFightHeroItem(HeroListItem _item)
    {
        // The cap is checked before the base add, so a fifth hero is never added to FightHeroes.
        if (FightHeroes.Count >= 4)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.ID.ARENA_NOTICE26, UILabel.UIColorType.NothingColor, 3.0f);
            return;
        }
        base.AddFightHeroItem(_item);
        UpdateTitle();
        if (m_lineupOrChallenge)
        {
            RefreshLineupBtnVisible();
        }
        else
        {
            RefreshChallengeText();
        }
    }

    protected override void RemoveFightHeroes(pdata.Hero _h)
    {
        base.RemoveFightHeroes(_h);
        UpdateTitle();
        if (m_lineupOrChallenge)
        {
            RefreshLineupBtnVisible();
        }
        else
        {
            RefreshChallengeText();
        }
    }

    /// <summary>
    /// Returns true when the selected team differs from the saved arena lineup by size or by any
    /// hero id. For example, saved ids [1,2,3,4] and a selection of [1,2,3,5] differ because 5 is
    /// missing from the saved list. The order of heroes is ignored.
    /// </summary>
    private bool HasChangedLineup()
    {
        bool isChanged = false;
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        if (p.ArenaData.Hero.Count != FightHeroes.Count)
        {
            isChanged = true;
        }
        else
        {
            foreach (HeroListItem item in FightHeroes)
            {
                if (p.ArenaData.Hero.IndexOf(item.HeroData.Id) == -1)
                {
                    isChanged = true;
                    break;
                }
            }
        }

        return isChanged;
    }

    /// <summary>
    /// When locked, the change button is always shown, labelled NOTICE29 if the selection changed
    /// and NOTICE19 if not (that case sends the free confirm in LineupChangeBtnEvent). When
    /// unlocked, it shows only when the selection changed. The lock sprite is visible only while
    /// locked.
    /// </summary>
    public virtual void RefreshLineupBtnVisible()
    {
        bool isChanged = HasChangedLineup();
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        if (LockHeroesBtn != null)
        {
            LockHeroesBtn.gameObject.SetActive(p.ArenaData.LockedHeroes);
        }
        if (p.ArenaData.LockedHeroes)
        {
            GUIManager.SetText(LineupChangeBtn, isChanged ? LocalText.ID.ARENA_NOTICE29 : LocalText.ID.ARENA_NOTICE19);
            isChanged = true;
        }
        else
        {
            GUIManager.SetText(LineupChangeBtn, LocalText.ID.ARENA_NOTICE29);
        }
        LineupChangeBtn.gameObject.SetActive(isChanged);
    }

    /// <summary>
    /// Empty, so tapping a hero item triggers no action in this window.
    /// </summary>
    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
    }

    public void SetLineupOrChallenge(bool _lineupOrChallenge)
    {
        // The mode is stored first because the list lookup, title and refresh calls below all read
        // it.
        m_lineupOrChallenge = _lineupOrChallenge;
        if (_lineupOrChallenge)
        {
            LineupHeroList.SetSelectChangeEvent(FightHeroItemListEvt, true);
            PrepareLineup();
            RefreshFightHeroesList();
            RefreshLineupBtnVisible();
            ChallengeBtnParent.SetActive(false);
        }
        else
        {
            ChallengeOwnHeroList.SetSelectChangeEvent(FightHeroItemListEvt, true);
            // The opponent's combat total must be computed before RefreshChallengeText, which
            // prints it.
            PrepareChallengeOtherHeroes();
            RefreshChallengeText();
            LineupParent.SetActive(false);
            // With the lineup panel hidden, the challenge panel is moved to the origin to take its
            // place.
            ChallengeParent.transform.localPosition = Vector3.zero;
            LineupChangeBtn.gameObject.SetActive(false);
            if (LockHeroesBtnParent != null)
            {
                LockHeroesBtnParent.SetActive(false);
            }
            ChallengeBtnParent.SetActive(true);
        }
        UpdateTitle();
    }

    protected virtual void PrepareLineup()
    {
        proto.GS2C_Rank s2c = GameDataManager.Instance.GetServerData<proto.GS2C_Rank>();
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // The rule text shows the server's arena combat, the player's Combat4H and total combat.
        LineupRuleText.SetText(LocalText.GetString(LocalText.ID.ARENA_NOTICE1, s2c.ArenaCombat, p.Combat4H, p.TotalCombat), true);

        // FightHeroes is rebuilt from the saved lineup ids in HeroList order. Ids that match no
        // item in HeroList are skipped.
        FightHeroes.Clear();
        for (int i = 0; i < HeroList.Count; i++)
        {
            HeroListItem item = HeroList.GetItem(i) as HeroListItem;
            if (p.ArenaData.Hero.Contains(item.HeroData.Id))
            {
                FightHeroes.Add(item);
            }
        }
    }

    protected virtual void PrepareChallengeOtherHeroes()
    {
        // The total and the list are reset so that calling this again does not add the same
        // opponent twice.
        m_otherCombat = 0;
        ChallengeOtherHeroList.ClearList(true);
        proto.GS2C_ArenaCheck s2c = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaCheck>();
        foreach (proto.Hero item in s2c.ChallengeHeroes)
        {
            FightHeroItem agroup = (FightHeroItem)Instantiate(Globals.Instance.MEffectManager.FightHeroItemPrefab);
            agroup.HeroData = GameDataManager.ConvertServerToClient<pdata.Hero>(item);
            // HP and AP text are hidden on the opponent's hero cards.
            agroup.HeaderSlot.HPText.gameObject.SetActive(false);
            agroup.HeaderSlot.APText.gameObject.SetActive(false);
            m_otherCombat += agroup.HeroData.Combat;
            ChallengeOtherHeroList.AddItem(agroup);
        }
        ChallengeOtherHeroList.ArrageItems(false, false);
    }

    protected virtual void RefreshChallengeText()
    {
        int combat = 0;
        foreach (HeroListItem item in FightHeroes)
        {
            combat += item.HeroData.Combat;
        }
        pdata.PlayerEntry p = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        proto.GS2C_ArenaCheck s2c = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaCheck>();
        string memberName = Utils.GetVipColorName(s2c.Vip, s2c.ChallengeName);

        if (s2c.ChallengeOrLearn)
        {
            int roundScore = 0;
            string priceSum;
            if (p.ArenaData.AttackedNum >= p.ArenaMaxAttackNumADay)
            {
                priceSum = Utils.GetPriceText(p.ArenaAttackConsumeGold, 0, 0, 0, 0, 0);
            }
            else
            {
                priceSum = Utils.GetPriceText(0, p.ArenaAttackConsumeHonor, 0, 0, 0, 0);
                // Arena coin is shown as round reward only for a first, honor-paid attack on this
                // opponent. Group 1 earns the A-group amount, and any other group earns the
                // B-group amount.
                if (!p.ArenaData.Attacked.Contains(s2c.Pid))
                {
                    roundScore = p.ArenaData.Groups == 1 ? p.ArenaAGroupGainArenaCoin : p.ArenaBGroupGainArenaCoin;
                }
            }
            ChallengeInfoText.SetText(LocalText.GetString(LocalText.ID.ARENA_NOTICE5, memberName, m_otherCombat, combat, s2c.GainScore,
                    roundScore, priceSum), true);
        }
        else
        {
            string priceSum = Utils.GetPriceText(0, p.ArenaLearnOtherConsumeHonor, 0, 0, 0, 0);
            ChallengeInfoText.SetText(LocalText.GetString(LocalText.ID.ARENA_NOTICE31, memberName, m_otherCombat, combat, priceSum), true);
        }

        if (s2c.ChallengeOrLearn)
        {
            GUIManager.SetText(ChallengeBtn, LocalText.ID.ARENA_NOTICE23);
        }
        else
        {
            GUIManager.SetText(ChallengeBtn, LocalText.ID.ARENA_NOTICE25);
        }
    }

    public override void Close()
    {
        base.Close();
        // Shows the ranking window again, which Awake hid.
        Globals.Instance.MGUIManager.ShowWindow<GUIRank>(false);
    }
}
