/*
 * Shows the current item-exchange step from the player's data as a note and a list of required
 * item slots with owned/needed counts, and on confirm sends the chosen package items to the
 * server. RefreshNoteAndItemsList, run from Awake, sets m_canExchangeItems, which BtnEvent reads
 * before doing anything else. BtnEvent then calls LoadExItems, which for each requirement uses
 * FindExItem to pick stacks from a level-sorted copy of the package and builds both the request
 * list and the confirmation text.
 */
using UnityEngine;
using pdata;
using proto;
using System.Collections.Generic;
using System.Text;
using ExItemsData = pdata.ExItemsData;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;
public class GUIExMerchant : GUINPCForm
{
    public ScrollTextArea NoteText;
    public UIScrollList ItemScrollList;
    public UIButton ExConfirmBtn;

    /// <summary>
    /// Set true by RefreshNoteAndItemsList only when every requirement of the current step is met;
    /// BtnEvent refuses the exchange while it is false.
    /// </summary>
    bool m_canExchangeItems = false;

    public GUIExMerchant() { }

    public override void Awake()
    {
        base.Awake();
        UIEventListener.Get(ExConfirmBtn.gameObject).onClick = BtnEvent;
        RefreshNoteAndItemsList();
    }

    private void BtnEvent(GameObject _btn)
    {
        if(_btn == ExConfirmBtn.gameObject)
        {
            if(false == m_canExchangeItems)
            {
                // Nothing is built or sent when a requirement is short; the player only sees a
                // prompt for 3 seconds.
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2235, UILabel.UIColorType.NothingColor, 3f);
                return;
            }
            StringBuilder SbNeedItems = new StringBuilder();
            StringBuilder SbAppendItems = new StringBuilder();
            PlayerEntry pe = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            ExItemsData exdata = pe.ExItems[pe.ExItemIdx];
            List<ExItem> ListExItems = new List<ExItem>();
            // ListExItems, filled here, is the list the yes-callback sends, so the request uses
            // the stacks chosen at click time.
            LoadExItems(exdata.ExItemList, ListExItems, SbNeedItems, SbAppendItems);
            string strMsg = LocalText.GetString(2236, SbNeedItems.ToString(), exdata.Gold);
            if(SbAppendItems.Length>0)
            {
                // The extra line naming better-quality items is only added when LoadExItems found
                // any.
                strMsg += LocalText.GetString(2273, SbAppendItems.ToString());
            }
            GUIDialog.PopupYesNoDialog(strMsg,
                () =>
                {
                    Singleton<NetSender>.Instance.Request_C2GS_ExItems(ListExItems);
                }, null);
        }
    }

    /// <summary>
    /// 制作兑换清单
    /// </summary>
    /// <param name="_exItemList">表格配置的 需要消耗的</param>
    /// <param name="_list">可用于发送给服务器的兑换列表</param>
    /// <param name="_sb">用于显示的兑换列表</param>
    public static void LoadExItems(List<SkillLevel> _exItemList,List<ExItem> _list ,StringBuilder _sb, StringBuilder _appendStr)
    {
        PlayerEntry pe = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // Sorting a copy by ascending Level makes FindExItem use the lowest-level stacks first,
        // while the order of the player's package list stays unchanged.
        List<pdata.ItemAttr> items = new List<pdata.ItemAttr>();
        items.AddRange(pe.PackageList);
        items.Sort((x, y) =>
        {
            return x.Level - y.Level;
        });

        foreach (SkillLevel info in _exItemList)
        {
            int maxLv = 0;
            // SkillID holds the item logic id and Level the needed count, here as in
            // RefreshNoteAndItemsList.
            ExItem exI = FindExItem(items, info.SkillID, info.Level, ref maxLv);
            _list.Add(exI);

            ItemConfig ic = ConfigBase.GetConfig<ItemConfig>(info.SkillID);
            if(_sb.Length>0)
            {
                _sb.Append(", ");
            }
            _sb.Append(ic.GetItemQuantityStr(info.Level));

            foreach (string id in exI.ItemId)
            {
                pdata.ItemAttr its = Singleton<GameDataManager>.Instance.GetPackageItem(id);
                // Lists each chosen item above level 1 or carrying skills, so the player sees
                // which better items the exchange would consume.
                if (its.Level > 1 || ( its.SkillList.Count > 0) )// 只附加出优质以上
                {
                    _appendStr.Append(ic.GetItemNameWithColor(its.Level, 0)).Append(" ");
                }
            }
        }
    }

    /// <summary>
    /// Picks stacks of one item in list order until the needed count is covered. Example: need 5
    /// with stacks of 3 and 4 gives the ids of both, with counts 3 and 2. If the stacks run out
    /// first, every matching stack is taken whole and the counts sum to less than needed. _maxLevel
    /// ends as int.MinValue when nothing matches.
    /// </summary>
    static ExItem FindExItem(List<pdata.ItemAttr> _itemsList, int _itemLogicId, int _needCount, ref int _maxLevel)
    {
        ExItem e = new ExItem();
        _maxLevel = int.MinValue;
        foreach (pdata.ItemAttr item in _itemsList)
        {
            if (_itemLogicId == item.LogicID)
            {
                if(item.Level > _maxLevel)
                {
                    _maxLevel = item.Level;
                }
                e.ItemId.Add(item.Id);
                if (_needCount > item.OverlayNum)
                {
                    e.ExchnageNum.Add(item.OverlayNum);
                    _needCount -= item.OverlayNum;
                }
                else
                {
                    e.ExchnageNum.Add(_needCount);
                    break;
                }
            }
        }
        return e;
    }

static System.Comparison<pdata.ItemAttr> kk;
    public void RefreshNoteAndItemsList()
    {
        PlayerEntry pe = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
         // An ExItemIdx at or past the end means no exchange step is left, so the button is hidden
         // and the list emptied.
         if (pe.ExItemIdx >= pe.ExItems.Count)
        {
            ExConfirmBtn.gameObject.SetActive(false);
            NoteText.SetText(LocalText.GetString(2237), true);
            ItemScrollList.ClearList(true);
        }
        else
        {
            ExConfirmBtn.gameObject.SetActive(true);
            ExItemsData exdata = pe.ExItems[pe.ExItemIdx];
            // The step index is shown 1-based, e.g. index 0 of 3 steps reads as step 1 of 3.
            string msg = LocalText.GetString(2234, exdata.Gold, pe.ExItemIdx + 1, pe.ExItems.Count);
            NoteText.SetText(msg, true);
            // Starts true and is cleared below by any requirement the player cannot meet.
            m_canExchangeItems = true;
            ItemScrollList.ClearList(true);
            foreach (SkillLevel info in exdata.ExItemList)
            {
                PackageItemSlot item = (PackageItemSlot)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
                item.SetEnablePressInfo(true);
                // A display-only item built from the requirement: the needed count goes into
                // OverlayNum and the level is fixed at 1.
                pdata.ItemAttr pack = new pdata.ItemAttr();
                pack.LogicID = info.SkillID;
                pack.OverlayNum = info.Level;
                pack.Level = 1;
                item.ItemData = pack;
                ItemConfig ic = ConfigBase.GetConfig<ItemConfig>(info.SkillID);
                bool bOverlay = ic.OverlayNum > 1;
                int num = 0;
                foreach (var it in pe.PackageList)
                {
                    if (it.LogicID == info.SkillID)
                    {
                        num += it.OverlayNum;
                        // For stackable items counting stops once the required count is reached;
                        // non-stackable items are summed one by one.
                        if(bOverlay && num >= info.Level)
                        {
                            break;
                        }
                    }
                }
                item.ItemNumber.gameObject.SetActive(true);
                // Shows owned/needed, e.g. 2/5; for stackable items the owned total stops growing
                // once a stack brings it to the need.
                item.ItemNumber.text = num.ToString() + "/" + info.Level;
                if (num >= info.Level)
                {
                    item.ItemNumber.ColorType = UILabel.UIColorType.NewColor9H;
                }
                else
                {
                    item.ItemNumber.ColorType = UILabel.UIColorType.NewColor8H;
                    m_canExchangeItems = false;
                }
                ItemScrollList.AddItem(item, -1);
            }
            ItemScrollList.ArrageItems(false, false);
        }
    }
}
