// Stands in for NGUI 2.x (Tasharen Entertainment) as the project changed it: UIEventListener and NGUITools.
using System;
using UnityEngine;

// Turns the messages a touch sends to the object (OnClick, OnPress, ...) into delegate calls.
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    // Every tap on a listened object is also handed here; the game sets it for its newbie guide.
    public static VoidDelegate onAnyClick;
    // ... and every press going down on one, for the same guide.
    public static VoidDelegate onAnyPress;

    // A disabled button's object gets no touch.
    bool Live()
    {
        UIButton b = GetComponent<UIButton>();
        return b == null || b.isEnabled;
    }

    void OnClick()
    {
        if (!Live()) return;
        if (onAnyClick != null) onAnyClick(gameObject);
        if (onClick != null) onClick(gameObject);
    }
    void OnDoubleClick() { if (onDoubleClick != null && Live()) onDoubleClick(gameObject); }
    void OnHover(bool isOver) { if (onHover != null && Live()) onHover(gameObject, isOver); }
    void OnPress(bool isPressed)
    {
        if (!Live()) return;
        if (isPressed && onAnyPress != null) onAnyPress(gameObject);
        if (onPress != null) onPress(gameObject, isPressed);
    }
    void OnDrag(Vector2 delta) { if (onDrag != null && Live()) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public static class NGUITools
{
    // The project's localisation hook for labels whose prefab names a text code; no prefab here names one.
    public static void SetLocalTextDelegate(Func<int, string> localText) { }
}
