/*
 * Drives a skill button's visuals: a cooldown slider with optional countdown text, a mask while
 * the skill can't be used, and a highlight that enlarges the icon. The GameSkill's callbacks,
 * subscribed in InitIcon, feed the slider and mask. Update polls the owner each frame to mask the
 * icon on death and dim it under silence or stun.
 */
using UnityEngine;
using pdata;

public class ActiveSkillIcon : SkillIcon
{
	public UISlider CD;
	public UISprite Mask;
	public UISprite Highlight;
	public UILabel CDText;

	private Vector3 m_highlightSize = new Vector3(1.1f, 1.1f, 1.1f);

	public bool Enabled
	{
		get
		{
			return !Mask.gameObject.activeSelf;
		}
		set
		{
			Mask.gameObject.SetActive(!value);
		}
	}

	public virtual bool HighlightState
	{
		get
		{
			return Highlight.gameObject.activeSelf;
		}
		set
		{
			// Requests to turn on are ignored while cooling down, yet the scale follows the
			// resulting state: asking for true during cooldown leaves the highlight off and the
			// scale at one.
			if (value != Highlight.gameObject.activeSelf)
			{
				if (value)
				{
					if (IsCDTime() == false)
					{
						Highlight.gameObject.SetActive(value);
					}
				}
				else
				{
					Highlight.gameObject.SetActive(false);
				}

				transform.localScale = Highlight.gameObject.activeSelf ? m_highlightSize : Vector3.one;
			}
		}
	}

	public override void InitIcon(GameSkill _skill)
	{
		base.InitIcon(_skill);

		_skill.SetCDTimeChangeEvent(CDTimeChangeEvent);
		_skill.SetConsumeStateChangeEvent(ConsumeStateChangeEvent);
		HighlightState = false;
		CD.sliderValue = 0.0f;
		Mask.gameObject.SetActive(false);
		if (CDText != null)
		{
			CDText.gameObject.SetActive(false);
		}
	}

	protected virtual void CDTimeChangeEvent(float _percent, float _total)
	{
		// Shows the remaining fraction: _percent 0.3 with _total 8 gives 0.7, so the slider is 0.7
		// and the text is ceil(5.6) = 6; at 0 the text hides.
		float Percent = 1.0f - _percent;
		if (CDText != null)
		{
			if (Percent <= 0.0f)
			{
				if (CDText.gameObject.activeSelf)
				{
					CDText.gameObject.SetActive(false);
				}
			}
			else
			{
				if (!CDText.gameObject.activeSelf)
				{
					CDText.gameObject.SetActive(true);
				}
				CDText.text = Mathf.CeilToInt(_total * Percent).ToString();
			}
		}
		CD.sliderValue = Percent;
	}

	protected virtual void ConsumeStateChangeEvent(bool _canConsume)
	{
		// Ignored for a dead owner, so the mask that Update forces stays on.
		if (SkillAttr.SkillOwner.ChaOwner.State != GameEntity.ChaState.Die)
		{
			Mask.gameObject.SetActive(!_canConsume);
		}
	}

	public bool IsCDTime()
	{
		return CD.sliderValue > 0.0f;
	}

	public virtual void Update()
	{
		if (SkillAttr.SkillOwner.ChaOwner.State == GameEntity.ChaState.Die)
		{
			Enabled = false;
			HighlightState = false;
		}
		else
		{
			if (!(this is ContinuesSkillIcon))
			{
				if (SkillAttr != null && SkillAttr.SkillOwner != null)
				{
					if (SkillAttr.SkillOwner.HasSilenceBuff() || SkillAttr.SkillOwner.HasStunBuff())
					{
						if (!Utils.FloatEquals(Icon.alpha, 0.3f))
						{
							Icon.alpha = 0.3f;
						}
					}
					else
					{
						if (!Utils.FloatEquals(Icon.alpha, 1.0f))
						{
							Icon.alpha = 1.0f;
						}
					}
				}
			}
		}
	}
}
