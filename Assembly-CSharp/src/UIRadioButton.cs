/*
 * Makes a button act as one of a radio set. Its peers are the siblings under the same parent with
 * the same RadioButtonGroup, and selecting one deselects the others. Selection also swaps the
 * background sprite and enlarges the label. InitRadio does its setup once, lazily, from Awake, the
 * Background getter or the Selected setter.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIRadioButton : UIButton {

	public string CheckSpriteName;
	public string UncheckSpriteName;
    public int RadioButtonGroup;

    private List<UIRadioButton> m_groupBtns = new List<UIRadioButton>();

	public UISprite Background
	{
        get 
        {
            InitRadio();
            return m_bg; 
        }
        
	}

	UISprite m_bg;

    public void SetClickSelectedChangeEvent(ClickSelectedChangeEvent _event)
    {
        m_stateChangeEvent = _event;
    }
    ClickSelectedChangeEvent m_stateChangeEvent;
    public delegate void ClickSelectedChangeEvent(UIRadioButton _btn);

	bool m_selected = false;
    public bool Selected
	{
		get
		{
			return m_selected;
		}
		set
		{
			// Acts only on a real change, so a peer set to false does not loop back. Setting
			// Selected from code never raises the click event.
			if(m_selected != value)
			{
				m_selected = value;
				InitRadio();
				if(m_selected)
				{
                    // 别的按钮取消选择
                    foreach (UIRadioButton btn in m_groupBtns)
                    {
                        btn.Selected = false;
                    }
				}
				if(!string.IsNullOrEmpty(CheckSpriteName))
				{
					Background.spriteName  = m_selected ? CheckSpriteName : UncheckSpriteName;
				}
                if (m_text != null)
                {
                    // Selected text is scaled to 120% of its recorded default.
                    m_text.transform.localScale = m_selected ? m_textDefaultScale * 120 / 100 : m_textDefaultScale;
                }
			}
		}
	}

    UILabel m_text;
    Vector3 m_textDefaultScale = Vector3.one;

    object m_data;
    public object Data
    {
        get { return m_data; }
        set { m_data = value; }
    }

    void InitRadio()
	{
		if(m_bg == null)
		{
			// The first UISprite child, inactive ones included, is the background; an empty
			// UncheckSpriteName takes its current sprite name.
			m_bg = gameObject.GetComponentsInChildren<UISprite>(true)[0];
            if (!string.IsNullOrEmpty(UncheckSpriteName))
            {
                m_bg.spriteName = UncheckSpriteName;
            }
            else
            {
                UncheckSpriteName = m_bg.spriteName;
            }
            m_text = gameObject.GetComponentInChildren<UILabel>();
            if (m_text != null)
            {
                m_textDefaultScale = m_text.transform.localScale;
            }
			UIEventListener.Get(gameObject).onClick = ButClicked;
            // Peers are collected once, from the active radio buttons present at first
            // initialization.
            if (transform.parent != null)
            {
                m_groupBtns.Clear();
                UIRadioButton[] btns = transform.parent.GetComponentsInChildren<UIRadioButton>();
                foreach (UIRadioButton btn in btns)
                {
                    if (btn != this && btn.transform.parent == transform.parent
                        && btn.RadioButtonGroup == RadioButtonGroup)
                    {
                        m_groupBtns.Add(btn);
                    }
                }
            }
		}
	}
    void Awake()
    {
        InitRadio();
    }

	/// <summary>
	/// The change event fires only when a click selects a button that was not selected; clicking a
	/// selected one does nothing more.
	/// </summary>
	public void ButClicked(GameObject _obj)
	{
        bool t_selected = Selected;
        Selected = true;
        if (!t_selected && m_stateChangeEvent != null)
        {
            m_stateChangeEvent(this);
        }
	}
}
