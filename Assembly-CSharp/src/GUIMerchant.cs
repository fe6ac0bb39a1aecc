/*
 * Runs an NPC shop window. The NPC camera move's start and end callbacks ask the main GUI to show
 * or hide the window. The shop list is filled from server click data for plain merchants, or from
 * one of the player entry's per-shop lists for every other shop type. Buy requests identify an
 * item by logic ID for plain merchants and by list position otherwise; server replies routed to
 * RefreshItemData and StartBuyItemAni find the slot using the same rule. ShowPanel slides the
 * panels between buying from the shop list and selling from the player's package, and the
 * selection handlers keep at most one side selected.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;
using PriceData = pdata.PriceData;
using TreasureItem = pdata.TreasureItem;

public class GUIMerchant : GUINPCForm
{
  public UIScrollList SellList;
  public ItemPriceText ItemPriceTextPrefab;
  public UILabel ItemNameText;
  public GameObject DescParent;
  public ScrollTextArea NPCInfoText;
  public ScrollTextArea SellItemInfo;
  public UIGrid[] SellItemInfoGrid;
  public GameObject SellPanel;
  public UIPackageList Package;
  public UIButton MerchantBtn;
  public UIButton BuyItemBtn;
  public UIButton SellItemBtn;
  public UIButton RefershBtn;
  public GameObject OwnPackageParent;
  
  /// <summary>
  /// True while the player's package panel is shown (sell mode). It is updated only when the slide
  /// tween finishes, so during the tween it still holds the previous mode.
  /// </summary>
  private bool m_showOwnPackage = false;
  /// <summary>
  /// Set for the length of a panel slide. BtnEvent and ShowPanel do nothing while it is true.
  /// </summary>
  private bool m_isAnimation = false;
  private NPCConfig m_NPCConfig;

  public NPCConfig MerchantConfig
  {
    get
    {
      return m_NPCConfig;
    }
  }

  public override void Awake()
  {
    base.Awake();

    m_npcCameraMove.MoveStartDelegate = ()=>{
      var t_guiMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
      t_guiMain.ShowGUIMerchant(m_NPCConfig);
    };

    m_npcCameraMove.MoveEndDelegate = ()=>{
      var t_guiMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
      t_guiMain.HideGUIMerchant();
    };

    // The config must be loaded here, before RefreshSellItems, which reads its Type and _id.
    m_NPCConfig = ConfigBase.GetConfig<NPCConfig>(m_npcCameraMove.NPC.NPCId);

    NPCInfoText.SetText(LocalText.GetString(m_NPCConfig.Desc), true);

    UIEventListener.Get(BuyItemBtn.gameObject).onClick = BtnEvent;
    UIEventListener.Get(SellItemBtn.gameObject).onClick = BtnEvent;
    UIEventListener.Get(RefershBtn.gameObject).onClick = BtnEvent;
    UIEventListener.Get(MerchantBtn.gameObject).onClick = BtnEvent;

    RefreshSellItems();

    Package.SetSelectedChangeEvent(PackageItemChangeEvent);
    Package.RefreshItems(0, null);

    // The window opens in buy mode, so a shop item is selected by default and the switch-back
    // button starts hidden.
    SellList.SelectDefaultOne();

    MerchantBtn.gameObject.SetActive(false);
  }

  /// <summary>
  /// Rebuilds the shop list from scratch. It also hides the buy button and clears the description,
  /// because the old selection is gone.
  /// </summary>
  public void RefreshSellItems()
  {
    BuyItemBtn.gameObject.SetActive(false);
    SellItemInfo.SetText(string.Empty, true);
    SellList.ClearList(true);

    // Plain merchants list the items from the last NPC click reply. Every other type reads a list
    // stored on the client-side player entry, and an unlisted type throws.
    if (m_NPCConfig.Type == NPCType.Merchant)
    {
      var t_serverData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_NPCClick> ();
      foreach (var t_sellItem in t_serverData.NPCSells)
      {
        var t_item = (PackageItemSlot)Instantiate (Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
        t_item.PriceText = (ItemPriceText)Instantiate (ItemPriceTextPrefab);
        t_item.ShopNPCId = m_NPCConfig._id;
        t_item.ItemData = GameDataManager.ConvertServerToClient<pdata.ItemAttr> (t_sellItem, null);
        t_item.SetSelectedChangeEvent (SellItemChangeEvent);
        SellList.AddItem (t_item);
      }
    }
    else
    {
      var t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
      List<TreasureItem> t_shopItemList;
      if (m_NPCConfig.Type == NPCType.Treasure) t_shopItemList = t_entry.TrItems;
      else if (m_NPCConfig.Type == NPCType.EliteMerchant) t_shopItemList = t_entry.EliteItems;
      else if (m_NPCConfig.Type == NPCType.ProfiteerMerchant) t_shopItemList = t_entry.ProfiteerItems;
      else if (m_NPCConfig.Type == NPCType.UnionMerchant) t_shopItemList = t_entry.UnionItems;
      else if (m_NPCConfig.Type == NPCType.DuelMerchant) t_shopItemList = t_entry.dItems;
      else throw new Exception ("Error NPC type");
      
      // Slots are added in list order, so a slot's index in SellList equals its index in the
      // source list. SendBuyItemMessage and the reply handlers rely on this.
      for (int i = 0; i < t_shopItemList.Count; i++)
      {
        var t_shopItem = t_shopItemList[i];
        var t_item = (PackageItemSlot)Instantiate (Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
        t_item.PriceText = (ItemPriceText)Instantiate (ItemPriceTextPrefab);
        t_item.ShopNPCId = m_NPCConfig._id;
        t_item.TreasureItemData = t_shopItem;

        // These shop entries carry only a logic ID and a price, so a minimal item is built with
        // count 1 and level 1, and the numeric price is stored as a string.
        var t_itemdata = new pdata.ItemAttr ();
        t_itemdata.LogicID = t_shopItem.LogicId;
        t_itemdata.OverlayNum = 1;
        t_itemdata.Level = 1;
        t_itemdata.Price = t_shopItem.Price.ToString ();
        t_item.ItemData = t_itemdata;

        t_item.SetSelectedChangeEvent (SellItemChangeEvent);
        SellList.AddItem (t_item);
      }
    }

    SellList.ArrageItems (false);
  }

  /// <summary>
  /// The argument is true to slide in the player's package for selling, and false to return to the
  /// shop list. The call is ignored while a slide is running, or when the requested mode is already
  /// shown.
  /// </summary>
  private void ShowPanel(bool _ownOrMerchant)
  {
    if (m_isAnimation || m_showOwnPackage == _ownOrMerchant) return;
    m_isAnimation = true;
    MerchantBtn.gameObject.SetActive(_ownOrMerchant);
    var t_aniTime = 0.7f;
    Vector3 t_ownPackagePos;
    Vector3 t_descPos;
    Vector3 t_sellPanelPos;

    // In sell mode the package moves to the origin and the shop panel slides off to x = -500. Buy
    // mode reverses this, with the package parked at x = 610. The description block moves between
    // x = 222 and x = -237.
    if (_ownOrMerchant)
    {
      GUIManager.SetText(SellItemBtn, 2206);

      t_ownPackagePos = Vector3.zero;
      t_descPos = new Vector3(222, -303, 0);
      t_sellPanelPos = new Vector3(-500, 0, 0);
      
      // Clearing the shop selection and selecting a package item keeps only one list selected when
      // selling starts.
      SellList.SelectedItem = null;
      Package.PackageList.SelectDefaultOne();
    }
    else
    {
      GUIManager.SetText(SellItemBtn, 2244);

      t_ownPackagePos = new Vector3(610, 0, 0);
      t_descPos = new Vector3(-237, -303, 0);
      t_sellPanelPos = Vector3.zero;
      
      SellList.SelectDefaultOne();
      Package.PackageList.SelectedItem = null;
      // In buy mode this button switches to the package panel, so it must be visible even if
      // PackageItemChangeEvent hid it.
      SellItemBtn.gameObject.SetActive(true);
    }

    iTween.MoveTo(OwnPackageParent, t_ownPackagePos, t_aniTime);
    iTween.MoveTo(DescParent, t_descPos, t_aniTime);
    // The mode flag and the animation lock are committed only in the completion callback of the
    // last tween started.
    iTween.MoveTo(SellPanel, t_sellPanelPos, t_aniTime, null, () => {
      if (_ownOrMerchant)
      {
        Package.AnimationBackPos = GUIManager.GetUIScreenPos(MerchantBtn);
      }
      m_showOwnPackage = _ownOrMerchant;
      m_isAnimation = false;
    });
  }

  /// <summary>
  /// Finds the slot a buy or sell reply refers to and reassigns its item data. Plain merchants
  /// match by logic ID, and other shops by the reply's index. Only the first match is touched.
  /// </summary>
  public void RefreshItemData(GS2C_BuySellItem _protoObj)
  {
    for (int i = 0; i < SellList.Count; i++)
    {
      var t_item = (PackageItemSlot)SellList.GetItem(i);
      if (m_NPCConfig.Type == NPCType.Merchant)
      {
        if (t_item.ItemData.LogicID == _protoObj.LogicId)
        {
          t_item.ItemData = t_item.ItemData;
          break;
        }
      }
      else
      {
        if (i == _protoObj.TrItemIdx)
        {
          t_item.ItemData = t_item.ItemData;
          break;
        }
      }
    }
  }

  /// <summary>
  /// Runs only for buy replies. The bought item's icon flies to the package list in sell mode, or
  /// to the sell button in buy mode. If that slot is still selected, the selection handler runs
  /// again so the owned count in the name line is rebuilt.
  /// </summary>
  public void StartBuyItemAni(GS2C_BuySellItem _protoObj)
  {
    if (_protoObj.BuyOrSell)
    {
      for (int i = 0; i < SellList.Count; i++)
      {
        var t_item = (PackageItemSlot)SellList.GetItem(i);
        bool t_flag = false;
        if (m_NPCConfig.Type == NPCType.Merchant)
        {
          if (t_item.ItemData.LogicID == _protoObj.LogicId)
          {
            t_flag = true;
          }
        }
        else
        {
          if (i == _protoObj.TrItemIdx)
          {
            t_flag = true;
          }
        }

        if (t_flag)
        {
          if (m_showOwnPackage)
          {
            UIPackageList.StartItemMoveAni (t_item.ItemData, t_item, Package.PackageList);
          }
          else
          {
            UIPackageList.StartItemMoveAni (t_item.ItemData, t_item, SellItemBtn);
          }

          if (t_item.Selected)
          {
            SellItemChangeEvent(t_item);
          }

          break;
        }
      }
    }
  }

  /// <summary>
  /// Cost is quantity times the slot's GoldPrice, charged in a currency that depends on the shop.
  /// For example, 3 units at 50 in an elite shop need at least 150 arena coins. On a shortfall it
  /// shows a prompt and returns false.
  /// </summary>
  private bool TestBuyPrice(PackageItemSlot _item, int _num)
  {
    var t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
    if (m_NPCConfig.Type == NPCType.EliteMerchant)
    {
      if (t_entry.ArenaCoin < _num * _item.GoldPrice)
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2209, LocalText.GetString(2052)), UILabel.UIColorType.NothingColor, 3);
        return false;
      }
    }
    else if (m_NPCConfig.Type == NPCType.UnionMerchant)
    {
      if (t_entry.UnionContribution < _num * _item.GoldPrice)
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2209, LocalText.GetString(6029)), UILabel.UIColorType.NothingColor, 3);
        return false;
      }
    }
    else if (m_NPCConfig.Type == NPCType.DuelMerchant)
    {
      if (t_entry.dCoin < _num * _item.GoldPrice)
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2209, LocalText.GetString(6400)), UILabel.UIColorType.NothingColor, 3);
        return false;
      }
    }
    else if (m_NPCConfig._id == 110)
    {
      if (t_entry.Feat < _num * _item.GoldPrice)
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2209, LocalText.GetString(189)), UILabel.UIColorType.NothingColor, 3);
        return false;
      }
    }
    else
    {
      // Ordinary shops check both gold and honor. A gold shortfall opens the pay dialog instead of
      // a text prompt, and gold is checked first, so only that dialog appears when both are short.
      if (t_entry.Gold < _num * _item.GoldPrice)
      {
        Singleton<GameDataManager>.Instance.PopupPayAskDlg(_num * _item.GoldPrice);
        return false;
      }

      if (t_entry.Honor < _num * _item.HonorPrice)
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2209, LocalText.GetString(117)), UILabel.UIColorType.NothingColor, 3);
        return false;
      }
    }

    return true;
  }

  private void SendBuyItemMessage(PackageItemSlot _item, int _num)
  {
    // The identifier sent matches what the reply is later matched by: the logic ID for plain
    // merchants, or the slot's list index for other shops.
    string id;
    if (m_NPCConfig.Type == NPCType.Merchant)
    {
      id = _item.ItemData.LogicID.ToString();
    }
    else
    {
      id = SellList.GetItemIdx(_item).ToString();
    }
    Singleton<NetSender>.Instance.Request_C2GS_BuySellItem(true, id, _item.ItemData, m_NPCConfig._id, _num);
  }

  void BtnEvent(GameObject _btn)
  {
    if (m_isAnimation) return;

    if (_btn == BuyItemBtn.gameObject)
    {
      if (SellList.SelectedItem != null)
      {
        PackageItemSlot t_item = (PackageItemSlot)SellList.SelectedItem;

        // Affordability of a single unit is checked before any dialog opens.
        if (!TestBuyPrice(t_item, 1)) return;

        ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(t_item.ItemData.LogicID);
        if (t_item.AvailableQuantity == 0)
        {
          Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2231, UILabel.UIColorType.NothingColor, 3);
          return;
        }

        int t_currItemNum = Singleton<GameDataManager>.Instance.GetPackageItemNum(t_item.ItemData.LogicID);

        string t_promptText = LocalText.GetString(2207, t_item.GetPriceText(-1),
            t_config.GetItemNameWithColor(0, 0), 1, t_currItemNum);

        // A single available unit gets a yes/no dialog. Otherwise a slider from 1 to the available
        // quantity is shown, and its confirm callback re-checks the price for the chosen count. If
        // the player cannot afford that count, the callback returns false without sending.
        if (t_item.AvailableQuantity == 1)
        {
          GUIDialog.PopupYesNoDialog(t_promptText, ()=>{
            SendBuyItemMessage(t_item, 1);
          }, null);
        }
        else
        {
          GUIDialog.PopupSliderDialog(t_promptText, 1, t_item.AvailableQuantity,
              (int _value, GUIDialog _dlg) =>
          {
            if (!TestBuyPrice(t_item, _value)) return false;
            SendBuyItemMessage(t_item, _value);
            return true;
          },
              (int _value, GUIDialog _dlg) =>
          {
            // Rewrites the prompt as the slider moves, so the total price and quantity follow the
            // chosen value.
            _dlg.m_promptText.text = LocalText.GetString(2207, t_item.GetPriceText(_value),
              t_config.GetItemNameWithColor(0, 0), _value, t_currItemNum);
          });
        }
      }
    }
    else if (_btn == SellItemBtn.gameObject)
    {
      // This button has two roles. In buy mode it opens the package panel; in sell mode it sells
      // the selected package item.
      if (!m_showOwnPackage)
      {
        ShowPanel(true);
      }
      else
      {
        Package.SellItem((PackageItemSlot)Package.PackageList.SelectedItem, null);
      }
    }
    else if (_btn == RefershBtn.gameObject)
    {
      RefreshBtnEvent();
    }
    else if (_btn == MerchantBtn.gameObject)
    {
      ShowPanel(false);
    }
  }

  void RefreshBtnEvent()
  {
    // Only plain merchants count as "common". The flag selects where the refresh count comes from
    // and is sent with the request.
    bool t_commonOrTreasure = m_NPCConfig.Type == NPCType.Merchant;
    var t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
    PriceData t_priceData = null;
    string t_refreshNum;
    string t_maxNum;
    
    if (t_commonOrTreasure)
    {
      var t_serverData = Singleton<GameDataManager>.Instance.GetBuyItemsData(m_NPCConfig._id);
      // A plain merchant with no stored buy-item data, or an empty list, cannot be refreshed, so a
      // prompt is shown instead.
      if (t_serverData != null && t_serverData.BuyItems.Count > 0)
      {
        t_priceData = GetRefreshPrice(t_serverData.RefreshIdx, 
          t_entry.RefreshPrice, out t_refreshNum, out t_maxNum);
      }
      else
      {
        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2260, UILabel.UIColorType.NothingColor, 3);
        return;
      }
    }
    else if (m_NPCConfig.Type == NPCType.Treasure)
    {
      t_priceData = GetRefreshPrice(t_entry.TrRefreshIdx,
        t_entry.TrRefreshPrice, out t_refreshNum, out t_maxNum);
    }
    else if (m_NPCConfig.Type == NPCType.EliteMerchant)
    {
      t_priceData = GetRefreshPrice(t_entry.EliteRefreshIdx,
        t_entry.EliteRefreshPrice, out t_refreshNum, out t_maxNum);
    }
    else if (m_NPCConfig.Type == NPCType.UnionMerchant)
    {
      t_priceData = GetRefreshPrice(t_entry.UnionRefreshIdx,
        t_entry.UnionRefreshPrice, out t_refreshNum, out t_maxNum);
    }
    else if (m_NPCConfig.Type == NPCType.DuelMerchant)
    {
      t_priceData = GetRefreshPrice(t_entry.dRefreshIdx,
        t_entry.dRefreshPrice, out t_refreshNum, out t_maxNum);
    }
    else if (m_NPCConfig.Type == NPCType.ProfiteerMerchant)
    {
      t_priceData = GetRefreshPrice(t_entry.ProRefreshIdx,
        t_entry.ProfiteerRefreshPrice, out t_refreshNum, out t_maxNum);
    }
    else
    {
      throw new Exception("Error NPC type");
    }

    // A null price means the VIP refresh limit is used up.
    if (t_priceData == null)
    {
      Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(2254, UILabel.UIColorType.NothingColor, 3);
      return;
    }

    // Honor is checked before gold, so a player short of both sees the honor prompt.
    if (t_entry.Honor < t_priceData.Honor)
    {
      Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2255,
        t_priceData.Honor), UILabel.UIColorType.NothingColor, 3);
      return;
    }
    if (t_entry.Gold < t_priceData.Gold)
    {
      Singleton<GameDataManager>.Instance.PopupPayAskDlg(t_priceData.Gold);
      return;
    }

    string t_priceText = Utils.GetPriceText(t_priceData.Gold, t_priceData.Honor);
    GUIDialog.PopupYesNoDialog(LocalText.GetString(2253, t_priceText, t_refreshNum, t_maxNum), ()=>{
      Singleton<NetSender>.Instance.Request_C2GS_RefreshBuyNum(t_commonOrTreasure, m_NPCConfig._id);
    }, null);
  }

  /// <summary>
  /// Reads the refresh limit for the player's VIP level. A negative limit means unlimited, and both
  /// counts show "999+". For example, with a limit of 5 and index 2, the texts are "3" and "5" and
  /// the third price is returned; at index 5 it returns null. Indexes past the end of the price
  /// list use its last entry, so index 4 on a three-entry list returns entry 2.
  /// </summary>
  private static PriceData GetRefreshPrice(int _refreshIdx, List<PriceData> _priceList,
      out string _currRefreshNumText, out string _maxRefreshNumText)
  {
    var t_userInfo = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
    
    int t_vipLeftNum = t_userInfo.TiLiConfig[t_userInfo.Vip].RefreshNum;
    if (t_vipLeftNum < 0)
    {
      _currRefreshNumText = "999+";
      _maxRefreshNumText = "999+";
    }
    else
    {
      _maxRefreshNumText = t_vipLeftNum.ToString();
      _currRefreshNumText = (t_vipLeftNum - _refreshIdx).ToString();
      if (_refreshIdx >= t_vipLeftNum)
      {
        return null;
      }
    }

    int t_vipPriceIndex = _refreshIdx;
    if (t_vipPriceIndex >= _priceList.Count)
    {
      t_vipPriceIndex = _priceList.Count - 1; 
    }

    return _priceList[t_vipPriceIndex];
  }

  /// <summary>
  /// Selecting a shop item shows the buy button and clears the package selection. It also shows the
  /// item's coloured name with the owned count and its description. Deselecting a non-null item
  /// changes nothing, while a null item hides the button and clears the description.
  /// </summary>
  void SellItemChangeEvent(UIListItem _item)
  {
    if (_item != null)
    {
      if (_item.Selected)
      {
        BuyItemBtn.gameObject.SetActive(_item.Selected);
        Package.PackageList.SelectedItem = null;

        PackageItemSlot t_item = (PackageItemSlot)_item;
        var t_config = ConfigBase.GetConfig<ItemConfig>(t_item.ItemData.LogicID);
        ItemNameText.text = t_config.GetItemNameWithColor(t_item.ItemData.Level, t_item.ItemData.Stage) +
          LocalText.GetString(2262, Singleton<GameDataManager>.Instance.GetPackageItemNum(t_item.ItemData.LogicID));
        SellItemInfo.SetText(t_config.GetItemDesc(t_item.ItemData, null, SellItemInfo.Text,
          SellItemInfoGrid), true);
      }
    }
    else
    {
      BuyItemBtn.gameObject.SetActive(false);
      Package.PackageList.SelectedItem = null;
      SellItemInfo.SetText(string.Empty, true);
    }
  }

  /// <summary>
  /// Ignored unless the package panel is shown. In sell mode the sell button is visible only while
  /// a package item is selected, and selecting one clears the shop selection.
  /// </summary>
  void PackageItemChangeEvent(UIListItem _item)
  {
    if (!m_showOwnPackage)
      return;

    if (_item != null)
    {
      SellItemBtn.gameObject.SetActive(_item.Selected);

      if (_item.Selected)
      {
        SellList.SelectedItem = null;
      }
    }
    else
    {
      SellItemBtn.gameObject.SetActive(false);
      SellList.SelectedItem = null;
    }
  }
}
