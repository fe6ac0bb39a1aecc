/*
 * Drives a smith window where one item is placed in the first embed slot and package items of type
 * 1 are put into the remaining slots to be embedded into it. The main item comes either from an
 * item equipped on the selected hero or from the package. RefreshItemSlotsData then shows the main
 * item's existing skills in the other slots, works out the gold and honor cost, shows or hides the
 * confirm button and moves the flashing prompt. Confirming sends the slot contents to the server,
 * and EndEmbedItem clears everything when the reply arrives. A switch button slides the hero list
 * and the package across each other.
 */
namespace ZALROVIA.GUI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class GUISmith : GUIHero
    {
        public UIPackageList Package;
        public UIButton SwitchBtn;
        public UIButton EmbedConfirmBtn;
        public UILabel EmbedGold;
        public UILabel EmbedHonor;
        public ScrollTextArea EmbedNote;
        public Transform RemoveEmbedPos;
        /// <summary>
        /// Slot 0 holds the item being embedded into. Each later slot holds either one of that
        /// item's existing skills, built without an Id, or a package item with an Id chosen for
        /// embedding.
        /// </summary>
        public PackageItemSlot[] EmbedItemSlots;
        /// <summary>
        /// Set on the first Update so the package prompt flash is turned on once, after Awake has
        /// finished.
        /// </summary>
        private bool m_enableFlashPrompt;
        /// <summary>
        /// True while a SwitchPanel slide is running; further switches are ignored until the hero
        /// list tween finishes.
        /// </summary>
        private bool m_animationState;
        /// <summary>
        /// Items currently sitting in the embed slots, rebuilt by RefreshItemSlotsData and handed
        /// to the package so those items are left out of its prompt flash.
        /// </summary>
        private List<pdata.ItemAttr> m_embedSelectedExceptList = new List<pdata.ItemAttr>();
        /// <summary>
        /// Flashes and pulses the first empty embed slot to show where the next item goes.
        /// </summary>
        private FlashLogic m_embedItemsFlashLocgic = new FlashLogic(0.5f, 0.8f, 1f, 0, true);
        private NPCWindowCameraMove m_npcCameraMove = new NPCWindowCameraMove();
        /// <summary>
        /// Row n holds the cost of embedding n+1 new items; column 0 is gold and column 1 is honor,
        /// as EmbedConfirm compares them.
        /// </summary>
        private int[,] m_embedPrice = new int[2, 2];
        /// <summary>
        /// True while the hero list is the active panel, false while the package is; it decides
        /// where an item removed from a slot animates back to.
        /// </summary>
        private bool m_heroOrPackage = true;
        public UISprite HeroPackageItemFlashBG;
        private FlashLogic m_heroPackageItemsFlashLogic = new FlashLogic(0.5f, 0.5f, 1f, 0, true);
        /// <summary>
        /// Hero whose equipped item was placed in slot 0, or null when the main item came from the
        /// package; sent along with the embed request.
        /// </summary>
        private UIListItem m_mainEquipItemHero;

        public override void Awake()
        {
            base.Awake();
            this.m_npcCameraMove.CameraMove();
            // Items animating back from the package land at the screen position of the first embed
            // slot.
            this.Package.AnimationBackPos = GUIManager.GetUIScreenPos(this.EmbedItemSlots[0]);
            this.Package.SetSelectedChangeEvent(new UIListItem.ItemSelectedChange(this.PackageItemSelectedChange));
            for (int i = 0; i < this.EmbedItemSlots.Length; i++)
            {
                this.EmbedItemSlots[i].EnableSelectedScale = true;
                this.EmbedItemSlots[i].ItemClickEvent = new UIEventListener.VoidDelegate(this.EmbedItemSlotsClickEvent);
                this.EmbedItemSlots[i].ItemData = null;
                this.EmbedItemSlots[i].OnlyOverlayNum = true;
            }
            // Hides the count label on the main item slot.
            this.EmbedItemSlots[0].ItemNumber.transform.localScale = Vector3.zero;
            // Slot 0 is still empty here, so this only clears the cost labels, hides the confirm
            // button and sets the flash on the first empty slot.
            this.RefreshItemSlotsData(true);
            UIEventListener.Get(this.SwitchBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.BtnEvent);
            UIEventListener.Get(this.EmbedConfirmBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.BtnEvent);
            proto.GS2C_NPCClick serverData = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_NPCClick>();
            // The server price text holds up to two entries separated by '|', one per number of
            // new items; a missing entry leaves that row at zero.
            string[] strArray = serverData.Price.Split(new char[] { '|' });
            for (int j = 0; j < 2; j++)
            {
                if (j < strArray.Length)
                {
                    Utils.ParsePriceText(strArray[j], ref this.m_embedPrice[j, 0], ref this.m_embedPrice[j, 1]);
                }
            }
            this.EmbedNote.SetText(LocalText.GetString(uint.Parse("2246")), true);
            this.m_heroPackageItemsFlashLogic.AddFlashWidget(this.HeroPackageItemFlashBG);
            this.m_heroPackageItemsFlashLogic.EnableFlash = true;
            this.HeroList.SelectDefaultOne();
        }

        private void BtnEvent(GameObject _obj)
        {
            if (this.SwitchBtn.gameObject == _obj)
            {
                this.SwitchPanel(!this.m_heroOrPackage);
            }
            else if (this.EmbedConfirmBtn.gameObject == _obj)
            {
                // There is nothing to embed into without a main item.
                if (this.EmbedItemSlots[0].ItemData == null)
                {
                    return;
                }
                // When the first two skill slots hold the same item kind and that item's skill
                // config has Added false, the player is asked to confirm before embedding;
                // otherwise the embed starts at once.
                if (((this.EmbedItemSlots[1].ItemData != null) && (this.EmbedItemSlots[2].ItemData != null)) && (this.EmbedItemSlots[1].ItemData.LogicID == this.EmbedItemSlots[2].ItemData.LogicID))
                {
                    ItemConfig config = ConfigBase.GetConfig<ItemConfig>(this.EmbedItemSlots[1].ItemData.LogicID);
                    SkillConfig config2 = ConfigBase.GetConfig<SkillConfig>(config.Skill);
                    if (!config2.Added)
                    {
                        string message = LocalText.GetString(uint.Parse("2271"), new object[] { config.GetItemNameWithColor(this.EmbedItemSlots[1].ItemData.Level, 0) });
                        GUIDialog.PopupYesNoDialog(message, delegate
                        {
                            this.EmbedConfirm();
                        }, null);
                        return;
                    }
                }
                this.EmbedConfirm();
            }
        }

        private void EmbedConfirm()
        {
            // num counts empty skill slots, num2 counts slots holding a package item with an Id.
            int num = 0;
            int num2 = 0;
            List<string> list = new List<string>();
            // Builds one request entry per skill slot: "-" for an empty slot, the item Id for a
            // package item, and an empty string for an existing skill that has no Id.
            for (int i = 1; i < this.EmbedItemSlots.Length; i++)
            {
                string item = "-";
                if (this.EmbedItemSlots[i].ItemData != null)
                {
                    if (this.EmbedItemSlots[i].ItemData.Id != null)
                    {
                        item = this.EmbedItemSlots[i].ItemData.Id;
                        num2++;
                    }
                    else
                    {
                        item = string.Empty;
                    }
                }
                else
                {
                    num++;
                }
                list.Add(item);
            }
            // Rejects the request when more slots are empty than 2 minus the existing skill count.
            // For example, with one existing skill and both slots cleared, 2 > 1, so the prompt is
            // shown.
            if (num > (2 - this.EmbedItemSlots[0].ItemData.SkillList.Count))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(uint.Parse("2221"), UILabel.UIColorType.NothingColor, 3f);
            }
            else
            {
                // The cost row is picked by the number of new items: one new item reads row 0 and
                // two read row 1, matching the cost RefreshItemSlotsData displays.
                int num3 = this.m_embedPrice[num2 - 1, 0];
                int num4 = this.m_embedPrice[num2 - 1, 1];
                pdata.PlayerEntry clientData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                // Not enough gold opens the pay prompt for the gold cost, and not enough honor
                // shows a text prompt; the embed request is sent only when both are enough.
                if (clientData.Gold < num3)
                {
                    Singleton<GameDataManager>.Instance.PopupPayAskDlg(num3);
                }
                else if (clientData.Honor < num4)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(uint.Parse("2222"), UILabel.UIColorType.NothingColor, 3f);
                }
                else
                {
                    Singleton<NetSender>.Instance.Request_C2GS_EmbedItem(this.EmbedItemSlots[0].ItemData.Id, list, (HeroListItem) this.m_mainEquipItemHero);
                }
            }
        }

        /// <summary>
        /// Handles the server reply to an embed request. It empties every slot and resets the view;
        /// when the reply names a hero, it switches to the hero panel and selects that hero.
        /// </summary>
        public void EndEmbedItem(proto.GS2C_EmbedItem _protoObj)
        {
            foreach (PackageItemSlot slot in this.EmbedItemSlots)
            {
                slot.ItemData = null;
            }
            this.RefreshItemSlotsData(true);
            if (_protoObj.HeroIdSpecified)
            {
                this.SwitchPanel(true);
                for (int i = 0; i < this.HeroList.Count; i++)
                {
                    HeroListItem item = (HeroListItem) this.HeroList.GetItem(i);
                    if (item.HeroData.Id.Equals(_protoObj.HeroId))
                    {
                        this.HeroList.SelectedItem = item;
                        break;
                    }
                }
            }
            // Selects package type tab 4, the same tab EmbedItemSlotsClickEvent selects when slot
            // 0 is emptied.
            this.Package.SetTypeRadioBtnSelected(4);
        }

        /// <summary>
        /// Empties the clicked slot if it holds an item and animates the item away; clicks on empty
        /// slots do nothing.
        /// </summary>
        private void EmbedItemSlotsClickEvent(GameObject _item)
        {
            for (int i = 0; i < this.EmbedItemSlots.Length; i++)
            {
                if (this.EmbedItemSlots[i].gameObject == _item)
                {
                    if (this.EmbedItemSlots[i].ItemData != null)
                    {
                        this.m_embedSelectedExceptList.Remove(this.EmbedItemSlots[i].ItemData);
                        this.Package.ShowItemNameDesc(this.EmbedItemSlots[i]);
                        // An item with no Id is an existing skill and flies to RemoveEmbedPos; a
                        // package item flies back to whichever panel is showing.
                        if (string.IsNullOrEmpty(this.EmbedItemSlots[i].ItemData.Id))
                        {
                            UIPackageList.StartItemMoveAni(this.EmbedItemSlots[i].ItemData, this.EmbedItemSlots[i], this.RemoveEmbedPos);
                        }
                        else if (this.m_heroOrPackage)
                        {
                            UIPackageList.StartItemMoveAni(this.EmbedItemSlots[i].ItemData, this.EmbedItemSlots[i], this.HeroList);
                        }
                        else
                        {
                            UIPackageList.StartItemMoveAni(this.EmbedItemSlots[i].ItemData, this.EmbedItemSlots[i], this.Package.PackageList);
                        }
                        this.EmbedItemSlots[i].ItemData = null;
                        // Recomputes the cost and the confirm button without refilling the skill
                        // slots from the main item, so the other choices are kept.
                        this.RefreshItemSlotsData(false);
                        // Emptying the main slot switches the package back to tab 4.
                        if (i == 0)
                        {
                            this.Package.SetTypeRadioBtnSelected(4);
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Tapping an item on the selected hero makes it the main item and remembers that hero. It
        /// then fills the skill slots from the item's skills and switches to the package on tab 3,
        /// ready to pick items to embed.
        /// </summary>
        protected override void HeroItemPackageItemTappedEvent(PackageItemSlot _item)
        {
            if (_item.ItemData != null)
            {
                this.m_mainEquipItemHero = this.HeroList.SelectedItem;
                this.EmbedItemSlots[0].ItemData = _item.ItemData;
                UIPackageList.StartItemMoveAni(_item.ItemData, _item, this.EmbedItemSlots[0]);
                this.RefreshItemSlotsData(true);
                this.SwitchPanel(false);
                this.Package.SetTypeRadioBtnSelected(3);
            }
        }

        /// <summary>
        /// Empty override, so tapping a hero does nothing in this window.
        /// </summary>
        protected override void HeroItemTappedEvent(HeroListItem _item)
        {
        }

        private void PackageItemSelectedChange(UIListItem _item)
        {
            // Reacts to a selection only while the package prompt flash is enabled.
            if ((_item != null) && (_item.Selected && this.Package.IsEnablePromptFlash()))
            {
                PackageItemSlot slot = null;
                // Items go into the first empty slot, so slot 0 must be filled before any skill
                // slot can be.
                for (int i = 0; i < this.EmbedItemSlots.Length; i++)
                {
                    if (this.EmbedItemSlots[i].ItemData == null)
                    {
                        slot = this.EmbedItemSlots[i];
                        break;
                    }
                }
                if (slot != null)
                {
                    PackageItemSlot slot2 = (PackageItemSlot) _item;
                    pdata.ItemAttr itemData = slot2.ItemData;
                    ItemConfig config = ConfigBase.GetConfig<ItemConfig>(itemData.LogicID);
                    bool flag = false;
                    if (slot == this.EmbedItemSlots[0])
                    {
                        // The main slot accepts only type 0 items that are not ExpItem; the skill
                        // slots accept only type 1.
                        if ((config.Type != ((proto.ItemTypeEnum) 0)) || config.ExpItem)
                        {
                            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(uint.Parse("2219"), UILabel.UIColorType.NothingColor, 3f);
                            return;
                        }
                        flag = true;
                        // A main item taken from the package is not tied to a hero.
                        this.m_mainEquipItemHero = null;
                    }
                    else if (config.Type != ((proto.ItemTypeEnum) 1))
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(uint.Parse("2220"), UILabel.UIColorType.NothingColor, 3f);
                        return;
                    }
                    slot.ItemData = slot2.ItemData;
                    this.Package.ShowItemNameDesc(slot2);
                    UIPackageList.StartItemMoveAni(slot2.ItemData, slot2, slot);
                    // The skill slots are refilled from the main item only when slot 0 was just
                    // filled; otherwise the other slots are kept and only the cost is recomputed.
                    this.RefreshItemSlotsData(flag);
                    if (slot == this.EmbedItemSlots[0])
                    {
                        this.Package.SetTypeRadioBtnSelected(3);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the cost labels, confirm button and flash prompts in line with the slot contents.
        /// With _reset it rebuilds the skill slots from the main item's SkillList; without it, it
        /// keeps them and computes the cost.
        /// </summary>
        private void RefreshItemSlotsData(bool _reset)
        {
            bool active = false;
            if (_reset)
            {
                if (this.EmbedItemSlots[0].ItemData != null)
                {
                    // Skill slot i shows SkillList[i-1], and slots past the end of the list are
                    // cleared. For example, with one skill, slot 1 gets it and slot 2 is emptied.
                    for (int i = 1; i < this.EmbedItemSlots.Length; i++)
                    {
                        int index = i - 1;
                        if (index < this.EmbedItemSlots[0].ItemData.SkillList.Count)
                        {
                            pdata.SkillLevel level = this.EmbedItemSlots[0].ItemData.SkillList[index];
                            pdata.ItemAttr attr = new pdata.ItemAttr {
                                LogicID = level.SkillID,
                                Level = level.Level,
                                OverlayNum = 1
                            };
                            this.EmbedItemSlots[i].ItemData = attr;
                        }
                        else
                        {
                            this.EmbedItemSlots[i].ItemData = null;
                        }
                    }
                }
                // A reset always blanks the cost text and leaves the confirm button hidden.
                this.EmbedHonor.text = string.Empty;
                this.EmbedGold.text = string.Empty;
            }
            else if (this.EmbedItemSlots[0].ItemData != null)
            {
                int num = 0;
                int num2 = 0;
                int index = 0;
                // After the loop, num and num2 hold the row for the total count of slots with an
                // Id. With new items in slots 1 and 2, the second pass reads row 1.
                for (int j = 1; j < this.EmbedItemSlots.Length; j++)
                {
                    if ((this.EmbedItemSlots[j].ItemData != null) && (this.EmbedItemSlots[j].ItemData.Id != null))
                    {
                        num = this.m_embedPrice[index, 0];
                        num2 = this.m_embedPrice[index, 1];
                        index++;
                    }
                }
                // The confirm button is shown only when at least one new item is present.
                active = index != 0;
                if (num > 0)
                {
                    this.EmbedGold.text = num.ToString();
                }
                else
                {
                    this.EmbedGold.text = string.Empty;
                }
                if (num2 > 0)
                {
                    this.EmbedHonor.text = num2.ToString();
                }
                else
                {
                    this.EmbedHonor.text = string.Empty;
                }
            }
            else
            {
                this.EmbedHonor.text = string.Empty;
                this.EmbedGold.text = string.Empty;
            }
            this.EmbedConfirmBtn.gameObject.SetActive(active);
            this.m_embedItemsFlashLocgic.ClearFlashWidget();
            this.m_embedItemsFlashLocgic.EnableFlash = false;
            this.m_embedSelectedExceptList.Clear();
            // Only the first empty slot gets flash widgets and the scale pulse, because
            // EnableFlash turns true after the first one; filled slots go to the except list.
            for (int i = 0; i < this.EmbedItemSlots.Length; i++)
            {
                if (this.EmbedItemSlots[i].ItemData == null)
                {
                    if (!this.m_embedItemsFlashLocgic.EnableFlash)
                    {
                        this.m_embedItemsFlashLocgic.AddFlashWidget(this.EmbedItemSlots[i].GetComponentsInChildren<UIWidget>());
                        this.m_embedItemsFlashLocgic.SetEnableScale(this.EmbedItemSlots[i].transform, 1f, 1.1f, true);
                        this.m_embedItemsFlashLocgic.EnableFlash = true;
                    }
                }
                else
                {
                    this.m_embedSelectedExceptList.Add(this.EmbedItemSlots[i].ItemData);
                }
            }
            // With a main item set, the package flashes its type 1 items; without one, it flashes
            // type 0 items and the stored hero is dropped.
            if (this.EmbedItemSlots[0].ItemData != null)
            {
                this.Package.SetEnablePromptFlash(true, (proto.ItemTypeEnum) 1, this.m_embedSelectedExceptList);
            }
            else
            {
                this.Package.SetEnablePromptFlash(true, 0, this.m_embedSelectedExceptList);
                this.m_mainEquipItemHero = null;
            }
        }

        public override void Close()
        {
            base.Close();
            // Pairs with the CameraMove call in Awake.
            this.m_npcCameraMove.WindowClose();
        }

        /// <summary>
        /// Slides the package and the hero list into each other's places over 0.7 seconds and
        /// relabels the switch button. A request for the panel already shown, or one made during a
        /// slide, is ignored.
        /// </summary>
        private void SwitchPanel(bool _heroOrPackage)
        {
            if (!this.m_animationState)
            {
                if (this.m_heroOrPackage != _heroOrPackage)
                {
                    this.m_animationState = true;
                    this.m_heroOrPackage = _heroOrPackage;
                    float time = 0.7f;
                    if (this.m_heroOrPackage)
                    {
                        iTween.MoveTo(this.Package.gameObject, new Vector3(289f, -258f, 0f), time, (iTween.EventDelegate) null, (iTween.EventDelegate) null);
                        // Only the hero list tween clears m_animationState; both tweens use the
                        // same duration.
                        iTween.MoveTo(base.HeroList.gameObject, new Vector3(-216f, -320f, 0f), time, (iTween.EventDelegate) null, delegate {
                            this.m_animationState = false;
                        });
                    }
                    else
                    {
                        iTween.MoveTo(this.Package.gameObject, new Vector3(-286f, -258f, 0f), time, (iTween.EventDelegate) null, (iTween.EventDelegate) null);
                        iTween.MoveTo(base.HeroList.gameObject, new Vector3(200f, -320f, 0f), time, (iTween.EventDelegate) null, delegate {
                            this.m_animationState = false;
                        });
                    }
                    GUIManager.SetText(this.SwitchBtn, this.m_heroOrPackage ? 0x8c4 : 0x8a4);
                }
            }
        }

        public override void Update()
        {
            base.Update();
            this.m_embedItemsFlashLocgic.Update();
            this.m_heroPackageItemsFlashLogic.Update();
            // Runs once, on the first frame, turning on the package prompt flash with type 0 and
            // no except list.
            if (!this.m_enableFlashPrompt)
            {
                this.m_enableFlashPrompt = true;
                this.Package.SetEnablePromptFlash(true, 0, null);
            }
        }
    }
}
