/*
 * Variant whose highlight is driven by a FlashLogic, given the Highlight widget and the icon
 * transform with scale bounds 0.9 and 1.1. Each frame the highlight mirrors SkillAttr.Enabled,
 * skipping the base cooldown check.
 */
using UnityEngine;
using pdata;

public class ContinuesSkillIcon : ActiveSkillIcon
{
	private FlashLogic m_flash = new FlashLogic(1.0f, 0.0f, 0.5f, 0, true);

	public override bool HighlightState
	{
		get
		{
			return m_flash.EnableFlash;
		}
		set
		{
			m_flash.EnableFlash = value;
			Highlight.gameObject.SetActive(value);
		}
	}

	public override void InitIcon(GameSkill _skill)
	{
		base.InitIcon(_skill);

		m_flash.AddFlashWidget(Highlight);
		m_flash.SetEnableScale(transform, 0.9f, 1.1f, true);
	}

	public override void Update()
	{
		base.Update();

		m_flash.Update();

		if (SkillAttr != null && HighlightState != SkillAttr.Enabled)
		{
			HighlightState = SkillAttr.Enabled;
		}
	}
}
