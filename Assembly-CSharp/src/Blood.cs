/*
 * Keeps an on-screen health bar in step with a game entity. The constructor picks a slider prefab
 * by entity kind, puts it under the GUI header panel and records the entity's current blood
 * percent and max. Each UpdatePos call then compares fresh values with those records. Bars that
 * are not always displayed appear on damage, on a clear heal or on a max change, and hide again
 * after a quiet spell. For the GameCha entities prepared by PrepareBackgroundForMaxHP, the bar's
 * width also follows max HP. After Destroy, IsValid turns false and later calls do nothing.
 */
using UnityEngine;

public class Blood
    : AbsHeader
{
	/// <summary>
	/// Seconds without a visible change before a shown bar hides again; DisappearProcess counts
	/// them.
	/// </summary>
	private const float BloodDisappearTime = 3;
    private UISlider m_progressBar;
    /// <summary>
    /// Last blood percent and max seen by UpdatePos. A change is measured against these values.
    /// </summary>
    private float m_formerValue;
    private float m_formerMaxHP;
    private UISprite m_background;
    /// <summary>
    /// X-scale gap between background and foreground. It stays fixed when the bar is stretched, so
    /// the frame border keeps its width.
    /// </summary>
    private float m_backgroundEdgeWidth;
    private Vector3 m_backgroundScale = Vector3.one;
    private Vector3 m_foregroundScale = Vector3.one;
    private float m_initMaxHP;
    private float m_currMaxHP;
	private float m_hideTimer;
    public Blood(GameEntity _entity)
        : base(_entity, true)
    {
        if (_entity is GameEnemy)
        {
            if (_entity is GameGuardEnemy)
            {
                m_progressBar = (UISlider)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroBloodHeader);
                // Guard enemies reuse the hero bar prefab, but their foreground gets its own
                // colour.
                m_progressBar.foreground.GetComponent<UIWidget>().color = UILabel.ParseColorType(UILabel.UIColorType.NewColor3H);
                // Reads m_attachEntity. The base constructor runs first, so that value is already
                // in place here.
                PrepareBackgroundForMaxHP();
            }
            else
            {
                m_progressBar = (UISlider)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.GameChaBloodHeader);
            }
        }
        else if (_entity is GameCastle)
        {
            m_progressBar = (UISlider)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.CastleBloodHeader);
        }
        else
        {
            m_progressBar = (UISlider)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroBloodHeader);
            PrepareBackgroundForMaxHP();
        }
        m_progressBar.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        m_progressBar.transform.localScale = Vector3.one;

        // Seeded now so the first UpdatePos does not take the starting health as a change.
        m_formerValue = m_attachEntity.GetBloodPercent();
        m_formerMaxHP = m_attachEntity.GetMaxBlood();

        if (!IsAlwaysDisplay())
        {
            m_progressBar.gameObject.SetActive(false);
        }
    }

    private void PrepareBackgroundForMaxHP()
    {
        // For any other entity m_background stays null, so UpdateBackgroundMaxHP leaves the bar's
        // width alone. Example: a background x of 100 and a foreground x of 96 give an edge width
        // of 4.
        if (m_attachEntity is GameCha)
        {
            m_background = m_progressBar.transform.Find("Pic").GetComponent<UISprite>();
            m_backgroundScale = m_background.transform.localScale;
            m_foregroundScale = m_progressBar.foreground.transform.localScale;
            m_backgroundEdgeWidth = m_backgroundScale.x - m_foregroundScale.x;
            GameCha t_gameCha = (GameCha)m_attachEntity;
            m_initMaxHP = t_gameCha.ChaAttr.GetMaxHP(false);
            m_currMaxHP = m_initMaxHP;
        }
    }

    /// <summary>
    /// This check runs on every UpdatePos, so entering or leaving the city grab state changes how
    /// the bar behaves.
    /// </summary>
    private bool IsAlwaysDisplay()
    {
        // 常驻的血条：格斗场、主城的自己血条。
        if (m_attachEntity is GameTower)
        {
            return true;
        }
        CityScene t_cityScene = AbsScene.GetInstance<CityScene>();
        if (t_cityScene != null)
        {
            return t_cityScene.IsGrabState;
        }
        return false;
    }

    public override bool IsValid()
    {
        return m_progressBar != null;
    }

    public override void UpdatePos()
    {
        if (IsValid())
        {
            float t_value = m_attachEntity.GetBloodPercent();
            float t_maxHP = m_attachEntity.GetMaxBlood();
            if (!IsAlwaysDisplay())
            {
                if (!Utils.FloatEquals(t_value, m_formerValue)
                    || !Utils.FloatEquals(t_maxHP, m_formerMaxHP))
			    {
					// A drop of any size shows the bar. A rise counts only above 0.05, so
					// 0.50→0.53 just moves toward hiding while 0.50→0.60 shows the bar. Because
					// the former values update either way, a run of small heals never shows it.
					if (t_value - m_formerValue < 0 || t_value - m_formerValue > 0.05f || !Utils.FloatEquals(t_maxHP, m_formerMaxHP))
					{
                        m_progressBar.gameObject.SetActive(true);
						m_hideTimer = 0;
					}
					else
					{
						DisappearProcess();
					}
                    m_formerValue = t_value;
                    m_formerMaxHP = t_maxHP;
                }
				else
				{
					DisappearProcess();
				}
            }
            // Only a visible bar is moved and refilled; a hidden one is left as it is.
            if (m_progressBar.gameObject.activeSelf)
            {
                m_progressBar.transform.localPosition = GetGUIPos();
                m_progressBar.sliderValue = t_value;
                UpdateBackgroundMaxHP();
            }
        }
    }

	private void DisappearProcess()
	{
		if (!m_progressBar.gameObject.activeSelf)
		{
			return;
		}
		// The timer stops counting once it reaches the limit. It starts again from zero only when
		// UpdatePos shows the bar.
		if (m_hideTimer < BloodDisappearTime)
		{
			m_hideTimer += Time.deltaTime;
			if (m_hideTimer >= BloodDisappearTime)
			{
				m_progressBar.gameObject.SetActive(false);
			}
		}
	}

    private void UpdateBackgroundMaxHP()
    {
        if (m_background != null)
        {
            float t_maxHP = m_attachEntity.GetMaxBlood();
            if (m_currMaxHP != t_maxHP)
            {
                m_currMaxHP = t_maxHP;
                // The width follows current max over initial max, clamped to 0.1–2. Example: 1000
                // initial and 1500 now give 1.5, so a background x of 100 becomes 150 and the
                // foreground becomes 146.
                float t_maxHPScale = Mathf.Clamp(m_currMaxHP / m_initMaxHP, 0.1f, 2);
                Vector3 t_scale = m_backgroundScale;
                t_scale.x = t_scale.x * t_maxHPScale;
                m_background.transform.localScale = t_scale;
                Vector3 t_foreScale = m_foregroundScale;
                t_foreScale.x = t_scale.x - m_backgroundEdgeWidth;
                m_progressBar.foreground.transform.localScale = t_foreScale;
            }
        }
    }
    
    public override void Destroy()
    {
        if (IsValid())
        {
            GameObject.Destroy(m_progressBar.gameObject);
            // Clearing the reference makes IsValid false, so later UpdatePos or Destroy calls do
            // nothing.
            m_progressBar = null;
        }
    }
}
