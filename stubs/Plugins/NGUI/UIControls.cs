// Stands in for NGUI 2.x (Tasharen Entertainment) as the project changed it: button, checkbox, input, slider, scroll bar, grid, draggable panel.
using System.Collections.Generic;
using UnityEngine;

// A button is built over its background sprite (the tween target that the project's buttons look up).
[RequireComponent(typeof(UISprite))]
public class UIButton : MonoBehaviour
{
    // A disabled button takes no taps (NGUI turns its collider off); UIEventListener asks here.
    public bool isEnabled { get; set; } = true;

    // The project's addition: moves the button to a new resting place.
    public void ResetPos(Vector3 pos) { transform.localPosition = pos; }
}

public class UICheckbox : MonoBehaviour
{
    public bool isChecked { get; set; }

    void OnClick() { if (enabled) isChecked = !isChecked; }
}

public class UIInput : MonoBehaviour
{
    public string text { get; set; } = "";
    public string defaultText { get; set; } = "";
    public int maxChars;
}

public class UISlider : MonoBehaviour
{
    public delegate void OnValueChange(float val);

    // A slider's foreground is its filled sprite.
    public UISprite foreground;
    public OnValueChange onValueChange;
    float mValue = 1f;

    public float sliderValue
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue) return;
            mValue = v;
            if (onValueChange != null) onValueChange(v);
        }
    }
}

public class UIScrollBar : MonoBehaviour
{
    public UISprite background;
    public UISprite foreground;
    public float scrollValue { get; set; }
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal }

    public Arrangement arrangement = Arrangement.Horizontal;
    // the scenes' grids hold five a line (GUIFightHero counts its rows so); 0 would be one unbroken line
    public int maxPerLine = 5;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;
    public bool sorted;
    bool mStarted;

    void Start() { mStarted = true; Reposition(); }

    void Update()
    {
        if (repositionNow) { repositionNow = false; Reposition(); }
    }

    // Lays the (active) children out in cells, line by line, as NGUI 2.x does.
    public void Reposition()
    {
        if (!mStarted) { repositionNow = true; return; }
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        if (sorted) list.Sort((a, b) => string.Compare(a.name, b.name));
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    // Properties, so a placeholder panel gets no bars (a panel may have none).
    public UIScrollBar horizontalScrollBar { get; set; }
    public UIScrollBar verticalScrollBar { get; set; }
    public OnDragFinished onDragFinished;
    Vector3 mMoved;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    // Moves the contents, keeping the clipped view where it was on screen.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        mMoved += relative;
        UIPanel p = panel;
        if (p == null) return;
        Vector4 cr = p.clipRange;
        cr.x -= relative.x;
        cr.y -= relative.y;
        p.clipRange = cr;
    }

    // Back to the start of the contents.
    public void ResetPosition() { MoveRelative(-mMoved); }
}

public class UIDragPanelContents : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;
}
