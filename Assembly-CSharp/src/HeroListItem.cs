/*
 * Hero list entry built on FightHeroItem that reuses the Exp slider for one of three readouts:
 * experience toward the next level, grab charges recharging over time, or remaining union help
 * uses. The EnableGrabTimer and EnableUnionHelp flags choose the mode, and RefreshData reads them.
 * RefreshData sets the experience bar, step colour, skill-point badge and guard-copy marker, then
 * recomputes grab charges from server time and union help. Update counts the grab timer down and
 * adds a charge when it expires. HasEquipConflict and HasExceptItem check a candidate item against
 * the items the hero has equipped.
 */
using UnityEngine;
using System.Collections.Generic;


public class HeroListItem : FightHeroItem
{
    public const int MaxHeroItemNum = 4;
    public UISlider Exp;
    public UISprite GuardCopySign;
    public UILabel GuardCopyId;
    /// <summary>
    /// Grab charge cap, read from the VIP row of TiLiConfig in RefreshGrabTime.
    /// </summary>
    private int m_maxGrabTime;
    private int m_currGrabTime;
    /// <summary>
    /// Seconds left until the next grab charge; UpdateGrabTime counts it down.
    /// </summary>
    private float m_grabTimer;
    

    /// <summary>
    /// Seconds needed to recover one grab charge, read from player data in Awake.
    /// </summary>
    private int m_grabHeroRecoverTime;

    public bool EnableGrabTimer
    {
        get;
        set;
    }

    public bool CanGrabFight()
    {
        return m_currGrabTime > 0;
    }

    public bool EnableUnionHelp
    {
        get;
        set;
    }

    public override void Awake()
    {
        base.Awake();
        m_heroHeader = GetComponentInChildren<HeroHeaderSlot>();

        UIEventListener.Get(gameObject).onDoubleClick =
            (GameObject go) =>
            {
                GUIChaInfo.ShowCharInfo(HeroData, PassiveSkillAttr, GUIManager.GetUIScreenPos(BgSprite), true);
            };

        pdata.PlayerEntry t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        m_grabHeroRecoverTime = t_data.GrabHeroRecoverTime;
    }

    public override void Update()
    {
        base.Update();
        UpdateGrabTime();
    }

    private void UpdateGrabTime()
    {
        if (EnableGrabTimer)
        {
            // At the cap nothing ticks, and the label written by RefreshGrabTime stays.
            if (m_currGrabTime < m_maxGrabTime)
            {
                m_grabTimer -= Time.deltaTime;
                string t_grabTimerStr = string.Empty;
                if (m_grabTimer > 0)
                {
                    t_grabTimerStr = "(" + Utils.TimeStampFormat(Mathf.FloorToInt(m_grabTimer)) + ")";
                }
                else
                {
                    // Expiry adds one charge and restarts the countdown only while still below the
                    // cap. With max 3 and current 2, expiry gives 3, leaves the timer unset, and
                    // the label reads 3/3 with no time suffix.
                    m_currGrabTime++;
                    if (m_currGrabTime < m_maxGrabTime)
                    {
                        m_grabTimer = m_grabHeroRecoverTime;
                    }
                }

                GUIManager.SetText(Exp, m_currGrabTime.ToString() + "/" + m_maxGrabTime.ToString() + t_grabTimerStr);
                Exp.sliderValue = (float)m_currGrabTime / (float)m_maxGrabTime;
            }
        }
    }

    public void RefreshUnionHelp()
    {
        if (EnableUnionHelp)
        {
            pdata.PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            // The allowance row is picked by the player's VIP level.
            pdata.TiLiData t_tiliData = t_player.TiLiConfig[t_player.Vip];
            // Remaining help is the allowance minus uses, floored at 0. An allowance of 5 with 7
            // uses shows 0/5.
            int t_currUnionHelp = t_tiliData.UnionHeroHelp - HeroData.UnionHelp;
            if (t_currUnionHelp < 0)
            {
                t_currUnionHelp = 0;
            }
            GUIManager.SetText(Exp, t_currUnionHelp.ToString() + "/" + t_tiliData.UnionHeroHelp);
            Exp.sliderValue = (float)t_currUnionHelp / (float)t_tiliData.UnionHeroHelp;
        }
    }

    public override void RefreshData(List<pdata.SkillLevel> _skillList = null, int _skillPoint = -1)
    {
        base.RefreshData(_skillList);

        RefreshExp();
        BgSprite.color = HeroConfig.GetHeroStepColor(HeroData.Step);

        NotifyPoint t_notify = NotifyPoint.GetNotifyPoint(this);
        t_notify.transform.localPosition = new Vector3(30, 45, 0);
        // A skill point of -1 means the hero's own SkillPoint is shown.
        t_notify.SetNumber(_skillPoint == -1 ? HeroData.SkillPoint : _skillPoint);

        // Id -1 hides the guard marker; any other id is shown one-based, so id 0 displays 1.
        int t_guardCopyId = Singleton<GameDataManager>.Instance.GetHeroGuardCopyId(HeroData.Id);
        if (t_guardCopyId == -1)
        {
            this.GuardCopyId.gameObject.SetActive(false);
            this.GuardCopySign.gameObject.SetActive(false);
        }
        else
        {
            this.GuardCopyId.gameObject.SetActive(true);
            this.GuardCopySign.gameObject.SetActive(true);
            this.GuardCopyId.text = (t_guardCopyId + 1).ToString();
        }

        // Grab and union-help refresh run last so their modes own the Exp slider; RefreshExp
        // returns early in either mode.
        RefreshGrabTime();
        RefreshUnionHelp();
    }

    private void RefreshExp()
    {
        if (EnableGrabTimer || EnableUnionHelp)
        {
            return;
        }

        ExpConfig t_expConfig = ConfigBase.GetConfig<ExpConfig>(HeroData.Attrs.Level);
        // Bar shows current exp over the level's Upgrade amount from ExpConfig.
        Exp.sliderValue = (float)HeroData.Exp / (float)t_expConfig.Upgrade;

        if (IsMaxLevel())
        {
            GUIManager.SetText(Exp, "Max");
        }
        else
        {
            GUIManager.SetText(Exp, string.Empty);
        }
    }

    public bool IsMaxLevel()
    {
        pdata.PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // Returns false when there is no hero.
        return HeroData != null && HeroData.Attrs.Level >= t_player.MaxHeroLevel;
    }

    public void RefreshGrabTime()
    {
        if (EnableGrabTimer)
        {
            UISprite t_sprite = Exp.foreground.GetComponent<UISprite>();
            t_sprite.color = Color.red;

            pdata.PlayerEntry t_player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            pdata.TiLiData t_tiliData = t_player.TiLiConfig[t_player.Vip];
            m_maxGrabTime = t_tiliData.MaxGrab;

            // A GrabTime of 0 counts as never grabbed, so all charges are available.
            if (HeroData.GrabTime == 0)
            {
                m_currGrabTime = m_maxGrabTime;
            }
            else
            {
                // Charges are rebuilt from the time since the last grab. With recovery 600 s, max
                // 3 and 1500 s elapsed: min(3, 2) = 2 charges, and 600 - (1500 - 1200) = 300 s
                // left.
                int t_offsetSend = Singleton<Globals>.Instance.MStart.GetServerGMTTime() - HeroData.GrabTime;
                if (m_grabHeroRecoverTime == 0)
                {
                    // A recovery time of 0 yields zero charges instead of dividing by zero.
                    m_currGrabTime = 0;
                }
                else
                {
                    m_currGrabTime = Mathf.Min(m_maxGrabTime, t_offsetSend / m_grabHeroRecoverTime);
                }
                m_grabTimer = m_grabHeroRecoverTime - (t_offsetSend - m_currGrabTime * m_grabHeroRecoverTime);
            }

            // At the cap the bar is filled here; below the cap, UpdateGrabTime writes the label on
            // the next frame.
            if (m_currGrabTime >= m_maxGrabTime)
            {
                Exp.sliderValue = 1f;
                GUIManager.SetText(Exp, m_currGrabTime.ToString() + "/" + m_maxGrabTime.ToString());
            }
        }
        else
        {
            UISprite t_sprite = Exp.foreground.GetComponent<UISprite>();
            t_sprite.color = Color.white;
            RefreshExp();
        }
    }

    public bool HasEquipConflict(pdata.ItemAttr _item)
    {
        if (HeroData == null || HeroData.ItemList.Count == 0)
        {
            return false;
        }

        ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(_item.LogicID);
        SkillConfig t_skillCfg = ConfigBase.GetConfig<SkillConfig>(t_config.Skill);

        foreach (pdata.ItemAttr item in HeroData.ItemList)
        {
            // A conflict needs the same item logic id already equipped, and the item's skill must
            // apply a self or enemy buff whose config has Added false.
            if (item.LogicID == _item.LogicID)
            {
                if (t_skillCfg.Buff != -1)
                {
                    BuffConfig t_buffCfg = ConfigBase.GetConfig<BuffConfig>(t_skillCfg.Buff);
                    if (!t_buffCfg.Added)
                    {
                        return true;
                    }
                }

                if (t_skillCfg.EnemyBuff != -1)
                {
                    BuffConfig t_buffCfg = ConfigBase.GetConfig<BuffConfig>(t_skillCfg.EnemyBuff);
                    if (!t_buffCfg.Added)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    // 查找是否有指定的饰品
    public pdata.ItemAttr HasExceptItem(pdata.ItemAttr _item)
    {
        // 已经装备的饰品是否同时和当前饰品互不装备
        foreach (pdata.ItemAttr item in HeroData.ItemList)
        {
            // Exclusion is checked both ways: the equipped item's ExceptItemList naming the
            // candidate, or the candidate's list naming the equipped item. The first equipped item
            // matching either way is returned.
            ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(item.LogicID);
            if (t_config.ExceptItemList != null)
            {
                foreach (int itemId in t_config.ExceptItemList)
                {
                    if (itemId == _item.LogicID)
                    {
                        return item;
                    }
                }
            }
            
            // 当前饰品中是否包含该饰品
            ItemConfig t_config2 = ConfigBase.GetConfig<ItemConfig>(_item.LogicID);
            if (t_config2.ExceptItemList != null)
            {
                foreach (int itemId in t_config2.ExceptItemList)
                {
                    if (itemId == item.LogicID)
                    {
                        return item;
                    }
                }
            }
        }

        return null;
    }
}
