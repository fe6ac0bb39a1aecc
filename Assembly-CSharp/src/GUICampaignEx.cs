/*
 * Shows the current step of a campaign exchange for an NPC and sends the player's exchange
 * request. RefreshNote reads the player's exchange index, splits the step's required and reward
 * entries into currency lines and item slots, and sets the flag and lists that the exchange button
 * reads later. The click handler first checks currency through TestCurrency, then the item flag,
 * then shows a yes/no dialog; confirming sends the stored index and the built exchange list to the
 * server.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using pdata;
using proto;
using System;
using CampaignExData = pdata.CampaignExData;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;

//活动兑换
public class GUICampaignEx : GUINPCForm
{               
    public ScrollTextArea Note;
    public UIGrid NeedList;
    public UIGrid ToList;
    public UIButton ExchangeBtn;

    /// <summary>
    /// Cleared to false by RefreshNote when any required item is short, and the click handler
    /// refuses the exchange while it is false.
    /// </summary>
    private bool m_canExchangeItems = true;

    /// <summary>
    /// Required entries with IDs below 1050, filled by RefreshNote and read by TestCurrency and the
    /// click handler.
    /// </summary>
    private List<SkillLevel> m_needCurrency = new List<SkillLevel>();
    /// <summary>
    /// Required entries with IDs of 1050 or more, shown as slots and passed to
    /// GUIExMerchant.LoadExItems on click.
    /// </summary>
    private List<SkillLevel> m_needItems = new List<SkillLevel>();

    public GUICampaignEx()
    {
    }

    public override void Awake()
    {
        base.Awake();

        // The handler runs against the lists and flag left by the last RefreshNote, so they must
        // be refreshed whenever the step or the package changes.
        UIEventListener.Get(ExchangeBtn.gameObject).onClick = delegate(GameObject _obj)
        {
            if (!TestCurrency()) //货币不够
            {
                return;
            }

            if (!m_canExchangeItems)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2235, UILabel.UIColorType.NothingColor, 3f);
                return;
            }

            StringBuilder needStr = new StringBuilder();
            StringBuilder toStr = new StringBuilder();

            // One ExItem per currency entry, each holding a single ID string and amount;
            // LoadExItems is given the same list along with the item entries.
            List<ExItem> t_list = new List<ExItem>();

            foreach (SkillLevel item in m_needCurrency)
            {
                ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.SkillID);
                if (needStr.Length > 0)
                {
                    needStr.Append(", ");
                }
                needStr.Append(itemConfig.GetItemQuantityStr(item.Level));

                ExItem exItem = new ExItem();
                exItem.ItemId.Add(item.SkillID.ToString());
                exItem.ExchnageNum.Add(item.Level);
                t_list.Add(exItem);
            }
                
            GUIExMerchant.LoadExItems(m_needItems, t_list, needStr, toStr);
            string t_str = LocalText.GetString(2302, needStr.ToString());
            if (toStr.Length > 0)
            {
                t_str += LocalText.GetString(2273, toStr.ToString());
            }

            // The request is built only on Yes, and it reads cExIdx again at that point rather
            // than using a value captured when the dialog opened.
            GUIDialog.PopupYesNoDialog(t_str,
                delegate
                {                    
                    PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                    Singleton<NetSender>.Instance.Request_C2GS_CampaignEx(playerEntry.cExIdx, t_list);
                }, null);
        };

        // Builds the first display and fills the lists and flag before any click can happen.
        RefreshNote();
    }
    public void RefreshNote()
    {
        NPCConfig npc = ConfigBase.GetConfig<NPCConfig>(m_npcCameraMove.NPC.NPCId);
        string t_note = LocalText.GetString(npc.Desc);

        Utils.DestroyAllChildren(NeedList.transform);
        Utils.DestroyAllChildren(ToList.transform);

        PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

        // Once the index reaches the entry count, every step is used: only the completion text is
        // shown, the button is hidden, and the method returns without clearing the lists.
        if (playerEntry.cExIdx >= playerEntry.CampaignExItems.Count)
        {
            Note.SetText(t_note + "\n" + LocalText.GetString(2300, playerEntry.CampaignExItems.Count), true);
            ExchangeBtn.gameObject.SetActive(false);
            return;
        }

        ExchangeBtn.gameObject.SetActive(true);


        StringBuilder t_sb = new StringBuilder(t_note);
        // The progress text is 1-based, so index 0 of 3 entries passes 1 and 3.
        t_sb.Append("\n").Append(LocalText.GetString(2298, playerEntry.cExIdx + 1, playerEntry.CampaignExItems.Count));

        // Reset before reloading so entries from an earlier step cannot carry over into the
        // checks.
        m_needCurrency.Clear();
        m_needItems.Clear();
        m_canExchangeItems = true;
        CampaignExData t_campaignData = playerEntry.CampaignExItems[playerEntry.cExIdx];
        LoadItemsList(t_campaignData.NeedItems, m_needCurrency, m_needItems, t_sb);
        Note.SetText(t_sb.ToString(), true);

        // Each required item slot shows owned/needed, for example 2/5, and any shortfall blocks
        // the exchange.
        foreach (SkillLevel item in m_needItems)
        {
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.SkillID);
            var t_slot = GUIFightHero.DisplayOneItem(itemConfig, NeedList, Note);

            t_slot.ItemNumber.gameObject.SetActive(true);
            int haveNum = Singleton<GameDataManager>.Instance.GetPackageItemNum(item.SkillID);
            t_slot.ItemNumber.text = haveNum + "/" + item.Level;
            if (haveNum >= item.Level)
            {
                t_slot.ItemNumber.ColorType = UILabel.UIColorType.NewColor9H;
            }
            else
            {
                m_canExchangeItems = false;
                t_slot.ItemNumber.ColorType = UILabel.UIColorType.NewColor8H;
            }
        }

        GUIFightHero.AppendReturnCha(NeedList, Note, t_sb);

        t_sb.Append(LocalText.GetString(2299));

        // Reward currencies only add text to the note, so these local lists are not kept after the
        // method ends.
        List<SkillLevel> currencyList = new List<SkillLevel>();
        List<SkillLevel> itemsList = new List<SkillLevel>();
        LoadItemsList(t_campaignData.ToItems, currencyList, itemsList, t_sb);
        Note.SetText(t_sb.ToString(), true);

        foreach (SkillLevel item in itemsList)
        {
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.SkillID);
            var t_slot = GUIFightHero.DisplayOneItem(itemConfig, ToList, Note);

            // A reward count of 1 leaves the slot's number hidden.
            if (item.Level > 1)
            {
                t_slot.ItemNumber.gameObject.SetActive(true);
                t_slot.ItemNumber.text = item.Level.ToString();
            }
        }
        GUIFightHero.AppendReturnCha(ToList, Note, t_sb);
    }

    /// <summary>
    /// Sorts each entry by ID into the currency list or the items list, keeping the original order
    /// in both. Only currency entries add a line to the text: ID 1000 with amount 50 goes to the
    /// currency list and adds its quantity line, while ID 2000 goes only to the items list.
    /// </summary>
    void LoadItemsList(List<SkillLevel> _allList, List<SkillLevel> _currencyList, List<SkillLevel> _itemsList, StringBuilder _sb)
    {
        foreach (SkillLevel item in _allList)
        {
            if (item.SkillID < 1050) //物品ID小于1050,属于数值类型
            {
                _currencyList.Add(item);
                ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.SkillID);
                _sb.Append("\n  ").Append(itemConfig.GetItemQuantityStr(item.Level));
            }
            else
            {
                _itemsList.Add(item);
            }
        }
    }

    /// <summary>
    /// Returns false at the first currency the player lacks and shows a prompt with that currency's
    /// name and the required amount. IDs below 1050 other than 1000 to 1007 match no field, so they
    /// always pass this check.
    /// </summary>
    bool TestCurrency()
    {
        PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        foreach (SkillLevel item in m_needCurrency)
        {
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.SkillID);

            bool canEnoughNum = true;
            if (item.SkillID == 1000) canEnoughNum = playerEntry.Gold >= item.Level;
            else if (item.SkillID == 1001) canEnoughNum = playerEntry.Honor >= item.Level;
            else if (item.SkillID == 1002) canEnoughNum = playerEntry.ArenaCoin >= item.Level;
            else if (item.SkillID == 1003) canEnoughNum = playerEntry.ArenaScore >= item.Level;
            else if (item.SkillID == 1004) canEnoughNum = playerEntry.Feat >= item.Level;
            else if (item.SkillID == 1005) canEnoughNum = playerEntry.UnionContribution >= item.Level;
            else if (item.SkillID == 1006) canEnoughNum = playerEntry.TiLi >= item.Level;
            else if (item.SkillID == 1007) canEnoughNum = playerEntry.dCoin >= item.Level;

            if (!canEnoughNum)
            {
                // Only the first shortfall gets a prompt; later currencies are not checked.
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2231, itemConfig.GetItemNameWithColor(1, 0), item.Level), UILabel.UIColorType.NothingColor, 3f);
                return false;
            }
        }
        return true;
    }
}
