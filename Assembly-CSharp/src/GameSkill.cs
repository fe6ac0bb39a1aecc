/*
 * Models one character skill: it loads the skill's config and its friend, enemy, rate-based and
 * enhance buff configs, applies those buffs to targets, and tracks the cooldown and AP cost that
 * gate each cast. Effect is the central entry point: it checks the main skill, cooldown, silence
 * and AP, then hands work to an awake script or to four EffectImpl passes, which add buffs to a
 * single target, to every character in range via EffectList, or summon a pet. UpdateSkill is the
 * per-frame driver; it advances the cooldown and re-fires Continuous and ranged Passive skills
 * about once per RangeEffectRefreshTime. Listeners registered through the two delegates receive
 * consume-state and cooldown-progress updates, and handler exceptions are logged, not rethrown.
 * The constructors must set the owner before Init runs, because Init instantiates the weapon under
 * the owner and may call Effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameSkill 
{
    /// <summary>
    /// Raised with the latest result of ConsumeAP, true when the owner has enough AP for the
    /// skill's cost.
    /// </summary>
    public delegate void ConsumeStateChange(bool _canConsume);

    /// <summary>
    /// Raised with the cooldown progress (0 just after a cast, 1 when ready) and the full cooldown
    /// length in seconds.
    /// </summary>
    public delegate void CDTimeChange(float _percent, float _totalValue);

    /// <summary>
    /// Seconds between repeated range-buff refreshes in UpdateSkill, and the idle time before a
    /// Continuous skill turns itself off.
    /// </summary>
    public const float RangeEffectRefreshTime = 1.0f;

    /// <summary>
    /// Static skill config looked up by SkillID in Init; most branches switch on its SkillType.
    /// </summary>
    protected SkillConfig m_skillAttr;

    protected pdata.SkillLevel m_skillLevel;

    protected bool m_enable;

    /// <summary>
    /// Buff applied to the owner's side; GetBuffConfig(0) falls back to the rate variant when this
    /// is null.
    /// </summary>
    private BuffConfig m_friendBuffConfig;

    private BuffConfig m_enemyBuffConfig;

    /// <summary>
    /// Rate-based buff variants; EffectImpl gates them with RateEffect on their own pass, separate
    /// from the plain buffs.
    /// </summary>
    private BuffConfig m_friendRateBuffConfig;

    private BuffConfig m_enemyRateBuffConfig;

    /// <summary>
    /// Buff whose values enhance other skills' buff attributes, read by EnhanceBuffAttrImpl.
    /// </summary>
    private BuffConfig m_enhanceBuffConfig;

    protected GameChaAttr m_skillOwner;

    /// <summary>
    /// Last result of ConsumeAP, sent to the consume-state listener.
    /// </summary>
    private bool m_consumeState;

    private ConsumeStateChange m_consumeChangeEvent;

    private CDTimeChange m_CDTimeChangeEvent;

    /// <summary>
    /// Visual effect object for Continuous and Passive skills, created once and then only shown or
    /// hidden with Enabled.
    /// </summary>
    private GameObject m_passiveContinuesSpeff;

    /// <summary>
    /// Time elapsed since the last cast; 0 starts the cooldown, and float.MaxValue means the skill
    /// is ready.
    /// </summary>
    private float m_CDTimer = float.MaxValue;

    private GameSkill m_mainSkill;

    private Weapon m_skillWeapon;

    /// <summary>
    /// Starts at the refresh interval so the first enabled UpdateSkill fires Effect at once instead
    /// of waiting a second.
    /// </summary>
    private float m_effectTimer = RangeEffectRefreshTime;

    /// <summary>
    /// Buffs disposed by ReleasePreDestroyBuf before each range refresh and whenever Enabled
    /// changes.
    /// </summary>
    private List<GameBuff> m_preDestroyBufList = new List<GameBuff>();

    /// <summary>
    /// Idle time gathered by UpdateContinuesSkill while a Continuous skill is on but its owner is
    /// not fighting.
    /// </summary>
    private float m_continuesDisableTimer = 0.0f;

    public bool IsFlyState
    {
        get;
        set;
    }

    public pdata.ItemAttr AttachItemAttr
    {
        get;
        set;
    }

    public bool IsEmbedItemSkill
    {
        get;
        set;
    }

    public float CritAttackHurt
    {
        get;
        set;
    }

    // 暴击时攻击者
    public GameCha CritBeenAttacker
    {
        get;
        set;
    }

    //技能对目标驱散和转换HP的数值 主要供awakeskill使用,用到有牧师的【睿智】和魔术师的【瞬闪】
    public float SkillHitHPHurtValue
    {
        get;
        set;
    }

    //技能对目标驱散和转换HP的数值 主要供awakeskill使用,用到有牧师的【睿智】和魔术师的【瞬闪】
    public float FormerHitHPHurtValue
    {
        get;
        set;
    }

    //强制攻击目标，供awakeskill使用
    public GameCha ForceTargetCha
    {
        get;
        set;
    }

    public GameSkill MainSkill
    {
        get
        {
            return m_mainSkill;
        }
    }

    public Weapon SkillWeapon
    {
        get 
        {
            return m_skillWeapon;
        }
    }

    public SkillConfig SkillAttr 
    { 
        get 
        {
            return m_skillAttr;
        } 
    }

    /// <summary>
    /// Reused list instance: Effect clears it on every call, so a caller holding the reference sees
    /// only the latest cast's buffed characters.
    /// </summary>
    private List<GameCha> m_effectChaList = new List<GameCha>();
    public List<GameCha> EffectChaList 
    { 
        get
        {
            return m_effectChaList;
        }
    }

    public float BeenAttackedHurtVal { get; set; }

    /// <summary>
    /// The owner is set before Init because Init parents the weapon object to the owner and may
    /// apply passive effects.
    /// </summary>
    public GameSkill(pdata.SkillLevel _skill, GameChaAttr _owner, GameSkill _mainSkill = null)
    {
        m_skillOwner = _owner;
        Init(_skill, _mainSkill);
    }

    /// <summary>
    /// Builds a level-1 skill from an id alone; Active skills made this way start in cooldown
    /// instead of ready.
    /// </summary>
    public GameSkill(int _skillId, GameChaAttr _owner, GameSkill _mainSkill = null)
    {
        pdata.SkillLevel skillLevel = new pdata.SkillLevel();
        skillLevel.SkillID = _skillId; skillLevel.Level = 1;
        m_skillOwner = _owner;
        Init(skillLevel, _mainSkill);
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Active)
        {
            SetInCDTime(true);
        }
    }

    /// <summary>
    /// A sub-skill reports its main skill's item stage rather than its own; 0 when no item is
    /// attached.
    /// </summary>
    public int GetSkillStage()
    {
        if (MainSkill != null)
        {
            return MainSkill.AttachItemAttr == null ? 0 : MainSkill.AttachItemAttr.Stage;
        }
        else
        {
            return AttachItemAttr == null ? 0 : AttachItemAttr.Stage;
        }
    }

    public void SetConsumeStateChangeEvent(ConsumeStateChange _change)
    {
        m_consumeChangeEvent = _change;
    }

    public void SetCDTimeChangeEvent(CDTimeChange _change)
    {
        m_CDTimeChangeEvent = _change;
    }

    /// <summary>
    /// Queued buffs live until the next range refresh or Enabled change, where ReleasePreDestroyBuf
    /// disposes them.
    /// </summary>
    public void AddPreDestroyBuf(GameBuff _buff)
    {
        m_preDestroyBufList.Add(_buff);
    }

    /// <summary>
    /// Disposes every queued buff and empties the list, so each buff is disposed once.
    /// </summary>
    public void ReleasePreDestroyBuf()
    {
        foreach (GameBuff buff in m_preDestroyBufList)
        {
            buff.Dispose();
        }
        m_preDestroyBufList.Clear();
    }

    // get Cd time
    public float CDTime
    {
        get
        {
            // Cooldown comes from the effect buff config (index 2) at the current level; 0 means
            // the skill has no cooldown.
            BuffConfig buffAttr = GetBuffConfig(2);
            if (buffAttr != null && buffAttr.CD != null)
            {
                float f = buffAttr.CD.GetValue(Level, 0);
                // The owner's cooldown reduction is added to the base value, so a reduction comes
                // back as a negative amount; e.g. base 10 and -2 gives 8.
                f += SkillOwner.GetDecCDValue(f);
                return f;
            }
            return 0.0f;
        }
	}

    // dec CD
    public void DecreaseCD(float _dec)
    {
        // The timer counts up, so adding shortens the remaining cooldown; skills with no cooldown
        // are left alone.
        if (CDTime != 0.0f)
        {
            m_CDTimer += _dec;
            RaiseCDTimeChange();
        }
    }

    // set cd 
    public void SetInCDTime(bool _inOrNot)
    {
        // Only configs that define a CD have a cooldown to set; otherwise the timer and listener
        // are left untouched.
        BuffConfig buffAttr = GetBuffConfig(2);
        if (buffAttr != null && buffAttr.CD != null)
        {
            if (_inOrNot)
            {
                // 0 elapsed seconds puts the skill at the start of its full cooldown.
                m_CDTimer = 0;
            }
            else
            {
                // MaxValue is always past any cooldown, so IsCDTime reports ready.
                m_CDTimer = float.MaxValue;
            }
            RaiseCDTimeChange();
        }
    }

    /// <summary>
    /// Switches a toggleable skill on or off and keeps its looping effect object in step; only a
    /// real change does anything.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return m_enable;
        }
        set
        {
            if (m_enable != value)
            {
                // Queued buffs go before the state check, so they are disposed even when an enable
                // request is refused below.
                ReleasePreDestroyBuf();
                if (value) // 切换的启用状态为true
                {
                    // Active, CritAttacking and AwakeSkill skills run only through Effect;
                    // enabling them is refused and logged, but disabling is always allowed.
                    if (m_skillAttr.SkillType == proto.SkillTypeEnum.Active || m_skillAttr.SkillType == proto.SkillTypeEnum.CritAttacking ||
                                            m_skillAttr.SkillType == proto.SkillTypeEnum.AwakeSkill)
                    {
                        Debug.LogError("Skill error called GameSkill.Enable!!");
                        return;
                    }
                }

                m_enable = value;

                // Puts the refresh timer at its limit so the next UpdateSkill applies the range
                // buffs at once.
                m_effectTimer = RangeEffectRefreshTime; // 强制启用该技能立即更新范围BUFF状态

                RaiseConsumeStateChange();

                if (m_skillWeapon != null && m_skillWeapon.WeaponStartPrefab != null)
                {
                    // Only Continuous and Passive skills with a weapon start prefab have a looping
                    // effect object.
                    if (m_skillAttr.SkillType == proto.SkillTypeEnum.Continuous || m_skillAttr.SkillType == proto.SkillTypeEnum.Passive)
                    {
                        // Built on first use and reused after, parented to the owner at the
                        // weapon's start position.
                        if (m_passiveContinuesSpeff == null)
                        {
                            m_passiveContinuesSpeff = (GameObject)Object.Instantiate(m_skillWeapon.WeaponStartPrefab);
                            m_passiveContinuesSpeff.transform.parent = m_skillOwner.ChaOwner.transform;
                            m_passiveContinuesSpeff.transform.localPosition = Weapon.GetEffectStartPos(m_skillOwner.ChaOwner.transform, m_skillWeapon.StartEffectPosition).localPosition;
                            // For characters other than heroes and guard enemies, the effect is
                            // scaled to the buff range; e.g. range 3 on an owner with x scale 1.5
                            // gives local scale 2, so the world size matches 3.
                            if (!(m_skillOwner.ChaOwner is GameHero || m_skillOwner.ChaOwner is GameGuardEnemy))
                            {
                                float range = 1.0f;

                                BuffConfig buffAttr = GetBuffConfig(2);
                                if (buffAttr.Range != null)
                                {
                                    range = buffAttr.Range.GetValue(Level, 0);
                                }

                                range /= m_skillOwner.ChaOwner.transform.localScale.x;

                                m_passiveContinuesSpeff.transform.localScale = new Vector3(range, range, range);
                            }

                        }

                        // Shown or hidden to match the new state; it is never destroyed here.
                        m_passiveContinuesSpeff.SetActive(m_enable);
                    }
                }
            }
        }
    }

    public int Level
    {
        get
        {
            return m_skillLevel.Level;
        }
    }

    public GameChaAttr SkillOwner
    {
        get
        {
            return m_skillOwner;
        }
    }

    /// <summary>
    /// 0 gives the friend buff, 1 the enemy buff, each falling back to its rate variant; any other
    /// value picks the config that drives range, cooldown and cost.
    /// </summary>
    public BuffConfig GetBuffConfig(int _friendOrEnemyOrEffect)
    {
        if (_friendOrEnemyOrEffect == 0)
        {
            return m_friendBuffConfig != null ? m_friendBuffConfig : m_friendRateBuffConfig;
        }
        else if (_friendOrEnemyOrEffect == 1)
        {
            return m_enemyBuffConfig != null ? m_enemyBuffConfig : m_enemyRateBuffConfig;
        }
        else
        {
            // With both sides present the friend config wins only if it has a Range, otherwise the
            // enemy config; with one side present that side is used, and with neither the result
            // is null.
            if (GetBuffConfig(0) != null)
            {
                if (GetBuffConfig(1) != null)
                {
                    return GetBuffConfig(0).Range != null ? GetBuffConfig(0) : GetBuffConfig(1);
                }
                else
                {
                    return GetBuffConfig(0);
                }              
            }
            else
            {
                return GetBuffConfig(1);
            }
        }
    }

    public BuffConfig GetEnhanceBuff()
    {
        return m_enhanceBuffConfig;
    }

    /// <summary>
    /// Range of whichever config GetBuffConfig(2) selects.
    /// </summary>
    public BuffValue GetEffectRange()
    {
        return GetBuffConfig(2).Range;
    }

    /// <summary>
    /// Binds this object to a skill level and main skill, loads all configs, creates the weapon,
    /// then starts passive behaviour; the owner must already be set.
    /// </summary>
    public void Init(pdata.SkillLevel _skill, GameSkill _mainSkill = null)
    {
        m_skillLevel = _skill;
        m_skillAttr = ConfigBase.GetConfig<SkillConfig>(_skill.SkillID);
        m_mainSkill = _mainSkill;

        // -1 marks a missing buff id, so that field stays null and GetBuffConfig falls back to the
        // other variant.
        if (m_skillAttr.Buff != -1)
        {
            m_friendBuffConfig = ConfigBase.GetConfig<BuffConfig>(m_skillAttr.Buff);
        }

        if (m_skillAttr.EnemyBuff != -1)
        {
            m_enemyBuffConfig = ConfigBase.GetConfig<BuffConfig>(m_skillAttr.EnemyBuff);
        }

        if (m_skillAttr.RateBuff != -1)
        {
            m_friendRateBuffConfig = ConfigBase.GetConfig<BuffConfig>(m_skillAttr.RateBuff);
        }

        if (m_skillAttr.RateEnemyBuff != -1)
        {
            m_enemyRateBuffConfig = ConfigBase.GetConfig<BuffConfig>(m_skillAttr.RateEnemyBuff);
        }

        if (m_skillAttr.EnhanceBuff != -1)
        {
            m_enhanceBuffConfig = ConfigBase.GetConfig<BuffConfig>(m_skillAttr.EnhanceBuff);
        }

        // Every type except Attacking needs at least one friend or enemy buff, plain or
        // rate-based.
        if (SkillAttr.SkillType != proto.SkillTypeEnum.Attacking && m_friendBuffConfig == null && m_enemyBuffConfig == null && m_friendRateBuffConfig == null && m_enemyRateBuffConfig == null)
        {
            Debug.LogError("Skill ID [" + _skill.SkillID + "] can't find its buff");
        }

        // The weapon prefab comes from Resources under SkillWeapon/ and is created only when the
        // owner has a character.
        if (!string.IsNullOrEmpty(m_skillAttr.Weapon))
        {
            if (SkillOwner != null && SkillOwner.ChaOwner != null)
            {
                string res = "SkillWeapon/" + m_skillAttr.Weapon;

                GameObject weaponObject = (GameObject)Resources.Load(res);

                if (weaponObject != null)
                {
                    weaponObject = (GameObject)Object.Instantiate(weaponObject);

                    weaponObject.transform.parent = SkillOwner.ChaOwner.transform;

                    weaponObject.transform.localPosition = Vector3.zero;

                    m_skillWeapon = weaponObject.GetComponent<Weapon>();

                    // The weapon holds a reference back to this skill.
                    m_skillWeapon.AttachSkill = this;
                }
            }
        }
        else 
        {
            if (SkillAttr.SkillType == proto.SkillTypeEnum.Active)
            {
                Debug.LogError("Active Skill haven't Weapon Effect! SkillId:" + SkillAttr._id);
            }
        }

        // Runs last so buff configs and the weapon are ready before a passive skill applies its
        // effect.
        PassiveEffect();
    }

	// 被动技能在副本中会启动
    public void PassiveEffect()
    {
        // Passive and Attacking skills are enabled straight away; Attacking is not refused by the
        // Enabled setter.
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Passive 
            || SkillAttr.SkillType == proto.SkillTypeEnum.Attacking)
        {
            Enabled = true;
            if (AbsScene.IsCopyScene() && SkillOwner != null && SkillOwner.ChaOwner != null) 
            {
                // Attacking skills are only enabled here; their effect is triggered elsewhere.
                if(SkillAttr.SkillType == proto.SkillTypeEnum.Attacking)
                {
                    return;
                }
                // A passive skill applies once on load in a copy scene, with no target, a cost
                // factor of 1 and the cooldown check.
                Effect(null, 1.0f, true);
            }
        }
    }
	
    /// <summary>
    /// Release distance from the effect config, worked out from the owner's base attack range and
    /// the level; 0 when undefined.
    /// </summary>
    public float GetSkillReleaseDistance()
    {

        BuffConfig buffAttr = GetBuffConfig(2);
        if (buffAttr != null && buffAttr.Distance != null)
        {
            return buffAttr.Distance.GetValue(m_skillOwner.BaseAttr.AttackRange, Level, 0);
        }
        return 0.0f;
    }

    /// <summary>
    /// Checks only the plain friend buff, not the rate variant, so a skill with only a friend rate
    /// buff returns false.
    /// </summary>
    public bool CanUsedForFriend()
    {
        return m_friendBuffConfig != null;
    }

    /// <summary>
    /// Checks whether the owner can pay this skill's AP cost scaled by _timer, and deducts it only
    /// when _consumeDirectly is set; the result is stored and sent to the listener either way.
    /// </summary>
    public bool ConsumeAP(float _timer, bool _consumeDirectly = false)
    {
        bool re = true;
        BuffConfig buffAttr = GetBuffConfig(2);
        // The do/while(false) is a block that break can leave early.
        do
        {
            // No cost config or no owner character counts as affordable.
            if (buffAttr == null || buffAttr.ConsumeAP == null || this.m_skillOwner.ChaOwner == null)
            {
                break;
            }

            // The cost is evaluated against the owner's base AP at the current level.
            float val = buffAttr.ConsumeAP.GetValue(m_skillOwner.BaseAttr.AP, m_skillLevel.Level, 0);

            // _timer scales the cost by elapsed time; e.g. a cost of 10 with _timer 1.5 needs 15
            // AP.
            val *= _timer;

            // When AP falls short nothing is deducted, and the skill is marked unaffordable.
            if (val > m_skillOwner.ChaOwner.CurrAP)
            {
                re = false;
                break;
            }
            else
            {
                if (_consumeDirectly)
                {
                    m_skillOwner.ChaOwner.CurrAP -= val;
                }
            }
        } while (false);

        m_consumeState = re;

        RaiseConsumeStateChange();

        return re;
    }

    /// <summary>
    /// Handler exceptions are caught and logged so a failing listener cannot stop skill logic.
    /// </summary>
    private void RaiseConsumeStateChange()
    {
        if (m_consumeChangeEvent != null)
        {
            try
            {
                m_consumeChangeEvent(m_consumeState);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message + "\n" + e.StackTrace);
            }
        }
    }

    /// <summary>
    /// Sends cooldown progress to the listener, catching and logging handler exceptions.
    /// </summary>
    private void RaiseCDTimeChange()
    {
        if (m_CDTimeChangeEvent != null)
        {
            try
            {
                float totalVal = CDTime;
                // Progress is elapsed over total, capped at 1; e.g. 2.5 of 10 seconds gives 0.25,
                // and the MaxValue ready state gives 1.
                float c = m_CDTimer > totalVal ? 1 : m_CDTimer / totalVal;
                m_CDTimeChangeEvent(c, totalVal);
            }
            catch(System.Exception e)
            {
                Debug.LogError(e.Message + "\n" + e.StackTrace);
            }
        }
    }

    /// <summary>
    /// Casts the skill once: after all gates pass it pays AP, applies buffs or the awake script,
    /// restarts the cooldown, notifies ActiveSkilling skills, then triggers any attached awake
    /// skill. _consumeTime scales the AP cost.
    /// </summary>
    public void Effect(Transform _target, float _consumeTime = 1.0f, bool _CDDecide = true, bool _attackSkillEffect = false)
    {
        // Cleared before the gates, so a blocked cast leaves the list empty.
        EffectChaList.Clear();

        // Without a friend or enemy buff config there is nothing to apply.
        if (GetBuffConfig(2) == null)
        {
            return;
        }

        // 合击技不需要判断CD 合击的CD 已经由主技能进行效验
        if (MainSkill != null && MainSkill.SkillAttr.SkillType != proto.SkillTypeEnum.Attacking) // 合击技首先应该判断是否有消耗，如果r合击有连续释放资格且蓝不足，则不进行合击技的释放
        {
            // A sub-skill of a Continuous or Passive main skill works only while that main skill
            // is enabled.
            if (MainSkill.SkillAttr.SkillType == proto.SkillTypeEnum.Continuous
                || MainSkill.SkillAttr.SkillType == proto.SkillTypeEnum.Passive)
            {
                if (!MainSkill.Enabled) { return; }
            }

            // The main skill's AP is only checked here, not deducted; the deduction happens on
            // this skill below.
            if (!MainSkill.ConsumeAP(_consumeTime, false))
            {
                return;
            }
        }

        // _CDDecide false lets a caller skip the cooldown check.
        if (_CDDecide && IsCDTime()) return;

		//释放主动技能时,如果是沉默debuff,则终团技能不会释放
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Active && SkillOwner.HasSilenceBuff())
        {
            return;
        }

		// Pays the cost now that every gate has passed; falling short ends the cast.
		bool bSucceed = ConsumeAP(_consumeTime, true);

		if (!bSucceed)
        {
			return;
		}

        // Reset so the value sent to ActiveSkilling skills comes from this cast only.
        SkillHitHPHurtValue = 0;

        bool processStartWeaponEffect = false;

        // A skill with an awake script hands its whole effect to the script, aimed at the owner
        // when no target is given.
        if (!string.IsNullOrEmpty(SkillAttr.AwakeScript) && SkillAttr.SkillType != proto.SkillTypeEnum.Attacking)
        {
            if (_target == null)
            {
                _target = SkillOwner.ChaOwner.transform;
            }

            AwakeSkillScriptEffect(_target, this);
        }
        else
        {
            // Four passes in a fixed order: plain friend, plain enemy, rate friend, rate enemy
            // buffs.
            EffectImpl(_target, true, false, ref processStartWeaponEffect, _attackSkillEffect);
            EffectImpl(_target, false, false, ref processStartWeaponEffect, _attackSkillEffect);
            EffectImpl(_target, true, true, ref processStartWeaponEffect, _attackSkillEffect);
            EffectImpl(_target, false, true, ref processStartWeaponEffect, _attackSkillEffect);
        }

        // Restarts the cooldown; when CDTime is 0, IsCDTime still reports ready.
        m_CDTimer = 0;

        //主动技能 会检查被动技能，被动技能对主动技能作用：(如持盾，第一击盾破碎；【匕首+神盾+盾破碎后】存在BUFF 吸血2%)  
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Active)
        {
            // Each ActiveSkilling skill on the owner gets this cast's HP value and fires its
            // weapon effect at the owner.
            for (int i = 0; i < SkillOwner.ChaOwner.GetSkillCount(); ++i)
            {
                GameSkill skill = SkillOwner.ChaOwner.GetSkill(i);
                if (skill.SkillAttr.SkillType == proto.SkillTypeEnum.ActiveSkilling)
                {
                    skill.FormerHitHPHurtValue = SkillHitHPHurtValue;
                    skill.SkillWeaponEffect(SkillOwner.ChaOwner.transform);
                }
            }
            // 通过此回调实现冰雪剑气效果
            try
            {
                CommSkill333.CommSkill333CallBack(this);
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message + "\n" + e.StackTrace);
            }
        }

        // Caller is null here, so a CallPet skill's awake branch does nothing from this path;
        // EffectImpl passes the summoned character instead.
        TriggerAwakeSkill(_target, null);
    }

    /// <summary>
    /// Fires the awake skill linked through AttachAwake: for summons it adds that skill to the
    /// summoned character, otherwise it runs the owner's matching skill.
    /// </summary>
    private void TriggerAwakeSkill(Transform _target, GameCha _caller)
    {
        if (SkillAttr.SkillType != proto.SkillTypeEnum.Attacking && SkillAttr.AttachAwake > 0)
        {
            // For a summoning skill, the summon receives the AttachAwake skill at the level of the
            // owner's awake skill, and only when the owner has one.
            if (!string.IsNullOrEmpty(SkillAttr.CallPet))
            {
                if (_caller != null)
                {
                    GameSkill awakeSkill = SkillOwner.ChaOwner.GetAwakeSkill();
                    if (awakeSkill != null)
                    {
                        _caller.AddSkill(SkillAttr.AttachAwake, awakeSkill.Level);
                    }
                }
            }
            else
            {
                // The linked skill is found on the owner by logic id; a skill without a script
                // fires its weapon effect, a scripted one runs its script with this skill as
                // caller.
                GameSkill attachSkill = SkillOwner.ChaOwner.GetSkillByLogicId(SkillAttr.AttachAwake);
                if (attachSkill != null)
                {
                    if (string.IsNullOrEmpty(attachSkill.SkillAttr.AwakeScript))
                    {
                        if (attachSkill.GetBuffConfig(2) != null)
                        {
                            attachSkill.SkillWeaponEffect(_target);
                        }
                    }
                    else
                    {
                        AwakeSkillScriptEffect(_target, attachSkill);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the named AwakeSkill component on the owner, adding it the first time, so later calls
    /// reuse the same instance; nothing happens without a target.
    /// </summary>
    private void AwakeSkillScriptEffect(Transform _target, GameSkill _awakeSkill)
    {
        if (_target != null)
        {
            AwakeSkill awakeSkill = (AwakeSkill)SkillOwner.ChaOwner.gameObject.GetComponent(_awakeSkill.SkillAttr.AwakeScript);
            if (awakeSkill == null)
            {
                awakeSkill = (AwakeSkill)SkillOwner.ChaOwner.gameObject.AddComponent(_awakeSkill.SkillAttr.AwakeScript);
            }

            // Passes the target, the skill whose script runs, and this skill as the one that
            // triggered it.
            awakeSkill.StartEffect(_target, _awakeSkill, this);
        }
    }

    /// <summary>
    /// A HitWeapon plays its attack effect and emits only if StartAttackEffect allows it; any other
    /// skill casts through Effect with the cooldown check and attack-effect flag set.
    /// </summary>
    public void SkillWeaponEffect(Transform _target)
    {
        if (SkillWeapon != null && SkillWeapon is HitWeapon)
        {
            HitWeapon weapon = (HitWeapon)SkillWeapon;
            if (weapon.StartAttackEffect())
            {
                weapon.AttackEffectEmit(_target);
            }
        }
        else
        {
            Effect(_target, 1.0f, true, true);
        }
    }

    /// <summary>
    /// Attaches or refreshes the weapon's start effect after a pass, but only for CritAttacking,
    /// AwakeSkill or attack-effect casts on a target this skill affects.
    /// </summary>
    private void ProcessStartWeaponEffect(ref bool _processStartWeaponEffect, Transform _target, bool _attackSkillEffect)
    {
        if (!_processStartWeaponEffect)
        {
            _processStartWeaponEffect = true;
        }

        if (SkillAttr.SkillType == proto.SkillTypeEnum.CritAttacking || SkillAttr.SkillType == proto.SkillTypeEnum.AwakeSkill || _attackSkillEffect)
        {
            if (SkillWeapon != null && _target != null)
            {
                GameCha cha = _target.GetComponent<GameCha>();
                if (cha != null && cha.ChaAttr.IsSkillEffected(this))
                {
                    // Only one start effect instance exists at a time: it is created on the owner
                    // for skills with a friend buff, otherwise on the target; a live instance just
                    // gets its destroy timer reset.
                    if (SkillWeapon.WeaponStartInstance == null)
                    {
                        if (CanUsedForFriend())
                        {
                            SkillWeapon.AttachStartEffect(SkillOwner.ChaOwner);
                        }
                        else
                        {
                            SkillWeapon.AttachStartEffect(cha);
                        }
                    }
                    else
                    {
                        SkillWeapon.ResetWeaponStartInstDestroyTimer();
                    }
                }
            }
        }
    }

    /// <summary>
    /// One buff pass: picks the friend or enemy, plain or rate buff field directly (no fallback)
    /// and either summons, buffs everyone in range, or buffs a single character.
    /// </summary>
    private void EffectImpl(Transform _target, bool _friendOrEnemy, bool _rate, ref bool _processStartWeaponEffect, bool _attackSkillEffect)
    {
        // Buffs are applied only inside a copy scene; elsewhere the call logs a warning.
        CopyScene scene = AbsScene.GetInstance<CopyScene>();
        if (scene != null)
        {
            BuffConfig buffAttr = null;

            if (_friendOrEnemy)
            {
                buffAttr = (_rate ? m_friendRateBuffConfig : m_friendBuffConfig);
            }
            else
            {
                buffAttr = (_rate ? m_enemyRateBuffConfig : m_enemyBuffConfig);
            }

            if (buffAttr != null)
            {
                // Summoning skills roll RateEffect once; a failed roll ends this pass without a
                // summon.
                if (!string.IsNullOrEmpty(SkillAttr.CallPet))
                {
                    if (!buffAttr.RateEffect(Level))
                    {
                        return;
                    }

                    ProcessStartWeaponEffect(ref _processStartWeaponEffect, _target, _attackSkillEffect);

                    GameCha newCha = null;
                    if (SkillOwner.ChaOwner is GameHero)
                    {
                        // Heroes summon through GameCallCha; other owners spawn an enemy built
                        // from the buff config and level.
                        newCha = GameCallCha.Create((GameHero)SkillOwner.ChaOwner, this);
                    }
                    else
                    {
                        pdata.EnemyAttr attr = new pdata.EnemyAttr();
                        attr.EarnExp = 1;
                        attr.BaseAttr = new pdata.CharAttr();
                        GameCallCha.PrepareChaAttrs(attr.BaseAttr, buffAttr, Level);
                        GameEnemy g = scene.CreateEnemy(attr, 0, SkillAttr.CallPet);
                        // Outside fight scenes the summon ignores collisions; it faces the owner's
                        // direction at the calling birth position.
                        if (!AbsScene.IsInFightScene())
                        {
                            g.SetIgnoreCollision(true);
                        }
                        g.transform.forward = SkillOwner.ChaOwner.transform.forward;
                        g.transform.position = GameCallCha.GetCallingBornPos(SkillOwner.ChaOwner);
                        newCha = g;
                    }

                    // The new summon becomes the caller so it can receive the attached awake
                    // skill.
                    TriggerAwakeSkill(_target, newCha);
                }
                else
                {
                    // A Range on the buff turns the pass into an area effect over a candidate
                    // list.
                    if (buffAttr.Range != null)
                    {
                        List<GameCha> list = new List<GameCha>();

                        // && binds before ||: a friend buff from an enemy owner or an enemy buff
                        // from a hero owner targets the enemy list, every other case targets
                        // heroes, hero towers and summons.
                        if (_friendOrEnemy && m_skillOwner.ChaOwner is GameEnemy || !_friendOrEnemy && m_skillOwner.ChaOwner is GameHero)
                        {
                            foreach (GameCha cha in scene.GetEnemyList())
                            {
                                list.Add(cha);
                            }
                        }
                        else
                        {
                            foreach (GameCha cha in scene.GetHeroList())
                            {
                                list.Add(cha);
                            }

                            foreach (GameCha cha in scene.GetHeroTowerList())
                            {
                                list.Add(cha);
                            }

                            foreach (GameCha cha in scene.GetCallingList())
                            {
                                list.Add(cha);
                            }
                        }

                        // RandomEffect, floored, is the count passed to
                        // AwakeSkill.RandomSelectList to narrow the candidates; e.g. 2.7 gives 2.
                        if (buffAttr.RandomEffect != null)
                        {
                            int count = Mathf.FloorToInt(buffAttr.RandomEffect.GetValue(Level, 0));
                            AwakeSkill.RandomSelectList(list, count);
                        }

                        EffectList(_target, list, buffAttr);

                        ProcessStartWeaponEffect(ref _processStartWeaponEffect, _target, _attackSkillEffect);
                    }
                    else
                    {
                        // A single-target pass rolls RateEffect once before choosing the target.
                        if (!buffAttr.RateEffect(Level))
                        {
                            return;
                        }
                        GameCha cha = null;
                        // ForceTargetCha takes priority; else a friend buff goes on the owner and
                        // an enemy buff on the target's character.
                        if (ForceTargetCha != null)
                        {
                            cha = ForceTargetCha;
                        }
                        else
                        {
                            if (_friendOrEnemy)
                            {
                                cha = SkillOwner.ChaOwner;
                            }
                            else
                            {
                                if (_target != null)
                                {
                                    cha = _target.GetComponent<GameCha>();
                                    // A SkillHitEntity target has no GameCha, so the owner's
                                    // former active skill target is used when it is a character.
                                    if (cha == null && _target.GetComponent<SkillHitEntity>() != null)
                                    {
                                        // 此段代码由来：当单体敌方目标挂有buff 换target等需要 ActiveSkillTarget 返回NULL值 所以在项目中 我采用了attack.target实现判断
                                        if (SkillOwner.ChaOwner != null && SkillOwner.ChaOwner.FormerActiveSkillTarget is GameCha)
                                            cha = (GameCha)SkillOwner.ChaOwner.FormerActiveSkillTarget;
                                    }
                                }
                            }
                        }

                        if (cha != null)
                        {
                            GameChaAttr chaAttr = cha.ChaAttr;
                            // Only characters that accept the buff are recorded in EffectChaList.
                            if (chaAttr.AddBuff(buffAttr, this))
                            {
                                EffectChaList.Add(cha);
                            }
                        }
                        else
                        {
                            // Passive skills often run without a target, so they skip the warning.
                            if (SkillAttr.SkillType != proto.SkillTypeEnum.Passive)
                            {
                                Debug.LogWarning("Error GameSkill.Effect Method [" + SkillAttr._id + "] Target Error!");
                            }
                        }

                        ProcessStartWeaponEffect(ref _processStartWeaponEffect, _target, _attackSkillEffect);
                    }
                }
            }
        }
        else
        {
            Debug.LogWarning("Error SkillConfig Effect Call!");
        }
    }

    /// <summary>
    /// Adds the buff to every living, matching character in _list that lies in range or in the
    /// config's rectangle, and always to the center character itself.
    /// </summary>
    private void EffectList(Transform _target, System.Collections.IList _list, BuffConfig _config)
    {
        // Range is computed from the owner's base attack range, then enlarged by the owner's range
        // enhancements.
        float range = _config.Range.GetValue(m_skillOwner.BaseAttr.AttackRange, Level, 0);

        range = m_skillOwner.EnhanceRange(this, range, _config.Range.IsPercent);

        // Squared to compare with sqrMagnitude; e.g. range 4 becomes 16, and a character 3 units
        // away (9) is inside.
        range *= range;

        GameCha c = m_skillOwner.ChaOwner;

        // Without a target the owner is the center; a target that has no GameCha is centered on
        // its transform.
        GameCha tc = _target == null ? m_skillOwner.ChaOwner : _target.GetComponent<GameCha>();

        Vector3 v;
        if (tc != null)
        {
            v = tc.transform.position;
        }
        else
        {
            v = _target.position;
        }

        // With a target the rectangle runs from the owner toward it; without one it runs one unit
        // ahead along the owner's forward.
        Vector3[] retangleRange;
        if (_target != null)
        {
            retangleRange = _config.GetRetangleRange(c.transform.position, v, Level);
        }
        else
        {
            retangleRange = _config.GetRetangleRange(c.transform.position, c.transform.position + c.transform.forward, Level);
        }

        bool r = false;

        for (int i = 0; i < _list.Count; ++i)
        {
            GameCha cha = (GameCha)_list[i];
            // Dead characters are skipped before any test.
            if (cha.State == GameEntity.ChaState.Die)
            {
                continue;
            }

            // Effect Hero Type Test
            if (_config.EffectHeroType != 0)
            {
                // Hero type filtering covers only real heroes (not summons) and guard enemies;
                // others keep -1 and pass the filter.
                int logicID = -1;

                if (cha is GameHero && !(cha is GameCallCha))
                {
                    logicID = ((GameHero)cha).HeroAttr.Attrs.BaseAttr.LogicID;
                }
                else if (cha is GameGuardEnemy)
                {
                    logicID = ((GameGuardEnemy)cha).HeroData.Attrs.BaseAttr.LogicID;
                }

                if (logicID > 0)
                {
                    HeroConfig hc = ConfigBase.GetConfig<HeroConfig>(logicID);
                    // EffectHeroType is offset by one from the hero config type; e.g. 2 matches
                    // type 1.
                    if (_config.EffectHeroType - 1 != (int)hc.Type)
                    {
                        continue;
                    }
                }
            }

            // The center character is always affected, whatever the shape test says.
            r = tc == cha;

            if (!r)
            {
                // A null rectangle means the config has none, so a circle around the center is
                // used instead.
                if (retangleRange != null)
                {
                    r = BuffConfig.TestInRetangle(retangleRange, cha.transform.position);
                }
                else
                {
                    r = (v - cha.transform.position).sqrMagnitude < range;
                }
            }

            if (r)
            {
                // The rate roll is made separately for each character in range.
                if (!_config.RateEffect(Level))
                {
                    continue;
                }
                if (cha.ChaAttr.AddBuff(_config, this))
                {
                    EffectChaList.Add(cha);
                }

                // If the current character is no longer in the list after AddBuff, the index steps
                // back so the entry that moved into this slot is visited next.
                if (!_list.Contains(cha))
                {
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// Chooses a target for automatic casting and returns its position, or Vector3.zero when none
    /// is found.
    /// </summary>
    public Vector3 GetAutoReleaseTarget(out GameEntity _target)
    {
        GameCha skillOwner = SkillOwner.ChaOwner;

        // A summoning skill uses the owner's active skill target and moves that target's transform
        // to the calling birth position before returning it.
        if (!string.IsNullOrEmpty(SkillAttr.CallPet))
        {
            _target = skillOwner.ActiveSkillTarget;
            _target.transform.position = GameCallCha.GetCallingBornPos(skillOwner);
            return _target.transform.position;
        }

        BuffConfig friendAttr = GetBuffConfig(0);
        BuffConfig enemyAttr = GetBuffConfig(1);

        // A friend-only skill targets the owner unless it heals HP or AP and has a range, when it
        // looks for a weaker ally.
        if (friendAttr != null && enemyAttr == null)
        {
            _target = skillOwner;

            // 有补血属性的自动查找自己周边和自己血量最低的友军进行补血
            if ((friendAttr.HitHP != null && friendAttr.HitHP.GetValue(Level, 0) > 0) ||
                (friendAttr.HitAP != null && friendAttr.HitAP.GetValue(Level, 0) > 0))
            {
                // Search radius is twice the buff range, squared; an ally wins only if its blood
                // percent is below the lowest so far, starting from the owner's own.
                if (friendAttr.Range != null)
                {
                    float range = friendAttr.Range.GetValue(Level, 0);
                    range *= 2; // mage 视野范围设置为年度攻击范围的2倍
                    range *= range;

                    CopyScene scene = AbsScene.GetInstance<CopyScene>();

                    float l = skillOwner.GetBloodPercent();

                    System.Collections.IList list;
                    // Enemy owners search the enemy list and all others the hero list, excluding
                    // the owner and characters that cannot be attack targets.
                    if (skillOwner is GameEnemy)
                    {
                        list = scene.GetEnemyList();
                    }
                    else
                    {
                        list = scene.GetHeroList();
                    }
                    foreach(GameCha cha in list)
                    {
                        if (cha != skillOwner && cha.CanBeAttackTarget())
                        {
                            Vector3 diff = skillOwner.transform.position - cha.transform.position;

                            if (diff.sqrMagnitude < range)
                            {
                                float tmp = cha.GetBloodPercent();

                                if (tmp < l)
                                {
                                    l = tmp;
                                    _target = cha;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            _target = null;

            // A friend effect config without a Distance is cast on the owner; otherwise the attack
            // target or chase target is used, depending on state.
            BuffConfig effectAttr = GetBuffConfig(2);
            if (effectAttr != null && effectAttr == friendAttr && effectAttr.Distance == null)
            {
                _target = skillOwner;
            }
            else if (skillOwner.State == GameEntity.ChaState.Attack)
            {
                // SkillHitEntity attack targets are not returned.
                if (!(skillOwner.AttackTarget is SkillHitEntity))
                {
                    _target = skillOwner.AttackTarget;
                }
            }
            else if (skillOwner.State == GameEntity.ChaState.Move)
            {
                _target = skillOwner.ChaseTarget;
            }
        }

        return _target == null ? Vector3.zero : _target.transform.position;
    }

    /// <summary>
    /// Lets this skill boost a named buff attribute of _actSkill and returns the value, unchanged
    /// if nothing applies.
    /// </summary>
    public float EnhanceBuffAttr(GameSkill _actSkill, string _buffAttrName, float _originalVal, bool _originalIsPercent)
    {
        // A direct link (_actSkill attaches this skill's id) uses this skill's own enhance buff.
        if (_actSkill.SkillAttr.AttachAwake == SkillAttr._id)
        {
            _originalVal = EnhanceBuffAttrImpl(_buffAttrName, _originalVal, _originalIsPercent);
        }
        else
        {
            // 强化一系列技能的某项BUFF
            if (SkillAttr.AttachIDList != null)
            {
                // Otherwise the first AttachIDList entry matching _actSkill's link selects an
                // owner skill, whose enhance buff applies only if it is an Attacking skill.
                for (int i = 0; i < SkillAttr.AttachIDList.Length; ++i)
                {
                    if (_actSkill.SkillAttr.AttachAwake == SkillAttr.AttachIDList[i])
                    {
                        GameSkill skill = SkillOwner.ChaOwner.GetSkillByLogicId(SkillAttr.AttachIDList[i]);
                        if (skill != null && skill.SkillAttr.SkillType == proto.SkillTypeEnum.Attacking)
                        {
                            _originalVal = skill.EnhanceBuffAttrImpl(_buffAttrName, _originalVal, _originalIsPercent);
                        }
                        break;
                    }
                }
            }
        }       
        return _originalVal;
    }

    /// <summary>
    /// Looks up the attribute by name in the enhance buff's value map; a missing attribute keeps
    /// the original.
    /// </summary>
    private float EnhanceBuffAttrImpl(string _buffAttrName, float _originalVal, bool _originalIsPercent)
    {
        BuffConfig enhanceBuff = GetEnhanceBuff();
        if (enhanceBuff != null && enhanceBuff.BuffValuesMap.ContainsKey(_buffAttrName))
        {
            BuffValue buffValue = enhanceBuff.BuffValuesMap[_buffAttrName];
            _originalVal = GetEnhanceValue(_originalVal, _originalIsPercent, buffValue);
        }

        return _originalVal;
    }

    /// <summary>
    /// A percent original is raised only by a percent enhancement; a flat original adds a value
    /// computed from itself, level and index 0.
    /// </summary>
    private float GetEnhanceValue(float _originalVal, bool _originalIsPercent, BuffValue _buffVal)
    {
        if (_originalIsPercent)
        {
            if (_buffVal.IsPercent)
            {
                _originalVal += _buffVal.GetValue(Level, 0);
            }
        }
        else
        {
            _originalVal += _buffVal.GetValue(_originalVal, Level, 0);
        }

        return _originalVal;
    }

    /// <summary>
    /// True while some cooldown is set and less time than it has passed; e.g. CD 8 with 3 seconds
    /// elapsed is still cooling.
    /// </summary>
    public bool IsCDTime()
    {
        float t = CDTime;

        return t != 0.0f && m_CDTimer < t;
    }

    /// <summary>
    /// Keeps a Continuous skill enabled while its owner attacks or chases, and disables it once the
    /// idle time it gathers reaches the refresh interval.
    /// </summary>
    private void UpdateContinuesSkill()
    {     
        if (SkillAttr.SkillType != proto.SkillTypeEnum.Continuous)
        {
            return;
        }
        if (SkillOwner != null && SkillOwner.ChaOwner != null)
        {
            GameCha cha = SkillOwner.ChaOwner;
            if (cha.State == GameEntity.ChaState.Attack || cha.ChaseTarget != null)
            {
                if (!Enabled)
                {
                    Enabled = true;
                }
            }
            else
            {
                // The idle counter resets only when it disables the skill, so short idle spans
                // between fights add up.
                if (Enabled)
                {
                    m_continuesDisableTimer += Time.deltaTime;
                    if (m_continuesDisableTimer < RangeEffectRefreshTime)
                    {
                        return;
                    }

                    m_continuesDisableTimer = 0;
                    Enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Per-frame update: Attacking skills are skipped; others handle continuous toggling, advance
    /// the cooldown, refresh AP status and repeat enabled effects each refresh interval.
    /// </summary>
    public void UpdateSkill()
    {
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Attacking)
        {
            return;
        } 
        UpdateContinuesSkill();

        // The timer only advances while cooling, so a ready skill's MaxValue is not increased.
        if (IsCDTime())
        {
            m_CDTimer += Time.deltaTime;
            RaiseCDTimeChange();
        }

        // Passive skills are repeated only if a friend or enemy buff has a Range; others were
        // applied once by PassiveEffect.
        if (SkillAttr.SkillType == proto.SkillTypeEnum.Passive)
        {
            bool effect = false;
            if (GetBuffConfig(0) != null && GetBuffConfig(0).Range != null)
            {
                effect = true;
            }

            if (GetBuffConfig(1) != null && GetBuffConfig(1).Range != null)
            {
                effect = true;
            }
            if (!effect)
            {
                return;
            }
        }

        // Checks, without deducting, one second's cost so the consume-state listener stays
        // current.
        ConsumeAP(1, false);

        if (Enabled)
        {
            if (!string.IsNullOrEmpty(SkillAttr.CallPet))
            {
                return;
            }
            // Holds the looping effect at zero world rotation while the owner turns.
            if (m_passiveContinuesSpeff != null && m_passiveContinuesSpeff.activeSelf)
            {
                m_passiveContinuesSpeff.transform.eulerAngles = Vector3.zero;
            }

            m_effectTimer += Time.deltaTime;

            if (m_effectTimer >= RangeEffectRefreshTime)
            {
                ReleasePreDestroyBuf();
                // The elapsed time is the cost factor, so AP is charged for the time actually
                // passed; e.g. 1.02 seconds costs 1.02 times the per-second amount.
                Effect(m_skillOwner.ChaOwner.transform, m_effectTimer);
                m_effectTimer = 0;
            }
        }

    }
}
