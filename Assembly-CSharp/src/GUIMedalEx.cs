/*
 * Drives an NPC exchange window in which the player turns owned items into one chosen target item.
 * Awake reads the NPC click data from the server store and builds the target list from the NPC's
 * parameter string. It also wires up the three lists and the button. Picking owned items copies
 * them unit by unit into m_prepareList, and every change rebuilds both the prepare list and the
 * owned list. In the owned list, each item's count is reduced by its units already prepared. The
 * button sends only whole multiples of the exchange rate, and ExchangeDone clears the selection
 * after the server replies.
 */
using System.Collections.Generic;
using pdata;
using proto;
using UnityEngine;
using ItemAttr = pdata.ItemAttr;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;

public class GUIMedalEx : GUINPCForm
{
    public UIScrollList MedalList;
    public UIScrollList PrepareMedalList;
    public ScrollTextArea NPCInfoText;
    public PackageItemSlot ExchangeItemSlot;
    public UIScrollList OwnPackage;
    public UIButton ExchangeBtn;

    /// <summary>
    /// Number of prepared units needed for one target item. It is read from the NPC click data in
    /// Awake and is the divisor for every count shown or sent.
    /// </summary>
    private int m_medalExchangeNum;

    /// <summary>
    /// Holds one entry per prepared unit. The owned slot's ItemAttr reference is added once per
    /// unit, so 4 prepared units of one stack appear as 4 entries sharing one object.
    /// </summary>
    private List<ItemAttr> m_prepareList = new List<ItemAttr>();

    public override void Awake ()
    {
        base.Awake();
        
        GS2C_NPCClick npcClickData = Singleton<GameDataManager>.Instance.GetServerData <GS2C_NPCClick> ();
        m_medalExchangeNum = npcClickData.MedalExNum;

        // 按钮事件
        UIEventListener.Get(ExchangeBtn.gameObject).onClick = BtnEvent;
        // 已经拥有的勋章选择事件
        OwnPackage.SetSelectChangeEvent(OwnPackageSelChangeEvt,false);
        // 准备兑换的勋章选择事件
        PrepareMedalList.SetSelectChangeEvent(PrepareListChangeEvt,true);
        // 可以兑换的勋章
        MedalList.SetSelectChangeEvent(MedalListChangeEvt,true);
        
        NPCConfig npcConfig = ConfigBase.GetConfig<NPCConfig> (npcClickData.NPCId);
        // Each integer parsed from the NPC parameter string becomes one target slot with count 1
        // and level 1.
        int [] medals = ConfigBase.ParseIntegers(npcClickData.Param);
        for (int i = 0; i < medals.Length; i++)
        {
            ItemAttr attr = new ItemAttr();
            attr.LogicID = medals[i];
            attr.OverlayNum = 1;
            attr.Level = 1;
            
            PackageItemSlot item = Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab) as PackageItemSlot;
            item.ItemData = attr;

            MedalList.AddItem(item);
        }
        MedalList.ArrageItems();
        // 兑换物品清空
        ExchangeItemSlot.ItemData = null;
        
        LoadNPCIntroText (npcConfig);
        // 更新
        RefreshPackageMedal ();
		//隐藏主界面
		Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIMain>();
    }

    // 是否是勋章
    private bool IsMedalOrFragments()
    {
        // Selects which owned items RefreshPackageMedal offers. When the NPC id is 1200 it offers
        // items of Medal type; otherwise it offers items whose config id lies from 5201 to 5299.
        return m_npcCameraMove.NPC.NPCId == 1200 ? true : false;
    }

    public override void Close()
    {
        base.Close();
		//显示主界面
		Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUIMain>(false);
    }

    // 载入 NPC 对话
    private void LoadNPCIntroText(NPCConfig _config)
    {
        System.Text.StringBuilder textBuilder = new System.Text.StringBuilder ();
        textBuilder.Append (LocalText.GetString (_config.Name)).Append("\n")
                   .Append (LocalText.GetString (_config.Desc, m_medalExchangeNum));
        
        NPCInfoText.SetText (textBuilder.ToString (), true);
    }

    // 刷新本地的勋章列表
    public void RefreshPackageMedal()
    {
        // Clears first so that each refresh rebuilds the slots instead of appending duplicates.
        OwnPackage.ClearList (true);
        
        PlayerEntry selfEntry = Singleton<GameDataManager>.Instance.GetClientData <PlayerEntry> ();
        foreach (var item in selfEntry.PackageList) 
        {
            ItemConfig itemConfig = ConfigBase.GetConfig <ItemConfig> (item.LogicID);

            if (IsMedalOrFragments () && itemConfig.Type == ItemTypeEnum.Medal || 
            !IsMedalOrFragments () && itemConfig._id >= 5201 && itemConfig._id < 5300)
            {
                // Subtracts one for each prepared entry with the same LogicID. A stack of 5 with 3
                // prepared shows 2, and a fully prepared stack is left out.
                int num = item.OverlayNum;
                foreach (var selItem in m_prepareList) 
                {
                    if ( selItem.LogicID == item.LogicID )
                    {
                        num -= 1;
                    }
                }

                if (num > 0)
                {
                    ItemAttr t_attr = new ItemAttr ();
                    t_attr.LogicID = item.LogicID;
                    t_attr.OverlayNum = num;
                    t_attr.Id = item.Id;

                    PackageItemSlot t_item = Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab) as PackageItemSlot;
                    t_item.ItemData = t_attr;
                    t_item.SetEnablePopupInfo (false);
                    OwnPackage.AddItem (t_item);
                }
            }
        }
        OwnPackage.ArrageItems();
    }

    // 刷新准备兑换的列表
    private void RefreshPrepareList()
    {
        UIPackageList.LoadPrepareList(PrepareMedalList, m_prepareList);
        RefreshExchangeNum();
    }

    // 刷新兑换数量
    private void RefreshExchangeNum()
    {
        if (ExchangeItemSlot.ItemData != null)
        {
            // Integer division gives whole exchanges: 7 prepared at rate 3 shows 2. Fewer than the
            // rate shows 0 in the not-success colour.
            int num = m_prepareList.Count / m_medalExchangeNum;

            ExchangeItemSlot.ItemNumber.gameObject.SetActive(true);
            ExchangeItemSlot.ItemNumber.text = num.ToString ();
            
            ExchangeItemSlot.ItemNumber.ColorType = num >= 1 ? UILabel.UIColorType.SuccessColor : UILabel.UIColorType.NotSuccessColor;
        }
        else
        {
            ExchangeItemSlot.ItemNumber.gameObject.SetActive(false);
        }
    }

    // 按钮
    private void BtnEvent(GameObject _obj)
    {  
        if (_obj == ExchangeBtn.gameObject)
        {
            // The button first needs at least one full exchange's worth of units and then a chosen
            // target; each failure shows a prompt and stops.
            if (m_prepareList.Count < m_medalExchangeNum) 
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2279, UILabel.UIColorType.NothingColor);
                return;
            }

            if (ExchangeItemSlot.ItemData == null) 
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2283, UILabel.UIColorType.NothingColor);
                return;
            }

            // Rounds down to a whole multiple of the rate so leftover units are not sent. With 7
            // prepared at rate 3, only the first 6 entries are processed.
            int num = ( m_prepareList.Count / m_medalExchangeNum ) * m_medalExchangeNum;
            List<SkillLevel> t_sendList = new List<SkillLevel> ();
            List<string> t_itemIds = new List<string>();
            for (int i = 0; i < num; i++) 
            {
                ItemAttr item = m_prepareList[i];
                // Cancels the whole request if any unit to be sent is the same item as the target.
                if ( item.LogicID == ExchangeItemSlot.ItemData.LogicID )
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2276, UILabel.UIColorType.NothingColor);
					return;
                }

                // Groups units by LogicID into SkillLevel records, using Level as the count, for
                // the confirmation text. The server request itself gets the per-unit ids gathered
                // in t_itemIds.
                SkillLevel t_send = t_sendList.Find(s => { return s.SkillID == item.LogicID; });
                if (t_send == null)
                {
                    t_send = new SkillLevel();
                    t_send.SkillID = item.LogicID;
                    t_sendList.Add(t_send);
                }
                t_send.Level ++;
                t_itemIds.Add(item.Id);
            }
            
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig> (ExchangeItemSlot.ItemData.LogicID);
            //计算兑换数量
            num = num / m_medalExchangeNum;
            string text = LocalText.GetString (2277, GUIManager.ComposeItemsString (t_sendList) ,( itemConfig.GetItemNameWithColor (0) + " X" + num ));
            // Sends the request only if the player confirms. The lists are not changed here but in
            // ExchangeDone.
            GUIDialog.PopupYesNoDialog (text, delegate {
                Singleton<NetSender>.Instance.Request_C2GS_ExchangeMedal(m_npcCameraMove.NPC.NPCId, ExchangeItemSlot.ItemData.LogicID,t_itemIds);
            },null);
        }
        
    }

    // 兑换完成,刷新列表
    public void ExchangeDone(GS2C_ExchangeMedal _proto)
    {
        // Starts the animation before ItemData is cleared at the end, since the animation reads
        // the target slot's data.
        UIPackageList.StartItemMoveAni (ExchangeItemSlot.ItemData, ExchangeItemSlot, OwnPackage);
        // Clears the prepare list before RefreshPackageMedal so that owned counts are no longer
        // reduced by prepared units.
        m_prepareList.Clear ();
        RefreshPackageMedal ();
        RefreshPrepareList ();
        ExchangeItemSlot.ItemData = null;
    }

    // 可以选择兑换的勋章列表选择事件
    private void MedalListChangeEvt(UIListItem _item)
    {
        PackageItemSlot item = _item as PackageItemSlot;
        // Choosing a target replaces any earlier one; units already prepared are kept.
        ExchangeItemSlot.ItemData = item.ItemData;
        UIPackageList.StartItemMoveAni (item.ItemData, _item, ExchangeItemSlot);
        RefreshExchangeNum ();
    }

    // 已拥有的勋章列表选择事件
    private void OwnPackageSelChangeEvt(UIListItem _item)
    {
        if (_item != null && _item.Selected == true) 
        {
            PackageItemSlot t_item = _item as PackageItemSlot;
            
            // Blocks preparing an item that is the current target.
            if (ExchangeItemSlot.ItemData != null && ExchangeItemSlot.ItemData.LogicID == t_item.ItemData.LogicID)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2276, UILabel.UIColorType.NothingColor);
                return;
            }

            // Stacks under 10 add one unit per click. Larger stacks open a slider from 1 to the
            // slot's shown count. Its preview recomputes the exchange count as (prepared + chosen)
            // / rate, e.g. 4 prepared plus 5 at rate 3 gives 3.
            if (t_item.ItemData.OverlayNum < 10)
            {
                AddPrepareMedals (t_item, 1);
            }
            else
            {
                ItemConfig t_config = ConfigBase.GetConfig<ItemConfig> (t_item.ItemData.LogicID);
                string text = LocalText.GetString (2293, 
                    m_prepareList.Count, 
                    t_config.GetItemNameWithColor (t_item.ItemData.Level) + " X1", 
                    (m_prepareList.Count + 1) / m_medalExchangeNum);
                GUIDialog.PopupSliderDialog (text, 1, t_item.ItemData.OverlayNum, (_value, _dlg) => {
                    AddPrepareMedals (t_item, _value);
                    return true;
                }, (_value, _dlg) => {
                    _dlg.m_promptText.text = LocalText.GetString (2293, 
                        m_prepareList.Count, 
                        t_config.GetItemNameWithColor (t_item.ItemData.Level) + " X" + _value, 
                        (m_prepareList.Count + _value) / m_medalExchangeNum);
                });
            }
        }
    }

    private void AddPrepareMedals(PackageItemSlot _item, int _num)
    {
        if (_item == null) {
            return;
        }

        // Adds _num references, then refreshes both lists so that the owned slot's count drops by
        // _num.
        for (int i = 0; i < _num; i++) 
        {
            m_prepareList.Add (_item.ItemData);
        }

        UIPackageList.StartItemMoveAni (_item.ItemData, _item, PrepareMedalList);
        RefreshPrepareList ();
        RefreshPackageMedal ();
    }

    // 准备兑换的列表选择事件
    private void PrepareListChangeEvt(UIListItem _item)
    {
        if (_item != null && _item.Selected == true) 
        {
            PackageItemSlot t_item = _item as PackageItemSlot;

            // Removes only the first prepared entry with this LogicID, so each click returns one
            // unit to the owned list.
            ItemAttr t_attr = m_prepareList.Find (a => (a.LogicID == t_item.ItemData.LogicID));
            UIPackageList.StartItemMoveAni (t_attr, t_item, OwnPackage);
            m_prepareList.Remove (t_attr);

            RefreshPrepareList ();
            RefreshPackageMedal ();
        }
    }
}
