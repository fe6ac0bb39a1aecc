/*
 * Hero portrait slot that shows a hero's level, type icon, HP and AP bars and revive countdown.
 * Static values come from a pdata.Hero through HeroData and RefreshStaticData. Once a live
 * GameHero is assigned to HeroCha, Update refreshes the bars every frame, flashes a bar when its
 * value has dropped, and advances the revive timer. Start is a lazy one-time setup that HeroData
 * and SetFightEnable also call, so the flash widgets and the AP baseline Y exist before use.
 * ShowAPNumber spawns a number that a coroutine raises, fades and then destroys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class HeroHeaderSlot : MonoBehaviour
{
    /// <summary>
    /// Seconds between HP/AP change checks in Update, and the float duration of a zero or negative
    /// AP number.
    /// </summary>
    private const float APNumberFloatTime = 1f;
    /// <summary>
    /// Local height an AP number rises over its float time.
    /// </summary>
    private const float APNumberFloatDist = 50f;
    private const float APNumberScaleSize = 1f;
    private const float APNumberX = 10f;
    /// <summary>
    /// X offset for positive AP numbers; APNumberX is used for zero or negative ones.
    /// </summary>
    private const float APNumberXMinus = 20f;
    public UISprite HeroHeaderPS;
    public UILabel Level;
    public UISlider HP;
    public UILabel HPText;
    public UISlider AP;
    public UILabel APText;
    public UILabel IdleFlag;
    public UISprite RightIcon;
    public UISprite TypeIcon;

    private pdata.Hero m_heroData;
    /// <summary>
    /// Value sampled at the last periodic check. A current HP below it turns the HP flash on.
    /// </summary>
    private float m_HPFormerValue;
    private float m_APFormerValue;
    private float m_FlashTestTimer;
    /// <summary>
    /// Local Y of the AP slider, captured in Start; floating AP numbers start at this height.
    /// </summary>
    private float m_APNumberY;
    private FlashLogic m_idleTextFlash;

    public void FlashIdleText()
    {
        if (m_idleTextFlash == null)
        {
            // Created on the first call only, so later calls just re-enable flashing.
            m_idleTextFlash = new FlashLogic(0.1f, 0.0f, 1f, 2);
            m_idleTextFlash.AddFlashWidget(IdleFlag);
            m_idleTextFlash.SetEnableScale(IdleFlag.transform, 1f, 1.2f, true);
        }

        m_idleTextFlash.EnableFlash = true;
    }

    public pdata.Hero HeroData
    {
        get { return m_heroData; }
        set 
        {
            // Start runs first so one-time setup happens even when data is assigned before Unity
            // calls Start.
            Start();
            m_heroData = value;
            RefreshStaticData(true);
        }
    }

    public bool DontRevive
    {
        get;
        set;
    }

    private FlashLogic m_HPFlash = new FlashLogic(0.5f, 0.5f);
    private FlashLogic m_APFlash = new FlashLogic(1.0f, 0.5f);
    private GameHero m_heroCha;
    public GameHero HeroCha
    {
        get { return m_heroCha; }
        set
        {
            m_heroCha = value;
            if (m_heroCha != null)
            {
                RefreshStaticData(false);
                RefreshDynamicData();
                // Baselines take the new hero's current values, so the first periodic check does
                // not flash for a difference carried over from an earlier hero.
                m_HPFormerValue = m_heroCha.CurrHP;
                m_APFormerValue = m_heroCha.CurrAP;
            }
        }
    }

    private bool m_started = false;
    private void Start()
    {
        // This guard makes Start run once, whether Unity calls it or HeroData or SetFightEnable
        // does.
        if (m_started)
        {
            return;
        }
        m_started = true;

        // Passing true also collects widgets on inactive children.
        m_HPFlash.AddFlashWidget(HP.GetComponentsInChildren<UIWidget>(true));
        m_APFlash.AddFlashWidget(AP.GetComponentsInChildren<UIWidget>(true));

        m_APNumberY = AP.transform.localPosition.y;

        if (RightIcon != null)
        {
            RightIcon.gameObject.SetActive(false);
        }
    }

    public void SetFightEnable(bool _enable)
    {
        if (RightIcon != null)
        {
            Start();
            if (_enable)
            {
                // Enabling fight dims the portrait to half alpha and shows RightIcon.
                // IsFightEnabled reads the icon's active state back, so the icon carries this
                // flag.
                HeroHeaderPS.alpha = 0.5f;
                RightIcon.gameObject.SetActive(true);
            }
            else
            {
                HeroHeaderPS.alpha = 1.0f;
                RightIcon.gameObject.SetActive(false);
            }
        }
    }

    public bool IsFightEnabled()
    {
        if (RightIcon != null)
        {
            return RightIcon.gameObject.activeSelf;
        }

        return false;
    }

    void Update()
    {
        if (m_idleTextFlash != null)
        {
            m_idleTextFlash.Update();
        }

        if (HeroCha != null)
        {
            RefreshDynamicData();

            // Comparisons run only after the timer passes APNumberFloatTime, about once a second.
            // For example, HP going from 100 to 80 between checks turns the HP flash on, and a
            // rise from 80 to 100 turns it off.
            m_FlashTestTimer += Time.deltaTime;

            if (m_FlashTestTimer > APNumberFloatTime)
            {
                m_FlashTestTimer = 0.0f;

                if (m_HPFormerValue != HeroCha.CurrHP)
                {
                    m_HPFlash.EnableFlash = m_HPFormerValue > HeroCha.CurrHP;
                    m_HPFormerValue = HeroCha.CurrHP;
                }

                if (m_APFormerValue != HeroCha.CurrAP)
                {
                    m_APFlash.EnableFlash = m_APFormerValue > HeroCha.CurrAP;
                    m_APFormerValue = HeroCha.CurrAP;
                }
            }

            // Flashes advance every frame, independently of the once-a-second sampling.
            m_HPFlash.Update();
            m_APFlash.Update();

            // Update relive.
            UpdateRelive();
        }
    }

    private void UpdateRelive()
    {
        if (HeroCha != null)
        {
            if (HeroCha.State == GameEntity.ChaState.Die)
            {
                // While the copy scene is paused the revive timer does not advance.
                if (!CopyScene.IsPauseState())
                {
                    if (DontRevive)
                    {
                        // Alpha 1 serves as a not-yet-marked test, so the "--" text is written
                        // once per death.
                        if (HeroHeaderPS.alpha == 1.0f)
                        {
                            HeroHeaderPS.alpha = 0.5f;
                            IdleFlag.text = "--";
                        }
                    }
                    else
                    {
                        // The timer lives on the hero. With ReliveTime 10 and ReviveTimer 3.4, the
                        // fill is 0.34 and the label shows 6.
                        HeroCha.ReviveTimer += Time.deltaTime;
                        if (HeroCha.ReviveTimer >= HeroCha.HeroAttr.Attrs.ReliveTime)
                        {
                            HeroCha.StartRevive();
                        }

                        HeroHeaderPS.fillAmount = HeroCha.ReviveTimer / HeroCha.HeroAttr.Attrs.ReliveTime;
                        HeroHeaderPS.alpha = 0.5f;
                        IdleFlag.text = Mathf.FloorToInt(HeroCha.HeroAttr.Attrs.ReliveTime - HeroCha.ReviveTimer).ToString();
                    }
                }
            }
            else
            {
                // Full alpha and fill are restored once the hero is no longer dead.
                if (HeroHeaderPS.alpha != 1.0f)
                {
                    HeroHeaderPS.alpha = 1.0f;
                    HeroHeaderPS.fillAmount = 1.0f;
                }
            }
        }
    }

    public void RefreshStaticData(bool _includeHPAP, GameChaAttr _buffAttr = null)
    {
        // A null hero hides the whole slot; a non-null hero shows it again.
        if (HeroData == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }

        HeroHeaderPS.spriteName = m_heroData.Attrs.BaseAttr.LogicID.ToString();
        Level.text = "Lv " + m_heroData.Attrs.Level.ToString();

        HeroConfig config = ConfigBase.GetConfig<HeroConfig>(m_heroData.Attrs.BaseAttr.LogicID);
        TypeIcon.spriteName = config.GetTypeIconSpriteName();

        if (_includeHPAP)
        {
            HP.sliderValue = 1.0f;
            AP.sliderValue = 1.0f;

            // With a buff attribute, the text from FightHeroItem.GetBuffIncValue is appended to
            // the base value, which is formatted with no decimals.
            string text = _buffAttr != null ? 
                m_heroData.Attrs.BaseAttr.HP.ToString("F0") + FightHeroItem.GetBuffIncValue(_buffAttr.GetMaxHP(true, false), false) :
                m_heroData.Attrs.BaseAttr.HP.ToString("F0");

            GUIManager.SetText(HP, text);

            text = _buffAttr != null ? 
                   m_heroData.Attrs.BaseAttr.AP.ToString("F0") + FightHeroItem.GetBuffIncValue(_buffAttr.GetMaxAP(true), false) :
                   m_heroData.Attrs.BaseAttr.AP.ToString("F0");
            GUIManager.SetText(AP, text);
        }

        
    }

    public void RefreshDynamicData()
    {
        if (HeroCha == null)
        {
            return;
        }

        if (AbsScene.IsCopyScene() || HeroCha != null)
        {
            HPText.text = string.Empty;
            // Labels are cleared and the bars show the current value over the max, e.g. 30 of 120
            // HP gives 0.25.
            HP.sliderValue = HeroCha.CurrHP / HeroCha.ChaAttr.GetMaxHP(false);
            APText.text = string.Empty;
            AP.sliderValue = HeroCha.CurrAP / HeroCha.ChaAttr.GetMaxAP(false);
        }
        else
        {
            string text = HeroCha.CurrHP.ToString("F0") + "/" + HeroCha.ChaAttr.GetMaxHP(false).ToString("F0");
            if (!text.Equals(GUIManager.GetText(HP)))
            {
                HP.sliderValue = HeroCha.CurrHP / HeroCha.ChaAttr.GetMaxHP(false);
                HPText.text = HeroCha.CurrHP.ToString("F0") + "/" + HeroCha.ChaAttr.GetMaxHP(false).ToString("F0");
            }

            text = HeroCha.CurrAP.ToString() + "/" + HeroCha.ChaAttr.GetMaxAP(false);
            if (!text.Equals(GUIManager.GetText(AP)))
            {
                AP.sliderValue = HeroCha.CurrAP / HeroCha.ChaAttr.GetMaxAP(false);
                APText.text = HeroCha.CurrAP.ToString("F0") + "/" + HeroCha.ChaAttr.GetMaxAP(false).ToString("F0");
            }
        }
    }

    private class APNumber
    {
        public GameObject number;
        public int numberVal;
        public UISprite[] sprites;
    }

    /// <summary>
    /// StartCoroutine cannot run on an inactive object, so the call is skipped then.
    /// </summary>
    public void ShowAPNumber(int _number)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        APNumber t_info = new APNumber();
        t_info.numberVal = _number;
        t_info.number = HitNumberHeader.PrepareNumber(_number, transform, UILabel.UIColorType.NewColor5H, UILabel.UIColorType.NewColor5H);
        t_info.sprites = t_info.number.GetComponentsInChildren<UISprite>();
        t_info.number.transform.localScale = new Vector3(1f, 1f, 1);
        if (t_info.numberVal > 0)
        {
            t_info.number.transform.localPosition = new Vector3(APNumberXMinus, m_APNumberY, 0);
        }
        else
        {
            t_info.number.transform.localPosition = new Vector3(APNumberX, m_APNumberY, 0);
        }
        StartCoroutine(APNumberCoutinue(t_info));
    }

    private IEnumerator APNumberCoutinue(APNumber _number)
    {
        // Positive numbers float for 1.5 s; others float for APNumberFloatTime.
        float t_floatTime = APNumberFloatTime;
        if (_number.numberVal > 0)
        {
            t_floatTime = 1.5f;
        }

        float t_timer = 0.0f;
        while (t_timer < t_floatTime)
        {
            t_timer += Time.deltaTime;
            // t_delta runs from 0 to about 1, lifting the number up to 50 units and fading its
            // sprites. At 0.75 s of a 1.5 s float, the number is 25 units up with alpha 0.5.
            float t_delta = t_timer / t_floatTime;
            float t_y = Mathf.Lerp(m_APNumberY, m_APNumberY + APNumberFloatDist, t_delta);
            if (_number.numberVal > 0)
            {
                _number.number.transform.localPosition = new Vector3(APNumberXMinus, t_y, 0);
            }
            else
            {
                _number.number.transform.localPosition = new Vector3(APNumberX, t_y, 0);
            }

            foreach (UISprite s in _number.sprites)
            {
                s.alpha = 1.0f - t_delta;
            }
            
            yield return null;
        }

        // The spawned number object is removed once its float ends.
        GameObject.Destroy(_number.number);
    }
}
