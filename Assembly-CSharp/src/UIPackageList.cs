/*
 * Shows the player's package items in a scroll list that loads 40 entries per page as the user
 * scrolls. RefreshItems is the entry point. A full rebuild collects the items that pass the
 * filters into m_loadItemList, folding base-state weapon and embed items of the same LogicID into
 * one slot. LoadNextPage then turns pages of that list into slots taken from a hidden pool.
 * Selection changes drive the name and description panel and are passed to an optional handler.
 * Enabled instances register in a static list, so item changes and sell animations reach every
 * open package view.
 */
using UnityEngine;
using proto;
using pdata;
using System.Collections;
using System;
using System.Collections.Generic;
using ItemAttr = pdata.ItemAttr;
using PlayerEntry = pdata.PlayerEntry;

public class UIPackageList : MonoBehaviour
{
    const float AnimationMoveTime = 1.0f;

    public UIScrollList PackageList;
    public UILabel ItemName;
    public ScrollTextArea ItemDesc;
    public UIGrid[] ItemDescItemList;
    public UISprite PackagePromptBG;
    public UILabel NonMaterialsText;
	public GameObject TypeBtnsObj;
	UIRadioButton[] m_typeRadioBtns;

#region 出售动画
    /// <summary>
    /// Screen position the sold item flies to; while it is left at zero, the animation targets the
    /// GUI origin instead.
    /// </summary>
    public Vector3 AnimationBackPos { get; set; }
    /// <summary>
    /// Every enabled instance, added once in OnEnable and removed in OnDisable; RefreshAllPackages
    /// and StartSellItemAni iterate it.
    /// </summary>
    static List<UIPackageList> sm_UIPackageList = new List<UIPackageList>();
    /// <summary>
    /// Item of the last sale and the GUI world position its slot had, set by SellItemImpl and read
    /// by StartSellItemAni as the starting point.
    /// </summary>
    ItemAttr m_tmpSellItem;
    Vector3 m_tmpSellItemSlotPos = Vector3.zero;
#endregion

    /// <summary>
    /// When set, Start leaves nothing selected and shows an empty description.
    /// </summary>
    public bool DisableSelectDefaultOne { get; set; }

    private UIListItem.ItemSelectedChange m_itemSelectChangedEvent;

    public void SetSelectedChangeEvent(UIListItem.ItemSelectedChange _event)
    {
        m_itemSelectChangedEvent = _event;
    }

    /// <summary>
    /// Predicate used instead of the type mask during a full rebuild; returning false drops the
    /// item.
    /// </summary>
    public delegate bool RefreshFilter(ItemConfig _config);
    RefreshFilter m_refreshFilter;

    public void SetRefreshFilter(RefreshFilter _filter)
    {
        m_refreshFilter = _filter;
    }

    FlashLogic m_reinforcePackagePromptBGFlash = new FlashLogic(0.7f, 0.5f, 1.0f);

    /// <summary>
    /// Hidden, inactive, zero-scale parent that holds slots taken out of the list so rebuilds can
    /// reuse them; created on the first ClearItemsList.
    /// </summary>
    GameObject m_bufItemsParent;

    public void Awake()
    {
		// Awake is also called directly by RefreshItems and SetTypeRadioBtnSelected so they work
		// before Unity runs it; the null check makes repeated calls do nothing.
		if(m_typeRadioBtns!=null)
			return;
        m_typeRadioBtns = TypeBtnsObj.GetComponentsInChildren<UIRadioButton>(true);
		// Setting Selected from code does not raise the click event, so this picks the all-types
		// button without triggering a refresh.
		m_typeRadioBtns[0].Selected = true;
		foreach(var btn in m_typeRadioBtns)
		{
			btn.SetClickSelectedChangeEvent(TypeRadioBtnEvent);
		}

        m_reinforcePackagePromptBGFlash.AddFlashWidget((UIWidget)PackagePromptBG);
        PackagePromptBG.gameObject.SetActive(false);
        NonMaterialsText.gameObject.SetActive(false);

        // Loads the next page once the scroll position reaches 0.9; until a rebuild has computed
        // the page count, LoadNextPage does nothing.
        PackageList.SetScrollingEvent((float _position) =>
			{
                if (_position >= 0.9f)
                {
                    LoadNextPage();
				}
			});
    }

    public bool IsEnablePromptFlash()
    {
        return PackagePromptBG.gameObject.activeSelf;

    }
    public void SetEnablePromptFlashMask(bool _enable, int _showTypeFlag = -1, List<ItemAttr> _exceptList = null)
    {
        PackagePromptBG.gameObject.SetActive(_enable);
        m_reinforcePackagePromptBGFlash.EnableFlash = _enable;
        if (_enable)
        {
            RefreshItems(_showTypeFlag: _showTypeFlag, _exceptList: _exceptList);
        }
        else
        {
            RefreshItems();
        }
        // The no-materials text appears only while the mask is on and the filtered list came out
        // empty.
        NonMaterialsText.gameObject.SetActive(_enable && PackageList.Count < 1);
    }

    public void SetEnablePromptFlash(bool _enable, ItemTypeEnum _showType = (ItemTypeEnum)(-1), List<ItemAttr> _exceptList = null)
    {
        int t_showTypeFlag = -1;
        // Enum value -1 means no filter; otherwise the type becomes a single bit, e.g. type 3
        // gives mask 8.
        if ((int)_showType != -1)
        {
            t_showTypeFlag = 1 << (int)_showType;
        }
        SetEnablePromptFlashMask(_enable, t_showTypeFlag, _exceptList);
    }

    public void OnDisable()
    {
        sm_UIPackageList.Remove(this);
    }
    public void OnEnable()
    {
        if (sm_UIPackageList.Contains(this) == false)
        {
            sm_UIPackageList.Add(this);
        }
    }

    public void Update()
    {
        m_reinforcePackagePromptBGFlash.Update();
    }

    public void SetTypeRadioBtnsVisible(bool _visible)
    {
        if (_visible)
        {
            TypeBtnsObj.SetActive(true);
            // As in Awake, this selects the first button without firing its event, so the list is
            // not refreshed here.
            m_typeRadioBtns[0].Selected = true;
        }
        else
        {
            TypeBtnsObj.SetActive(false);
        }
    }

    public void SetTypeRadioBtnSelected(int _idx)
    {
        Awake();
        if (_idx >= 0 && _idx < m_typeRadioBtns.Length)
        {
            m_typeRadioBtns[_idx].Selected = true;
            RefreshTypeRadioBtn();
            PackageList.ResetScrollPos();
        }
    }

	/// <summary>
	/// Raised only when the user clicks a button that was not already selected, so each such click
	/// triggers one rebuild.
	/// </summary>
	void TypeRadioBtnEvent(UIRadioButton _btn)
	{
		if(_btn!=null && _btn.Selected)
		{
			RefreshTypeRadioBtn();
            PackageList.ResetScrollPos();
		}
	}

    public void Start()
    {
		RefreshTypeRadioBtn();
        if (PackageList.Count > 0 && !DisableSelectDefaultOne)
        {
            PackageList.SelectDefaultOne();
        }
        else
        {
            ShowItemNameDesc(null);
        }
    }

	/// <summary>
	/// Maps the first selected button to a type mask: index 1 Exp, 2 Medal, 3 Embed, 4 Weapon.
	/// Index 0, any other index or no selected button leaves -1, which shows every type.
	/// </summary>
	void RefreshTypeRadioBtn(int _type=0,string itemId=null,List<ItemAttr> _exceptList = null)
	{
		int t_typeFlag = -1;
		for (int i = 0; i < m_typeRadioBtns.Length; i++) 
		{
			if(m_typeRadioBtns[i].Selected)
			{
				switch (i)
				{
					case 1:
						t_typeFlag = 1<<(int)ItemTypeEnum.Exp;
						break;
					case 2:
						t_typeFlag = 1<<(int)ItemTypeEnum.Medal;
						break;
					case 3:
						t_typeFlag = 1<<(int)ItemTypeEnum.Embed;
						break;
					case 4:
						t_typeFlag = 1<<(int)ItemTypeEnum.Weapon;
						break;
					default :
						break;
				}
				break;
			}
		}
		if(t_typeFlag>=0)
			RefreshItemsImpl(_type,itemId,t_typeFlag,_exceptList);
        else
            RefreshItemsImpl(_type, itemId, -1, _exceptList);
	}

    /// <summary>
    /// True only for a non-stacking (OverlayNum at most 1) weapon or embed in base state: level 1,
    /// stage 0, no experience and no skills. A rebuild shows several such items with the same
    /// LogicID in one slot.
    /// </summary>
    bool IsOverlayItems(ItemConfig _config, ItemAttr _item)
    {
        if (_config.OverlayNum > 1)
        {
            return false;
        }
        if (_config.Type == ItemTypeEnum.Weapon || _config.Type == ItemTypeEnum.Embed)
        {
            if (_item.Level == 1 && _item.Stage == 0 && _item.HaveExp == 0 && _item.SkillList.Count == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Moves every current slot into the pool and destroys its MedalPoint children so a reused slot
    /// starts without them, then empties the scroll list.
    /// </summary>
    void ClearItemsList()
    {
        if (m_bufItemsParent == null)
        {
            m_bufItemsParent = new GameObject("BufItemsParent");
            m_bufItemsParent.transform.parent = transform;
            m_bufItemsParent.transform.localPosition = Vector3.zero;
            m_bufItemsParent.transform.localScale = Vector3.zero;
            m_bufItemsParent.SetActive(false);
        }
        for (int i = 0; i < PackageList.Count; i++)
        {
            PackageItemSlot t_itemSlot = (PackageItemSlot)PackageList.GetItem(i);
            t_itemSlot.transform.parent = m_bufItemsParent.transform;
            MedalPoint[] t_medalPoints = t_itemSlot.GetComponentsInChildren<MedalPoint>(true);
            if (t_medalPoints != null && t_medalPoints.Length > 0)
            {
                foreach (MedalPoint point in t_medalPoints)
                {
                    Destroy(point.gameObject);
                }
            }
        }
        PackageList.ClearList(false);
    }

    /// <summary>
    /// Takes the first pooled slot and detaches it, or instantiates the slot prefab when the pool
    /// is empty. Needs m_bufItemsParent, which ClearItemsList creates before any page can be
    /// loaded.
    /// </summary>
    PackageItemSlot GetBufItemsSlot()
    {
        if (m_bufItemsParent.transform.childCount > 0)
        {
            Transform t_child = m_bufItemsParent.transform.GetChild(0);
            t_child.parent = null;
            return t_child.GetComponentInChildren<PackageItemSlot>();
        }
        return (PackageItemSlot)Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
    }

    /// <summary>
    /// _type 0 rebuilds the whole list, 1 refreshes the slot whose item Id is itemId, and 2 removes
    /// that item. While the type buttons are shown, the selected button decides the type filter and
    /// _showTypeFlag is not used.
    /// </summary>
    public void RefreshItems(int _type = 0,string itemId = null,int _showTypeFlag = -1,List<ItemAttr> _exceptList = null)
    {
        Awake();
        if (TypeBtnsObj.activeSelf)
        {
            RefreshTypeRadioBtn(_type, itemId, _exceptList);
        }
        else
        {
            RefreshItemsImpl(_type, itemId, _showTypeFlag, _exceptList);
        }
    }

    /// <summary>
    /// Pages loaded so far and total pages for m_loadItemList; a page holds PackagePageNum entries.
    /// </summary>
    int m_currPageIdx;
    int m_currPageNum;
    const int PackagePageNum = 40;

    void RefreshItemsImpl(int _type,string itemId,int _showTypeFlag,List<ItemAttr> _exceptList)
    {
        if (_type == 0)
        {
            var t_player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (ItemAttr item in t_player.PackageList)
            {
                // Groupings are rebuilt from scratch below, so the lists left from the last
                // rebuild are emptied first.
                item.OverlayItems.Clear();
            }

            ClearItemsList();
            m_loadItemList.Clear();
            Hashtable t_exceptItemHash = null;
            // Counts how often each item appears in _exceptList; that many units are later
            // subtracted from its displayed count.
            if (_exceptList != null)
            {
                t_exceptItemHash = new Hashtable();
                foreach (ItemAttr itemData in _exceptList)
                {
                    if (t_exceptItemHash.ContainsKey(itemData))
                    {
                        t_exceptItemHash[itemData] = (int)t_exceptItemHash[itemData] + 1;
                    }
                    else
                    {
                        t_exceptItemHash.Add(itemData, 1);
                    }
                }
            }

            foreach (ItemAttr item in t_player.PackageList)
            {
                ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(item.LogicID);
                // A refresh filter, when set, replaces the type mask entirely. Mask example: mask
                // 4 keeps items of type 2 (1<<2 = 4) and skips type 3.
                if (m_refreshFilter != null)
                {
                    if (!m_refreshFilter(t_itemConfig))
                    {
                        continue;
                    }
                }
                else if (_showTypeFlag != -1 && (_showTypeFlag & 1 << (int)t_itemConfig.Type) == 0)
                {
                    continue;
                }
                int t_displayNum = item.OverlayNum;
                // Example: OverlayNum 5 excluded twice shows 3; an item excluded 5 or more times
                // is skipped.
                if (t_exceptItemHash != null && t_exceptItemHash.ContainsKey(item))
                {
                    int t_exceptNum = (int)t_exceptItemHash[item];
                    if (t_displayNum <= t_exceptNum)
                    {
                        continue;
                    }
                    else
                    {
                        t_displayNum -= t_exceptNum;
                    }
                }
                // A base-state weapon or embed joins the first earlier entry with the same LogicID
                // that is also in base state, and gets no slot of its own.
                if (IsOverlayItems(t_itemConfig, item))
                {
                    bool t_hasSameItem = false;
                    foreach (LoadPageItemData t_loadItem in m_loadItemList)
                    {
                        if (t_loadItem.item.LogicID == item.LogicID && IsOverlayItems(t_itemConfig, t_loadItem.item))
                        {
                            t_loadItem.item.OverlayItems.Add(item);
                            t_hasSameItem = true;
                            break;
                        }
                    }
                    if (t_hasSameItem)
                    {
                        continue;
                    }
                }
                m_loadItemList.Add(new LoadPageItemData(item, t_displayNum));
            }

            // Keeps the scroll depth by reloading as many pages as were loaded before. For
            // example, 3 loaded pages give one first load plus 2 more. On the first rebuild
            // m_currPageIdx is 0, so the loop runs zero times.
            int t_staySokectCnt = m_currPageIdx - 1;
            m_currPageIdx = 0;
            // Page count is rounded up, e.g. 85 entries give 2 full pages plus 1 for the remaining
            // 5.
            m_currPageNum = m_loadItemList.Count / PackagePageNum;
            if (m_loadItemList.Count % PackagePageNum != 0)
            {
                m_currPageNum += 1;
            }
            LoadNextPage();
			for(int i=0;i<t_staySokectCnt;i++)
			{
				LoadNextPage();
			}

            // Clears the description and tells the external handler that nothing is selected.
            PackageItemSelectChanged(null);
        }
        else if (_type == 1)
        {
            // itemId must be non-null here because Equals is called on it.
            for (int i = 0; i < PackageList.Count; ++i)
            {
                PackageItemSlot slot = (PackageItemSlot)PackageList.GetItem(i);
                if(itemId.Equals(slot.ItemData.Id))
                {
                    // A slot that groups other items is rebuilt in full because its grouping and
                    // counts may change; a plain slot only redraws its data.
                    if (slot.ItemData.OverlayItems.Count > 0)
                    {
                        RefreshItems();
                    }
                    else
                    {
                        slot.RefreshData();
                    }
                    // Re-sends the selection so the description reflects the changed item.
                    if (PackageList.SelectedItem != null)
                    {
                        PackageItemSelectChanged(PackageList.SelectedItem);
                    }
                    break;
                }
            }
        }
        else if(_type == 2)
        {
            for(int i = 0; i < PackageList.Count; ++i)
            {
                var item = (PackageItemSlot)PackageList.GetItem(i);

                if (item.ItemData.Id.Equals(itemId))
                {
                    // Removing the head of a group needs a full rebuild to regroup the rest.
                    if (item.ItemData.OverlayItems.Count > 0)
                    {
                        RefreshItems();
                    }
                    else
                    {
                        // The selection is cleared before removal so the description never shows a
                        // removed item.
                        if (PackageList.SelectedItem == item)
                        {
                            PackageList.SelectedItem = null;
                            ShowItemNameDesc(null);
                        }
                        PackageList.RemoveItem(i);
                        PackageList.ArrageItems();
                        break;
                    }
                }
                else if (item.ItemData.OverlayItems.Count > 0)
                {
                    bool t_hadSameItem = false;
                    for (int k = 0; k < item.ItemData.OverlayItems.Count; k++)
                    {
                        ItemAttr t_itemAttr = item.ItemData.OverlayItems[k];
                        if (t_itemAttr.Id.Equals(itemId))
                        {
                            item.ItemData.OverlayItems.RemoveAt(k);
                            t_hadSameItem = true;
                            break;
                        }
                    }
                    if (t_hadSameItem)
                    {
                        item.RefreshData();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// An item chosen for display plus the count to show, which can be below its OverlayNum after
    /// exclusions.
    /// </summary>
    class LoadPageItemData
    {
        public ItemAttr item;
        public int displayNum;

        public LoadPageItemData(ItemAttr _item, int _displayNum)
        {
            item = _item;
            displayNum = _displayNum; ;
        }
    }

    private List<LoadPageItemData> m_loadItemList = new List<LoadPageItemData>();

    /// <summary>
    /// Creates slots for page m_currPageIdx, covering indices page*40 up to min((page+1)*40,
    /// count); with 85 entries, page 2 covers 80 to 84. Does nothing once every page is loaded.
    /// </summary>
    void LoadNextPage()
    {
        if (m_currPageIdx < m_currPageNum)
        {
            int t_startIdx = m_currPageIdx * PackagePageNum;
            int t_endIdx = Mathf.Min((m_currPageIdx + 1) * PackagePageNum, m_loadItemList.Count);
            for (int i = t_startIdx; i < t_endIdx; i++)
            {
                LoadPageItemData loadItemData = m_loadItemList[i];
                PackageItemSlot slot = GetBufItemsSlot();
                // The display count is written into the shared player item only while ItemData is
                // assigned, then the real count is restored, so the package data keeps its true
                // OverlayNum.
                int t_backInitDisplay = loadItemData.item.OverlayNum;
                loadItemData.item.OverlayNum = loadItemData.displayNum;
                slot.ItemData = loadItemData.item;
                loadItemData.item.OverlayNum = t_backInitDisplay;
                slot.SetSelectedChangeEvent(new UIListItem.ItemSelectedChange(PackageItemSelectChanged));
                PackageList.AddItem(slot);
            }
            PackageList.ArrageItems();
            m_currPageIdx++;
        }
    }
    
    /// <summary>
    /// The external handler hears of every change, including deselection; the description updates
    /// only for a selected item, or is cleared for null.
    /// </summary>
    void PackageItemSelectChanged(UIListItem _item)
    {
        if (m_itemSelectChangedEvent != null)
        {
            m_itemSelectChangedEvent.Invoke(_item);
        }

        if (_item != null)
        {
            if (_item.Selected)
            {
                ShowItemNameDesc(_item);
            }
        }
        else
        {
            ShowItemNameDesc(null);
        }
    }

    public void ShowItemNameDesc(UIListItem _item)
    {
        // A null _item gives null data and a null slot, which clears the panel.
        ShowItemNameDescByItemData((_item != null ? (ItemAttr)_item.Data : null), (PackageItemSlot)_item);
    }
    public void ShowItemNameDescByItemData(ItemAttr _itemData, PackageItemSlot _slot = null)
    {
        if (_itemData != null)
        {
            ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_itemData.LogicID);
            ItemName.text = t_itemConfig.GetItemNameWithColor(_itemData.Level, _itemData.Stage);

            string t_priceText = null;
            // A price is shown only for a slot outside a shop (ShopNPCId 0).
            if (_slot != null && _slot.ShopNPCId == 0)
            {
                t_priceText = _slot.GetPriceText();
            }
            // The current description text and the grids are passed in so GetItemDesc can build on
            // them.
            ItemDesc.SetText(t_itemConfig.GetItemDesc(_itemData, t_priceText,ItemDesc.Text, ItemDescItemList), true);
        }
        else
        {
            ItemName.text = string.Empty;
            ItemDesc.SetText( string.Empty, true);
            foreach (UIGrid grid in ItemDescItemList)
            {
                grid.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The prompt shows the name of the item's skill, the count to sell, its price and what
    /// remains. A single unit gets a yes/no dialog. More units get a slider from 1 to the display
    /// count, which rewrites the prompt as it moves; e.g. 2 of 5 shows 3 remaining.
    /// </summary>
    public void SellItem(PackageItemSlot _item, iTween.EventDelegate _yesEvent = null)
    {
        if (_item != null && _item.ItemData != null)
        {
            ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_item.ItemData.LogicID);
            SkillConfig t_skillConfig = ConfigBase.GetConfig<SkillConfig>(t_itemConfig.Skill);

            String promptText = LocalText.GetString(LocalText.LocalTextType.Shop_SellItemPrompt, LocalText.GetString(t_skillConfig.Name), 1, _item.GetPriceText(_num: 1), _item.GetDisplayNum() - 1);
            if (_item.GetDisplayNum() == 1)
            {
                GUIDialog.PopupYesNoDialog(promptText, delegate()
                {
                    SellItemImpl(_item, 1, _yesEvent);
                }
                , null);
            }
            else
            {
                GUIDialog.PopupSliderDialog(promptText, 1, _item.GetDisplayNum(), (int _value, GUIDialog _dlg) =>
                {
                    SellItemImpl(_item, _value, _yesEvent);
                    return true;
                }
                , (int _value, GUIDialog _dlg) =>
                {
                    int t_remainNum = _item.GetDisplayNum() - _value;
                    _dlg.m_promptText.text = LocalText.GetString(LocalText.LocalTextType.Shop_SellItemPrompt
                        , LocalText.GetString(t_skillConfig.Name), _value, _item.GetPriceText(_num: _value), t_remainNum);
                }
                , null, false);
            }
        }
    }
    /// <summary>
    /// Sends the sell request and runs the caller's callback. It then records the item and its
    /// slot's GUI world position so StartSellItemAni can later fly it from there.
    /// </summary>
    private void SellItemImpl(PackageItemSlot _item, int _value, iTween.EventDelegate _yesEvent)
    {
        Singleton<NetSender>.Instance.Request_C2GS_BuySellItem(false,_item.ItemData.Id, _item.ItemData, 0, _value);
        if (_yesEvent != null)
        {
            _yesEvent.Invoke();
        }

        m_tmpSellItem = _item.ItemData;
        Camera t_curCamera = Utils.GetComponentInParent<Camera>(transform);
        m_tmpSellItemSlotPos = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_item), t_curCamera);
    }

#region 物品飞行动画 用于出售和强化
    /// <summary>
    /// Converts both components' screen positions through the overlay camera. A PackageItemSlot's
    /// scale is its own x scale times its parent's, e.g. 0.8 under 0.5 gives 0.4; any other
    /// component uses 1.
    /// </summary>
    public static void StartItemMoveAni(ItemAttr _itemData, Component _from, Component _to)
    {
        Vector3 fromWorldPos = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_from), Singleton<Globals>.Instance.MGUIManager.MOverlayPanelCamera);
        Vector3 toWorldPos = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_to), Singleton<Globals>.Instance.MGUIManager.MOverlayPanelCamera);

        float t_fromScale = 1;
        float t_toScale = 1;
        if (_from is PackageItemSlot)
        {
            t_fromScale = _from.transform.localScale.x;
            if (_from.transform.parent != null)
            {
                t_fromScale *= _from.transform.parent.localScale.x;
            }
        }
        if (_to is PackageItemSlot)
        {
            t_toScale = _to.transform.localScale.x;
            if (_to.transform.parent != null)
            {
                t_toScale *= _to.transform.parent.localScale.x;
            }
        }

        StartItemMoveAni(_itemData, fromWorldPos, toWorldPos, t_fromScale, t_toScale);
    }

    public static void StartItemMoveAni(ItemAttr _itemData, Vector3 _from, Vector3 _to, float _fromScale = 1, float _toScale = 1)
    {
        // A throwaway slot drawn above the UI: its collider is off so it cannot be clicked, and
        // every widget depth is raised by 100.
        PackageItemSlot t_solt = (PackageItemSlot)Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
        t_solt.collider.enabled = false;
        UIWidget[] t_widgets = t_solt.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget widget in t_widgets)
        {
            widget.depth += 100;
        }
        t_solt.transform.parent = Singleton<Globals>.Instance.MGUIManager.MOverlayPanel.transform;
        t_solt.transform.localScale = Vector3.one;
        t_solt.transform.localPosition = _from;
        t_solt.ItemData = _itemData;
        float t_timer = 0;
        // Each iTween update advances a timer by the frame time. Progress = timer /
        // AnimationMoveTime eases alpha from 1 to 0 and scale from _fromScale to _toScale. The
        // copy is destroyed on completion.
        iTween.MoveTo(t_solt.gameObject, _to, AnimationMoveTime, delegate()
        {
            t_timer += Time.deltaTime;
            float t_progress = t_timer / AnimationMoveTime;
            float t_alpha = (float)iTween.easeOutCirc(1.0f, 0, t_progress);
            foreach (UIWidget widget in t_widgets)
            {
                widget.alpha = t_alpha;
            }
            float t_curScale = (float)iTween.easeOutCirc(_fromScale, _toScale, t_progress);
            t_solt.transform.localScale = new Vector3(t_curScale, t_curScale, 1);
        }
        , delegate()
        {
            Destroy(t_solt.gameObject);
        });
    }
#endregion

#region 刷新所有背包
    /// <summary>
    /// Runs RefreshItems with the same type and id on each enabled package list.
    /// </summary>
    public static void RefreshAllPackages(int _type, string _itemId = null)
    {
        for (int i = 0; i < sm_UIPackageList.Count; i++)
        {
            UIPackageList t_packageList = sm_UIPackageList[i];
            t_packageList.RefreshItems(_type, _itemId);
        }
    }
#endregion

#region 显示出售动画
    /// <summary>
    /// Plays the pending sale animation on each enabled list that recorded one. The item flies from
    /// the recorded slot position to AnimationBackPos, converted through the list's camera, or to
    /// zero when AnimationBackPos is zero.
    /// </summary>
    public static void StartSellItemAni()
    {
        foreach (UIPackageList packageList in sm_UIPackageList)
        {
            if (packageList.m_tmpSellItem != null)
            {
                Vector3 t_toPos = Vector3.zero;
                if (!Utils.VectorEquals(packageList.AnimationBackPos, t_toPos))
                {
                    Camera t_curCamera = Utils.GetComponentInParent<Camera>(packageList.transform);
                    t_toPos = GUIManager.ScreenPosToGUIWorldPos(packageList.AnimationBackPos, t_curCamera);
                }
                StartItemMoveAni(packageList.m_tmpSellItem, packageList.m_tmpSellItemSlotPos, t_toPos, 1, 1);
            }
        }
    }
#endregion

#region 铸造装备刷新列表
    class OverlayPrepareData
    {
        public ItemAttr ItemData;
        public int OverlayNum;
    }

    /// <summary>
    /// Fills _list from _prepareList without touching the player's items. Entries sharing an Id
    /// become one slot whose count is how often the Id appeared; the same Id three times gives
    /// OverlayNum 3. Each slot gets a fresh ItemAttr copying LogicID, Id, level, stage and skills.
    /// </summary>
    public static void LoadPrepareList(UIScrollList _list, List<ItemAttr> _prepareList)
    {
        _list.CacheListItem = true;

        _list.ClearList(true);
        List<OverlayPrepareData> t_finalList = new List<OverlayPrepareData>();
        foreach (ItemAttr t_prepare in _prepareList)
        {
            OverlayPrepareData t_finalItem = t_finalList.Find((OverlayPrepareData d) =>
                {
                    return d.ItemData.Id.Equals(t_prepare.Id);
                });
            if (t_finalItem == null)
            {
                t_finalItem = new OverlayPrepareData();
                t_finalItem.ItemData = t_prepare;
                t_finalList.Add(t_finalItem);
            }
            t_finalItem.OverlayNum++;
        }

        foreach (OverlayPrepareData t_finalItem in t_finalList)
        {
            ItemAttr t_attr = new ItemAttr();
            t_attr.LogicID = t_finalItem.ItemData.LogicID;
            t_attr.OverlayNum = t_finalItem.OverlayNum;
            t_attr.Id = t_finalItem.ItemData.Id;
            t_attr.Level = t_finalItem.ItemData.Level;
            t_attr.Stage = t_finalItem.ItemData.Stage;
            t_attr.SkillList.AddRange(t_finalItem.ItemData.SkillList);

            // A cached list item is used when one is available; otherwise a new slot is
            // instantiated.
            PackageItemSlot slot = (PackageItemSlot)_list.GetCacheListItem();
            if (slot == null)
            {
                slot = (PackageItemSlot)Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
            }
            slot.ItemData = t_attr;
            slot.SetEnablePopupInfo(false);    
            _list.AddItem(slot);
        }
        _list.ArrageItems();
    }
#endregion
}
