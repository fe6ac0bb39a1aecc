/*
 * Wraps one list entry. It holds arbitrary Data, passes clicks and hovers from the NGUI listener
 * to ItemClickEvent and ItemHoverEvent, and shows selection. Selection either toggles SelectSprite
 * or swaps BgSprite's sprite name, and can also scale the item. Awake records the normal
 * background sprite, which is restored on deselect and on hover end. The Selected setter fires the
 * change callback only when the value actually changes.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class UIListItem : MonoBehaviour
{
	public UISprite BgSprite;

	[HideInInspector]
	public bool EnableSelectedScale = false;    // 是否可缩
	[HideInInspector]
	public Vector3 SelectedScale = new Vector3(1.1f, 1.1f, 1.1f);
	[HideInInspector]
	public Vector3 SelectedScaleOrg = Vector3.one;

	public string HoverSpriteName = "Selected_Frame_Big";
	public string ClickSpriteName = "Selected_Frame_Big";

	public object Data
	{
		get;
		set;
	}

    public UIEventListener.VoidDelegate ItemClickEvent          // 按下
    {
        get;
        set;
    }

    public UIEventListener.BoolDelegate ItemHoverEvent          // 划过
    {
        get;
        set;
    }

	public delegate void ItemSelectedChange(UIListItem _item);      // 按钮选中

	private string m_normalSpriteName;			// 正常
    private bool m_selectedState;               // 选中
	private ItemSelectedChange m_selectedChangeEvent = null;

	/// <summary>
	/// Holds one callback, and each call replaces the previous one.
	/// </summary>
	public void SetSelectedChangeEvent(ItemSelectedChange _event)
	{
		m_selectedChangeEvent = _event;
	}

    // 切换选中效果
	public virtual bool Selected
	{
        get
        {
            return m_selectedState;
        }
		set
		{
            // Setting the current value again does nothing: no sprite swap, no callback and no
            // scaling.
            if (m_selectedState != value)
            {
                m_selectedState = value;
                // 切换背景
                if (SelectSprite != null)
                {
                    SelectSprite.gameObject.SetActive(m_selectedState);
                }
                else if (!string.IsNullOrEmpty(ClickSpriteName))
                {
                    // Deselecting restores the sprite name that Awake recorded.
                    BgSprite.spriteName = (m_selectedState ? ClickSpriteName : m_normalSpriteName);
                }
					
                if (m_selectedChangeEvent != null)
                {
				    // The callback runs after the visual swap and before scaling.
				    m_selectedChangeEvent(this);
                }

			    if (EnableSelectedScale)
			    {
				    transform.localScale = value ? SelectedScale : SelectedScaleOrg;
			    }
            }
		}
	}

	public UISprite SelectSprite;			// 按钮选中效

	private bool m_awaked = false;
	public virtual void Awake()
	{
		// Awake is public, so a repeated call returns early and the listeners are not assigned
		// twice.
		if (m_awaked)
			return;

		m_awaked = true;

		if (SelectSprite != null)
		{
			SelectSprite.gameObject.SetActive(false);
		}

        // These assignments replace any onClick or onHover already set on this object's listener.
        UIEventListener.Get(gameObject).onClick = (go) =>
        {
            if (ItemClickEvent != null) ItemClickEvent(gameObject);
        };

        UIEventListener.Get(gameObject).onHover = (go, state) =>
        {
            if (ItemHoverEvent != null) ItemHoverEvent(gameObject, state);

            if (SelectSprite != null)
            {
                // Hover toggles the highlight only while unselected, so ending a hover never hides
                // a selected item's highlight.
                if (!Selected)
                {
                    SelectSprite.gameObject.SetActive(state);
                }
            }
            else if (!string.IsNullOrEmpty(HoverSpriteName))
            {
                if (state)
                {
                    BgSprite.spriteName = HoverSpriteName;
                }
                else
                {
                    // Ending a hover restores the click sprite when the item is selected, and the
                    // normal sprite otherwise.
                    BgSprite.spriteName = Selected ? ClickSpriteName : m_normalSpriteName;
                }
            }
        };

		m_normalSpriteName = BgSprite.spriteName;
    }
}
