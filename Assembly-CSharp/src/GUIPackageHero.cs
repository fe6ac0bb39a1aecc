/*
 * Drives a hero screen with two tabs chosen by radio buttons. The item tab lets package items and
 * a hero's equipped slots be equipped, unequipped, used, composed or reinforced. The skill tab
 * previews pending skill-point spending and then sends it. Taps on heroes, package items and hero
 * slots update a few shared fields: the selected hero slot, the reinforce main item, the material
 * list and the previewed level. These fields decide which buttons show and what each button's
 * request carries. Reinforcement runs in a side panel that slides in over the hero list, and the
 * EndReinforceItem and EndUseItem server replies animate and refresh the screen afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using proto;

public class GUIPackageHero : GUIHero
{
    public UIPackageList Package;
    public HeroSkillPanel SkillPanel;
    public UIButton OperationBtn;
    public UIButton ReinforceBtn;
    public UIButton RemoveAllEquBtn;

    /// <summary>
    /// Index 0 is the item tab and index 1 the skill tab; handlers read RadioBtns[0] and
    /// RadioBtns[1] directly, so the array needs at least two entries in that order.
    /// </summary>
    public UIRadioButton[] RadioBtns;

    public UIButton UpdateSkillUpdateBtn;
    public UIButton UpdateSkillResetBtn;
    public UIButton UpdateSkillConfirmBtn;

    public Transform ReinforcePanel;
    public PackageItemSlot ReinforceItem;
    public UISprite PrepareReinforceMatListBg;
    public UIScrollList PrepareReinforceMatList;
    public ScrollTextArea ReinforceInfoText;
    public UIButton ReinforceConfirmBtn;
    public UISlider ReinforceMainItemExpSlider;

    /// <summary>
    /// Level the main item would reach once all queued materials are consumed, as worked out by
    /// RefreshReinforcePanel; ReinforcePackageItemSelected refuses further items once it reaches
    /// the cap. It stays 0 while there is no main item.
    /// </summary>
    private int m_reinforcedLevel;
    /// <summary>
    /// Hero wearing the main item when that item was taken from a hero slot; it is passed with the
    /// reinforce request, and set to null when the main item came from the package.
    /// </summary>
    private pdata.Hero m_reinforceItemOwnHero;

    /// <summary>
    /// Pulses whatever should be filled next: the empty main slot, or the material list background
    /// when a main item is set but no material is queued. It is ticked once per frame in Update.
    /// </summary>
    private FlashLogic m_reinforceItemsFlashLocgic = new FlashLogic(0.5f, 0.9f, 1f);
    /// <summary>
    /// True while the reinforce panel is shown instead of the hero list; SwitchPanel flips it at
    /// the start of the slide, not when the animation ends.
    /// </summary>
    private bool m_reinforcePanelShowState;
    /// <summary>
    /// Resting x of the reinforce panel, captured in Awake; the hide branch of SwitchPanel slides
    /// the panel back to it.
    /// </summary>
    private float m_reinforcePanelFormerPos;
    private Vector3 m_heroListFormerPos;
    /// <summary>
    /// While set, SwitchPanel ignores calls; the completion callback of the panel tween clears it.
    /// </summary>
    private bool m_switchAnimationState;

    /// <summary>
    /// Materials queued for consumption, in tap order; ReinforcePrepareListEvent removes entries by
    /// id and a reinforce reply clears the list.
    /// </summary>
    private List<pdata.ItemAttr> m_prepareList = new List<pdata.ItemAttr>();
    /// <summary>
    /// Main item plus every queued material, rebuilt on each RefreshReinforcePanel and handed to
    /// the package so these items are left out of the prompt flash.
    /// </summary>
    private List<pdata.ItemAttr> m_reinforceSelectedExceptList = new List<pdata.ItemAttr>();

    /// <summary>
    /// Equipped slot tapped on the selected hero; while set and no package item is selected, the
    /// operation and reinforce buttons act on this slot.
    /// </summary>
    private PackageItemSlot m_selectedHeroItemSlot;
    /// <summary>
    /// Hero entry tapped last; HeroItemTappedEvent compares against it to tell a re-tap of the same
    /// hero from a new one.
    /// </summary>
    private HeroListItem m_formerSelectedItem;

    /// <summary>
    /// Wires every button and list callback, records the slide-back positions, then opens the item
    /// tab and picks a default hero. SkillPanel.Awake is called here before its selection callback
    /// is set, and the skill page is only filled when a default hero exists.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        foreach (UIRadioButton button in RadioBtns)
        {
            button.SetClickSelectedChangeEvent(RadioBtnSelectedChangeEvent);
        }

        SkillPanel.Awake();
        SkillPanel.SetSkillIconSelectedEvent(SkillIconSelectedEvent);

        UIEventListener.Get(UpdateSkillUpdateBtn.gameObject).onClick = UpdateSkillBtnEvent;
        UIEventListener.Get(UpdateSkillResetBtn.gameObject).onClick = UpdateSkillBtnEvent;
        UIEventListener.Get(UpdateSkillConfirmBtn.gameObject).onClick = UpdateSkillBtnEvent;

        // Captured before any slide, so SwitchPanel can return the hero list exactly to where the
        // layout placed it.
        m_heroListFormerPos = HeroList.transform.localPosition;
        m_reinforcePanelFormerPos = ReinforcePanel.localPosition.x;

        Package.SetSelectedChangeEvent(PackageItemSelectEvent);
        UIEventListener.Get(OperationBtn.gameObject).onClick = (_go) => { BtnsEvent(_go); };
        UIEventListener.Get(ReinforceBtn.gameObject).onClick = (_go) => { BtnsEvent(_go); };
        m_reinforcePanelFormerPos = ReinforcePanel.localPosition.x;

        ReinforceItem.DontShowNumber = true;
        ReinforceItem.ItemClickEvent = ReinforceItemSlotClickEvent;

        PrepareReinforceMatList.SetSelectChangeEvent(ReinforcePrepareListEvent, true);
        UIEventListener.Get(ReinforceConfirmBtn.gameObject).onClick = ReinforceConfirmBtnEvent;

        UIEventListener.Get(RemoveAllEquBtn.gameObject).onClick = RemoveAllEquBtnEvent;

        // Starts on the item tab; the skill page is still filled below for the default hero so the
        // skill tab is ready when opened.
        RadioBtns[0].Selected = true;

        HeroList.SelectDefaultOne();

        if (HeroList.SelectedItem != null)
        {
            RefreshHeroSkillPage((pdata.Hero)HeroList.SelectedItem.Data, false);
        }
    }

    public override void Update()
    {
        base.Update();
        // The reinforce flash is advanced after the base update, once per frame.
        m_reinforceItemsFlashLocgic.Update();
    }

    public bool IsReinforcePanelShow()
    {
        return m_reinforcePanelShowState;
    }

    /// <summary>
    /// Reacts only to the button that became selected. Both branches cast the selected hero's data,
    /// so a hero must already be selected when a tab is chosen.
    /// </summary>
    void RadioBtnSelectedChangeEvent(UIRadioButton _btn)
    {
        if (_btn.Selected == true)
        {
            //物品界面
            if (_btn == RadioBtns[0])
            {
                Package.gameObject.SetActive(true);
                SkillPanel.gameObject.SetActive(false);
                RefreshHeroSkillPage((pdata.Hero)HeroList.SelectedItem.Data, true);


                // Back on the item tab, the last tapped hero entry is redrawn with the no-argument
                // RefreshData, the same call the skill reset uses after a preview. A
                // still-selected package item is replayed so the buttons match it again.
                if (m_formerSelectedItem != null)
                {
                    m_formerSelectedItem.RefreshData();
                }
                if (Package.PackageList.SelectedItem != null)
                {
                    PackageItemSelectEvent(Package.PackageList.SelectedItem);
                }
            }
            else if (_btn == RadioBtns[1])
            {
                Package.gameObject.SetActive(false);
                SkillPanel.gameObject.SetActive(true);
                RefreshHeroSkillPage((pdata.Hero)HeroList.SelectedItem.Data, true);
                // Leaving for the skill tab closes the reinforce panel and hides both item
                // buttons.
                SwitchPanel(false);

                OperationBtn.gameObject.SetActive(false);
                ReinforceBtn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the reinforce panel (true) or the hero list (false) by sliding both over one second.
    /// Nothing happens while a slide runs or when the state already matches. Showing moves the
    /// panel to local zero and the hero list to x = -200, keeping its y and z. Hiding returns the
    /// panel to its captured x with y and z at 0, and the hero list to its captured position.
    /// </summary>
    void SwitchPanel(bool _showReinforcePanelOrHeroList)
    {
        if (m_switchAnimationState == true)
        {
            return;
        }
        if (m_reinforcePanelShowState != _showReinforcePanelOrHeroList)
        {
            m_reinforcePanelShowState = _showReinforcePanelOrHeroList;

            if (_showReinforcePanelOrHeroList == true)
            {
                Package.SetTypeRadioBtnsVisible(false);
                // The panel is reloaded from the current selection before it slides in, so it
                // starts from the item just chosen rather than the previous session.
                ResetReinforcePanel();
                //轉到強化
                System.Collections.Hashtable reinforcePanelHash = iTween.Hash("position", Vector3.zero, "time", 1, "islocal", true);
                iTween.MoveTo(ReinforcePanel.gameObject, reinforcePanelHash, null, () => { m_switchAnimationState = false; });

                Vector3 v = m_heroListFormerPos;
                v.x = -200f;
                // The same hash is reused, so the hero list gets the same one-second local tween
                // with only the target changed; only the panel tween carries the callback that
                // clears m_switchAnimationState.
                reinforcePanelHash["position"] = v;
                iTween.MoveTo(HeroList.gameObject, reinforcePanelHash, null, null);

            }
            else
            {
                Package.SetTypeRadioBtnsVisible(true);
                Vector3 targetPosReinforce = new Vector3(m_reinforcePanelFormerPos, 0f, 0f);
                System.Collections.Hashtable reinforcePanelHash = iTween.Hash("position", targetPosReinforce, "time", 1, "islocal", true);
                iTween.MoveTo(ReinforcePanel.gameObject, reinforcePanelHash, null, () => { m_switchAnimationState = false; });

                reinforcePanelHash["position"] = m_heroListFormerPos;
                iTween.MoveTo(HeroList.gameObject, reinforcePanelHash, null, null);

                // Turning the prompt flash off also ends reinforce mode for package taps, because
                // ReinforcePackageItemSelected checks Package.IsEnablePromptFlash.
                Package.SetEnablePromptFlash(false, ItemTypeEnum.All);
                ReinforceBtn.gameObject.SetActive(false);
            }

			// The button text follows the new panel state, the package list scroll resets, and the
			// reinforce flash follows the panel.
			GUIManager.SetText(ReinforceBtn, (m_reinforcePanelShowState == true) ? 2212 : 2211);
            OperationBtn.gameObject.SetActive(false);
            Package.PackageList.ResetScrollPos();
            m_reinforceItemsFlashLocgic.EnableFlash = _showReinforcePanelOrHeroList;
        }
    }

    /// <summary>
    /// After the base close, the main window rechecks heroes' free skill points and its medal point
    /// display, and a newbie teach step starts.
    /// </summary>
    public override void Close()
    {
        base.Close();
        GUIMain guiMain = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        guiMain.CheckHeroesFreeSkillPoint();
        guiMain.RefreshMedalPoint();
        GUINewbie.StartTeach(4);
    }

    /// <summary>
    /// Chooses the starting main item: the selected package item first, otherwise the tapped hero
    /// slot. Materials are always cleared. A main item taken from a hero slot deselects that slot
    /// and records its wearer, so the reinforce request can name the hero.
    /// </summary>
    void ResetReinforcePanel()
    {
        ReinforceItem.ItemData = null;
        m_prepareList.Clear();
        if (Package.PackageList.SelectedItem != null)
        {
            ReinforceItem.ItemData = ((PackageItemSlot)Package.PackageList.SelectedItem).ItemData;
            m_reinforceItemOwnHero = null;
        }
        else if (m_selectedHeroItemSlot != null)
        {
            ReinforceItem.ItemData = m_selectedHeroItemSlot.ItemData;
            m_selectedHeroItemSlot.Selected = false;
            m_selectedHeroItemSlot = null;
            if (HeroList.SelectedItem != null)
            {
                m_reinforceItemOwnHero = ((HeroListItem)HeroList.SelectedItem).HeroData;
            }
        }

        RefreshReinforcePanel();
    }

    /// <summary>
    /// Tapping a queued material sends it back: only the first entry with the same id is removed
    /// and animated to the package list. The panel refresh runs even when nothing matched.
    /// </summary>
    void ReinforcePrepareListEvent(UIListItem _item)
    {
        PackageItemSlot slot = (PackageItemSlot)_item;
        for (int i = 0; i < m_prepareList.Count; ++i)
        {
            if (m_prepareList[i].Id.Equals(slot.ItemData.Id))
            {
                UIPackageList.StartItemMoveAni(slot.ItemData, PrepareReinforceMatList, Package.PackageList);
                m_prepareList.RemoveAt(i);
                break;
            }
        }
        RefreshReinforcePanel();
    }

    /// <summary>
    /// Tapping the filled main slot returns its item to the package and empties the slot; queued
    /// materials stay in m_prepareList, and the refresh restarts the flash on the empty slot.
    /// </summary>
    void ReinforceItemSlotClickEvent(GameObject _go)
    {
        if (ReinforceItem.ItemData != null)
        {
            m_reinforceSelectedExceptList.Remove(ReinforceItem.ItemData);
            Package.ShowItemNameDesc(ReinforceItem);
            UIPackageList.StartItemMoveAni(ReinforceItem.ItemData, ReinforceItem, Package.PackageList);
            ReinforceItem.ItemData = null;
            RefreshReinforcePanel();
        }
    }

    /// <summary>
    /// Sends the reinforce request for the main item, its materials and its owning hero. The
    /// confirm button is only shown with a main item and at least one material, which this relies
    /// on. If any material is a non-exp item at Level 2 or more, or a non-exp weapon whose colour
    /// is Blue or later in ItemColorEnum order, a yes/no dialog must be accepted first; exp items
    /// never trigger it.
    /// </summary>
    void ReinforceConfirmBtnEvent(GameObject _go)
    {
        if (TestItemMaxLevel(ReinforceItem.ItemData) == true)
        {
            return;
        }
        bool high = false;
        foreach (pdata.ItemAttr item in m_prepareList)
        {
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(item.LogicID);

            if (itemConfig.ExpItem == false)
            {
                if (item.Level >= 2)
                {
                    high = true;
                    break;
                }
                if (itemConfig.Color >= ItemColorEnum.Blue && itemConfig.Type == ItemTypeEnum.Weapon)
                {
                    high = true;
                    break;
                }
            }
        }
        if (high == true)
        {
            GUIDialog.PopupYesNoDialog(
                    2261,
                    () => { Singleton<NetSender>.Instance.Request_C2GS_ReinforceItem(ReinforceItem, m_prepareList, m_reinforceItemOwnHero); },
                    null);
        }
        else
        {
            Singleton<NetSender>.Instance.Request_C2GS_ReinforceItem(ReinforceItem, m_prepareList, m_reinforceItemOwnHero);
        }
    }

    /// <summary>
    /// After confirmation, sends one equipment request for the selected hero with an empty item id
    /// and the trailing flag true. The first argument is false, as in the single hero-slot request
    /// in BtnsEvent.
    /// </summary>
    void RemoveAllEquBtnEvent(GameObject _btn)
    {
        HeroListItem t_hero = (HeroListItem)HeroList.SelectedItem;
        if (t_hero != null)
        {
            string t_text = LocalText.GetString(2292, HeroConfig.GetHeroName(t_hero.HeroData));
            GUIDialog.PopupYesNoDialog(t_text, () => { Singleton<NetSender>.Instance.Request_C2GS_Equipment(false, t_hero.HeroData.Id, String.Empty, 1, true); }, null);
        }
    }

    /// <summary>
    /// Type that further package taps must match: the main item's type, else the first queued
    /// material's type, else -1, meaning any type is accepted.
    /// </summary>
    int GetReinforceItemType()
    {
        if (ReinforceItem.ItemData != null)
        {
            ItemConfig config = ConfigBase.GetConfig<ItemConfig>(ReinforceItem.ItemData.LogicID);
            return (int)config.Type;
        }
        else if (m_prepareList.Count > 0)
        {
            ItemConfig config = ConfigBase.GetConfig<ItemConfig>(m_prepareList[0].LogicID);
            return (int)config.Type;
        }
        return -1;
    }

    /// <summary>
    /// Rebuilds the reinforce panel from ReinforceItem and m_prepareList: info text, flash targets,
    /// material list, previewed level, experience bar, confirm button and which package items
    /// flash. Every path that changes the main item or the materials ends by calling it.
    /// </summary>
    void RefreshReinforcePanel()
    {
        m_reinforceSelectedExceptList.Clear();
        m_reinforceItemsFlashLocgic.ClearFlashWidget();
        int provideExp = 0;
        bool showConfirmBtn = false;
        bool isSoul = false;
        if (ReinforceItem.ItemData != null)
        {
            pdata.ItemAttr mainItemData = ReinforceItem.ItemData;
            ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(mainItemData.LogicID);

            isSoul = itemConfig.Type == ItemTypeEnum.Embed;

            // At the cap only the max-level text shows; below it, the text gives the exp still
            // needed to reach max and the buff description for the next level at the current
            // Stage.
            if (mainItemData.Level >= itemConfig.GetMaxReinforceLevel())
            {
                ReinforceInfoText.SetText(LocalText.GetString(2215));
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                SkillConfig skillConfig = ConfigBase.GetConfig<SkillConfig>(itemConfig.Skill);
                skillConfig.GetBuffDesc(builder, mainItemData.Level + 1, mainItemData.Stage);
                ReinforceInfoText.SetText(LocalText.GetString(2243,
                    PackageItemSlot.GetReinforceMaxLevelNeedExp(ReinforceItem.ItemData), builder.ToString()));
            }

            // The main item is excluded from the package flash; with no material queued yet, the
            // material list background pulses to ask for one.
            m_reinforceSelectedExceptList.Add(ReinforceItem.ItemData);                    
            if (m_prepareList.Count == 0)
            {                
                m_reinforceItemsFlashLocgic.AddFlashWidget(PrepareReinforceMatListBg);
                m_reinforceItemsFlashLocgic.SetEnableScale(PrepareReinforceMatListBg.transform, 1f, 1.1f);
                m_reinforceItemsFlashLocgic.EnableFlash = true;
            }
        }
        else
        {
            // With no main item, the empty slot and all its child widgets pulse instead.
            ReinforceInfoText.SetText(string.Empty);//提升强化信息
            m_reinforceItemsFlashLocgic.AddFlashWidget(ReinforceItem.GetComponentsInChildren<UIWidget>());
            m_reinforceItemsFlashLocgic.SetEnableScale(ReinforceItem.transform, 1f, 1.1f);
        }

        // The flash is switched on here, whichever branch ran above.
        m_reinforceItemsFlashLocgic.EnableFlash = true;

        // Sums the exp every material gives. Example: an embed main item with two materials of its
        // own LogicID worth 40 each and one other worth 30 gives 80 + 80 + 30 = 190. isSoul is
        // only true when a main item exists, so the LogicID read is reached only with a main item.
        foreach (pdata.ItemAttr packageItemAttr in m_prepareList)
        {
            int exp = PackageItemSlot.GetTotalProvideExp(packageItemAttr);
            if (isSoul && packageItemAttr.LogicID == ReinforceItem.ItemData.LogicID)
            {
                //魂魄道具提供的经验*2
                exp *= 2;
            }
            provideExp += exp;

            // Any material makes the confirm button eligible; it is turned off again below when
            // there is no main item.
            showConfirmBtn = true;
            m_reinforceSelectedExceptList.Add(packageItemAttr);
        }
        UIPackageList.LoadPrepareList(PrepareReinforceMatList, m_prepareList);
        if (m_prepareList.Count > 0)
        {
            // Scrolls to the last entry so the newest material is visible.
            PrepareReinforceMatList.ScrollPanelItem(PrepareReinforceMatList.Count - 1);
        }
        // Previews the level after consumption. Each level costs the base upgrade exp plus that
        // amount times Stage. Example: HaveExp 10, provideExp 150, Stage 1 and a base cost of 40
        // at every level give a need of 80. Then 160 > 80 leaves 80 and adds one level, and 80 >
        // 80 fails, so the preview is one level up showing 80/(40+40). An exact match does not add
        // a level, and the loop stops at the max reinforce level.
        m_reinforcedLevel = 0;
        if (ReinforceItem.ItemData != null)
        {
            ReinforceMainItemExpSlider.gameObject.SetActive(true);
            int currExp = ReinforceItem.ItemData.HaveExp + provideExp;
            int upgradeNeedExp = PackageItemSlot.GetUpgradeNeedExp(ReinforceItem.ItemData);
            int upgradeNeedJewelExp = PackageItemSlot.GetUpgradeNeedExp(ReinforceItem.ItemData) * ReinforceItem.ItemData.Stage;
            int totalNeedExp = upgradeNeedExp + upgradeNeedJewelExp;
            int currLevel = ReinforceItem.ItemData.Level;
            int addLevel = 0;

            ItemConfig mainItemConfig = ConfigBase.GetConfig<ItemConfig>(ReinforceItem.ItemData.LogicID);
            while (currExp > totalNeedExp && currLevel < mainItemConfig.GetMaxReinforceLevel())
            {
                currExp -= totalNeedExp;
                ++currLevel;
                ++addLevel;
                upgradeNeedExp = PackageItemSlot.GetUpgradeNeedExp(ReinforceItem.ItemData, currLevel);
                upgradeNeedJewelExp = PackageItemSlot.GetUpgradeNeedExp(ReinforceItem.ItemData, currLevel) * ReinforceItem.ItemData.Stage;
                totalNeedExp = upgradeNeedExp + upgradeNeedJewelExp;
            }
            m_reinforcedLevel = ReinforceItem.ItemData.Level + addLevel; ;
            string lvText = "Lv." + m_reinforcedLevel.ToString() + "  ";
            // A positive jewel part, meaning Stage above 0, shows the cost split as base plus
            // jewel; with Stage 0 the plain current/needed form is used.
            if (upgradeNeedJewelExp > 0)
            {
                GUIManager.SetText(ReinforceMainItemExpSlider, lvText + currExp.ToString() + "/(" + upgradeNeedExp.ToString() + "+" + upgradeNeedJewelExp + ")");
                ReinforceMainItemExpSlider.sliderValue = (float)currExp / (float)(upgradeNeedExp + upgradeNeedJewelExp);
            }
            else
            {
                GUIManager.SetText(ReinforceMainItemExpSlider, lvText + currExp.ToString() + "/" + upgradeNeedExp.ToString());
                ReinforceMainItemExpSlider.sliderValue = (float)currExp / (float)(upgradeNeedExp);
            }
        }
        else
        {
            showConfirmBtn = false;
            ReinforceMainItemExpSlider.gameObject.SetActive(false);
        }
        // The confirm button shows only with a main item and at least one material.
        ReinforceConfirmBtn.gameObject.SetActive(showConfirmBtn);

        // Without a main item, weapons and embeds both flash as candidates, through a mask with
        // one bit per ItemTypeEnum value. With a main item, only items of its type flash. Items
        // already in the panel are excluded either way.
        if (ReinforceItem.ItemData == null)
        {
            int t_flashMask = 1 << (int)ItemTypeEnum.Weapon;
            t_flashMask |= 1 << (int)ItemTypeEnum.Embed;
            Package.SetEnablePromptFlashMask(true, t_flashMask, m_reinforceSelectedExceptList);
        }
        else
        {
            ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(ReinforceItem.ItemData.LogicID);
            Package.SetEnablePromptFlash(true, t_config.Type, m_reinforceSelectedExceptList);
        }
    }

    /// <summary>
    /// On the skill tab, hides the item buttons and refreshes the skill page, passing whether the
    /// same hero was tapped again. On the item tab, sets reinforce button visibility from the panel
    /// state or the selected package item, then clears any hero slot selection. Either way the
    /// tapped hero is remembered, and the remove-all button shows only for a selected hero wearing
    /// at least one item.
    /// </summary>
    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
        //是技能界面
        if (RadioBtns[1].Selected == true)
        {
            OperationBtn.gameObject.SetActive(false);
            ReinforceBtn.gameObject.SetActive(false);
            if (m_formerSelectedItem != null)
            {
                m_formerSelectedItem.RefreshData();
            }
            RefreshHeroSkillPage(_item.HeroData, m_formerSelectedItem == _item);
        }
        //是道具界面
        else
        {
            bool showReinforceBtn = false;
            OperationBtn.gameObject.SetActive(false);
            // While the panel is open the button stays visible, since it is the way to close the
            // panel.
            if (m_reinforcePanelShowState == true)
            {
                showReinforceBtn = true;
            }
            else if (Package.PackageList.SelectedItem != null)
            {
                pdata.ItemAttr itemData = (pdata.ItemAttr)Package.PackageList.SelectedItem.Data;
                ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(itemData.LogicID);
                // Reinforce applies to embeds, non-exp weapons, and exp stacks of more than one,
                // which use the batch slider dialog in BtnsEvent.
                if (itemConfig.Type == ItemTypeEnum.Embed)
                {
                    showReinforceBtn = true;
                }
                if (itemConfig.ExpItem == false && itemConfig.Type == ItemTypeEnum.Weapon)
                {
                    showReinforceBtn = true;
                }

                if (itemConfig.Type == ItemTypeEnum.Exp && itemData.OverlayNum > 1)
                {
                    showReinforceBtn = true;
                }
                // SetReinforceBtn activates the button and sets its text; the visibility decided
                // above is applied afterwards and wins.
                SetOperationBtn(itemConfig);
                SetReinforceBtn(itemData);
            }
            
            ReinforceBtn.gameObject.SetActive(showReinforceBtn);

            // Tapping a hero drops any hero slot selection, so the buttons go back to acting on
            // the package item.
            if (m_selectedHeroItemSlot != null)
            {
                m_selectedHeroItemSlot.Selected = false;
                m_selectedHeroItemSlot = null;
            }
        }

        m_formerSelectedItem = _item;

        if (_item != null && _item.Selected == true)
        {
            HeroListItem heroItemData = (HeroListItem)_item;
            if (heroItemData.HeroData!=null)
                RemoveAllEquBtn.gameObject.SetActive(heroItemData.HeroData.ItemList.Count >= 1);
        }
    }

    /// <summary>
    /// Shows the operation button with a type-specific text for non-exp weapons, exp and medal
    /// items, and blueprints; any other type, or a null config, hides it.
    /// </summary>
    void SetOperationBtn(ItemConfig _config)
    {
        bool visible = false;
        if (_config != null)
        {
            switch (_config.Type)
            {
                case ItemTypeEnum.Weapon:
                    if (_config.ExpItem == false)
                    {
                        visible = true;
                        GUIManager.SetText(OperationBtn, 2201);
                    }
                    break;
                case ItemTypeEnum.Exp:
                case ItemTypeEnum.Medal:
                    if (_config._id != 6100)    //体力药水不作为经验
                    {
                        visible = true;
                        GUIManager.SetText(OperationBtn, 2228);
                    }

                    break;
                case ItemTypeEnum.Blueprint:
                    visible = true;
                    GUIManager.SetText(OperationBtn, 2249);
                    break;
            }
        }
        OperationBtn.gameObject.SetActive(visible);
    }

    /// <summary>
    /// For an item, always activates the reinforce button and picks its text. A non-exp weapon at
    /// max level with Stage below 5 gets 2265, an exp stack of more than one gets 2289, and
    /// anything else gets 2211. For null, the button is hidden only while the panel is closed, so
    /// it can still close an open panel.
    /// </summary>
    void SetReinforceBtn(pdata.ItemAttr _item)
    {
        if (_item != null)
        {
            ReinforceBtn.gameObject.SetActive(true);
            int text = 2211;
            ItemConfig config = ConfigBase.GetConfig<ItemConfig>(_item.LogicID);
            if (config.Type == ItemTypeEnum.Weapon && !config.ExpItem)
            {
                if (_item.Level >= config.GetMaxReinforceLevel() && _item.Stage < 5)
                {
                    text = 2265;
                }
            }
            else if (config.Type == ItemTypeEnum.Exp && _item.OverlayNum > 1)
            {
                text = 2289;
            }
            GUIManager.SetText(ReinforceBtn, text);

        }
        else if (m_reinforcePanelShowState == false)
        {
            ReinforceBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Hides all three skill buttons before reloading the skill panel; they reappear through a new
    /// icon selection or a successful upgrade.
    /// </summary>
    public void RefreshHeroSkillPage(pdata.Hero _hero, bool _refreshSameHero)
    {
        UpdateSkillUpdateBtn.gameObject.SetActive(false);
        UpdateSkillResetBtn.gameObject.SetActive(false);
        UpdateSkillConfirmBtn.gameObject.SetActive(false);

        SkillPanel.RefreshHeroPage(_hero, _refreshSameHero);
    }

    /// <summary>
    /// Tapping a hero's equipped slot forces the item tab, clears the package selection and makes
    /// this slot the target of both buttons. The tab handler runs before m_selectedHeroItemSlot is
    /// assigned, so its replay of a package selection cannot clear the new slot.
    /// </summary>
    protected override void HeroItemPackageItemTappedEvent(PackageItemSlot _item)
    {
        base.HeroItemPackageItemTappedEvent(_item);
        if (RadioBtns[0].Selected == false)
        {
            RadioBtns[0].Selected = true;
            RadioBtnSelectedChangeEvent(RadioBtns[0]);
        }
        Package.PackageList.SelectedItem = null;
        // Both buttons show only when the slot holds an item; SetReinforceBtn below then sets the
        // reinforce text for that item.
        OperationBtn.gameObject.SetActive(_item.Data != null);
        ReinforceBtn.gameObject.SetActive(_item.Data != null);
        GUIManager.SetText(OperationBtn, 2202);
        m_selectedHeroItemSlot = _item;
        Package.ShowItemNameDesc(_item);
        if (m_selectedHeroItemSlot != null)
        {
            SetReinforceBtn(m_selectedHeroItemSlot.ItemData);
        }
    }

    /// <summary>
    /// A selection replays the hero tap logic for the current hero, which sets button visibility,
    /// and then the reinforce handling. A null deselection resets both buttons, and items reported
    /// as unselected are ignored.
    /// </summary>
    void PackageItemSelectEvent(UIListItem _item)
    {
        if (_item != null)
        {
            if (_item.Selected == true)
            {
                HeroItemTappedEvent(SelectedHeroItem);
                ReinforcePackageItemSelected(_item);
            }
        }
        else
        {
            SetReinforceBtn(null);
            SetOperationBtn(null);
        }
    }

    /// <summary>
    /// In reinforce mode, marked by the package prompt flash being on, a tapped package item
    /// becomes the main item if the slot is empty, otherwise a material. An item of another type
    /// than GetReinforceItemType is refused. Any item is also refused once the previewed level
    /// reaches the tapped item's max reinforce level.
    /// </summary>
    void ReinforcePackageItemSelected(UIListItem _item)
    {
        if (Package.IsEnablePromptFlash() == true)
        {
            pdata.ItemAttr t_itemAttr = ((PackageItemSlot)_item).ItemData;
            int t_type = GetReinforceItemType();
            if (t_type != -1)
            {
                ItemConfig t_ci = ConfigBase.GetConfig<ItemConfig>(t_itemAttr.LogicID);
                if ((int)t_ci.Type != t_type)
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(2214, UILabel.UIColorType.NothingColor);
                    return;
                }
                else if (m_reinforcedLevel >= t_ci.GetMaxReinforceLevel())
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(2215, UILabel.UIColorType.NothingColor);
                    return;
                }
            }

            // A main item must not be an exp item and must be below its max level.
            if (ReinforceItem.ItemData == null)
            {
                ItemConfig t_icMain = ConfigBase.GetConfig<ItemConfig>(t_itemAttr.LogicID);
                if (t_icMain.ExpItem == true)
                {
                    Globals.Instance.MGUIManager.PopupTextPrompt(2227, UILabel.UIColorType.NothingColor);
                    return;
                }

                if (TestItemMaxLevel(t_itemAttr))
                {
                    return;
                }
                ReinforceItem.ItemData = t_itemAttr;
                UIPackageList.StartItemMoveAni(t_itemAttr, _item, ReinforceItem);
            }
            else
            {
                // A material is appended in tap order and animated into the material list.
                m_prepareList.Add(t_itemAttr);
                UIPackageList.StartItemMoveAni(t_itemAttr, _item, PrepareReinforceMatList);
            }
            RefreshReinforcePanel();
            Package.ShowItemNameDescByItemData(t_itemAttr);
        }
    }

    /// <summary>
    /// Handles the operation and reinforce buttons. Package.AnimationBackPos is set before each
    /// item request so that EndUseItem can start its flying icon from the tapped slot.
    /// </summary>
    void BtnsEvent(GameObject _go)
    {
        //穿装备或吃药水
        if (_go == OperationBtn.gameObject)
        {
            // A hero slot selection takes priority over the package: the operation sends the
            // equipment request with false for that slot's item.
            if (m_selectedHeroItemSlot != null && m_selectedHeroItemSlot.Data != null)
            {
                Package.AnimationBackPos = GUIManager.GetUIScreenPos(m_selectedHeroItemSlot);
                HeroListItem t_hero = (HeroListItem)HeroList.SelectedItem;
                Singleton<NetSender>.Instance.Request_C2GS_Equipment(false, t_hero.HeroData.Id, m_selectedHeroItemSlot.ItemData.Id, 1);
            }
            else if (Package.PackageList.SelectedItem != null)
            {
                Package.AnimationBackPos = GUIManager.GetUIScreenPos(Package.PackageList.SelectedItem);
                HeroListItem t_hero = (HeroListItem)HeroList.SelectedItem;
                pdata.ItemAttr t_item = (pdata.ItemAttr)Package.PackageList.SelectedItem.Data;
                ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(t_item.LogicID);
              
                // Package items branch by type, and exp items are refused when the selected hero
                // is already at max level.
                if (t_itemConfig.Type == ItemTypeEnum.Exp)
                {
                    if (t_hero.IsMaxLevel() == true)
                    {
                        Globals.Instance.MGUIManager.PopupTextPrompt(2263, UILabel.UIColorType.NothingColor);
                        return;
                    }

                    Singleton<NetSender>.Instance.Request_C2GS_Equipment(true, t_hero.HeroData.Id, t_item.Id, 1);
                }
                else if (t_itemConfig.Type == ItemTypeEnum.Medal)
                {
                    UseMedalItem(t_item, t_itemConfig);
                }
                else if (t_itemConfig.Type == ItemTypeEnum.Weapon)
                {
                    EquipItem(t_hero, t_item, t_itemConfig);
                }
                else if (t_itemConfig.Type == ItemTypeEnum.Blueprint)
                {
                    ComposeItem(t_item, t_itemConfig);
                }
            }
        }
        //强化
        else if (_go == ReinforceBtn.gameObject)
        {
            // With the panel closed, the item comes from the package, or else from the hero slot
            // together with its wearer's id; with neither, nothing happens.
            if (m_reinforcePanelShowState == false)
            {
                pdata.ItemAttr t_itemData = null;
                string t_selectHeroId = null;
                if (Package.PackageList.SelectedItem != null)
                {
                    t_itemData = (pdata.ItemAttr)Package.PackageList.SelectedItem.Data;
                }
                else if (m_selectedHeroItemSlot != null)
                {
                    t_itemData = m_selectedHeroItemSlot.ItemData;
                    t_selectHeroId = ((HeroListItem)HeroList.SelectedItem).HeroData.Id;
                }
                else
                {
                    return;
                }
                ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(t_itemData.LogicID);

                //如果是装备满级突破
                if ((t_itemConfig.Type == ItemTypeEnum.Weapon || t_itemConfig.Type == ItemTypeEnum.Embed))
                {
                    // A weapon at max reinforce level takes the compose path instead of opening
                    // the panel. White and Green are refused, and so is Stage 5 or more. The
                    // package must also hold at least as many of item 1821 as
                    // GetQingYingNeedNum(Stage) gives. After confirmation, the compose request
                    // names that stack as its only material and passes the wearer's id, which is
                    // null for package items.
                    if (t_itemConfig.Type == ItemTypeEnum.Weapon && t_itemData.Level >= t_itemConfig.GetMaxReinforceLevel())
                    {
                        if (t_itemConfig.Color == ItemColorEnum.White || t_itemConfig.Color == ItemColorEnum.Green)
                        {
                            Globals.Instance.MGUIManager.PopupTextPrompt(2267, UILabel.UIColorType.NothingColor);
                            return;
                        }
                        if (t_itemData.Stage >= 5)
                        {
                            Globals.Instance.MGUIManager.PopupTextPrompt(2281, UILabel.UIColorType.NothingColor);
                            return;
                        }
                        int t_itemNum = t_itemConfig.GetQingYingNeedNum(t_itemData.Stage);
                        pdata.ItemAttr t_QingYing = Singleton<GameDataManager>.Instance.GetPackageItem(1821);
                        if (t_QingYing == null || t_QingYing.OverlayNum < t_itemNum)
                        {
                            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2266, t_itemNum), UILabel.UIColorType.NothingColor);
                            return;
                        }

                        string t_askDlog = LocalText.GetString(2268, t_itemNum, t_itemConfig.GetItemNameWithColor(t_itemData.Level, t_itemData.Stage));

                        GUIDialog.PopupYesNoDialog(
                            t_askDlog,
                            () =>
                            {
                                List<string> SelectId = new List<string>();
                                SelectId.Add(t_QingYing.Id);
                                Singleton<NetSender>.Instance.Request_C2GS_ComposeItem(t_itemData.Id, SelectId, t_selectHeroId);
                            },
                            null
                        );
                        return;
                    }
                    else
                    {
                        // Anything else in this branch opens the panel; an embed at max level is
                        // stopped here with a prompt.
                        if (TestItemMaxLevel(t_itemData) == true)
                        {
                            return;
                        }
                        SwitchPanel(m_reinforcePanelShowState == false);


                    }
                }
                //如果是卷轴
                else if (t_itemConfig.Type == ItemTypeEnum.Exp)
                {
                    // Exp stacks open a slider from 1 to the stack size. The text is rebuilt on
                    // each change with the count and total exp, so 3 items worth 100 each show
                    // 300. Accepting sends that count in one request.
                    HeroListItem t_hero = (HeroListItem)HeroList.SelectedItem;
                    if (t_hero == null || Package.PackageList.SelectedItem == null)
                    {
                        return;
                    }
                    if (t_hero.IsMaxLevel() == true)
                    {
                        Globals.Instance.MGUIManager.PopupTextPrompt(2263, UILabel.UIColorType.NothingColor);
                        return;
                    }

                    Package.AnimationBackPos = GUIManager.GetUIScreenPos(Package.PackageList.SelectedItem);
                    ItemConfig t_itemConfig1 = ConfigBase.GetConfig<ItemConfig>(t_itemData.LogicID);
                    string t_heroName = HeroConfig.GetHeroName(t_hero.HeroData);
                    string t_expName = t_itemConfig1.GetItemNameWithColor();
                    string t_text = LocalText.GetString(2290, t_heroName, t_expName, 1, t_itemConfig1.ExpValue.GetValue(1, 0));
                    GUIDialog.PopupSliderDialog(
                        t_text, 1, t_itemData.OverlayNum,
                        (int _value, GUIDialog _dlg) =>
                        {
                            Singleton<NetSender>.Instance.Request_C2GS_Equipment(true, t_hero.HeroData.Id, t_itemData.Id, _value);
                            return true;
                        },
                        (int _value, GUIDialog _dlg) =>
                        {
                            _dlg.m_promptText.text = LocalText.GetString(2290, t_heroName, t_expName, _value, t_itemConfig1.ExpValue.GetValue(1, 0) * _value);
                        }
                        );
                }
            }
            else
            {
                // With the panel open, the button only closes it.
                SwitchPanel(m_reinforcePanelShowState == false);
            }
        }
    }

    /// <summary>
    /// Uses a medal item on the owned hero whose LogicID matches the medal's hero, not on the
    /// selected hero. The cost depends on that hero's Step: with MedalNeedNum {10, 20, 40}, Step 1
    /// needs 20 and Step 3 is past the table and refused. A missing hero, an exhausted table or too
    /// few items each show a prompt instead of sending.
    /// </summary>
    void UseMedalItem(pdata.ItemAttr _item, ItemConfig _itemConfig)
    {
        pdata.PlayerEntry t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        pdata.Hero t_hero = null;
        foreach (pdata.Hero h in t_playerEntry.Heroes)
        {
            if (h.Attrs.BaseAttr.LogicID == _itemConfig.MedalHeroLogicId)
            {
                t_hero = h;
                break;
            }
        }
        HeroConfig t_heroConfig = ConfigBase.GetConfig<HeroConfig>(_itemConfig.MedalHeroLogicId);

        if (t_hero == null)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2239, LocalText.GetString(t_heroConfig.Name)), UILabel.UIColorType.NothingColor);
            return;
        }
        string t_heroName = HeroConfig.GetHeroName(t_hero);
        if (t_hero.Step >= _itemConfig.MedalNeedNum.Length)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2240, t_heroName), UILabel.UIColorType.NothingColor);
            return;
        }
        int t_itemNum = _itemConfig.MedalNeedNum[t_hero.Step];
        if (_item.OverlayNum < t_itemNum)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2241, t_heroName), UILabel.UIColorType.NothingColor);
            return;
        }
        Singleton<NetSender>.Instance.Request_C2GS_Equipment(true, t_hero.Id, _item.Id, 1);
    }

    /// <summary>
    /// A hero with 4 or more items is full. Otherwise an exp item, a hero level below LevLimit, an
    /// equip conflict or an item returned by HasExceptItem each stop the request with a prompt.
    /// Only when all checks pass is the equip request sent with true.
    /// </summary>
    void EquipItem(HeroListItem _hero, pdata.ItemAttr _item, ItemConfig _itemConfig)
    {
        if (_hero.HeroData.ItemList.Count >= 4)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2204, HeroConfig.GetHeroName(_hero.HeroData)), UILabel.UIColorType.NothingColor);
        }
        else
        {
            if (_itemConfig.ExpItem == true)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(2227, UILabel.UIColorType.NothingColor);
                return;
            }
            if (_hero.HeroData.Attrs.Level < _itemConfig.LevLimit)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(2226, UILabel.UIColorType.NothingColor);
                return;
            }
            if (_hero.HasEquipConflict(_item) == true)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(2223, UILabel.UIColorType.NothingColor);
                return;
            }
            pdata.ItemAttr replaceItem = _hero.HasExceptItem(_item);
            if (replaceItem != null)
            {
                ItemConfig replaceItemConfig = ConfigBase.GetConfig<ItemConfig>(replaceItem.LogicID);
                Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(2272, replaceItemConfig.GetItemNameWithColor(replaceItem.Level, replaceItem.Stage)), UILabel.UIColorType.NothingColor);
                return;
            }
            Singleton<NetSender>.Instance.Request_C2GS_Equipment(true, _hero.HeroData.Id, _item.Id, 1);
        }
    }

    /// <summary>
    /// Checks the blueprint count, gathers material stacks, checks gold and Honor, then asks for
    /// confirmation before sending the compose request. For each material id, stacks are sorted by
    /// ascending Level and their ids added until their counts reach the need. Example: a need of 5
    /// with stacks of Level 1 × 3 and Level 2 × 4 adds both ids, stops at 7, and names the Level 2
    /// stack. A shortfall in any material aborts.
    /// </summary>
    void ComposeItem(pdata.ItemAttr _item, ItemConfig _itemConfig)
    {
        if (_item.OverlayNum < _itemConfig.PrintOwnConsume)
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(2250, UILabel.UIColorType.NothingColor);
            return;
        }

        StringBuilder sb = new StringBuilder();
        List<string> t_matItemIdList = new List<string>();
        for (int i = 0; i < _itemConfig.PrintMatItemId.Length; ++i)
        {
            int t_itemId = _itemConfig.PrintMatItemId[i];
            int t_needCount = _itemConfig.PrintMatItemNum[i];
            List<pdata.ItemAttr> t_itemList = new List<pdata.ItemAttr>();
            Singleton<GameDataManager>.Instance.LoadPackageItem(t_itemId, t_itemList);
            t_itemList.Sort((pdata.ItemAttr a, pdata.ItemAttr b) => { return a.Level - b.Level; });
            int t_addupCount = 0;
            for (int m = 0; m < t_itemList.Count; ++m)
            {
                pdata.ItemAttr t_item = t_itemList[m];
                t_matItemIdList.Add(t_item.Id);
                // Stacks above Level 1 or carrying skills are named in sb, which becomes an extra
                // line in the confirmation text.
                if (t_item.Level > 1 || t_item.SkillList.Count > 0)
                {
                    ItemConfig t_extItemConfig = ConfigBase.GetConfig<ItemConfig>(t_item.LogicID);
                    sb.Append(t_extItemConfig.GetItemNameWithColor(t_item.Level)).Append(" ");
                }
                t_addupCount += t_item.OverlayNum;
                if (t_addupCount >= t_needCount)
                {
                    break;
                }
            }
            if (t_addupCount < t_needCount)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(2250, UILabel.UIColorType.NothingColor);
                return;
            }
        }

        // Too little gold for PrintCost[0] opens the pay dialog, and too little Honor for
        // PrintCost[1] shows a prompt.
        pdata.PlayerEntry t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        if (t_playerEntry.Gold < _itemConfig.PrintCost[0])
        {
            Singleton<GameDataManager>.Instance.PopupPayAskDlg(_itemConfig.PrintCost[0]);
            return;
        }
        if (t_playerEntry.Honor < _itemConfig.PrintCost[1])
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(2258, UILabel.UIColorType.NothingColor);
            return;
        }

        ItemConfig t_icMain = ConfigBase.GetConfig<ItemConfig>(_itemConfig.PrintProductItemId);
        string t_text = LocalText.GetString(2257,
            Utils.GetPriceText(_itemConfig.PrintCost[0], _itemConfig.PrintCost[1], 0, 0, 0, 0),
            t_icMain.GetItemNameWithColor());
        if (sb.Length > 0)
        {
            t_text += LocalText.GetString(2273, sb.ToString());
        }

        GUIDialog.PopupYesNoDialog(
            t_text,
            () =>
            {
                Singleton<NetSender>.Instance.Request_C2GS_ComposeItem(_item.Id, t_matItemIdList, null);
            },
            null);
    }

    /// <summary>
    /// Returns true and shows the max-level prompt when the item is at or above its max reinforce
    /// level, so callers simply return on true.
    /// </summary>
    bool TestItemMaxLevel(pdata.ItemAttr _itemData)
    {
        ItemConfig t_ic = ConfigBase.GetConfig<ItemConfig>(_itemData.LogicID);
        if (_itemData.Level >= t_ic.GetMaxReinforceLevel())
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(2215, UILabel.UIColorType.NothingColor);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Server reply to a reinforce request, handled only while the panel is open. Materials are
    /// cleared, the main slot reloads its data and pops from 0.8 to full scale in 0.4 s.
    /// RefreshReinforcePanel then recomputes from the new item state with an empty material list.
    /// </summary>
    public void EndReinforceItem(proto.GS2C_ReinforceItem _protoObj)
    {
        if (m_reinforcePanelShowState)
        {
            m_prepareList.Clear();
            ReinforceConfirmBtn.gameObject.SetActive(false);
            ReinforceItem.RefreshData();
            ReinforceItem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            System.Collections.Hashtable scaleHash = iTween.Hash(
                "scale", Vector3.one,
                "time", 0.4f,
                 "easetype", (iTween.EaseType)25);
            iTween.ScaleTo(ReinforceItem.gameObject, scaleHash, null, null);

            RefreshReinforcePanel();
        }
    }

    /// <summary>
    /// Shows the upgrade button when the panel's pending skill points cover the next step. A locked
    /// skill is compared with GetStartPoint(0), and an unlocked one with GetStartPoint at its
    /// current level.
    /// </summary>
    void SkillIconSelectedEvent(SkillIcon _selected)
    {
        SkillConfig t_config = ConfigBase.GetConfig<SkillConfig>(_selected.SkillIdForGUI);
        bool visible = false;
        if (_selected.IsLocked())
        {
            if (SkillPanel.GetUpdateSkillData().CurrSkillPoint >= t_config.GetStartPoint(0))
            {
                visible = true;
            }
        }
        else
        {
            if (SkillPanel.GetUpdateSkillData().CurrSkillPoint >= t_config.GetStartPoint(_selected.SkillAttr.Level))
            {
                visible = true;
            }
        }

        UpdateSkillUpdateBtn.gameObject.SetActive(visible);
    }

    void UpdateSkillBtnEvent(GameObject _obj)
    {
        if (_obj == UpdateSkillUpdateBtn.gameObject)
        {
            SkillIcon t_currSelectSkillIcon = SkillPanel.CurrSelectedIcon();
            HeroSkillPanel.UpdateSkillData t_tempSkillLevel = SkillPanel.GetUpdateSkillData();

            // An upgrade needs a selected hero, a selected icon and at least one pending point.
            // IncSkill returns null when the step is refused, and then nothing changes.
            if (SelectedHeroItem != null && t_currSelectSkillIcon != null && t_tempSkillLevel.CurrSkillPoint > 0)
            {
                pdata.SkillLevel t_newSkillLevel = SkillPanel.GetUpdateSkillData().IncSkill(t_currSelectSkillIcon.SkillIdForGUI);

                if (t_newSkillLevel != null)
                {
                    // On success the icon, point label, description and hero entry show the
                    // pending state, and both confirm and reset become available.
                    t_currSelectSkillIcon.InitSkillLevel(t_newSkillLevel);
                    UpdateSkillConfirmBtn.gameObject.SetActive(true);

                    GUIManager.SetText(SkillPanel.HeroSkillPoint, 400, t_tempSkillLevel.CurrSkillPoint);
                    SkillPanel.ShowSkillDesc(t_newSkillLevel.SkillID);
                    SelectedHeroItem.RefreshData(t_tempSkillLevel.SkillList, t_tempSkillLevel.CurrSkillPoint);
                    UpdateSkillResetBtn.gameObject.SetActive(true);
                }
            }
        }
        else if (_obj == UpdateSkillResetBtn.gameObject)
        {
            // Reset reloads the skill page from the hero's saved data, which also hides the three
            // buttons, and redraws the hero entry without the pending preview.
            if (HeroList.SelectedItem != null)
            {
                RefreshHeroSkillPage(((HeroListItem)HeroList.SelectedItem).HeroData, true);
                SelectedHeroItem.RefreshData();
            }
        }
        else if (_obj == UpdateSkillConfirmBtn.gameObject)
        {
            // Before sending, each awake-type skill must pass the medal check if its pending level
            // differs from the hero's saved level or the hero lacks it. One failure aborts the
            // whole request, and unchanged awake skills are skipped.
            pdata.SkillLevel tempSl;
            // 类型7 为觉醒技能
            SkillConfig tempSkillConfig = null;
            foreach (pdata.SkillLevel skl in SkillPanel.GetUpdateSkillData().SkillList)
            {
                tempSl = skl;
                tempSkillConfig = ConfigBase.GetConfig<SkillConfig>(tempSl.SkillID);
                if (tempSkillConfig.SkillType == SkillTypeEnum.AwakeSkill)
                {
                    pdata.SkillLevel originSl = SkillPanel.GetUpdateSkillData().SelectedHero.Skill.
                        Find((pdata.SkillLevel s) => { return s.SkillID == tempSl.SkillID; });
                    if (originSl != null && originSl.Level == tempSl.Level)
                    {
                        continue;
                    }
                    if (SkillPanel.GetUpdateSkillData().CheckAwakeSkillHeroMedal(tempSkillConfig, tempSl.Level, null) == false)
                    {
                        return;
                    }
                }
            }
            // Sends the hero, the remaining points, the full pending skill list and
            // AwakeSkillMedalItemId from the panel's update data.
            Singleton<NetSender>.Instance.RequestUpgradeSkill(SelectedHeroItem.HeroData,
                SkillPanel.GetUpdateSkillData().CurrSkillPoint,
                SkillPanel.GetUpdateSkillData().SkillList,
                SkillPanel.GetUpdateSkillData().AwakeSkillMedalItemId);
        }
    }

    /// <summary>
    /// Server reply to an equipment request, used only for visuals. An exp item flies from
    /// Package.AnimationBackPos to the hero's entry, and a weapon animates between the package list
    /// and the hero's slots.
    /// </summary>
    public void EndUseItem(proto.GS2C_Equipment _protoObj)
    {
        ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_protoObj.ItemLogicId);
        if (t_itemConfig.Type == ItemTypeEnum.Exp)
        {
            HeroListItem t_hero = null;
            // The hero is found by id among the list entries; if it is no longer listed, nothing
            // is shown.
            for (int i = 0; i < HeroList.Count; ++i)
            {
                HeroListItem temp = (HeroListItem)HeroList.GetItem(i);
                if (temp.HeroData.Id.Equals(_protoObj.HeroId))
                {
                    t_hero = temp;
                    break;
                }
            }
            if (t_hero == null)
            {
                return;
            }

            // A temporary slot is created on the overlay panel with its collider off, so it takes
            // no taps, and placed at the screen position recorded in BtnsEvent.
            PackageItemSlot t_item = (PackageItemSlot)GameObject.Instantiate(Globals.Instance.MEffectManager.HeroItemSlotPrefab);
            t_item.collider.enabled = false;

            t_item.transform.parent = Globals.Instance.MGUIManager.MOverlayPanel.transform;
            t_item.transform.localScale = Vector3.one;
            Camera t_cam = Utils.GetComponentInParent<Camera>(t_item.transform);
            t_item.transform.localPosition = GUIManager.ScreenPosToGUIWorldPos(Package.AnimationBackPos, t_cam);

            pdata.ItemAttr t_itemAttr = new pdata.ItemAttr();
            t_itemAttr.LogicID = _protoObj.ItemLogicId;
            t_itemAttr.OverlayNum = _protoObj.Num;
            t_itemAttr.Level = 1;
            t_item.ItemData = t_itemAttr;

            // Widget depths are raised by 50 so the flying icon draws above the window.
            UIWidget[] ws = t_item.GetComponentsInChildren<UIWidget>();
            foreach (UIWidget w in ws)
            {
                w.depth = w.depth + 50;
            }
            Vector3 t_dest = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_hero), t_cam);

            // The icon shrinks to half size and moves to the hero over one second. The per-update
            // callback fades it linearly from alpha 1 to 0 using accumulated deltaTime. t_timer is
            // shared with the label tween and reset to 0 before that tween starts.
            float t_time = 1f;
            float t_timer = 0f;
            iTween.ScaleTo(t_item.gameObject, new Vector3(0.5f, 0.5f, 1f), t_time, null, null);
            iTween.MoveTo(t_item.gameObject, t_dest, t_time,
                () =>
                {
                    t_timer += Time.deltaTime;
                    float t_alpha = t_timer / t_time;
                    t_alpha = Mathf.Lerp(1f, 0f, t_alpha);
                    foreach (UIWidget w in ws)
                    {
                        w.alpha = t_alpha;
                    }
                },
                () =>
                {
                    // On arrival a label shows the exp gained, the exp of one item times the
                    // count, so 100 × 3 shows +Exp300. The label rises 100 units while fading,
                    // then both objects are destroyed, and the sound plays as the label starts.
                    UILabel t_label = (UILabel)GameObject.Instantiate(Globals.Instance.MEffectManager.LabelHeaderPrefab);
                    t_label.transform.parent = Globals.Instance.MGUIManager.MOverlayPanel.transform;
                    t_label.transform.localScale = new Vector3(40f, 40f, 1f);
                    t_label.transform.localPosition = t_dest;
                    t_label.depth = t_label.depth + 50;
                    t_label.color = UILabel.ParseColorType(UILabel.UIColorType.NewColor9H);
                    t_label.text = "+Exp" + t_itemConfig.ExpValue.GetValue(1, 0) * t_itemAttr.OverlayNum;

                    t_timer = 0f;
                    iTween.MoveTo(t_label.gameObject, t_dest + Vector3.up * 100f, t_time,
                        () =>
                        {
                            t_timer += Time.deltaTime;
                            float t_alpha = t_timer / t_time;
                            t_label.alpha = Mathf.Lerp(1f, 0f, t_alpha);
                        },
                        () =>
                        {
                            GameObject.Destroy(t_item.gameObject);
                            GameObject.Destroy(t_label.gameObject);
                        });
                    Globals.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.EatPill);
                });
        }
        else if (t_itemConfig.Type == ItemTypeEnum.Weapon)
        {
            // Equipping animates from the package to the last hero slot that holds an item,
            // scanning from the end. Unloading animates from the first empty slot back to the
            // package, using a new ItemAttr built from the reply's LogicID with count 1, since
            // that slot holds no item data.
            if (_protoObj.EquipOrUnload == true)
            {
                for (int i = m_heroListItemPackageItems.Length - 1; i >= 0; --i)
                {
                    PackageItemSlot slot = m_heroListItemPackageItems[i];
                    if (slot.ItemData != null)
                    {
                        UIPackageList.StartItemMoveAni(slot.ItemData, Package.PackageList, slot);
                        break;
                    }
                }
            }
            else
            {
                foreach (PackageItemSlot slot in m_heroListItemPackageItems)
                {
                    if (slot.ItemData == null)
                    {
                        pdata.ItemAttr tempItem = new pdata.ItemAttr { LogicID = _protoObj.ItemLogicId, OverlayNum = 1 };
                        UIPackageList.StartItemMoveAni(tempItem, slot, Package.PackageList);
                        break;
                    }
                }
            }
        }
    }
}
