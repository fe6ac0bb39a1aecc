/*
 * Popup showing one item's details. ScaleAnimation grows it from the tapped slot's position and
 * shrinks it back there when the background is clicked. ShowItemInfo creates the window and calls
 * StartScale, which copies the slot's item, fills the name and description, and stores the start
 * position.
 */
using UnityEngine;

public class GUIItemInfo : GUIWindow
{
    public UISprite BigBg;
    public UIPanel MainUIPanel;

    public PackageItemSlot ItemSlot;
    public UILabel ItemName;
    public ScrollTextArea ItemDesc;
    public UIGrid[] ItemList;
    public GameObject MainInfo;

    Vector3 m_origPos = Vector3.zero;
    public override void Awake()
    {
        base.Awake();

        // The click reverses the animation toward m_origPos, so StartScale must have run first to
        // set it.
        UIEventListener.Get(BigBg.gameObject).onClick = (_obj) =>
        {
            ScaleAnimation(false, MainInfo, MainUIPanel, m_origPos, true, ItemDesc);
        };

        ItemSlot.OnlyOverlayNum = true;
    }

    public override void Start()
    {
        base.Start();
        // Turns off popup info on this window's own slot.
        ItemSlot.SetEnablePopupInfo(false);
    }

    void StartScale(PackageItemSlot _slot)
    {
        ItemConfig itemCfg = ConfigBase.GetConfig<ItemConfig>(_slot.ItemData.LogicID);
        ItemSlot.ItemData = _slot.ItemData;
        ItemName.text = itemCfg.GetItemNameWithColor(
            _slot.ItemData.Level, _slot.ItemData.Stage);

        // The description is built from the item data, the source slot's price text and the list
        // grids.
        ItemDesc.SetText(itemCfg.GetItemDesc(_slot.ItemData, _slot.GetPriceText(), ItemDesc.Text, ItemList));
        m_origPos = ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(_slot));
        ScaleAnimation(true, MainInfo, MainUIPanel, m_origPos, false, ItemDesc);
    }

    public static void ShowItemInfo(PackageItemSlot _slot)
    {
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIItemInfo>((_gui) =>
        {
            _gui.StartScale(_slot);
        });
    }
}
