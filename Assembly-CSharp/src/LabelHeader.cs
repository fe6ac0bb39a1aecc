/*
 * Floating text over an entity, built from a prefab under the header panel. As UpdatePos runs each
 * frame, the text rises 20 units a second, fades over its last second and is destroyed after two.
 */
using UnityEngine;

public class LabelHeader : AbsHeader
{
	private UILabel m_label;

	private float m_heightOffset;

	private float m_xOffset;

	private float m_alphaTimer = 2f;

	public LabelHeader(GameEntity _entity, string _text, UILabel.UIColorType _color = UILabel.UIColorType.NewColorWhite, float _xOffset = 0f, float _scaleAni = 1f)
		: base(_entity, true)
	{
		m_label = (UILabel)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.LabelHeaderPrefab);
		m_xOffset = _xOffset;
		// Setting the parent keeps the world scale, so the prefab's local scale is saved here and
		// restored after reparenting.
		Vector3 localScale = m_label.transform.localScale;
		m_label.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
		m_label.transform.localScale = localScale;
		m_label.text = _text;
		m_label.ColorType = _color;
		UpdatePos();
		if (!Utils.FloatEquals(_scaleAni, 1f))
		{
			iTween.ScaleTo(m_label.gameObject, m_label.transform.localScale * _scaleAni, 0.7f);
		}
	}

	public UILabel GetLabel()
	{
		return m_label;
	}

	public override bool IsValid()
	{
		return m_label != null;
	}

	public override void Destroy()
	{
		if (m_label != null)
		{
			Object.Destroy(m_label.gameObject);
			m_label = null;
		}
	}

	public override void UpdatePos()
	{
		if (IsValid())
		{
			Vector3 gUIPos = GetGUIPos();
			m_heightOffset += Time.deltaTime * 20f;
			gUIPos.y += m_heightOffset;
			gUIPos.x += m_xOffset;
			m_label.transform.localPosition = gUIPos;
			// Example: 1.5 s after creation the timer is 0.5, so alpha is 0.5 and the label sits
			// 30 units up; at 2 s the label is destroyed.
			if ((m_alphaTimer -= Time.deltaTime) < 1f)
			{
				if (m_alphaTimer > 0f)
				{
					m_label.alpha = m_alphaTimer;
				}
				else
				{
					Destroy();
				}
			}
		}
	}
}
