/*
 * Builds a browsable list of items for an NPC gather window from that NPC's config, and shows the
 * selected item's name and description. Awake fills and arranges the list, then registers
 * ItemSelectedChanged and selects a default entry, so the text fields are filled as soon as the
 * window opens.
 */
using UnityEngine;
using pdata;

public class GUIGather : GUINPCForm
{
    public UIScrollList ShowList;
    public UILabel ItemNameText;
    public ScrollTextArea ItemDescText;
    public UIGrid[] TextInfoItemParents;

   

    public override void Awake()
    {
        base.Awake();

        NPCConfig npcConfig = ConfigBase.GetConfig<NPCConfig>(m_npcCameraMove.NPC.NPCId);
        // Param is split on commas and each piece is parsed as an item logic ID, so "101,102"
        // yields two slots. An empty or non-numeric piece makes int.Parse throw.
        string[] Logicdata = npcConfig.Param.Split(',');
        foreach (string ID in Logicdata)
        {
            ItemAttr item = new ItemAttr();
            item.LogicID = int.Parse(ID);
            item.OverlayNum = 1;
            PackageItemSlot itemSlot = (PackageItemSlot)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
            itemSlot.ItemData = item;
            
            ShowList.AddItem(itemSlot);
        }

        ShowList.ArrageItems();
        ShowList.SetSelectChangeEvent(new UIScrollList.ItemSelectedChanged(ItemSelectedChanged), true);
        ShowList.SelectDefaultOne();
    }

    void ItemSelectedChanged(UIListItem _item)
    {
        
        PackageItemSlot item = (PackageItemSlot)_item;
        ItemConfig itemCfg = ConfigBase.GetConfig<ItemConfig>(item.ItemData.LogicID);
        // The name colour uses a fixed level 1 and stage 0 rather than values from the slot's item
        // data.
        ItemNameText.text = itemCfg.GetItemNameWithColor(1, 0);
        ItemDescText.SetText(itemCfg.GetItemDesc(item.ItemData, null, ItemDescText.Text, TextInfoItemParents));
    }

}
