/*
 * Builds the pre-battle screen for the copy held in the static CurrCopyConfig, where the player
 * picks fighting heroes and then enters, raids or resets that copy. Awake seeds the fight list
 * from the player's saved lineup, fills the scrolling description with rewards, limits, drop icons
 * and enemy heads, and wires the buttons. For short copies a wave-preview panel is shown first and
 * animated away when its start button is pressed. The static helpers that build the drop and enemy
 * grids only use their parameters, so other screens can reuse them. Every server request goes
 * through NetSender after checks on hero count, stamina (TiLi), combat, remaining fights and the
 * confirm dialogs.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;

public class GUIFightHero : GUIHero
{
    /// <summary>
    /// Full alpha of the short-copy background picture; the fade-out scales this value, so it is
    /// also the value restored when the fade ends.
    /// </summary>
    public const float ShortCopyPicBGAlpha = 0.25f;
    public UIScrollList FightHeroesList;
    public UILabel TitleLabel;
    public ScrollTextArea CopyDesc;
    public UIButton EnterCopyBtn;
    public UIButton RaidCopyBtn;
    public UIGrid ItemListParent;
    public UIGrid EnemyListParent;
    /// <summary>
    /// Static, so it must be set before this window's Awake runs; every method here reads the
    /// copy's limits, waves and rewards from it.
    /// </summary>
    public static CopyConfig CurrCopyConfig;

    // Short copy info
    public GameObject ShortCopyInfo;
    public MeshRenderer SortCopyPicBG;
    NotifyPoint[] ShortCopyWavePoints;
    public ScrollTextArea SortCopyInfoText;
    public GameObject FightInfo;
    /// <summary>
    /// True while the short-copy wave panel is shown. It starts false, so the first
    /// SetInfoState(true) call always takes effect.
    /// </summary>
    bool m_shortOrNormalState;
    /// <summary>
    /// Cached on the first fade-out and reused, so later fades do not search the hierarchy again.
    /// </summary>
    UIWidget[] m_shortCopyInfoWidgets;
    /// <summary>
    /// True only while Awake runs the default selection, so a lineup that is already full does not
    /// pop the "team full" prompt.
    /// </summary>
    bool m_defalutSelected = false;
    /// <summary>
    /// Holds the VIP level each ratio button needs, by the same index as FightRatios: button 0
    /// needs VIP 1, button 1 needs VIP 3, button 2 needs VIP 7.
    /// </summary>
    public static readonly int[] FightRatioVIPLimit = new int[] { 1, 3, 7 };

    public UIButton ShortCopyStartBtn;
    public GameObject FightRatioParent;
    public UISprite[] FightRatios;
    /// <summary>
    /// Multiplier sent with the enter request and used in the stamina and remaining-fight checks; 1
    /// means no ratio is chosen.
    /// </summary>
    int m_fightRatio = 1;
    /// <summary>
    /// Check-mark sprite moved next to the chosen ratio button and hidden when the ratio goes back
    /// to 1.
    /// </summary>
    public UISprite FightRatioRightPic;

    public override void Awake()
    {
        // base.Awake runs first, because RefreshFight looks up saved heroes in the HeroList that
        // the base class fills.
        base.Awake();
        RefreshFight();
        RefreshNote();
        UIEventListener.Get(EnterCopyBtn.gameObject).onClick = BtnClickEvent;
        UIEventListener.Get(ShortCopyStartBtn.gameObject).onClick = BtnClickEvent;
        UIEventListener.Get(RaidCopyBtn.gameObject).onClick = BtnClickEvent;
        if (CurrCopyConfig.IsShortCopy()) {
            SetInfoState(true);
        } else {
            ShortCopyInfo.SetActive(false);
        }
        // The flag only covers this call, so any later add past the limit shows the prompt again.
        m_defalutSelected = true;
        HeroList.SelectDefaultOne();
        m_defalutSelected = false;

        pdata.PlayerEntry t_playData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // Ratio buttons stay usable only for VIP players, and only on short copies or on normal
        // copies already completed; otherwise the whole ratio group is hidden.
        if (t_playData.Vip > 0 && (CurrCopyConfig.IsShortCopy() || Singleton<GameDataManager>.Instance.IsCopyCompleted(CurrCopyConfig._id))) {
            foreach (UISprite spr in FightRatios)
            {
                UIEventListener.Get(spr.gameObject).onClick = FightRatiosEvt;
            }
            FightRatioRightPic.gameObject.SetActive(false);
        } else {
            FightRatioParent.SetActive(false);
        }
        // Normal copies show the raid button only once they are completed. Short copies leave its
        // state as set in the scene, and their raid rules are checked in BtnClickEvent.
        if (!CurrCopyConfig.IsShortCopy()) {
            RaidCopyBtn.gameObject.SetActive(Singleton<GameDataManager>.Instance.IsCopyCompleted(CurrCopyConfig._id));
        }
    }

    void FightRatiosEvt(GameObject _obj)
    {
        // Finds which ratio sprite was clicked by matching its GameObject; the index picks both
        // the VIP limit and the ratio.
        int t_idx = 0;
        for (; t_idx < FightRatios.Length; t_idx++)
        {
            if (_obj == FightRatios[t_idx].gameObject) {
                break;
            }
        }

        pdata.PlayerEntry t_playData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // Below the needed VIP level, a prompt shows the level in its VIP color and the ratio
        // stays unchanged.
        if (t_playData.Vip < FightRatioVIPLimit[t_idx])
        {
            string t_vipNumColor = Utils.GetVipColorName(FightRatioVIPLimit[t_idx], "VIP" + FightRatioVIPLimit[t_idx]);
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                LocalText.GetString(256, t_vipNumColor), UILabel.UIColorType.NothingColor, 3);
            return;
        }

        // Maps button index to ratio: index 0 gives 2, index 1 gives 3, index 2 gives 4.
        int t_fightRatio = 1;
        switch(t_idx) {
            case 0: t_fightRatio = 2; break;
            case 1: t_fightRatio = 3; break;
            case 2: t_fightRatio = 4; break;
        }

        // Picking a different ratio asks for confirmation first, and m_fightRatio changes only if
        // the player says yes. Clicking the ratio already active turns it back to 1 with no
        // dialog.
        if (m_fightRatio != t_fightRatio) {
            GUIDialog.PopupYesNoDialog(
                LocalText.GetString(255, t_fightRatio),
                delegate(){
                    m_fightRatio = t_fightRatio;
                    FightRatioRightPic.gameObject.SetActive(true);
                    Vector3 t_pos = FightRatios[t_idx].transform.localPosition;
                    // Offsets the check mark from the button's local position, up and to the right
                    // of its center.
                    t_pos.x += 24;
                    t_pos.y -= 7;
                    FightRatioRightPic.transform.localPosition = t_pos;
                    
                },
                null);
        }else
        {
            m_fightRatio = 1;
            FightRatioRightPic.gameObject.SetActive(false);
        }
    }

    void RefreshFight()
    {
        pdata.PlayerEntry t_userData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // Walks the saved lineup in order and stops at the copy's hero maximum. With a max of 3
        // and 5 saved heroes, only the first 3 are used.
        for (int i = 0; i < t_userData.FightHeroes.Count; i++)
        {
            if (i >= CurrCopyConfig.heroes.max)
                break;

            // Saved ids with no matching item in HeroList are skipped without a message.
            for (int j = 0; j < HeroList.Count; j++)
            {
                HeroListItem t_item = HeroList.GetItem(j) as HeroListItem;
                if (t_item.HeroData.Id.Equals(t_userData.FightHeroes[i]))
                {
                    FightHeroes.Add(t_item);
                    break;
                }
            }
        }
        // Redraws the fight list once, after all the saved heroes are added.
        RefreshFightHeroesList();
    }

    protected override UIScrollList GetFightHeroesScrollList()
    {
        return FightHeroesList;
    }

    protected override void AddFightHeroItem(HeroListItem _item)
    {
        // A hero already in the lineup is ignored, so tapping it again never adds a second copy.
        if (FightHeroes.Contains(_item))
            return;

        // The count is taken from the visible scroll list, not from FightHeroes; at the copy's
        // maximum the add is refused.
        if (FightHeroesList.Count >= CurrCopyConfig.heroes.max)
        {
            if (!m_defalutSelected)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                    204,
                    UILabel.UIColorType.NothingColor, 3);
            }
            return;
        }

        base.AddFightHeroItem(_item);
        // The note is rebuilt after each change because the combat line sums the power of the
        // current lineup.
        RefreshNote();
    }

    protected override void RemoveFightHeroes(pdata.Hero _h)
    {
        base.RemoveFightHeroes(_h);
        RefreshNote();
    }

    /// <summary>
    /// Switches between the short-copy wave panel (true) and the normal hero-picking layout
    /// (false). It does nothing if the state is unchanged or if an iTween component is still on the
    /// panel, so a running animation cannot be restarted midway.
    /// </summary>
    void SetInfoState(bool _shortOrNormal)
    {
        if (m_shortOrNormalState != _shortOrNormal
            && ShortCopyInfo.GetComponent<iTween>() == null) {// the last animation is not playing
            m_shortOrNormalState = _shortOrNormal;
            if (m_shortOrNormalState)
            {
                ShortCopyInfo.SetActive(true);
                ShortCopyInfo.transform.localPosition = Vector3.zero;
                ShortCopyInfo.transform.localScale = Vector3.one;
                // Pushes the hero list left and the fight panel right so the wave panel fits
                // between them; the false branch tweens them back.
                HeroList.transform.localPosition = new Vector3(-200, 0, 0);
                FightInfo.transform.localPosition = new Vector3(580, 0, 0);
                SortCopyInfoText.SetText(LocalText.GetString(218));
                Material t_mat = new Material(Shader.Find("Fade/ParticlesBlend"));
                // Picks the background texture by the last two digits of the copy id; for example,
                // copy 1203 loads "ShortCopyPicBG/3".
                t_mat.mainTexture = Resources.Load("ShortCopyPicBG/" + (CurrCopyConfig._id % 100)) as Texture2D;
                // A new material is made on each entry into the short state, tinted at the base
                // alpha so the fade-out starts from this value.
                t_mat.SetColor("_Color", new Color(1, 1, 1, ShortCopyPicBGAlpha));
                SortCopyPicBG.material = t_mat;
                PrepareShortCopyWavePoints();
            }
            else
            {
                float t_scaleVal = 0.5f;

                if (m_shortCopyInfoWidgets == null)
                    m_shortCopyInfoWidgets = ShortCopyInfo.GetComponentsInChildren<UIWidget>(true);

                // Resets the scale before the tween so the shrink always runs from full size down
                // to 0.5.
                ShortCopyInfo.transform.localScale = Vector3.one;

                float t_aniTime = 0.8f;
                float t_timer = 0;

                Hashtable t_args = iTween.Hash("scale", Vector3.one * t_scaleVal, "time", t_aniTime);
                iTween.ScaleTo(ShortCopyInfo, t_args, delegate()
                {
                    // The update callback builds its own time from deltaTime, and easeOutCirc maps
                    // that progress to an alpha going from 1 toward 0 across the 0.8 s shrink.
                    t_timer += Time.deltaTime;
                    float t_ratio = iTween.easeOutCirc(1, 0, t_timer / t_aniTime);
                    foreach (UIWidget _widght in m_shortCopyInfoWidgets)
                    {
                        _widght.alpha = t_ratio;
                    }
                    SortCopyPicBG.material.SetColor("_Color", new Color(1, 1, 1, t_ratio * ShortCopyPicBGAlpha));
                },
                delegate()
                {
                    // When the tween completes, the panel is hidden and widget and background
                    // alphas go back to full, so the next time the short state is shown it is
                    // opaque again.
                    ShortCopyInfo.SetActive(false);
                    foreach (UIWidget _widght in m_shortCopyInfoWidgets)
                    {
                        _widght.alpha = 1;
                    }
                    SortCopyPicBG.material.SetColor("_Color", new Color(1, 1, 1, ShortCopyPicBGAlpha));
                });

                // Moves the hero list and fight panel back to their normal places in the same 0.8
                // s as the fade.
                iTween.MoveTo(HeroList.gameObject, new Vector3(192, 0, 0), t_aniTime, null, null);
                iTween.MoveTo(FightInfo.gameObject, Vector3.zero, t_aniTime, null, null);
            }
            // Runs in both branches because the title text depends on m_shortOrNormalState.
            UpdateTitle();
        }
    }

    /// <summary>
    /// Lays out the wave markers on the short-copy panel: it numbers one marker per wave, scatters
    /// them vertically at random, and hangs up to two reward icons on each.
    /// </summary>
    void PrepareShortCopyWavePoints()
    {
        if (ShortCopyWavePoints == null)
        {
            // Found once, including inactive children, and kept for later calls.
            ShortCopyWavePoints = ShortCopyInfo.GetComponentsInChildren<NotifyPoint>(true);
        }
        for (int i = 0; i < ShortCopyWavePoints.Length; i++)
        {
            // Markers beyond the copy's wave count are hidden. With 6 markers and 4 waves, markers
            // 5 and 6 are switched off.
            if (i >= CurrCopyConfig.waves.Count)
            {
                ShortCopyWavePoints[i].gameObject.SetActive(false);
            }
            else
            {
                CopyConfig.Wave t_wave = CurrCopyConfig.waves[i];
                ShortCopyWavePoints[i].SetNumber(i + 1);
                Vector3 t_pos = ShortCopyWavePoints[i].transform.localPosition;
                // The integer Range leaves out its upper bound, so the height is from -23 to 139.
                t_pos.y = UnityEngine.Random.Range(-23, 140);
                ShortCopyWavePoints[i].transform.localPosition = t_pos;

                List<ItemConfig> t_configs = new List<ItemConfig>();
                foreach (CopyConfig.ItemReward t_reward in t_wave.items)
                {
                    foreach (CopyConfig.ItemData t_data in t_reward.list)
                    {
                        ItemConfig t_itemData = ConfigBase.GetConfig<ItemConfig>(t_data.id);
                        t_configs.Add(t_itemData);
                    }
                }
                // Sorts rewards by color value from highest to lowest, and ties are put in a
                // random order, so the two icons shown favor the highest colors.
                t_configs.Sort((ItemConfig x, ItemConfig y) =>
                {
                    if (y.Color != x.Color)
                        return (int)y.Color - (int)x.Color;
                    return UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1;  // random
                });


                int t_showNum = Mathf.Min(2, t_configs.Count);
                float t_scaleVal = 0.6f;
                // Icons are 120 units wide scaled by 0.6, so half-spacing is 36. Two icons sit at
                // x = -36 and +36; one icon sits at 0.
                float t_startOff = 120 * t_scaleVal * 0.5f;
                float t_verticalPos = -(t_showNum - 1) * t_startOff;
                float t_verticalPosY = 60;
                for (int j = 0; j < t_showNum; j++)
                {
                    pdata.ItemAttr t_attr = new pdata.ItemAttr();
                    t_attr.LogicID = t_configs[j]._id;
                    t_attr.OverlayNum = 1;
                    t_attr.Level = 1;
                    PackageItemSlot t_obj = Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab) as PackageItemSlot;
                    t_obj.ItemData = t_attr;
                    t_obj.SetEnablePressInfo(true);
                    t_obj.transform.parent = ShortCopyWavePoints[i].transform;
                    t_obj.transform.localScale = new Vector3(t_scaleVal, t_scaleVal, 1);
                    // z of -1 draws the icons in front of the marker they are parented to.
                    t_obj.transform.localPosition = new Vector3(t_verticalPos, t_verticalPosY, -1);
                    t_verticalPos += t_startOff * 2;
                }
            }
        }
    }

    /// <summary>
    /// Gathers everything the limits and checks need. Max fights comes from the player's VIP row,
    /// indexed by the copy's completion index. Counts default to 0 when the server has no fight
    /// record. Reset price and max resets use the last table entry when the index is past the end.
    /// Combat is the sum of the current lineup's power.
    /// </summary>
    void ParseCopyFightAttr(out int _copyFightNum, out int _maxFightNum, out pdata.PriceData _resetPrice, out int _resetNum, out int _maxResetNum, out int _combat)
    {
        pdata.PlayerEntry t_userData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        pdata.CopyFightData t_data = Singleton<GameDataManager>.Instance.GetCopyFightNum(CurrCopyConfig._id);
        _maxFightNum = t_userData.TiLiConfig[t_userData.Vip].CopyLimit[CurrCopyConfig.GetCopyCompleteIndex()];
        if (t_data != null)
        {
            _copyFightNum = t_data.FightNum;
            _resetNum = t_data.ResetNum;
        }
        else
        {
            _copyFightNum = 0;
            _resetNum = 0;
        }
        // Clamps the price lookup. With a 3-entry price table and 5 resets done, entry 2 is used.
        if (_resetNum >= t_userData.CopyResetPrice.Count)
        {
            _resetPrice = t_userData.CopyResetPrice[t_userData.CopyResetPrice.Count - 1];
        }
        else
        {
            _resetPrice = t_userData.CopyResetPrice[_resetNum];
        }
        if (t_userData.Vip >= t_userData.CopyRestLimit.Count)
        {
            _maxResetNum = t_userData.CopyRestLimit[t_userData.CopyRestLimit.Count - 1];
        }
        else
        {
            _maxResetNum = t_userData.CopyRestLimit[t_userData.Vip];
        }
        _combat = 0;
        // Only heroes currently in FightHeroes count toward combat, so the value changes whenever
        // the lineup does.
        foreach (HeroListItem _item in FightHeroes)
            _combat += _item.HeroData.Combat;
    }

    /// <summary>
    /// Rebuilds the whole scrolling description from scratch, then refreshes the title.
    /// </summary>
    public void RefreshNote()
    {
        StringBuilder t_note = new StringBuilder();

        t_note.Append(CurrCopyConfig.GetFullName()).Append("\n");
        // copy rewards
        if (CurrCopyConfig.reward != null)
        {
            int t_gold = CurrCopyConfig.reward.gold;
            int t_honor = CurrCopyConfig.reward.honor;
            // The first-clear bonus is added to the base reward only while the copy is not yet
            // completed.
            if (!Singleton<GameDataManager>.Instance.IsCopyCompleted(CurrCopyConfig._id))
            {
                t_gold += CurrCopyConfig.reward.first.gold;
                t_honor += CurrCopyConfig.reward.first.honor;
            }
            // The reward line is written only when gold or honor is positive.
            if (t_gold > 0 || t_honor > 0)
            {
                t_note.Append(LocalText.GetString(208)); // copy award
                t_note.Append(Utils.GetPriceText(t_gold, t_honor, 0, 0, 0, 0)).Append("\n");
            }
        }

        int t_maxFightNum, t_copyFightNum, t_maxResetNum, t_resetNum, t_combat;
        pdata.PriceData t_resetPrice;
        ParseCopyFightAttr(out t_copyFightNum, out t_maxFightNum, out t_resetPrice,
            out t_resetNum, out t_maxResetNum, out t_combat);

        // A negative max-reset value shows the text of string 178 instead of a count.
        string t_maxResetNumText = t_maxResetNum < 0 ? LocalText.GetString(178) : (t_maxResetNum - t_resetNum).ToString();
        string t_maxFightNumText = t_maxResetNum < 0 ? LocalText.GetString(178) : t_maxResetNum.ToString();
        t_note.Append(LocalText.GetString(216,
            t_maxFightNum - t_copyFightNum,
            t_maxFightNum,
            t_maxResetNumText,
            t_maxFightNumText)).Append("\n"); // count time

        pdata.PlayerEntry t_playerData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        t_note.Append(LocalText.GetString(215, CurrCopyConfig.TiLi, t_playerData.TiLi)).Append("\n");
        t_note.Append(LocalText.GetString(252, CurrCopyConfig.Combat, t_combat)).Append("\n");

        // The drop grid is placed after the text written so far; AppendReturnCha measures that
        // text, so the header must be appended before the call.
        t_note.Append(LocalText.GetString(209));
        LoadDropItemsDesc(CurrCopyConfig, ItemListParent, CopyDesc, t_note);

        // Same order rule as the drops: the enemy header comes before its grid so the grid is
        // positioned under it.
        t_note.Append(LocalText.GetString(258));
        LoadEnemiesList(CurrCopyConfig, EnemyListParent, CopyDesc, t_note);

        t_note.Append("   ").Append(LocalText.GetString(CurrCopyConfig.note.desc));

        CopyDesc.SetText(t_note.ToString());

        UpdateTitle();
    }

    /// <summary>
    /// Rebuilds the icon grid of every item the copy can drop, from all waves plus the copy reward,
    /// each item once. It appends spacer lines to _sb for the grid's height. Finally, it marks
    /// items whose color is in the player's double-reward entry for this copy with an "X" count.
    /// </summary>
    public static void LoadDropItemsDesc(CopyConfig _copyConfig, UIGrid _itemListParent, ScrollTextArea _textArea,
        StringBuilder _sb)
    {
        // Old icons are destroyed first so a refresh does not stack a second set.
        Utils.DestroyAllChildren(_itemListParent.transform);

        List<ItemConfig> t_whiteWeapon = new List<ItemConfig>();
        List<ItemConfig> t_greenWeapon = new List<ItemConfig>();
        List<ItemConfig> t_otherWeapon = new List<ItemConfig>();
        List<ItemConfig> t_embed = new List<ItemConfig>();
        foreach (CopyConfig.Wave t_wave in _copyConfig.waves)
        {
            LoadRewards(t_wave.items, t_whiteWeapon, t_greenWeapon, t_otherWeapon, t_embed);
        }

        if (_copyConfig.reward != null)
            LoadRewards(_copyConfig.reward.items, t_whiteWeapon, t_greenWeapon, t_otherWeapon, t_embed);

        // Display order is the "other" list (non-weapons and weapons that are neither white nor
        // green), then green weapons, then white, then embed.
        foreach (ItemConfig _item in t_otherWeapon)
        {
            DisplayOneItem(_item, _itemListParent, _textArea);
        }
        foreach (ItemConfig _item in t_greenWeapon)
        {
            DisplayOneItem(_item, _itemListParent, _textArea);
        }
        foreach (ItemConfig _item in t_whiteWeapon)
        {
            DisplayOneItem(_item, _itemListParent, _textArea);
        }
        foreach (ItemConfig _item in t_embed)
        {
            DisplayOneItem(_item, _itemListParent, _textArea);
        }

        // Must come after all icons exist, since the child count decides how many spacer lines are
        // added.
        AppendReturnCha(_itemListParent, _textArea, _sb);

        pdata.PlayerEntry t_user = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        pdata.SkillLevel t_skillLevel = t_user.DoubleCopies.Find((pdata.SkillLevel d) => { return d.SkillID == _copyConfig._id; });
        if (t_skillLevel != null)
        {
            // Level packs two values: the high 16 bits are a color bitmask and the low 16 bits are
            // a count. For example, 0x00060002 gives mask 6, covering colors 1 and 2, and the
            // count "X2".
            int t_color = t_skillLevel.Level >> 16;
            int t_times = t_skillLevel.Level & 0xffff;
            PackageItemSlot[] t_slots = _itemListParent.GetComponentsInChildren<PackageItemSlot>(true);
            foreach (PackageItemSlot _item in t_slots)
            {
                ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_item.ItemData.LogicID);
                // Tests the bit for this item's color enum value; slots that do not match keep
                // their number hidden.
                if (((1 << (int)t_itemConfig.Color) & t_color) != 0)
                {
                    _item.ItemNumber.gameObject.SetActive(true);
                    _item.ItemNumber.text = "X" + t_times;
                }
            }
        }
    }

    /// <summary>
    /// Places a grid just below the text the builder holds so far, then pads the builder so later
    /// text starts under the grid. It sets the text area first so pixelSize reflects the current
    /// content.
    /// </summary>
    public static void AppendReturnCha(UIGrid _itemListParent, ScrollTextArea _textArea, StringBuilder _sb)
    {
        int t_nodeCount = _itemListParent.transform.childCount;
        if (t_nodeCount > 0)
        {
            _textArea.SetText(_sb.ToString());
            Vector2 t_size = _textArea.Text.pixelSize;
            Vector3 t_pos = _itemListParent.transform.localPosition;
            // Moves the grid down by the measured text height, with x and z kept, and asks it to
            // re-lay its children.
            _itemListParent.transform.localPosition = new Vector3(t_pos.x, -(t_size.y + t_pos.x), t_pos.z);
            _itemListParent.repositionNow = true;
            // Computes rows as a rounded-up division. With 7 icons and 5 per line, 7/5+1 = 2 and
            // the remainder is not 0, so 2 rows. With 10 icons, 10/5+1 = 3 minus 1 gives 2.
            int t_lines = t_nodeCount / _itemListParent.maxPerLine + 1;
            if (t_nodeCount % _itemListParent.maxPerLine == 0)
                t_lines--;
            for (int i = 0; i < t_lines; i++)
            {
                // Three newlines reserve the height of one icon row in the text.
                _sb.Append("\n\n\n");
            }
        }
        // The closing newline is added even when the grid is empty.
        _sb.Append("\n");
    }

    /// <summary>
    /// Sorts reward item configs into lists by type and color, each id added at most once per list.
    /// Non-weapon items share the "other" list with weapons that are neither white nor green.
    /// </summary>
    private static void LoadRewards(List<CopyConfig.ItemReward> _items,
        List<ItemConfig> _whiteWeapon, List<ItemConfig> _greenWeapon, List<ItemConfig> _otherWeapon,
        List<ItemConfig> _embed)
    {
        foreach (CopyConfig.ItemReward _item in _items)
        {
            foreach (CopyConfig.ItemData _data in _item.list)
            {
                ItemConfig t_itemData = ConfigBase.GetConfig<ItemConfig>(_data.id);
                if (t_itemData.Type == proto.ItemTypeEnum.Weapon)
                {
                    if (t_itemData.Color == proto.ItemColorEnum.White)
                    {
                        if (!HasDisplayThisItem(_whiteWeapon, t_itemData))
                            _whiteWeapon.Add(t_itemData);
                    }
                    else if (t_itemData.Color == proto.ItemColorEnum.Green)
                    {
                        if (!HasDisplayThisItem(_greenWeapon, t_itemData))
                            _greenWeapon.Add(t_itemData);
                    }
                    else
                    {
                        if (!HasDisplayThisItem(_otherWeapon, t_itemData))
                            _otherWeapon.Add(t_itemData);
                    }
                }
                else // all the others.
                {
                    if (!HasDisplayThisItem(_otherWeapon, t_itemData))
                        _otherWeapon.Add(t_itemData);
                }
            }
        }
    }

    /// <summary>
    /// Linear search by config id, used to keep each reward list free of duplicates.
    /// </summary>
    private static bool HasDisplayThisItem(List<ItemConfig> _itemList, ItemConfig _itemConfig)
    {
        foreach (ItemConfig _item in _itemList)
        {
            if (_item._id == _itemConfig._id)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Creates one preview slot (count 1, level 1) under the grid. The added drag component ties
    /// dragging the icon to the text area's panel, so the description still scrolls when the drag
    /// starts on an icon.
    /// </summary>
    public static PackageItemSlot DisplayOneItem(ItemConfig _item, UIGrid _itemParent, ScrollTextArea _textArea)
    {
        pdata.ItemAttr t_attr = new pdata.ItemAttr();
        t_attr.LogicID = _item._id;
        t_attr.OverlayNum = 1;
        t_attr.Level = 1;
        PackageItemSlot t_obj = Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab) as PackageItemSlot;
        t_obj.ItemData = t_attr;
        t_obj.SetEnablePressInfo(true);
        t_obj.transform.parent = _itemParent.transform;
        t_obj.transform.localPosition = Vector3.zero;
        t_obj.transform.localScale = Vector3.one;

        UIDragPanelContents t_compent = t_obj.gameObject.AddComponent<UIDragPanelContents>();
        t_compent.draggablePanel = _textArea.ContainPanel;
        return t_obj;
    }

    public static void LoadEnemiesList(CopyConfig _copyConfig, UIGrid _parent, ScrollTextArea _textArea,
        StringBuilder _sb)
    {
        // Collects distinct monster ids over all waves, kept in first-seen order; a monster that
        // appears in several waves gets one head.
        List<int> t_infos = new List<int>();
        foreach (CopyConfig.Wave _wave in _copyConfig.waves)
        {
            foreach (CopyConfig.Enemies _enemy in _wave.enemies)
            {
                foreach (int _data in _enemy.list)
                {
                    if (!t_infos.Contains(_data))
                        t_infos.Add(_data);
                }
            }
        }

        // Clearing comes after collecting but before any new head is made, so only the new set
        // remains.
        Utils.DestroyAllChildren(_parent.transform);
        foreach (int _data in t_infos)
        {
            UIListItem t_obj = Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.EnemyHeaderPrefab) as UIListItem;
            UISprite t_sprite = (t_obj.transform.Find("Header") as Transform).GetComponent<UISprite>();
            // Clicks go to EnemeyHeaderSelected, which reads the monster id back from Data.
            t_obj.ItemClickEvent = EnemeyHeaderSelected;
            MonsterConfig t_monster = ConfigBase.GetConfig<MonsterConfig>(_data);
            // The header sprite is named after the monster's Icon value.
            t_sprite.spriteName = t_monster.Icon.ToString();

            t_obj.Data = _data;
            t_obj.transform.parent = _parent.transform;
            t_obj.transform.localPosition = Vector3.zero;
            t_obj.transform.localScale = Vector3.one;

            UIDragPanelContents t_compent = t_obj.gameObject.AddComponent<UIDragPanelContents>();
            t_compent.draggablePanel = _textArea.ContainPanel;
        }

        AppendReturnCha(_parent, _textArea, _sb);
    }
    
    static void EnemeyHeaderSelected(GameObject _obj)
    {
        UIListItem t_item = _obj.GetComponent<UIListItem>();
        // Opens the character info for the stored monster id at the head's screen position.
        GUIChaInfo.ShowCharInfo((int)t_item.Data, GUIManager.GetUIScreenPos(t_item));
    }

    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
        UpdateTitle();
    }

    /// <summary>
    /// In the short panel the title shows the wave count. Otherwise it shows picked/required when
    /// min equals max, or picked with the min-max range. Short and normal copies use different
    /// strings.
    /// </summary>
    private void UpdateTitle()
    {
        if (m_shortOrNormalState) {
            TitleLabel.text = LocalText.GetString(3503, CurrCopyConfig.waves.Count);
        } else if (CurrCopyConfig.heroes.min == CurrCopyConfig.heroes.max)
        {
            TitleLabel.text = CurrCopyConfig.IsShortCopy() ? LocalText.GetString(3505, FightHeroesList.Count, CurrCopyConfig.heroes.min) :
                LocalText.GetString(206, FightHeroesList.Count, CurrCopyConfig.heroes.min);
        }
        else
        {
            TitleLabel.text = CurrCopyConfig.IsShortCopy() ? LocalText.GetString(3506, FightHeroesList.Count, CurrCopyConfig.heroes.min, CurrCopyConfig.heroes.max) :
                LocalText.GetString(210, FightHeroesList.Count, CurrCopyConfig.heroes.min, CurrCopyConfig.heroes.max);
        }
    }

    /// <summary>
    /// Returns true if the player's TiLi covers the need. If not, it offers a purchase and returns
    /// false whatever the player answers, so the caller stops; buying runs through GUIMain.
    /// </summary>
    public static bool TestTiliEnough(int _needTili)
    {
        pdata.PlayerEntry t_playerData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        if (t_playerData.TiLi < _needTili)
        {
            pdata.TiLiData t_data = t_playerData.TiLiConfig[t_playerData.Vip];
            // The price row is picked by how many purchases were made, clamped to the last row of
            // the VIP's price table.
            int t_index = Mathf.Min(t_playerData.BuyTiLiCount, t_data.Price.Count - 1);
            pdata.TiLiDataPrice t_price = t_data.Price[t_index];
            
            GUIDialog.PopupYesNoDialog(
                LocalText.GetString(214, t_price.Price, t_price.Value),
                delegate()
                {
                    GUIMain t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                    t_gui.BuyTili();
                },
                null);
            return false;
        }
        return true;
    }

    public void BtnClickEvent(GameObject _btnObj)
    {
        if (_btnObj == EnterCopyBtn.gameObject)
        {
            // Entering needs at least the copy's minimum heroes.
            if (FightHeroes.Count < CurrCopyConfig.heroes.min)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                    203,
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }

            // Stamina needed scales with the chosen ratio; for example, a cost of 6 at ratio 3
            // needs 18.
            if (!TestTiliEnough(CurrCopyConfig.TiLi * m_fightRatio))
                return;

            // check fight num
            int t_maxFightNum, t_copyFightNum, t_maxResetNum, t_resetNum, t_combat;
            pdata.PriceData t_resetPrice;
            ParseCopyFightAttr(out t_copyFightNum, out t_maxFightNum, out t_resetPrice,
                out t_resetNum, out t_maxResetNum, out t_combat);

            // A lineup weaker than the copy's combat requirement starts tutorial 13 and blocks
            // entry.
            if (t_combat < CurrCopyConfig.Combat)
            {
                GUINewbie.StartTeach(13);
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                    253,
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }

            // Each entry uses as many fights as the ratio. For example, with max 3, used 2 and
            // ratio 2, only 1 is left, so the reset dialog opens instead.
            if ((t_maxFightNum - t_copyFightNum) >= m_fightRatio)
            {
                EnterCopy();
            }
            else
            {
                ResetFightNum(false);
            }
        }
        else if (_btnObj == ShortCopyStartBtn.gameObject) {
            // The short-copy start button only hides the wave panel; entering still goes through
            // the enter button.
            SetInfoState(false);
        }else if (_btnObj == RaidCopyBtn.gameObject) {
            if (FightHeroes.Count < CurrCopyConfig.heroes.min)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                    203,
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }

            // Short copies with a prerequisite (raidChestPre not -1) can only be raided after that
            // copy is completed; the prompt names the prerequisite.
            if (CurrCopyConfig.IsShortCopy()) {// short copy raid requires the prerequisite copy to be completed
                if (CurrCopyConfig.raidChestPre != -1 && 
                    !Singleton<GameDataManager>.Instance.IsCopyCompleted(CurrCopyConfig.raidChestPre)) {
                    CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(CurrCopyConfig.raidChestPre);
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                LocalText.GetString(243, t_config.GetFullName()),
                UILabel.UIColorType.NothingColor, 3);
                    return;
                }
            } else {
                pdata.CopyCompleteAttr t_attr = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(CurrCopyConfig._id);
                // Normal copies need a completion record whose Score reaches 5000*3+2800, that is
                // 17800.
                if (t_attr == null || t_attr.Score < 5000 *3+2800)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                        244,
                        UILabel.UIColorType.NothingColor, 3);
                    return;
                }
            }

            int t_copyFightNum, t_maxFightNum, t_resetNum, t_maxResetNum, t_combat;
            pdata.PriceData t_resetPrice;
            ParseCopyFightAttr(out t_copyFightNum, out t_maxFightNum, out t_resetPrice, out t_resetNum,
                out t_maxResetNum, out t_combat);
            pdata.PlayerEntry t_userData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            pdata.TiLiData t_tiliData = t_userData.TiLiConfig[t_userData.Vip];
            // Two budgets: fights left on this copy today and raids left for the VIP level.
            int t_fightNumDelta = (t_maxFightNum - t_copyFightNum);
            int t_raidsNumDelta = (t_tiliData.MaxRaids - t_userData.RaidsNum);
            // With no fights left, the reset dialog runs in raid mode.
            if (t_fightNumDelta <= 0)
            {
                ResetFightNum(true);
            }
            else
            {
                if (t_raidsNumDelta <= 0)
                {
                    // With the raid allowance used up, raids are bought with gold for every
                    // remaining fight. For example, 4 gold per raid with 3 fights left needs 12
                    // gold, and stamina for 3 runs is checked too.
                    int t_needGold = t_userData.BuyRaidsNumGold * t_fightNumDelta;
                    if (!Singleton<GameDataManager>.Instance.TestHasEnoughGold(t_needGold))
                        return;
                    if (!TestTiliEnough(CurrCopyConfig.TiLi * t_fightNumDelta))
                        return;
                    string t_text = LocalText.GetString(241, 0, t_tiliData.MaxRaids, t_needGold, t_fightNumDelta);
                    GUIDialog.PopupYesNoDialog(t_text,
                        delegate()
                        {

                            Singleton<NetSender>.Instance.Request_C2GS_RaidCopy(CurrCopyConfig._id,
                                t_fightNumDelta, t_raidsNumDelta, FightHeroes);
                        },
                        null);
                }
                else
                {
                    // With raids still available, the count is the smaller budget. With 5 fights
                    // and 2 raids left, 2 runs are offered and stamina for 2 is checked.
                    int t_canRaidsNum = Mathf.Min(t_fightNumDelta, t_raidsNumDelta);
                    if (!TestTiliEnough(CurrCopyConfig.TiLi * t_canRaidsNum))
                        return;
                    string t_text = LocalText.GetString(242,
                        CurrCopyConfig.GetFullName(), t_canRaidsNum, t_raidsNumDelta, t_tiliData.MaxRaids);
                    GUIDialog.PopupYesNoDialog(t_text,
                        delegate()
                        {
                            // Both raid branches send the same request with both deltas; the
                            // server receives the lineup as FightHeroes.
                            Singleton<NetSender>.Instance.Request_C2GS_RaidCopy(CurrCopyConfig._id,
                                t_fightNumDelta, t_raidsNumDelta, FightHeroes);
                        },
                        null);
                }
            }
        }
    }

    /// <summary>
    /// Offers to buy back this copy's fight count at the current reset price. _raidReset tells the
    /// server whether the reset came from the raid button.
    /// </summary>
    void ResetFightNum(bool _raidReset)
    {
        int t_maxFightNum, t_copyFightNum, t_maxResetNum, t_resetNum, t_combat;
        pdata.PriceData t_resetPrice;
        ParseCopyFightAttr(out t_copyFightNum, out t_maxFightNum, out t_resetPrice,
            out t_resetNum, out t_maxResetNum, out t_combat);

        string t_text = LocalText.GetString(217,
            CurrCopyConfig.GetFullName(),
            Utils.GetPriceText(t_resetPrice.Gold, t_resetPrice.Honor, 0, 0, 0, 0),
            (t_maxResetNum - t_resetNum), t_maxResetNum);

        // The checks inside the callback use values read before the dialog opened, and run only
        // once the player confirms.
        GUIDialog.PopupYesNoDialog(t_text,
            delegate()
            {
                pdata.PlayerEntry t_user = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                // The reset limit is enforced only when the max is positive; a zero or negative
                // max skips this check.
                if (t_maxResetNum > 0 && t_resetNum >= t_maxResetNum)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                        10000205,
                        UILabel.UIColorType.NothingColor, 3);
                    return;
                }
                else if (t_user.Honor < t_resetPrice.Honor)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(
                        LocalText.GetString(2255, t_resetPrice.Honor),
                        UILabel.UIColorType.NothingColor, 3);
                    return;
                }
                else if (t_user.Gold < t_resetPrice.Gold)
                {
                    Singleton<GameDataManager>.Instance.PopupPayAskDlg(t_resetPrice.Gold);
                    return;
                }

                Singleton<NetSender>.Instance.Request_C2GS_ResetCopyFightNum(CurrCopyConfig._id, _raidReset);
            },
            null);
    }

    void EnterCopy()
    {
        // Sends the lineup as hero id strings in FightHeroes order.
        System.Collections.Generic.List<string> t_fights = new List<string>();
        foreach (HeroListItem _item in FightHeroes)
        {
            t_fights.Add(_item.HeroData.Id);
        }

        // The loading screen is shown before the request goes out.
        GUILoading.Show();
        Singleton<NetSender>.Instance.RequestEnterCopy(CurrCopyConfig._id, t_fights, m_fightRatio);
    }
}
