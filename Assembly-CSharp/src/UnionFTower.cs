/*
 * Lets the player submit purple or orange weapons that are not exp items to raise the union tower
 * during the preparation phase. Selecting an item in OwnPackage moves it into m_prepareList and
 * selecting it in PrepareList moves it back; every change goes through RefreshPrepareList, which
 * redraws both lists, the exp preview and the build button. The build button shows the expected
 * exp and contribution, warns about upgraded or skilled items and sends the list after
 * confirmation. In the preparation state, RefreshTowerInfo sets a countdown that Update advances
 * once per whole second.
 */
using System.Collections.Generic;
using System.Text;
using pdata;
using proto;
using UnityEngine;
using ItemAttr = pdata.ItemAttr;
using PlayerEntry = pdata.PlayerEntry;
using UnionListData = pdata.UnionListData;

public class UnionFTower : MonoBehaviour
{
    /// <summary>
    /// In the same seconds units as RTime and QTime; added to the countdown when RTime is less than
    /// this far after QTime.
    /// </summary>
    const int PrepareDayTime = 86100;
    /// <summary>
    /// Items chosen for submission and not yet sent; every RefreshData clears it.
    /// </summary>
    List<ItemAttr> m_prepareList = new List<ItemAttr>();
    public UILabel TowerInfo;
    public UISlider TowerExp;
    public UILabel TowerLevel;
    public UIPackageList OwnPackage;
    public UIScrollList PrepareList;
    public UIButton BuildBtn;
    public UILabel NoEquipments;

    /// <summary>
    /// True only in the preparation state; selects which tower info text is shown.
    /// </summary>
    bool m_canBuild;
    /// <summary>
    /// Seconds accumulated since RefreshTowerInfo; m_prepareTime is the seconds left at that moment
    /// and m_prepareTimeInt the whole-second value last shown.
    /// </summary>
    float m_prepareTimer;
    float m_prepareTime;
    int m_prepareTimeInt;

    bool m_awake = false;
    public void Awake()
    {
        if (m_awake)
        {
            return;
        }
        m_awake = true;

        UIEventListener.Get(BuildBtn.gameObject).onClick = BtnEvent;
        OwnPackage.DisableSelectDefaultOne = true;
        OwnPackage.SetSelectedChangeEvent(OwnPackageSelectChange);
        PrepareList.SetSelectChangeEvent(PrepareSelectChange, true);
        // Only purple or orange weapons that are not exp items are listed in the package.
        OwnPackage.SetRefreshFilter((config) =>
        {
            if ((config.Color == proto.ItemColorEnum.PURPLE || config.Color == proto.ItemColorEnum.Orange)
            && config.Type == proto.ItemTypeEnum.Weapon && !config.ExpItem)
            {
                return true;
            }
            return false;
        });
    }

    public void RefreshData()
    {
        Awake();
        // Any unsent selection is discarded on refresh.
        m_prepareList.Clear();
        RefreshPrepareList();
        
        RefreshTowerInfo();
        BuildBtn.gameObject.SetActive(false);
    }

    void BtnEvent(GameObject _btn)
    {
        if (_btn == BuildBtn.gameObject)
        {
            int t_expInc;
            int t_contriInc;
            GetPrepareUnionContribution(out t_expInc, out t_contriInc);
            string t_dialogText = LocalText.GetString(6131, m_prepareList.Count, t_expInc, t_contriInc);
            StringBuilder t_remindNote = new StringBuilder();
            foreach (ItemAttr t_attr in m_prepareList)
            {
                //附加属性的额外提醒
                bool t_warning = false;
                // Items above level 1 or with any skill are listed by coloured name, separated by
                // ", ", and appended as an extra warning.
                if (t_attr.Level > 1)
                {
                    t_warning = true;
                }
                else if (t_attr.SkillList.Count > 0)
                {
                    t_warning = true;
                }
                if (t_warning)
                {
                    ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(t_attr.LogicID);
                    if (t_remindNote.Length > 0)
                    {
                        t_remindNote.Append(", ");
                    }
                    t_remindNote.Append(t_itemConfig.GetItemNameWithColor(t_attr.Level, t_attr.Stage));
                }
            }
            if (t_remindNote.Length > 0)
            {
                t_dialogText += LocalText.GetString(6146, t_remindNote.ToString());
            }

            GUIDialog.PopupYesNoDialog(t_dialogText, () =>
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                // Sends the chosen items together with the player's current UnionTowerNum.
                Singleton<NetSender>.Instance.Request_C2GS_UnionFBuild(m_prepareList, t_entry.UnionTowerNum);
            });
        }
    }

    void GetPrepareUnionContribution(out int _incExp, out int _incContri)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        _incExp = 0;
        // Index 0 holds the purple values and index 1 the orange ones; any item that is not orange
        // is counted as purple.
        int t_purpleExp = t_entry.UnionFightTowerEquExp[0];
        int t_orangeExp = t_entry.UnionFightTowerEquExp[1];
        _incContri = 0;
        int t_purpleContri = t_entry.UnionFightTowerRewardContr[0];
        int t_orangeContri = t_entry.UnionFightTowerRewardContr[1];
        // Example: two purple and one orange item give 2 × purple exp + 1 × orange exp, and the
        // same for contribution.
        foreach (ItemAttr t_item in m_prepareList)
        {
            ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(t_item.LogicID);
            if (t_itemConfig.Color == ItemColorEnum.Orange)
            {
                _incExp += t_orangeExp;
                _incContri += t_orangeContri;
            }
            else
            {
                _incExp += t_purpleExp;
                _incContri += t_purpleContri;
            }
        }
    }

    void RefreshPrepareList()
    {
        UIPackageList.LoadPrepareList(PrepareList, m_prepareList);
        // The prepared items are passed to the package refresh; the empty hint depends on the
        // package list after that refresh.
        OwnPackage.RefreshItems(0, null, -1, m_prepareList);
        NoEquipments.gameObject.SetActive(OwnPackage.PackageList.Count <= 0);
        int t_expInc;
        int t_contriInc;
        GetPrepareUnionContribution(out t_expInc, out t_contriInc);
        // The exp bar previews the tower's exp plus the exp the pending items would add.
        RefreshTowerExp(t_expInc);
        BuildBtn.gameObject.SetActive(m_prepareList.Count > 0);
    }

    void RefreshTowerExp(int _incExp)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        UnionListData t_unionData = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        int t_exp = t_unionData.TowerExp + _incExp;
        int t_expMax = t_entry.UnionFightTowerLevelUpExp;
        GUIManager.SetText(TowerExp, t_exp + "/" + t_expMax);
        // The float cast avoids integer division; example: 300 exp plus 150 pending with a max of
        // 1000 shows "450/1000" and a slider value of 0.45.
        TowerExp.sliderValue = (float)t_exp / t_expMax;
    }

    void RefreshTowerInfo()
    {
        UnionListData t_unionData = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        if (t_unionData.State == proto.UnionFState.UnionFPrepare)
        {
            m_canBuild = true;
            RefreshTowerExp(0);
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            int t_curr = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
            // Seconds left until RTime on the server clock.
            m_prepareTime = t_entry.RTime - t_curr;
            // Example: with QTime 1000 and RTime 50000, the gap of 49000 is below PrepareDayTime,
            // so PrepareDayTime is added to the countdown.
            if (t_entry.RTime - t_unionData.QTime < PrepareDayTime)
            {
                m_prepareTime += PrepareDayTime;
            }
            m_prepareTimeInt = Mathf.FloorToInt(m_prepareTime);
        }
        else
        {
            m_canBuild = false;
            GUIManager.SetText(TowerExp, "--");
            TowerExp.sliderValue = 0;
            // Zero keeps Update idle outside the preparation state.
            m_prepareTime = 0;
        }
        TowerLevel.text = "Lv." + t_unionData.TowerLev;
        // Resetting the timer makes Update count from this refresh.
        m_prepareTimer = 0;
        RefreshTowerInfoText();
    }

    public void Update()//准备时间计时
    {
        if (m_prepareTime > 0)
        {
            m_prepareTimer += Time.deltaTime;
            // Clamped at zero, so the shown time stops at zero instead of going negative.
            int t_timeish = Mathf.FloorToInt(m_prepareTime - m_prepareTimer);
            if (t_timeish < 0)
            {
                t_timeish = 0;
            }
            if (m_prepareTimeInt != t_timeish)
            {
                m_prepareTimeInt = t_timeish;
                RefreshTowerInfoText();
            }
        }
    }

    void RefreshTowerInfoText()
    {
        if (m_canBuild)
        {
            string t_formatTime = Utils.TimeStampFormat(m_prepareTimeInt, "HH:mm:ss");
            UnionListData t_unionData = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            TowerInfo.text = LocalText.GetString(6117, t_formatTime, t_unionData.TowerLev, t_entry.UnionFightTowerMaxLevel);
        }
        else
        {
            TowerInfo.text = LocalText.GetString(6129);
        }
    }

    void OwnPackageSelectChange(UIListItem _item)
    {
        if (_item != null && _item.Selected)
        {
            UnionListData t_unionList = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
            // Items can only be moved into the prepare list in the preparation state.
            if (t_unionList.State != proto.UnionFState.UnionFPrepare)
            {
                return;
            }
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            //如果已匹配,则不允许上交,因为上交的装备进不了这届六诞了
            if (t_entry.UnionJoinTime >= t_unionList.QTime)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6205, UILabel.UIColorType.NothingColor, 3);
                return;
            }
            // Free slots are the build maximum minus what has already been built; with a maximum
            // of 5 and 3 built, only 2 items can be added, and a third attempt reports 5 and 2 +
            // 3.
            int t_haveNum = t_entry.UnionFightTowerBuildMaxNum - t_entry.UnionTowerNum;
            if (m_prepareList.Count >= t_haveNum)
            {
                string t_remindText = LocalText.GetString(6145, t_entry.UnionFightTowerBuildMaxNum, m_prepareList.Count + t_entry.UnionTowerNum);
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_remindText, UILabel.UIColorType.NothingColor, 3);
                return;
            }
            PackageItemSlot t_itemSlot = (PackageItemSlot)_item;
            // The move animation starts from the slot before the lists are rebuilt.
            UIPackageList.StartItemMoveAni(t_itemSlot.ItemData, t_itemSlot, PrepareList);
            m_prepareList.Add(t_itemSlot.ItemData);
            RefreshPrepareList();
            // Scrolls to the item that was just appended.
            PrepareList.ScrollPanelItem(m_prepareList.Count - 1);
        }
    }

    void PrepareSelectChange(UIListItem _item)
    {
        if (_item != null && _item.Selected)
        {
            PackageItemSlot t_itemSlot = (PackageItemSlot)_item;
            UIPackageList.StartItemMoveAni(t_itemSlot.ItemData, t_itemSlot, OwnPackage);
            // Removes every entry with the same item Id, so duplicates of that Id leave together.
            m_prepareList.RemoveAll(i => i.Id.Equals(t_itemSlot.ItemData.Id));
            RefreshPrepareList();
        }
    }
}
