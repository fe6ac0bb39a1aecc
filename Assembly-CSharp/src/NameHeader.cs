/*
 * Shows a text label on a sized background inside the GUI header panel, tied to a game entity.
 * SetText resizes the background to the text. UpdatePos places the label above or below the
 * entity's GUI position according to m_topOrFoot, and UpdateCastleStatePos gives subclasses a
 * fixed placement under the entity's origin. After Destroy, IsValid is false and no further
 * positioning happens.
 */
using UnityEngine;

/// <summary>
/// 名称标记
/// </summary>
public class NameHeader : AbsHeader
{
    public NameHeader(GameEntity _entity, string _name, bool _topOrFoot = true) : base(_entity, _topOrFoot)
    {
        m_header = (GameObject)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.NameHeader);
        m_bg = m_header.GetComponentInChildren<UISprite>();

        m_text = m_header.GetComponentInChildren<UILabel>();
        SetText(_name);

        m_header.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        m_header.transform.localScale = UnityEngine.Vector3.one;
    }

    /// <summary>
    /// Pads the background around the text by 10 by 6 pixels, for example 80x20 text gives a 90x26
    /// background. m_size is kept for below-entity placement.
    /// </summary>
    public void SetText(string _text)
    {
        this.m_text.text = _text;
        m_size = m_text.pixelSize;
        m_size.x += 10.0f;
        m_size.y += 6.0f;
        m_bg.transform.localScale = new Vector3(m_size.x, m_size.y, 1.0f);
    }

    public UILabel GetTextLabel()
    {
        return m_text;
    }

    public override bool IsValid()
    {
        return m_header != null;
    }

    public override void UpdatePos()
    {
        if (IsValid())
        {
            Vector3 t_pos = GetGUIPos();

            if (m_topOrFoot)
            {
                t_pos.y += 25.0f;
            }
            else
            {
                // Below the entity, the label is shifted down by the padded text height.
                t_pos.y -= m_size.y;
            }

            m_header.transform.localPosition = t_pos;
        }
    }

    protected void UpdateCastleStatePos()
    {
        if (IsValid())
        {
            Vector3 t_pos = m_attachEntity.transform.position;
            t_pos = GUIManager.WorldToGUIPoint(t_pos);

            // Uses the entity's origin rather than GetGUIPos, then moves down 120 plus half the
            // background height.
            t_pos.y -= 120 + m_bg.transform.localScale.y * 0.5f;
            m_header.transform.localPosition = t_pos;
        }
    }

    /// <summary>
    /// Clearing m_header makes IsValid false, so later position updates do nothing.
    /// </summary>
    public override void Destroy()
    {
        if (m_header != null)
        {
            GameObject.Destroy(m_header.gameObject);
            m_header = null;
        }
    }

    protected GameObject m_header;
    protected UILabel m_text;
    protected UISprite m_bg;
    
    private Vector2 m_size;
}
