/*
 * Holds a character's base attribute record and its list of active GameBuff objects, and computes
 * effective stats by combining the two. Most stat getters follow one path: GetBuffAttr sums each
 * live buff's IncAttribute for an attribute name, the getter adds that sum to the base value or
 * uses it in place of the base, and ClampBuffAttr then lets each buff's clamp bound the result.
 * AddBuff, RemoveBuff and UpdateAttr maintain the buff list. The status queries (stun, silence,
 * escape and so on) scan that list for the first matching buff config. The same list also absorbs
 * damage through ExtraHP and drives a stack of hit colors on the owner's material shader, and the
 * _justBuf flag on many getters returns only the buff part instead of the final value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameChaAttr
{
	protected pdata.CharAttr m_baseCharAttr;
    /// <summary>
    /// Set only when the owner is a GameHero and null for every other character; the attack
    /// interval, power, agility and wisdom getters branch on this null.
    /// </summary>
    public pdata.HeroAttr HeroAttribute;
	/// <summary>
	/// List order matters: first-match queries such as GetEscapeBuff return the earliest added
	/// buff, and clamps are applied in this order.
	/// </summary>
	protected List<GameBuff> m_buffList = new List<GameBuff>();
	private GameCha m_ownerCha;
    /// <summary>
    /// Buffs whose weapon hit color is currently applied to the owner; the last entry decides the
    /// color shown after a removal.
    /// </summary>
    private List<GameBuff> m_buffColorList = new List<GameBuff>();

    public GameChaAttr(pdata.CharAttr _attr, GameCha _cha)
	{
		m_baseCharAttr = _attr;
        m_ownerCha = _cha;
       
        // Only hero owners carry hero attributes, so the cast is guarded by the type test.
        if (m_ownerCha is GameHero)
        {
            HeroAttribute = (m_ownerCha as GameHero).HeroAttr.Attrs;
        }
        
	}

	public pdata.CharAttr BaseAttr
	{
		get 
		{ 
			return m_baseCharAttr; 
		}
	}

	public List<GameBuff> BuffList
	{
		get 
		{ 
			return m_buffList; 
		}
	}

	public GameCha ChaOwner
	{
		get 
		{
			return m_ownerCha; 
		}
	}

	/// <summary>
	/// Ticks every buff while the owner is alive and removes each buff whose UpdateBuff returns
	/// true; i is stepped back after a removal so the element shifted into slot i is not skipped.
	/// </summary>
	public void UpdateAttr()
	{
		if (ChaOwner.State == GameEntity.ChaState.Die)
		{
			return;
		}

		for (int i = 0; i < m_buffList.Count; i++)
		{
			if (m_buffList[i].UpdateBuff())
			{
				// If the list was emptied during the UpdateBuff call, RemoveAt(i) would throw, so
				// the loop stops instead.
				if (m_buffList.Count == 0)
				{
					break;
				}

				m_buffList.RemoveAt(i);
				i--;
			}
		}
	}

	/// <summary>
	/// Returns the first buff whose config has Escape set, or null when none does.
	/// </summary>
	public GameBuff GetEscapeBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.Escape)
			{
				return buff;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first buff whose config has Aggressive set, or null.
	/// </summary>
	public GameBuff GetAggressiveBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.Aggressive)
			{
				return buff;
			}
		}
		return null;
	}

	public bool HasFreeBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.Free)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A buff counts as a stun when its AttackInterval value, evaluated with arguments 1 and 0, is
	/// at or below -9.9; buffs without an AttackInterval value are skipped.
	/// </summary>
	public bool HasStunBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.AttackInterval != null)
			{
				if (buff.EffectBuff.AttackInterval.GetValue(1, 0) <= -9.9f)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same test as HasStunBuff, applied to the MoveSpeed value, so only a strongly negative speed
	/// buff counts as frozen.
	/// </summary>
	public bool HasMoveFrozenBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.MoveSpeed != null)
			{
				if (buff.EffectBuff.MoveSpeed.GetValue(1, 0) <= -9.9f)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Matches by config id 299, not by a flag on the config.
	/// </summary>
	public bool HasInvincibleBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff._id == 299)
			{
				return true;
			}
		}
		return false;
	}

	public bool HasNonAttackBounceBuff()
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectBuff.NonAttackBounce)
			{
				return true;
			}
		}
		return false;
	}

    public bool HasNonSkillBounceBuff()
    {
        for (int i = 0; i < m_buffList.Count; i++)
        {
            GameBuff buff = m_buffList[i];
            if (buff.EffectBuff.NonSkillBounce)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasSilenceBuff()
    {
        for (int i = 0; i < m_buffList.Count; i++)
        {
            GameBuff buff = m_buffList[i];
            if (buff.EffectBuff.Silence)
            {
                return true;
            }
        }
        return false;
    }

    //优先扣除HP
    public void DecExtraHP(ref Single _hurt)
    {
        // Walks buffs in list order, and each buff with positive ExtraHP absorbs damage before it
        // reaches HP; _hurt is reduced in place. Example: hurt 50 with shields of 30 and 40: the
        // first absorbs 30, drops to 0 and is disposed, leaving hurt 20; the second goes from 40
        // to 20 and hurt becomes 0, ending the loop.
        foreach(GameBuff iterBuff in m_buffList)
        {
            if (iterBuff.ExtraHP > 0)
            {
                if (_hurt > iterBuff.ExtraHP)
                {
                    _hurt = _hurt - iterBuff.ExtraHP;
                    iterBuff.ExtraHP = 0;
                }
                else
                {
                    iterBuff.ExtraHP -= _hurt;
                    _hurt = 0;
                }

                // FloatEquals treats a near-zero remainder as empty, so a shield left with a tiny
                // float residue is still disposed.
                if (iterBuff.ExtraHP < 0 || Utils.FloatEquals(iterBuff.ExtraHP, 0))
                {
                    iterBuff.Dispose();
                }

                // Stops once the damage is fully absorbed, so later shields stay untouched.
                if (_hurt < 0 || Utils.FloatEquals(_hurt, 0))
                {
                    break;
                }
            }
        }
    }

	/// <summary>
	/// Matches by skill reference and returns the first such buff, or null.
	/// </summary>
	public GameBuff GetBuffBySkill(GameSkill _skill)
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			GameBuff buff = m_buffList[i];
			if (buff.EffectSkill == _skill)
			{
				return buff;
			}
		}
		return null;
	}

	/// <summary>
	/// Damage is scaled by one minus the defence ratio for the attack type. Example: attack 100
	/// with common defence 0.3 gives 70. Attack types other than the three listed take full damage.
	/// </summary>
	public float CalcHurt(float _attack, proto.AttackTypeEnum _type)
	{
		float hurtRate = 0.0f;
		if (_type == proto.AttackTypeEnum.ATTACK_COMMON)
		{
			hurtRate = 1.0f - GetCommonDef();
		}
		else if (_type == proto.AttackTypeEnum.ATTACK_SKILL)
		{
			hurtRate = 1.0f - GetSkillDefence();
		}
		else if (_type == proto.AttackTypeEnum.ATTACK_PUNCTURE)
		{
			hurtRate = 1.0f - GetPunctureDefence();
		}
		else
		{
			hurtRate = 1.0f;
		}

		// A defence above 1 would make the rate negative; 0 is returned so such a hit deals
		// nothing instead of a negative amount.
		if (hurtRate < 0.0f)
		{
			return 0.0f;
		}

		return _attack * hurtRate;
	}
	

	/// <summary>
	/// Disposes each buff before clearing, so no buff is dropped without its Dispose call.
	/// </summary>
	public void RemoveAllBuff()
	{
		foreach (GameBuff buff in m_buffList)
		{
			buff.Dispose();
		}
		m_buffList.Clear();
	}

	/// <summary>
	/// Only buffs that are not disposed count, so a disposed buff still waiting in the list does
	/// not block reapplying its skill.
	/// </summary>
	public bool IsSkillEffected(GameSkill _effectedSkill)
	{
		foreach (GameBuff buff in m_buffList)
		{
			if (buff.EffectSkill == _effectedSkill && !buff.IsDisposed())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true only when a new buff is appended. Checks run in order: a dead owner rejects, a
	/// passive skill already in effect rejects (active skills may reapply), existing instances of
	/// the same config are handled, then resistance is checked.
	/// </summary>
	public bool AddBuff(BuffConfig _config, GameSkill _skill)
	{
		if (m_ownerCha != null && m_ownerCha.State == GameEntity.ChaState.Die)
		{
			return false;
		}

		if (IsSkillEffected(_skill))
		{
			if (_skill.SkillAttr.SkillType == proto.SkillTypeEnum.Passive)
			{
				return false;
			}
		}

        // For an Added config, existing buffs of this config stay in the list with only their
        // effect objects detached, so several instances coexist; otherwise they are disposed and
        // removed so the new buff replaces them.
        if (_config.Added)
        {
           DettachBuffEffect(_config);
        }
        else 
        {
		    RemoveBuff(_config);
        }

		// Resistance is checked after old instances were dropped, so a resisted reapplication
		// still clears the previous instance.
		if (ResistProcess(_config))
		{
			return false;
		}

		GameBuff newBuff = new GameBuff(m_ownerCha, _config, _skill);
		m_buffList.Add(newBuff);

		return true;
	}

	/// <summary>
	/// Resistance works both ways. The incoming config's ResistBuff ids dispose the first existing
	/// buff with each id, along with that buff's weapon start instance. Then the method returns
	/// true, blocking the new buff, when any existing buff lists the incoming id and is not
	/// ResistOnce.
	/// </summary>
	bool ResistProcess(BuffConfig _buffConfig)
	{
		if (m_ownerCha != null)
		{
			if (_buffConfig.ResistBuff != null)
			{
				foreach (int resist in _buffConfig.ResistBuff)
				{
					// The local copy gives the anonymous delegate its own captured id on each
					// iteration.
					int id = resist;
					GameBuff findBuff = m_buffList.Find(delegate(GameBuff b)
					{
						return b.EffectBuff._id == id;
					});
					if (findBuff != null)
					{
						if (findBuff.EffectSkill.SkillWeapon != null)
						{	
							findBuff.EffectSkill.SkillWeapon.DestroyWeaponStartInst();
						}
						// The buff is disposed but not removed here; it stays in the list until
						// UpdateAttr or a RemoveBuff call takes it out.
						findBuff.Dispose();
					}
				}
			}

			foreach (GameBuff buff in m_buffList)
			{
				// Buffs flagged ResistOnce never block new buffs through this check.
				if (buff.EffectBuff.ResistBuff != null && !buff.EffectBuff.ResistOnce)
				{
					foreach (int resist in buff.EffectBuff.ResistBuff)
					{
						if (resist == _buffConfig._id)
						{
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
    
    /// <summary>
    /// Only buffs whose skill weapon has a non-white hit color take part, and each is added once.
    /// The color-multiply shader is set only when the first colored buff arrives, and every new
    /// colored buff overwrites the current color.
    /// </summary>
    public void AttachBuffColor( GameBuff _gb)
    {
        if (_gb.EffectSkill.SkillWeapon !=null && !_gb.EffectSkill.SkillWeapon.HitColor.Equals(Color.white))
        {
            if (m_buffColorList.Contains(_gb))
            {
                return;
            }
            if (m_buffColorList.Count == 0)
            {
                ChaOwner.SetMeterialShader("Fade/MobileColorMulti");
            }
            ChaOwner.SetMeterialShaderColor("_Color", _gb.EffectSkill.SkillWeapon.HitColor);
            m_buffColorList.Add(_gb);
        }
    }

    /// <summary>
    /// Colors behave like a stack: removing one reapplies the color of the most recently added
    /// remaining buff, and removing the last restores white and the diffuse shader.
    /// </summary>
    public void DettachBuffColor(GameBuff _gb)
    {
        if (m_buffColorList.Contains(_gb))
        {
            m_buffColorList.Remove(_gb);
            if (m_buffColorList.Count == 0)
            {
                ChaOwner.SetMeterialShaderColor("_Color", Color.white);
                ChaOwner.SetMeterialShader("Mobile/Diffuse");
            }
            else
            {
                Color cl = m_buffColorList[m_buffColorList.Count - 1].EffectSkill.SkillWeapon.HitColor;
                ChaOwner.SetMeterialShaderColor("_Color", cl);
            }
        }
    }

    /// <summary>
    /// Disposes and removes every buff from the given skill; i is stepped back so the shifted
    /// element is checked too.
    /// </summary>
    public void RemoveBuff(GameSkill _effectedSkill)
    {
        for (int i = 0; i < m_buffList.Count; i++)
		{
			if (m_buffList[i].EffectSkill == _effectedSkill)
			{
				m_buffList[i].Dispose();
				m_buffList.RemoveAt(i);
				i--;
			}
		}
    }

	/// <summary>
	/// Same as the skill overload, but matches buffs by config reference.
	/// </summary>
	public void RemoveBuff(BuffConfig _config)
	{
		for (int i = 0; i < m_buffList.Count; i++)
		{
			if (m_buffList[i].EffectBuff == _config)
			{
				m_buffList[i].Dispose();
				m_buffList.RemoveAt(i);
				i--;
			}
		}
	}

    /// <summary>
    /// Only detaches effect objects; the buffs stay in the list and keep contributing to stats.
    /// </summary>
    public void DettachBuffEffect(BuffConfig _config)
    {
        for (int i = 0; i < m_buffList.Count; i++)
        {
            if (m_buffList[i].EffectBuff == _config)
            {
                m_buffList[i].DettachEffectObj();
            }
        }
    }

	/// <summary>
	/// Each buff that has a clamp for this name bounds the running value in list order, so a later
	/// buff's clamp acts on the result of earlier ones; with no such buff the value is returned
	/// unchanged.
	/// </summary>
	float ClampBuffAttr(float _base, string _name, bool _origIsPercent = false)
	{
		foreach (GameBuff buff in m_buffList)
		{
			BuffValue value = buff.ClampAttribute(_name);
			if (value != null)
			{
				_base = value.ClampValue(_base, _origIsPercent);
			}
		}
		return _base;
	}

    /// <summary>
    /// Sums extra healing from buffs that carry SkillHP. A buff applies when its SkillHPIds is
    /// missing or empty, or contains the healing buff's config id; each contribution is computed
    /// from _base at that buff's skill level.
    /// </summary>
    public Single GetSkillHPValue(GameBuff _addHPBuff, Single _base)
    {
        float hpValue = 0.0f;
        foreach (GameBuff buff in m_buffList)
        {
            if (buff.EffectBuff.SkillHP != null)
            {
                Boolean skillHPIDCanExec = false;
                if (buff.EffectBuff.SkillHPIds != null && buff.EffectBuff.SkillHPIds.Length > 0)
                {
                    for (int i = 0; i < buff.EffectBuff.SkillHPIds.Length; i++)
                    {
                        if (buff.EffectBuff.SkillHPIds[i] == _addHPBuff.EffectBuff._id)
                        {
                            skillHPIDCanExec = true;
                            break;
                        }
                    }
                }
                else
                {
                    skillHPIDCanExec = true;
                }

                if (skillHPIDCanExec)
                {
                    hpValue += buff.EffectBuff.SkillHP.GetValue(_base, buff.EffectSkill.Level, 0, false);
                }
            }
        }
        return hpValue;
    }

	/// <summary>
	/// Returns only the sum of buff contributions, never base plus sum. _type is passed to
	/// IncAttribute so callers can query separate parts (GetMaxHP uses 1 and 2). _exceptDec drops
	/// negative contributions, _skillHP adds per-buff healing boosts, and _isOwn keeps only buffs
	/// cast by this character.
	/// </summary>
	float GetBuffAttr(string _name, float _base, int _type = 0, bool _exceptDec = false, bool _skillHP = false, bool _isOwn = false)
	{
		float decValue = 0;
		foreach (GameBuff buff in m_buffList)
		{
			if (buff.IsDisposed())
			{
				continue;
			}

            // A null ChaOwner turns the own-buff filter off.
            if (_isOwn && ChaOwner != null && buff.EffectSkill.SkillOwner.ChaOwner != ChaOwner)
            {
                continue;
            }

			float curValue = buff.IncAttribute(_name, _base, _type);
			if (_exceptDec && curValue < 0)
			{
				continue;
			}

            if (_skillHP)
            {
                // The boost for each healing buff uses that buff's own contribution as its base.
                curValue += GetSkillHPValue(buff, curValue);
            }

            decValue += curValue;
		}
		return decValue;
	}

	/// <summary>
	/// Here the buff sum replaces _base instead of being added to it, so _base only feeds each
	/// buff's IncAttribute; the sum is then clamped.
	/// </summary>
	public float GetNegativeTime(float _base)
	{
		_base = GetBuffAttr("NegativeTime", _base);
		_base = ClampBuffAttr(_base, "NegativeTime");
		return _base;
	}

	/// <summary>
	/// Same replace-then-clamp pattern as GetNegativeTime.
	/// </summary>
	public float GetAttackBounce(float _base)
	{
		_base = GetBuffAttr("AttackBounce", _base);
		_base = ClampBuffAttr(_base, "AttackBounce");
		return _base;
	}

    public float GetSkillBounce(float _base)
    {
        _base = GetBuffAttr("SkillBounce", _base);
        _base = ClampBuffAttr(_base, "SkillBounce");
        return _base;
    }

	/// <summary>
	/// With _justBuf, the buff bonus is computed on the midpoint of the attack range (min 10, max
	/// 20 gives 15). Otherwise a random attack is rolled in that range, the bonus computed on the
	/// roll is added, and the total is clamped.
	/// </summary>
	public float GetAttack(bool _justBuf = false)
	{
		if (_justBuf)
		{
			return GetBuffAttr("Attack", (BaseAttr.AttackMin + BaseAttr.AttackMax) * 0.5f);
		}

		float attack = UnityEngine.Random.Range(BaseAttr.AttackMin, BaseAttr.AttackMax);
		float origAttack = attack;
		attack += GetBuffAttr("Attack", origAttack);
		attack = ClampBuffAttr(attack, "Attack");
		return attack;
	}

	/// <summary>
	/// Only puncture and skill attacks have reinforcement; any other type returns 0. The result is
	/// the clamped buff part alone.
	/// </summary>
	public float GetAttackReinforce(float _base, proto.AttackTypeEnum _type)
	{
		float ret = 0.0f;
		switch (_type)
		{
			case proto.AttackTypeEnum.ATTACK_PUNCTURE:
			{
				 ret = GetBuffAttr("PunctureReinforce", _base);
				 ret = ClampBuffAttr(ret, "PunctureReinforce");
				 break;
			}
			case proto.AttackTypeEnum.ATTACK_SKILL:
			{
				ret = GetBuffAttr("SkillReinforce", _base);
				ret = ClampBuffAttr(ret, "SkillReinforce");
				break;
			}
			default:
			{
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// Sums only non-percent Defence values at each buff's skill level, so percent defence buffs
	/// add nothing here.
	/// </summary>
	public float GetDefence(bool _justBuf = false)
	{
		float defence = 0;
		foreach (GameBuff buff in m_buffList)
		{
			if (buff.EffectBuff.Defence != null)
			{
                if (!buff.EffectBuff.Defence.IsPercent)
                {
                    defence += buff.EffectBuff.Defence.GetValue(buff.EffectSkill.Level, 0);
                }
			}
		}

		if (_justBuf)
		{
			return defence;
		}

		return BaseAttr.Defence + defence;
	}

    /// <summary>
    /// Buffs are evaluated against a base of 1.0 so their values come out as ratios. With _justBuf
    /// the sum alone is returned; otherwise it is added to the base ratio.
    /// </summary>
    float GetPercentAttrImpl(float _base, string _name, bool _justBuf, bool _stopClamp = false)
	{
		if (_justBuf)
		{
			_base = GetBuffAttr(_name, 1.0f);
		}
		else
		{
            float ret = GetBuffAttr(_name, 1.0f);
            _base += ret;
            // Clamping is skipped when _stopClamp is set or when the buff sum's magnitude is 8 or
            // more.
            if (!_stopClamp && Mathf.Abs(ret) < 8)
            {
                _base = ClampBuffAttr(_base, _name, true);
            }
		}
		return _base;
	}
	
	public float GetAttackRate(bool _justBuf = false)
	{
        return GetPercentAttrImpl(BaseAttr.AttackRate, "AttackRate", _justBuf);
	}

    public float GetDodge(bool _justBuf = false)
    {
        return GetPercentAttrImpl(BaseAttr.Dodge, "Dodge", _justBuf);
    }

	public float GetReduceAttack(bool _justBuf = false)
	{
		return GetPercentAttrImpl(BaseAttr.ReduceAttack, "ReduceAttack", _justBuf);
	}

    public float GetReduceSkill(bool _justBuf = false)
    {
        return GetPercentAttrImpl(BaseAttr.ReduceSkill, "ReduceSkill", _justBuf);
    }

	public float GetCommonDef(bool _justBuf = false)
	{
		return GetPercentAttrImpl(BaseAttr.CommonDef, "CommonDef", _justBuf);
	}

	public float GetSkillDefence(bool _justBuf = false)
	{
		return GetPercentAttrImpl(BaseAttr.SkillDefence, "SkillDefence", _justBuf);
	}

	public float GetPunctureDefence(bool _justBuf = false)
	{
		return GetPercentAttrImpl(BaseAttr.PunctureDefence, "PunctureDefence", _justBuf);
	}

	public float GetCritRate(bool _justBuf = false)
	{
        return GetPercentAttrImpl(BaseAttr.CritRate, "CritRate", _justBuf);
	}

	/// <summary>
	/// Passes _stopClamp, so the result is unclamped; ClampCritHit applies the CritHit clamp
	/// separately.
	/// </summary>
	public float GetCritHit(bool _justBuf = false)
	{
        return GetPercentAttrImpl(BaseAttr.CritHit, "CritHit", _justBuf, true);
	}

	public float GetReduceCritHit(bool _justBuf = false)
	{
		return GetPercentAttrImpl(BaseAttr.ReduceCritHit, "ReduceCritHit", _justBuf);
	}

	public float GetSkillCritRate(bool _justBuf = false)
	{
        return GetPercentAttrImpl(BaseAttr.SkillCritRate, "SkillCritRate", _justBuf);
	}

    public float GetSkillCritHit(bool _justBuf = false)
    {
        // Unclamped like GetCritHit; ClampSkillCritHit applies its clamp separately.
        return GetPercentAttrImpl(BaseAttr.SkillCritHit, "SkillCritHit", _justBuf, true);
    }

    public float GetReduceSkillCritHit(bool _justBuf = false)
    {
        return GetPercentAttrImpl(BaseAttr.ReduceSkillCritHit, "ReduceSkillCritHit", _justBuf);
    }

	/// <summary>
	/// Random.value lies in [0, 1], so a crit rate of 0.25 succeeds on rolls below 0.25; the crit
	/// hit value is returned on success and 0 otherwise.
	/// </summary>
	public float GetCritRateAndValue()
	{
		if (UnityEngine.Random.value < GetCritRate())
		{
			return GetCritHit();
		}
		return 0;
	}

	public float ClampCritHit(float _critHit)
	{
		return ClampBuffAttr(_critHit, "CritHit", true);
	}

	public float ClampSkillCritHit(float _skillCritHit)
	{
		return ClampBuffAttr(_skillCritHit, "SkillCritHit", true);
	}

	/// <summary>
	/// Half the owner's collider width is added to the base range. _justBuf returns the buff part
	/// computed on that widened range; otherwise the part is added and the total clamped.
	/// </summary>
	public float GetAttackRange(bool _justBuf = false)
	{
		float attackRange = BaseAttr.AttackRange + (m_ownerCha == null ? 0.0f : m_ownerCha.GetColliderWidthHalf());
		if (_justBuf)
		{
			attackRange = GetBuffAttr("AttackRange", attackRange);
		}
		else
		{
			attackRange += GetBuffAttr("AttackRange", attackRange);
			attackRange = ClampBuffAttr(attackRange, "AttackRange");
		}
		return attackRange;
	}

	/// <summary>
	/// Same widening and buff steps as GetAttackRange, for the attack region.
	/// </summary>
	public float GetAttackRegion(bool _justBuf = false)
	{
		float attackRegion = BaseAttr.AttackRegion + (m_ownerCha == null ? 0.0f : m_ownerCha.GetColliderWidthHalf());
		if (_justBuf)
		{
			attackRegion = GetBuffAttr("AttackRegion", attackRegion);
		}
		else
		{
			attackRegion += GetBuffAttr("AttackRegion", attackRegion);
			attackRegion = ClampBuffAttr(attackRegion, "AttackRegion");
		}
		return attackRegion;
	}

	public float GetMaxHurtHP(bool _justBuf = false)
	{
		// Returns the MaxHurtHP buff part computed on the current clamped max HP.
		float maxHurtHP = GetBuffAttr("MaxHurtHP", GetMaxHP());
		return maxHurtHP;
	}

    /// <summary>
    /// Characters without hero attributes are treated as having zero agility.
    /// </summary>
    public float GetAttackInterval(bool _justBuf = false)
    {
        if (HeroAttribute == null)
        {
            return GetAttackIntervalImpl(_justBuf, 0.0f);
        }
        return GetAttackIntervalImpl(_justBuf, HeroAttribute.Agility);
    }

	/// <summary>
	/// A buff rate below -6 means no attacking: the interval becomes 1000, or -1 for _justBuf.
	/// Otherwise agility times 0.001 is added to the rate, turned into a speed factor 1 + x * 0.5,
	/// and the base interval is divided by it. Example: base 2.0, agility 200, buff rate 0.4 gives
	/// 0.6, factor 1.3 and interval about 1.54.
	/// </summary>
	float GetAttackIntervalImpl(bool _justBuf, float _agility)
	{
		float attackIntervalRate = GetBuffAttr("AttackInterval", 1.0f);
		if (attackIntervalRate < -6)
		{
			if (_justBuf)
			{
				return -1;
			}
			return 1000;
		}

		float endAgility = _agility * 0.001f + attackIntervalRate;
		if (!_justBuf)
		{
			endAgility = ClampBuffAttr(endAgility, "AttackInterval", true);
		}
		float endRate = 1 + endAgility * 0.5f;
		if (endRate < 0.0f)
		{
			if (_justBuf)
			{
				return -1;
			}
			return 1000;
		}

		float attackInterval = BaseAttr.AttackInterval / endRate;
        float baseDelta = HeroAttribute == null ? 0.2f : 0.4f;
        // The interval never drops below 40% of the base for heroes or 20% for other characters
        // (0.8 in the example above).
        attackInterval = Mathf.Max(attackInterval, BaseAttr.AttackInterval * baseDelta);

		if (_justBuf)
		{
			// Returns how much shorter the interval is than the agility-only interval; in the
			// example that is 2.0 / 1.1 - 1.54, about 0.28.
			return GetBaseAttackInterval() - attackInterval;
		}
		return attackInterval;
	}

	public float GetBaseAttackInterval()
	{
        if (HeroAttribute != null)
        {
            // Agility times 0.0005 equals the 0.001 * 0.5 used in GetAttackIntervalImpl, so this
            // matches that method's result with no buffs, before its floor and clamp.
            return BaseAttr.AttackInterval / (1.0f + HeroAttribute.Agility * 0.0005f);
        }
		return BaseAttr.AttackInterval;
	}

	/// <summary>
	/// Standard pattern: _justBuf gives the buff part on the base speed, otherwise base plus that
	/// part, clamped.
	/// </summary>
	public float GetMoveSpeed(bool _justBuf = false)
	{
		float moveSpeed = BaseAttr.MoveSpeed;
		if (_justBuf)
		{
			moveSpeed = GetBuffAttr("MoveSpeed", moveSpeed);
		}
		else
		{
			moveSpeed += GetBuffAttr("MoveSpeed", moveSpeed);
			moveSpeed = ClampBuffAttr(moveSpeed, "MoveSpeed");
		}
		return moveSpeed;
	}

	/// <summary>
	/// PowerHP buffs computed on base regen are added first. _justBuf discards that and returns
	/// only the positive HP buff part on max HP.
	/// </summary>
	public float GetHPRegen(bool _justBuf = false)
	{
		float hpRegen = BaseAttr.HPRegen;

		float powerHPRegen = GetBuffAttr("PowerHP", hpRegen);
		hpRegen += powerHPRegen;

		if (_justBuf)
		{
			hpRegen = GetBuffAttr("HP", GetMaxHP(false), 0, true);
		}
		else
		{
			hpRegen = ClampBuffAttr(hpRegen, "HP");
            // Negative contributions are already dropped by _exceptDec, and skill healing boosts
            // are included, so decHP is added only when some buff heals.
            float decHP = GetBuffAttr("HP", GetMaxHP(), 0, true, true);
            if (decHP > 0)
            {
                hpRegen += decHP;
            }
		}

		return hpRegen;
	}

	public float GetAPRegen(bool _justBuf = false)
	{
		float apRegen = BaseAttr.APRegen;
		if (_justBuf)
		{
			apRegen = GetBuffAttr("AP", apRegen);
		}
		else
		{
			// Unlike the other getters, the clamp comes before the buff bonus, so the bonus is not
			// bounded; the result is floored at 0.
			apRegen = ClampBuffAttr(apRegen, "AP");
			apRegen += GetBuffAttr("AP", apRegen);
		}
		return Mathf.Max(0.0f, apRegen);
	}

	/// <summary>
	/// Two passes at base 1.0: the type 1 sum is added to base HP, and the type 2 sum scales that
	/// total. Example: base 1000, type 1 sum 200, type 2 sum 0.1 gives 1200 + 120 = 1320, and
	/// _justBuf returns 320. _initMaxHP counts only buffs from this character's own skills.
	/// </summary>
	public float GetMaxHP(bool _justBuf = false, bool _initMaxHP = false)
	{
		float endMaxHP = BaseAttr.HP + GetBuffAttr("MaxHP", 1.0f, 1, false, false, _initMaxHP);
		float decMaxHP = GetBuffAttr("MaxHP", 1.0f, 2, false, false, _initMaxHP);
		endMaxHP += decMaxHP * endMaxHP;
		if (_justBuf)
		{
			endMaxHP -= BaseAttr.HP;
		}
		else
		{
			endMaxHP = ClampBuffAttr(endMaxHP, "MaxHP");
			// Keeps max HP at least 1 after clamping.
			if (endMaxHP <= 0)
			{
				endMaxHP = 1;
			}
		}
		return endMaxHP;
	}

	public float GetMaxAP(bool _justBuf = false)
	{
		// Same two-pass scheme as GetMaxHP, without the own-skill filter.
		float endMaxAP = BaseAttr.AP + GetBuffAttr("MaxAP", 1.0f, 1);
		float decMaxAP = GetBuffAttr("MaxAP", 1.0f, 2);
		endMaxAP += decMaxAP * endMaxAP;
		if (_justBuf)
		{
			endMaxAP -= BaseAttr.AP;
		}
		else
		{
			endMaxAP = ClampBuffAttr(endMaxAP, "MaxAP");
			if (endMaxAP <= 0)
			{
				endMaxAP = 1;
			}
		}
		return endMaxAP;
	}

	/// <summary>
	/// Returns only the buff bonus on _base, rounded down (12.7 gives 12).
	/// </summary>
	public int GetExp(int _base)
	{
		float exp = GetBuffAttr("Exp", _base);
		return Mathf.FloorToInt(exp);
	}

	public float GetExtraAP()
	{
		return GetBuffAttr("ExtraAP", GetMaxAP());
	}

	/// <summary>
	/// Same as GetExp: the rounded-down buff bonus on _base, not the total.
	/// </summary>
	public int GetGold(int _base)
	{
		float gold = GetBuffAttr("Gold", _base);
		return Mathf.FloorToInt(gold);
	}

    /// <summary>
    /// Heroes evaluate Power buffs against their own Power; other characters against 1.0.
    /// </summary>
    public float GetPowerBuff()
    {
        if (HeroAttribute != null)
        {
            float attr = GetBuffAttr("Power", HeroAttribute.Power);
            return attr;
        }
        return GetBuffAttr("Power", 1.0f);
    }

    public float GetAgilityBuff()
    {
        if (HeroAttribute != null)
        {
            float attr = GetBuffAttr("Agility", HeroAttribute.Agility);
            return attr;
        }
        return GetBuffAttr("Agility", 1.0f);
    }

    public float GetWisdomBuff()
    {
        if (HeroAttribute != null)
        {
            float attr = GetBuffAttr("Wisdom", HeroAttribute.Wisdom);
            return attr;
        }
        return GetBuffAttr("Wisdom", 1.0f);
    }

    /// <summary>
    /// Buff sum computed on the given cooldown time.
    /// </summary>
    public float GetDecCDValue(float _CDTime)
    {
        return GetBuffAttr("DecCD", _CDTime);
    }

    /// <summary>
    /// Delegates to the owner's awake skill when one exists; otherwise the original value is
    /// returned unchanged. The Enhance wrappers below only fix the attribute name, and EnhanceTime
    /// always treats its value as not a percent.
    /// </summary>
    public float EnhanceBuffAttrByAwake(GameSkill _actSkill, string _attrName, float _originalVal, bool _originalIsPercent)
    {
        GameSkill awakeSkill = ChaOwner.GetAwakeSkill();
        if (awakeSkill != null)
        {
            return awakeSkill.EnhanceBuffAttr(_actSkill, _attrName, _originalVal, _originalIsPercent);
        }
        return _originalVal;
    }

    public float EnhanceRange(GameSkill _actSkill, float _originalVal, bool _originalIsPrecent)
    {
        return EnhanceBuffAttrByAwake(_actSkill, "Range", _originalVal, _originalIsPrecent);
    }

    public float EnhanceLostAPHitHP(GameSkill _actSkill, float _originalVal, bool _originalIsPrecent)
    {
        return EnhanceBuffAttrByAwake(_actSkill, "LostAPHitHP", _originalVal, _originalIsPrecent);
    }

    public float EnhanceHitBack(GameSkill _actSkill, float _originalVal, bool _originalIsPrecent)
    {
        return EnhanceBuffAttrByAwake(_actSkill, "HitBack", _originalVal, _originalIsPrecent);
    }

    public float EnhanceHP(GameSkill _actSkill, float _originalVal, bool _originalIsPrecent)
    {
        return EnhanceBuffAttrByAwake(_actSkill, "HP", _originalVal, _originalIsPrecent);
    }

    public float EnhanceTime(GameSkill _actSkill, float _originalVal)
    {
        return EnhanceBuffAttrByAwake(_actSkill, "Time", _originalVal, false);
    }
}
