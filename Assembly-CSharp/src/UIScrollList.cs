/*
 * A Unity list control that keeps an ordered list of UIListItem objects under a UIGrid inside a
 * draggable, clipped panel. Awake finds the draggable panel and grid, records the panel's starting
 * clip range and hooks drag-finish to the scroll callback; AddItem and ArrageItems call it
 * themselves if Unity has not yet done so. Callers add items, then call ArrageItems, which sizes
 * the content against the stored clip range to turn dragging on or off, asks the grid to
 * reposition and can start a slide-in coroutine. Item clicks go through ListItemClickEvent into
 * the SelectedItem setter and the registered callback. Cleared items can be parked under an
 * inactive holder and taken back with GetCacheListItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
    public delegate void ItemSelectedChanged(UIListItem _item);
    public delegate void ScrollEvent(float _position);

    public UIPanel m_mainPanel;

    private UIListItem m_selectedItem;
    /// <summary>
    /// Flash effect used by FlashListItem. It is advanced each frame from this component's Update.
    /// </summary>
    private FlashLogic m_listItemFlash = new FlashLogic(0.2f, 0, 1, 2, true);

    private ItemSelectedChanged m_itemSelectedChangedEvent;
    private ScrollEvent m_scrollEvent;

    //是否初始化的标志
    private bool m_awaked = false;
    private UIDraggablePanel m_draggablePanel;
    private UIGrid m_grid;
    /// <summary>
    /// Clip range captured once in Awake. ArrageItems compares content width against z and content
    /// height against w.
    /// </summary>
    private Vector4 m_formerClipRange;

    private List<UIListItem> m_items = new List<UIListItem>();

    private bool m_cacheListItem = false;
    private GameObject m_cacheListItemParent;
    /// <summary>
    /// When true, clicking the item that is already selected does not re-fire the selection
    /// callback. When false, every click reselects and fires.
    /// </summary>
    private bool m_justChangeEvt = true;

    public UIListItem SelectedItem
    {
        get { return m_selectedItem; }
        // Deselects the previous item before selecting the new one. Assigning the current item
        // does nothing, and assigning null only clears the highlight.
        set
        {
            if (m_selectedItem != value)
            {
                if (m_selectedItem != null)
                {
                    m_selectedItem.Selected = false;
                }
                m_selectedItem = value;
                if (m_selectedItem != null)
                {
                    m_selectedItem.Selected = true;
                }
            }
        }
    }

    void Awake()
    {
        // The guard makes setup run only once, even when AddItem or ArrageItems call Awake before
        // Unity does, so the clip range is captured only once.
        if (!m_awaked)
        {
            m_awaked = true;
            m_draggablePanel = m_mainPanel.GetComponent<UIDraggablePanel>();
            // Takes the first UIGrid, inactive ones included. It throws if the panel has no grid
            // child.
            m_grid = m_mainPanel.GetComponentsInChildren<UIGrid>(true)[0];
            m_formerClipRange = m_mainPanel.clipRange;

            Vector3 t_pos = m_grid.transform.localPosition;
            t_pos.z = -1.0f;
            m_grid.transform.localPosition = t_pos;

            // After each drag ends, reports ScrollPosition to the scroll callback if one is set.
            m_draggablePanel.onDragFinished = () =>
            {
                if (m_scrollEvent != null)
                {
                    m_scrollEvent(ScrollPosition);
                }
            };
        }
    }

    public bool CacheListItem
    {
        get
        {
            return m_cacheListItem;
        }

        set
        {
            // Acts only on a change. Enabling creates a fresh inactive child holder named after
            // this object. Disabling destroys that holder together with any items parked under it.
            if (m_cacheListItem != value)
            {
                m_cacheListItem = value;
                if (m_cacheListItem)
                {
                    m_cacheListItemParent = new GameObject(name + "_cache");
                    m_cacheListItemParent.transform.parent = transform;
                    m_cacheListItemParent.SetActive(false);
                }
                else
                {
                    Destroy(m_cacheListItemParent);
                    m_cacheListItemParent = null;
                }
            }
        }
    }

    /// <summary>
    /// The holder is inactive, so the search has to include inactive children. The first cached
    /// item is detached to the scene root, and the caller must reparent it, for example through
    /// AddItem. Returns null when caching is off or nothing is cached.
    /// </summary>
    public UIListItem GetCacheListItem()
    {
        if (m_cacheListItemParent != null)
        {
            UIListItem [] comps = m_cacheListItemParent.GetComponentsInChildren<UIListItem>(true);
            if (comps != null && comps.Length > 0)
            {
                comps[0].transform.parent = null;
                return comps[0];
            }
        }
        return null;
    }

    // True while ArrageItems(true) slides the items in.
    public bool IsTweening { get; private set; }

    /// <summary>
    /// Reflects the decision last made by ArrageItems.
    /// </summary>
    public bool IsScrollable()
    {
        return m_draggablePanel.enabled;
    }

    /// <summary>
    /// Moves the content relative to where it is now, along x for horizontal grids and along y
    /// otherwise.
    /// </summary>
    public void ScrollPanelPos(float _offset)
    {
        Vector3 t_pos = Vector3.zero;
        if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            t_pos.x = _offset;
        }
        else
        {
            t_pos.y = _offset;
        }
        m_draggablePanel.MoveRelative(t_pos);
    }

    /// <summary>
    /// Out-of-range indexes are ignored. For example, index 3 with cellWidth 100 moves the content
    /// by -300 on x, and index 3 with cellHeight 50 moves it by +150 on y. The move is relative, so
    /// it lands on the item only from the reset position.
    /// </summary>
    public void ScrollPanelItem(int _idx)
    {
        if (_idx >= 0 && _idx < Count)
        {
            float t_cellDist;
            if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
            {
                t_cellDist = -m_grid.cellWidth;
            }
            else
            {
                t_cellDist = m_grid.cellHeight;
            }
            ScrollPanelPos(_idx * t_cellDist);
        }
    }

    /// <summary>
    /// Simulates a click on the first item, so selection and the callback follow
    /// ListItemClickEvent's rules, including m_justChangeEvt.
    /// </summary>
    public bool SelectDefaultOne()
    {
        if (Count > 0)
        {
            UIListItem t_item = GetItem(0);
            t_item.ItemClickEvent(t_item.gameObject);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike a click, this fires the callback regardless of m_justChangeEvt. An invalid index does
    /// nothing.
    /// </summary>
    public void SetSelectedItemByIdx(int _idx, bool _fireEvt = true, bool _scrollSelected = false)
    {
        UIListItem t_item = GetItem(_idx);
        if (t_item != null)
        {
            SelectedItem = t_item;
            if (_scrollSelected)
            {
                ScrollPanelItem(_idx);
            }
            if (_fireEvt && m_itemSelectedChangedEvent != null)
            {
                m_itemSelectedChangedEvent(t_item);
            }
        }
    }

    /// <summary>
    /// The vertical scroll bar wins when both exist. Returns 0 when there is no scroll bar.
    /// </summary>
    public float ScrollPosition
    {
        get
        {
            float t_position = 0.0f;
            if (m_draggablePanel.verticalScrollBar != null)
            {
                t_position = m_draggablePanel.verticalScrollBar.scrollValue;
            }
            else if (m_draggablePanel.horizontalScrollBar != null)
            {
                t_position = m_draggablePanel.horizontalScrollBar.scrollValue;
            }
            return t_position;
        }
    }

    public void ResetScrollPos()
    {
        m_draggablePanel.ResetPosition();
    }

    public void FlashListItem(int _idx)
    {
        // The reset comes first so that ScrollPanelItem's relative offset is measured from the
        // start position.
        ResetScrollPos();
        if (_idx >= 0 && _idx < Count)
        {
            if (IsScrollable())
            {
                ScrollPanelItem(_idx);
            }
            UIListItem t_item = GetItem(_idx);
            t_item.BgSprite.gameObject.SetActive(true);
            t_item.BgSprite.alpha = 0.4f;
            // Clearing first means only one item flashes at a time.
            m_listItemFlash.ClearFlashWidget();
            m_listItemFlash.AddFlashWidget(t_item.BgSprite);
            m_listItemFlash.EnableFlash = true;

        }
        else
        {
            // An out-of-range index stops the flash.
            m_listItemFlash.ClearFlashWidget();
            m_listItemFlash.EnableFlash = false;
        }
    }

    public void ReFlashListItem()
    {
        // Resumes flashing on the widgets already registered, without changing them.
        m_listItemFlash.EnableFlash = true;
    }

    public void AddItem(UIListItem _item, int _insertIdx = -1)
    {
        if (!m_awaked)
        {
            Awake();
        }

        // For an insert, every item is detached here and reattached later in list order, so the
        // grid's child order matches m_items.
        if (_insertIdx >= 0)
        {
            foreach (UIListItem item in m_items)
            {
                item.transform.parent = null; 
            }
        }

        // Each BoxCollider gets a UIDragPanelContents pointing at this panel, so dragging on an
        // item scrolls the list.
        BoxCollider[] comps = _item.GetComponentsInChildren<BoxCollider>(true);
        foreach (BoxCollider collider in comps)
        {
            UIDragPanelContents t_contents = collider.gameObject.GetComponent<UIDragPanelContents>();
            if (t_contents == null)
            {
                t_contents = collider.gameObject.AddComponent<UIDragPanelContents>();
            }
            t_contents.draggablePanel = m_draggablePanel;
        }

        _item.ItemClickEvent = ListItemClickEvent;
        _item.ItemHoverEvent = ListItemHoverEvent;
        _item.transform.parent = m_grid.transform;
        // Position and scale are reset after reparenting so the item fits the grid's space.
        _item.transform.localPosition = Vector3.zero;
        _item.transform.localScale = Vector3.one;
        if (_insertIdx >= 0)
        {
            // An index past the end is clamped to an append. A negative index always appends.
            if (_insertIdx > m_items.Count)
            {
                _insertIdx = m_items.Count;
            }
            m_items.Insert(_insertIdx, _item);

            foreach (UIListItem item in m_items)
            {
                item.transform.parent = m_grid.transform;
            }
        }
        else
        {
            m_items.Add(_item);
        }
    }

    public int Count
    {
        get
        {
            return m_items.Count;
        }
    }

    public int GetItemIdx(UIListItem _item)
    {
        return m_items.IndexOf(_item);
    }

    /// <summary>
    /// Linear search. Returns null for objects not in the list.
    /// </summary>
    private UIListItem SearchListItemByObj(GameObject _go)
    {
        foreach (UIListItem item in m_items)
        {
            if (item.gameObject == _go) { return item; }
        }
        return null;
    }

    private void ListItemClickEvent(GameObject _itemObj)
    {
        // Fires when nothing is selected, when a different item is clicked, or on every click when
        // m_justChangeEvt is false.
        if (SelectedItem == null || SelectedItem.gameObject != _itemObj || !m_justChangeEvt)
        {
            SelectedItem = SearchListItemByObj(_itemObj);
            if (m_itemSelectedChangedEvent != null)
            {
                m_itemSelectedChangedEvent(SelectedItem);
            }
        }
    }

    private void ListItemHoverEvent(GameObject _itemObj, bool _state)
    {

    }

    /// <summary>
    /// Converts the item count into grid cells. Example: 7 items, maxPerLine 4, horizontal gives 2
    /// lines, so a 4×2 cell area; with cellWidth 100 at scale 1 the width is 400. An empty list
    /// gives 0 so dragging is off. Without maxPerLine, all items form one row or one column.
    /// </summary>
    public void ArrageItems(bool _animation = false, bool _bgAlphaSplit = false)
    {
        if (!m_awaked)
        {
            Awake();
        }

        int t_maxCellWidth = 1;
        int t_maxCellHeight = 1;
        //！！这里假设都有UIGrid的maxPerLine
        if (m_grid.maxPerLine > 0)
        {
            int t_lineCount = m_items.Count / m_grid.maxPerLine;
            if (m_items.Count % m_grid.maxPerLine != 0)
            {
                t_lineCount++;
            }
            if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
            {
                t_maxCellWidth = Math.Min(m_grid.maxPerLine, m_items.Count);
                t_maxCellHeight = t_lineCount;
            }
            else
            {
                t_maxCellWidth = t_lineCount;
                t_maxCellHeight = Math.Min(m_grid.maxPerLine, m_items.Count);
            }
        }
        else if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            t_maxCellWidth = m_items.Count;
        }
        else
        {
            t_maxCellHeight = m_items.Count;
        }

        float t_width = m_grid.cellWidth * t_maxCellWidth * m_grid.transform.localScale.x;
        float t_height = m_grid.cellHeight * t_maxCellHeight * m_grid.transform.localScale.y;
        // Dragging is enabled only when the content exceeds the captured clip width or height.
        if (t_width > m_formerClipRange.z || t_height > m_formerClipRange.w)
        {
            m_draggablePanel.enabled = true;
        }
        else
        {
            m_draggablePanel.enabled = false;
        }

        m_grid.sorted = false;
        // Asks the grid to lay out its children again in their transform order.
        m_grid.repositionNow = true;

        // Every arrange clears the selection.
        SelectedItem = null;

        if (_animation)
        {
            StartCoroutine(ListItemAnimation());
        }

        if (_bgAlphaSplit)
        {
            // Alternating backgrounds: even indexes show the background sprite and odd indexes
            // hide it.
            for (int i = 0; i < Count; i++)
            {
                UIListItem t_item = GetItem(i);
                if (t_item.BgSprite != null)
                {
                    t_item.BgSprite.gameObject.SetActive((i & 1) == 0);
                }
            }
        }
    }

    public void Update()
    {
        m_listItemFlash.Update();
    }

    /// <summary>
    /// Slides active items in from one side while fading them up, over about 0.6 seconds.
    /// </summary>
    private IEnumerator ListItemAnimation()
    {
        if (m_items.Count == 0) {
            yield break;
        }

        // Positions are read one frame later, so the end points are the item slots as they stand
        // after that frame.
        yield return null;

        List<UIListItem> t_itemList = new List<UIListItem>();
        List<UIWidget[]> t_itemWidgetList = new List<UIWidget[]>();
        foreach (UIListItem item in m_items)
        {
            if (item.gameObject.activeSelf)
            {
                t_itemWidgetList.Add(item.GetComponentsInChildren<UIWidget>());
                t_itemList.Add(item);
            }
        }
        if (t_itemList.Count == 0) yield break;

        // The slide distance comes from the first active item's size. Horizontal layouts slide
        // along y and vertical ones along x.
        Vector3 t_size = GUIManager.GetSize(t_itemList[0]);
        Vector3 t_pos = Vector3.zero;
        float t_dist;
        if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            t_pos.y = 1;
            t_dist = t_size.y;
        }
        else
        {
            t_pos.x = 1;
            t_dist = t_size.x;
        }
        // Item i starts dist + i*step away. Example: 4 items of height 80 give step 20 and start
        // offsets of 80, 100, 120 and 140. All items share one duration, so farther items move
        // faster.
        float t_step = t_dist / t_itemList.Count;

        List<Vector3> t_startList = new List<Vector3>();
        List<Vector3> t_endList = new List<Vector3>();
        for(int i=0; i<t_itemList.Count; i++)
        {
            float t_num = i * t_step + t_dist;
            t_startList.Add(t_itemList[i].transform.localPosition - t_pos * t_num);
            t_endList.Add(t_itemList[i].transform.localPosition);
        }

        float t_alphaDist = t_dist * 0.5f;
        float t_animationTime = 0.6f;
        float t_timer = 0.0f;

        IsTweening = true;
        while (t_timer < t_animationTime)
        {
            float t_delta = t_timer / t_animationTime;
            // The progress fraction is capped at 1.
            if (t_delta > 1) t_delta = 1;

            for (int i = 0; i < t_itemList.Count; i++)
            {
                Vector3 t_v = new Vector3(iTween.easeOutCirc(t_startList[i].x, t_endList[i].x, t_delta),
                                          iTween.easeOutCirc(t_startList[i].y, t_endList[i].y, t_delta),
                                          iTween.easeOutCirc(t_startList[i].z, t_endList[i].z, t_delta));
                t_itemList[i].transform.localPosition = t_v;

                float t_tmpDist;
                if (m_grid.arrangement == UIGrid.Arrangement.Horizontal)
                {
                    t_tmpDist = Mathf.Abs(t_v.y - t_endList[i].y);
                }
                else
                {
                    t_tmpDist = Mathf.Abs(t_v.x - t_endList[i].x);
                }
                // Alpha depends on the item's remaining offset from its slot on the slide axis.
                // With t_dist 100, alpha is 1 at 0, 0.5 at 25 and 0 from 50
                // outward.
                float t_alpha = Mathf.Max(0.0f, (t_alphaDist - t_tmpDist) / t_alphaDist);
                foreach (UIWidget w in t_itemWidgetList[i])
                {
                    w.alpha = t_alpha;
                }
            }

            // Timing is frame-based, so the number of animation steps depends on the frame rate.
            t_timer += Time.deltaTime;
            yield return null;
        }
        IsTweening = false;
    }

    /// <summary>
    /// With destroy false the game objects stay where they are, only deselected and unhooked. With
    /// caching on they move under the inactive holder; otherwise they are destroyed. The list is
    /// emptied in every case.
    /// </summary>
    public void ClearList(bool _destroy=true)
    {
        SelectedItem = null;
        foreach (UIListItem item in m_items)
        {
            item.ItemHoverEvent = null;
            item.ItemClickEvent = null;
            if (_destroy)
            {
                if (CacheListItem)
                {
                    item.transform.parent = m_cacheListItemParent.transform;
                }
                else
                {
                    item.transform.parent = null;
                    Destroy(item.gameObject);
                }
            }
            else
            {
                item.Selected = false;
            }
        }
        m_items.Clear();
    }

    public void SetSelectChangeEvent(ItemSelectedChanged _evt, bool _justChangeEvt = true)
    {
        m_itemSelectedChangedEvent = _evt;
        // Replaces any earlier callback, since only one is held.
        m_justChangeEvt = _justChangeEvt;
    }

    public void SetScrollingEvent(ScrollEvent _evt)
    {
        m_scrollEvent = _evt;
    }

    /// <summary>
    /// Returns null rather than throwing for a bad index.
    /// </summary>
    public UIListItem GetItem(int _idx)
    {
        if (_idx >= 0 && _idx < m_items.Count)
        {
            return m_items[_idx];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Destroys the item's game object and drops it from the list. The layout is not refreshed
    /// here; ArrageItems repositions the grid.
    /// </summary>
    public bool RemoveItem(int _idx)
    {
        if (_idx >= 0 && _idx < m_items.Count)
        {
            Destroy(m_items[_idx].gameObject);
            m_items.RemoveAt(_idx);
            return true;
        }
        return false;
    }

    public bool RemoveItem(UIListItem _item)
    {
        // Items not in the list are neither destroyed nor removed, and false is returned.
        if (_item != null && m_items.Contains(_item))
        {
            Destroy(_item.gameObject);
            m_items.Remove(_item);
            return true;
        }
        return false;
    }
}
