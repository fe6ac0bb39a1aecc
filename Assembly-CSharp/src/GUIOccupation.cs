/*
 * Shows the legion occupation panel for one copy city and lets a legion leader start an occupation
 * or a battle for it. Awake calls RefreshData, which reads the server-sent
 * GS2C_UnionOccupationInfo and the client PlayerEntry from GameDataManager. It fills the labels
 * and rule text, binds all three buttons to BtnEvt and hides the buttons the player's role may not
 * use. BtnEvt maps the pressed button to a battle type for SendDeclareBattle, which rereads the
 * same data, stops with a prompt when a condition fails, and otherwise asks for confirmation
 * before sending the occupy request.
 */
using System;
using UnityEngine;
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;

/// <summary>
/// 军团占领
/// </summary>
public class GUIOccupation : GUIWindowForm
{
    public UILabel Title;
    public UILabel OccupationUnion;
    public UILabel OccupationInfo;
    public UILabel OwnUnionInfo;
    public ScrollTextArea OccupationRule;
    public UIButton OccupyBtn;
    public GameObject DeclareBtns;
    public UIButton Declare10BattleBtn;
    public UIButton Declare20BattleBtn;

    public override void Awake()
    {
        base.Awake();
        RefreshData();
    }

    public void RefreshData()
    {
        var t_info = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionOccupationInfo>();
        var t_copyCfg = ConfigBase.GetConfig<CopyConfig>(t_info.CopyCityId);
        var t_pInfo = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        var t_occupationPeriod = t_pInfo.UnionOccupationMaintainAct[t_info.CopyCityId];
        Title.text = LocalText.GetString(6171, LocalText.GetString(t_copyCfg.note.title), t_occupationPeriod);
        // Holds the wins/losses text of the occupying legion first, then is overwritten with the
        // player's own legion's record.
        var t_totalFight = string.Empty;
        if (t_info.OccupiedUnionData != null)
        {
            OccupationUnion.text = LocalText.GetString(6169, t_info.OccupiedUnionData.Name);
            t_totalFight = LocalText.GetString(6120, t_info.OccupiedUnionData.FWins, t_info.OccupiedUnionData.FFails);
            var t_timeStr = "--";
            // When UnionOccupyingLostTime is zero or less, the remaining time stays "--".
            if (t_pInfo.UnionOccupyingLostTime > 0)
            {
                // Remaining time is UnionOccupyingLostTime minus the time elapsed since
                // OccupiedTime; for example 7200 with 1800 elapsed leaves 5400, formatted as hours
                // and minutes.
                var t_losts = t_pInfo.UnionOccupyingLostTime - (Singleton<Globals>.Instance.MStart.GetServerGMTTime() - t_info.OccupiedTime);
                t_timeStr = Utils.TimeStampFormat(t_losts, "HH:mm", true);
            }
            OccupationInfo.text = LocalText.GetString(6170, t_info.OccupiedUnionData.MemberNum, t_info.OccupiedUnionData.Combat, t_totalFight, t_timeStr);
        }
        else
        {
            // With no occupier, each placeholder is filled with "--" so the format still receives
            // all four arguments.
            OccupationUnion.text = LocalText.GetString(6169, "--");
            OccupationInfo.text = LocalText.GetString(6170, "--", "--", "--", "--");
        }

        t_totalFight = LocalText.GetString(6120, t_info.OwnUnionData.FWins, t_info.OwnUnionData.FFails);
        OwnUnionInfo.text = LocalText.GetString(6172, t_info.OwnUnionData.Name, t_info.OwnUnionData.MemberNum, t_info.OwnUnionData.Combat, t_info.OwnUnionData.TotalAct, t_info.OwnUnionData.FPoint, t_totalFight);


        // The lost time divided by 86400 gives days, for example 172800 gives 2; the honor
        // multiplier becomes a bonus percentage, for example 1.25 gives "25%".
        OccupationRule.SetText(LocalText.GetString(6175, t_pInfo.UnionOccupyingLostTime / 86400,
            (t_pInfo.UnionOccupyingHonor * 100 - 100).ToString("F0") + "%",
            t_pInfo.UnionOccupationPoints,
            t_pInfo.UnionFightStartAct), true);

        //按钮事件绑定
        UIEventListener.Get(OccupyBtn.gameObject).onClick = BtnEvt;
        // onClick is assigned rather than added to, so calling RefreshData again replaces the
        // handler instead of stacking it.
        UIEventListener.Get(Declare10BattleBtn.gameObject).onClick = BtnEvt;
        UIEventListener.Get(Declare20BattleBtn.gameObject).onClick = BtnEvt;


        //角色需要展示恰当的按钮
        //团长，副团长
        if (t_info.OwnUnionData.CreatorPid.Equals(t_pInfo.Pid) || t_info.OwnUnionData.ViceCreator.Equals(t_pInfo.Pid))
        {
            // A leader or vice leader facing an unoccupied city keeps only the occupy button.
            if (t_info.OccupiedUnionData == null)
            {
                //占领无军团时，不显示宣战按钮
                DeclareBtns.SetActive(false);
            }
            else
            {
                // Once the city has an occupier, occupying gives way to declaring battle.
                OccupyBtn.gameObject.SetActive(false);
                if (!t_info.OwnUnionData.CreatorPid.EndsWith(t_pInfo.Pid) && !t_info.OwnUnionData.ViceCreator.Equals(t_pInfo.Pid))
                {
                    DeclareBtns.SetActive(false);
                }
                if (t_info.OccupiedUnionData != null && t_info.OccupiedUnionData.UnionId.Equals(t_info.OwnUnionData.UnionId))
                {
                    // A legion cannot declare on itself, so the declare buttons hide when the
                    // occupier is the player's own legion.
                    DeclareBtns.SetActive(false);
                }
            }

        }
        else
        {
            //团员
            OccupyBtn.gameObject.SetActive(false);
            // RefreshData only ever deactivates these objects, so visibility depends on them
            // starting active.
            DeclareBtns.SetActive(false);
        }

    }

    /// <summary>
    /// Maps buttons to battle types: -1 for occupy, 0 for the 10-player battle and 1 for the
    /// 20-player battle; 0 and 1 also index UnionFightMemberNum.
    /// </summary>
    void BtnEvt(GameObject _btn)
    {
        if (_btn == OccupyBtn.gameObject)
        {
            SendDeclareBattle(-1);
        }
        else if (_btn == Declare10BattleBtn.gameObject)
        {
            SendDeclareBattle(0);
        }
        else if (_btn == Declare20BattleBtn.gameObject)
        {
            SendDeclareBattle(1);
        }
    }

    /// <summary>
    /// 发送宣战
    /// - 10人，20人副本
    /// - 占领
    /// </summary>
    /// <param name="_fType"></param>
    void SendDeclareBattle(int _fType)
    {
        //团战中不能发起挑战
        var t_info = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionOccupationInfo>();
        var t_pInfo = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // With no occupier, occupying is allowed whatever the player's own legion state is.
        if (t_info.OwnUnionData.State != UnionFState.UnionFEmpty && t_info.OccupiedUnionData != null)  //团战中 && 非占领
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6177, UILabel.UIColorType.NothingColor, 3f);
            return;
        }

         //没有士兵，不能宣战
        if (_fType != -1 &&  t_info.OwnUnionData.MemberNum1 < t_pInfo.UnionFightMemberNum[_fType])
        {
            // Occupy (-1) skips this check because -1 is not a valid index; otherwise MemberNum1
            // must reach the count required for the chosen size.
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6122, t_pInfo.UnionFightMemberNum[_fType]), UILabel.UIColorType.NothingColor, 3f);
            return;
        }

      

        //积分不足，不能宣战
        if (t_info.OwnUnionData.FPoint < t_pInfo.UnionOccupationPoints || t_info.OwnUnionData.TotalAct < t_pInfo.UnionFightStartAct)
        {
            // Points and activity must both reach their thresholds; a shortfall in either shows
            // the same prompt quoting both.
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6176,
                t_pInfo.UnionOccupationPoints,
                t_pInfo.UnionFightStartAct), UILabel.UIColorType.NothingColor, 3f);

            return;
        }

        //不能对一个正在保护的军团宣战
        if (t_info.OccupiedUnionData != null && t_info.OccupiedUnionData.State != UnionFState.UnionFEmpty && t_info.OccupiedUnionData.State != UnionFState.UnionFQueue)
        {
            // Only an occupier in the UnionFEmpty or UnionFQueue state can be challenged.
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6178, t_info.OccupiedUnionData.Name), UILabel.UIColorType.NothingColor, 3f);
            return;
        }

        var t_copyCfg = ConfigBase.GetConfig<CopyConfig>(t_info.CopyCityId);
        string t_str;
        // With no occupier, the confirmation text names the point cost and the city; otherwise it
        // also gives the activity cost and the occupier's name.
        if (t_info.OccupiedUnionData == null)
        {
            t_str = LocalText.GetString(6179, t_pInfo.UnionOccupationPoints, LocalText.GetString(t_copyCfg.note.title));
        }
        else
        {
            t_str = LocalText.GetString(6214, t_pInfo.UnionOccupationPoints, t_pInfo.UnionFightStartAct, LocalText.GetString(t_copyCfg.note.title), t_info.OccupiedUnionData.Name);
        }

        GUIDialog.PopupYesNoDialog(t_str, () =>
        {
            // Runs only when Yes is chosen, using the t_info and _fType captured earlier; the
            // union id is null when the city is unoccupied.
            Singleton<NetSender>.Instance.Request_C2GS_UnionOccupyCity(t_info.CopyCityId, _fType, t_info.OccupiedUnionData != null ? t_info.OccupiedUnionData.UnionId : null);
        }, null);
    }
}
