/*
 * Displays one inventory item in a list slot: its icon, stack count, "+N" stage label, star
 * rating, embedded gem icons, colour tint and an optional price tag. Assigning ItemData stores the
 * item and calls RefreshData. RefreshData parses the price string, fills the price tag and the
 * count label, sets the star and embed sprites from ItemConfig and SkillConfig, and then checks
 * medal counts. Shop slots (nonzero ShopNPCId) pick a currency per merchant type and show the
 * remaining purchases, which are also kept as AvailableQuantity. Press and double-click listeners
 * show tooltips or the item info window, and static helpers compute reinforce experience through
 * BuffValue.
 */
using UnityEngine;

/// <summary>
/// Inventory item slot.
/// used for Equipment,Book etc
/// </summary>
public class PackageItemSlot : UIListItem
{
    /// <summary>
    /// RefreshData turns on only the first star_num sprites, so the array length caps how many
    /// stars can show.
    /// </summary>
    public UISprite[] ItemStar;
    public UISprite ItemIcon;
    /// <summary>
    /// For weapons, entry i shows the icon of ItemData.SkillList[i]; entries beyond the list length
    /// stay hidden.
    /// </summary>
    public UISprite[] ItemEmbed;
    public UILabel ItemNumber;
    public UISprite ItemColor;
    /// <summary>
    /// If this is left unassigned, RefreshData creates it by cloning ItemNumber.
    /// </summary>
    public UILabel ItemStage;
    public UISprite MissIcon;
    public UISprite RightIcon;

    [HideInInspector]
    public int TypeParam_LevLimit = 1;

    [HideInInspector]
    public int TypeParam_MedalHeroLogicId;
    [HideInInspector]
    public int[] TypeParam_MedalNeedNum;

    /// <summary>
    /// These are per-unit prices parsed from ItemData.Price; GoldPrice, HonorPrice and GetPriceText
    /// multiply them by a count.
    /// </summary>
    int m_goldPrice;
    int m_honorPrice;

    /// <summary>
    /// Every shop slot resets this to 999 before any limits are applied. Non-shop slots keep
    /// whatever value they had before.
    /// </summary>
    int m_availableQuantity = 999;//可用数量

    /// <summary>
    /// Created on the first FlashOverlayNumText call and ticked from Update.
    /// </summary>
    FlashLogic m_overlayTextFlash;

    public ItemPriceText PriceText
    {
        get { return m_priceText; }
        // The setter parents the tag under this slot at its local origin with unit scale. A null
        // value is stored without touching any transform.
        set
        {
            m_priceText = value;
            if (m_priceText != null)
            {
                m_priceText.transform.parent = transform;
                m_priceText.transform.localPosition = Vector3.zero;
                m_priceText.transform.localScale = Vector3.one;
            }
        }
    }

    public bool DontShowNumber { get; set; }

    public int ShopNPCId { get; set; }

    public pdata.TreasureItem TreasureItemData { get; set; }

    public bool OnlyOverlayNum { get; set; }

    public int GoldPrice
    {
        // Example: a unit price of 50 with a display count of 3 gives 150. This needs ItemData to
        // be non-null.
        get { return m_goldPrice * GetDisplayNum(); }
    }

    public int HonorPrice
    {
        get { return m_honorPrice * GetDisplayNum(); }
    }

    public pdata.ItemAttr ItemData
    {
        get { return (pdata.ItemAttr)Data; }
        set
        {
            // Only this setter triggers a visual refresh; writing Data directly does not.
            Data = value;
            RefreshData();
        }
    }

    public int AvailableQuantity
    {
        get { return m_availableQuantity; }
    }

    public void FlashOverlayNumText()
    {
        if (m_overlayTextFlash == null)
        {
            // The flash is built once and reused, so later calls only re-enable it.
            m_overlayTextFlash = new FlashLogic(0.1f, 0.0f, 1.0f, 2);
            m_overlayTextFlash.AddFlashWidget(ItemNumber);
            m_overlayTextFlash.SetEnableScale(ItemNumber.transform, 1f, 1.2f);
        }

        m_overlayTextFlash.EnableFlash = true;
    }

    private ItemPriceText m_priceText;

    private bool m_isAwake;

    public override void Awake()
    {
        // RefreshData calls Awake, possibly before Unity does. The guard keeps setup from running
        // twice and from resetting RightIcon or the double-click listener again.
        if (m_isAwake)
        {
            return;
        }

        m_isAwake = true;

        base.Awake();

        EnableSelectedScale = true;

        if (RightIcon != null)
        {
            RightIcon.gameObject.SetActive(false);
        }

        SetEnablePopupInfo(true);
    }

    public void Update()
    {
        if (m_overlayTextFlash != null)
        {
            m_overlayTextFlash.Update();
        }
    }

    public void SetEnablePressInfo(bool _enable)
    {
        if (_enable)
        {
            // Assigning here replaces any onPress handler already on this object rather than
            // adding to it.
            UIEventListener.Get(gameObject).onPress = ItemsPressEvt;
        }
        else
        {
            UIEventListener.Get(gameObject).onPress = null;
        }
    }
    void ItemsPressEvt(GameObject _item, bool _pressOrUp)
    {
        // A press shows the tooltip and a release clears it with ShowTips(null, null), whether or
        // not the slot holds an item.
        if (_pressOrUp)
        {
            if (ItemData != null)
            {
                if (ItemIcon.gameObject.activeSelf)
                {
                    ItemConfig ic = ConfigBase.GetConfig<ItemConfig>(ItemData.LogicID);
                    string desc = ic.GetItemNameWithColor(ItemData.Level, ItemData.Stage) + "\n"
                        + ic.GetItemDesc(ItemData, GetPriceText());
                    Globals.Instance.MGUIManager.ShowTips(desc, this);
                }
                else
                {
                    // An item whose icon is inactive gets a placeholder tooltip instead of its
                    // name and description.
                    Globals.Instance.MGUIManager.ShowTips("???", this);
                }
            }
        }
        else
        {
            Globals.Instance.MGUIManager.ShowTips(null, null);
        }
    }

    public void SetEnablePopupInfo(bool _popup)
    {
        if (_popup)
        {
            UIEventListener.Get(gameObject).onDoubleClick = ItemDoubleEvt;
        }
        else
        {
            UIEventListener.Get(gameObject).onDoubleClick = null;
        }
    }

    void ItemDoubleEvt(GameObject _obi)
    {
        // Double-clicks do nothing on empty slots or hidden icons, and nothing while the
        // GUIPackageHero reinforce panel is shown.
        if (ItemData != null && ItemIcon.gameObject.activeSelf)
        {
            GUIPackageHero packageExchangeWindow = Globals.Instance.MGUIManager.GetGUIWindow<GUIPackageHero>();

            if (packageExchangeWindow != null && packageExchangeWindow.IsReinforcePanelShow())
            {
                return;
            }

            GUIItemInfo.ShowItemInfo(this);
        }
    }

    /// <summary>
    /// Passing -1 means the slot's display count is used. In shops only the gold price is used,
    /// placed in a different argument of Utils.GetPriceText per merchant: elite third, union fifth,
    /// duel sixth, NPC 110 fourth. Example: unit gold 20, count 3, union merchant gives
    /// (0,0,0,0,60,0). Any other shop falls through to gold first and honor second.
    /// </summary>
    public string GetPriceText(int _num = -1)
    {
        if (_num == -1)
        {
            _num = GetDisplayNum();
        }

        if (ShopNPCId != 0)
        {
            NPCConfig npcconfig = ConfigBase.GetConfig<NPCConfig>(ShopNPCId);
            if (npcconfig.Type == proto.NPCType.EliteMerchant)
            {
                return Utils.GetPriceText(0, 0, m_goldPrice * _num, 0, 0, 0);
            }
            else if (npcconfig.Type == proto.NPCType.UnionMerchant)
            {
                return Utils.GetPriceText(0, 0, 0, 0, m_goldPrice * _num, 0);
            }
            else if (npcconfig.Type == proto.NPCType.DuelMerchant)
            {
                return Utils.GetPriceText(0, 0, 0, 0, 0, m_goldPrice * _num);
            }
            else if (ShopNPCId == 110)
            {
                return Utils.GetPriceText(0, 0, 0, m_goldPrice * _num, 0, 0);
            }
        }

        return Utils.GetPriceText(m_goldPrice * _num, m_honorPrice * _num, 0, 0, 0, 0);
    }

    /// <summary>
    /// 获取显示格子中的数量 = 全局物品数量 + 当前格子中的物品数量（道具是道具堆叠的算法）
    /// </summary>
    public int GetDisplayNum()
    {
        // Example: OverlayNum 5 with 2 OverlayItems gives 7, or 5 when OnlyOverlayNum is set.
        return ItemData.OverlayNum + (OnlyOverlayNum ? 0 : ItemData.OverlayItems.Count);
    }

    public void RefreshData()
    {
        // Calling Awake first makes sure the listeners and the RightIcon state exist even if data
        // arrives before Unity's Awake.
        Awake();

        if (ItemStage == null)
        {
            // The clone sits under the same parent with left pivot at a fixed offset, so it does
            // not overlap the count label.
            ItemStage = (UILabel) Instantiate(ItemNumber);
            ItemStage.transform.parent = ItemNumber.transform.parent;
            ItemStage.transform.localScale = ItemNumber.transform.localScale;
            ItemStage.pivot = UIWidget.Pivot.Left;
            ItemStage.transform.localPosition = new Vector3(-51, -45);
        }

        // An empty slot hides every visual and resets the background. It returns before prices,
        // the price tag or AvailableQuantity are updated.
        if (ItemData == null)
        {
            ItemIcon.gameObject.SetActive(false);
            ItemNumber.gameObject.SetActive(false);
            ItemColor.gameObject.SetActive(false);
            ItemStage.gameObject.SetActive(false);
            for (int i = 0; i < ItemStar.Length; ++i)
            {
                ItemStar[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < ItemEmbed.Length; ++i)
            {
                ItemEmbed[i].gameObject.SetActive(false);
            }

            BgSprite.color = Color.white;

            return;
        }

        // Prices are cleared on each refresh. Then "120,30" gives gold 120 and honor 30, and "120"
        // gives gold only. A non-numeric part makes int.Parse throw a FormatException.
        m_goldPrice = 0;
        m_honorPrice = 0;
        if (!string.IsNullOrEmpty(ItemData.Price))
        {
            string[] prices = ItemData.Price.Split(',');
            if (prices.Length >= 2)
            {
                m_goldPrice = int.Parse(prices[0]);
                m_honorPrice = int.Parse(prices[1]);
            }
            else if (prices.Length >= 1)
            {
                m_goldPrice = int.Parse(prices[0]);
            }
        }

        // This must come after parsing because SetPriceText reads m_goldPrice and m_honorPrice.
        SetPriceText();

        if (ItemData.Stage > 0)
        {
            ItemStage.gameObject.SetActive(true);
            ItemStage.text = "+" + ItemData.Stage;
        }
        else
        {
            ItemStage.gameObject.SetActive(false);
        }

        ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(ItemData.LogicID);
        // The icon comes from the skill that the item config points to, not from the item config
        // itself.
        SkillConfig skillConfig = ConfigBase.GetConfig<SkillConfig>(itemConfig.Skill);

        // item icon
        ItemIcon.gameObject.SetActive(true);
        ItemIcon.spriteName = skillConfig.Icon;

        // This sets the count label and, for shop slots, AvailableQuantity.
        RefreshOverlayNumText(itemConfig);

        // Stars and embeds are hidden first, so a reused slot keeps no sprites from its previous
        // item.
        for (int i = 0; i < ItemStar.Length; ++i)
        {
            ItemStar[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < ItemEmbed.Length; ++i)
        {
            ItemEmbed[i].gameObject.SetActive(false);
        }

        // Stars are drawn only for weapons that are not experience items, and for embed items.
        if ((itemConfig.Type == proto.ItemTypeEnum.Weapon && !itemConfig.ExpItem)
            || itemConfig.Type == proto.ItemTypeEnum.Embed)
        {
            string starResName = "Item_Star";
            string halfStarResName = "Item_Star_Half";

            int starLevel = ItemData.Level;
            if (itemConfig.Type == proto.ItemTypeEnum.Embed)
            {
                // Doubling makes each embed level one full star. For weapons each level is half a
                // star.
                starLevel *= 2;
                starResName = "Embed_Star";
            }

            // Example: weapon level 5 gives LessLev 1 and star_num 3, and the third star is half.
            // Level 4 gives two full stars. Embed level 3 becomes 6, which gives three full stars.
            int LessLev = starLevel % 2;
            int star_num = starLevel / 2 + LessLev;

            // set star status
            for (int i = 0; i < ItemStar.Length; ++i)
            {
                if (i < star_num)
                {
                    ItemStar[i].gameObject.SetActive(true);

                    if (i + 1 == star_num)
                    {
                        ItemStar[i].spriteName = (LessLev == 0 ? starResName : halfStarResName);
                    }
                    else
                    {
                        ItemStar[i].spriteName = starResName;
                    }
                }
            }

            if (itemConfig.Type == proto.ItemTypeEnum.Weapon)
            {
                // set Embed status
                for (int i = 0; i < ItemEmbed.Length; ++i)
                {
                    // The SkillID of each SkillList entry is looked up as an ItemConfig id for the
                    // gem's icon.
                    if (i < ItemData.SkillList.Count)
                    {
                        ItemEmbed[i].gameObject.SetActive(true);
                        ItemConfig embedConfig = ConfigBase.GetConfig<ItemConfig>(ItemData.SkillList[i].SkillID);
                        SkillConfig embedSkillConfig = ConfigBase.GetConfig<SkillConfig>(embedConfig.Skill);
                        ItemEmbed[i].spriteName = embedSkillConfig.Icon;
                    }
                }
            }
        }

        ItemColor.gameObject.SetActive(true);

        if (itemConfig.Color != proto.ItemColorEnum.White)
        {
            // For non-white items the quality colour tints both the frame and the background; the
            // frame keeps its own alpha.
            var preColor = UILabel.ParseColorType(ItemConfig.GetItemColorType(itemConfig.Color));
            preColor.a = ItemColor.color.a;
            ItemColor.color = preColor;
            BgSprite.color = preColor;
        }
        else
        {
            ItemColor.color = Color.white;
            BgSprite.color = Color.white;
        }

        //CheckMedalLev
        CheckMedalEnough(itemConfig);
    }

    /// <summary>
    /// When gold is above zero, it shows gold with an icon and colour chosen by merchant type.
    /// Otherwise it shows the honor price with the "Honor" icon in white, even when both prices are
    /// zero.
    /// </summary>
    void SetPriceText()
    {
        if (PriceText != null)
        {
            Color color;
            if (m_goldPrice > 0)
            {
                color = UILabel.ParseColorType(UILabel.UIColorType.NewColor1H);
                string icon = "Gold_Coin";

                if (ShopNPCId != 0)
                {
                    NPCConfig npcconfig = ConfigBase.GetConfig<NPCConfig>(ShopNPCId);
                    // An unknown NPC id keeps the default gold-coin icon and colour.
                    if (npcconfig != null)
                    {
                        if (npcconfig.Type == proto.NPCType.EliteMerchant)
                        {
                            icon = "ArenaCoin";
                            color = UILabel.ParseColorType(UILabel.UIColorType.NewColor4H);
                        }
                        else if(npcconfig.Type == proto.NPCType.UnionMerchant)
                        {
                            icon = "Union_Contri";
                            color = UILabel.ParseColorType(UILabel.UIColorType.NewColor9H);
                        }
                        else if (npcconfig.Type == proto.NPCType.DuelMerchant)
                        {
                            icon = "DuelCoin";
                            color = UILabel.ParseColorType(UILabel.UIColorType.NewColor11H);
                        }
                        else if (npcconfig._id == 110)
                        {
                            icon = "Feat_Icon";
                            color = UILabel.ParseColorType(UILabel.UIColorType.NewColor3H);
                        }
                    }
                }

                PriceText.PriceIcon.spriteName = icon;
                PriceText.PriceText.text = Utils.GetCommaString(m_goldPrice);
            }
            else
            {
                color = Color.white;
                PriceText.PriceIcon.spriteName = "Honor";
                PriceText.PriceText.text = Utils.GetCommaString(m_honorPrice);
            }

            PriceText.PriceText.color = color;
        }
    }

    void RefreshOverlayNumText(ItemConfig _config)
    {
        // This returns before the shop logic, so AvailableQuantity is not updated for slots that
        // hide their number.
        if (DontShowNumber)
        {
            ItemNumber.gameObject.SetActive(false);

            return;
        }

        // Counts of 0 or 1 hide the label.
        if (GetDisplayNum() <= 1)
        {
            ItemNumber.gameObject.SetActive(false);

        }
        else
        {
            ItemNumber.gameObject.SetActive(true);
            ItemNumber.text = GetDisplayNum().ToString();
        }



        if (ShopNPCId > 0)
        {
            m_availableQuantity = 999;
            if (TreasureItemData != null)
            {
                // Num packs the bought count in its high 16 bits and the total in its low 16.
                // Example: (2<<16)|5 gives bought 2 and total 5, shown as "3/5". A sold-out item
                // gets a colour tag prefix.
                int buyCount = TreasureItemData.Num >> 16;
                int totalCount = TreasureItemData.Num & 0xffff;

                ItemNumber.gameObject.SetActive(true);

                string text = string.Empty;
                if (buyCount >= totalCount)
                {
                    text += UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H);
                }

                ItemNumber.text = text + (totalCount - buyCount) + "/" + totalCount;
                m_availableQuantity = totalCount - buyCount;
                return;
            }

            // Without treasure data, the config BuyLimit is reduced by the Level of the first
            // purchase record whose SkillID matches this item. Example: limit 10 and record level
            // 4 show "6/10".
            if (_config.BuyLimit > 0)
            {
                int buyLimit = _config.BuyLimit;

                pdata.BuyItemsData itemsData = Singleton<GameDataManager>.Instance.GetBuyItemsData(ShopNPCId);

                if (itemsData != null)
                {
                    foreach (pdata.SkillLevel skillLevel in itemsData.BuyItems)
                    {
                        if (skillLevel.SkillID == _config._id)
                        {
                            buyLimit -= skillLevel.Level;
                            break;
                        }
                    }
                }

                ItemNumber.gameObject.SetActive(true);

                string text = string.Empty;
                // The colour tag is added only when the remaining count is exactly zero.
                if (buyLimit == 0)
                {
                    text += UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H);
                }
                text += buyLimit + "/" + _config.BuyLimit;
                ItemNumber.text = text;

                m_availableQuantity = buyLimit;
            }
        }
    }

    /// <summary>
    /// For medals only: if enough are held, a MedalPoint is attached; otherwise any child
    /// MedalPoint is hidden. Other item types are left untouched.
    /// </summary>
    void CheckMedalEnough(ItemConfig _config)
    {
        if (_config.Type == proto.ItemTypeEnum.Medal)
        {
            if (_config.IsMedalEnough(GetDisplayNum()))
            {
                MedalPoint.AttachPoint(this);
            }
            else
            {
                MedalPoint medal = GetComponentInChildren<MedalPoint>();
                if (medal != null) medal.gameObject.SetActive(false);
            }
        }
    }

    #region

    /// <summary>
    /// This adds the floored NeedExp value for each level from the current level up to one below
    /// the max reinforce level, times (1 + Stage), then subtracts HaveExp. Example: level 3, max 5,
    /// values 100 and 150, stage 1 gives 500; with HaveExp 120 the result is 380.
    /// </summary>
    public static int GetReinforceMaxLevelNeedExp(pdata.ItemAttr _itemAttr)
    {
        //强化经验
        BuffValue expbv = new BuffValue();
        expbv.Init(_itemAttr.NeedExp);
        int targetExp = 0;
        ItemConfig itemconfig = ConfigBase.GetConfig<ItemConfig>(_itemAttr.LogicID);
        for (int i = itemconfig.GetMaxReinforceLevel(), curLev = _itemAttr.Level; curLev < i; ++curLev)
        {
            targetExp += Mathf.FloorToInt(expbv.GetValue(curLev)) * (1 + _itemAttr.Stage);
        }

        return targetExp - _itemAttr.HaveExp;
    }

    /// <summary>
    /// This returns the floored ProvidedExp value at the item's current level.
    /// </summary>
    public static int GetTotalProvideExp(pdata.ItemAttr _itemAttr, int _level = -1)
    {
        BuffValue providebv = new BuffValue();
        providebv.Init(_itemAttr.ProvidedExp);
        return Mathf.FloorToInt(providebv.GetValue(_itemAttr.Level));
    }

    /// <summary>
    /// Passing -1 uses the item's current level; otherwise the given level is evaluated.
    /// </summary>
    public static int GetUpgradeNeedExp(pdata.ItemAttr _itemAttr, int _level = -1)
    {
        BuffValue expbv = new BuffValue();
        expbv.Init(_itemAttr.NeedExp);
        return Mathf.FloorToInt(expbv.GetValue(_level == -1 ? _itemAttr.Level : _level));
    }

    #endregion
}
