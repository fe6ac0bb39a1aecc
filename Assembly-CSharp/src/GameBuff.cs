/*
 * Holds one buff or debuff that a skill has placed on a character and applies its effects. The
 * constructor runs the instant effects in HitAttributeProcess: draining HP or AP, direct HP and AP
 * changes, knockback, damage from lost AP and breaking a shield. It also turns on collision,
 * chase, escape and colour changes. The constructor then either sets a timed duration, hands the
 * buff to its skill for delayed destruction, or disposes it at once. The owner calls UpdateBuff
 * every frame to run damage over time until it returns true. Dispose reverses the owner-side
 * changes, and other code reads IncAttribute and ClampAttribute for stat modifiers.
 */
using UnityEngine;
using System;
using proto;

// 游戏中的角色Buff，包含Debuff
// 这个就是跟着角色身上的特效状态
// Buff是要控制每帧效果的，所以这个类身上可以控制Buff的效果
public class GameBuff {
	// Buff对应的配置表
	protected BuffConfig m_buffConfig;
    // 产生Buff的技能
    protected GameSkill m_effectSkill;
    // 增加的血量
    public float ExtraHP { get; set; }

	// 是否已经销毁
	private bool m_disposed = false;
	// 自身计时器
	private float m_timer = 0;
	// Buff持续时间
	private float m_duration = 0;
	// 伤血Buff计时器
	private float m_decHPTimer = 0;
	// 版本v1.1.0 用于统一将掉血合在一起显示
	private float m_decHPTotal = 0;
	// 增益计时器
	public float IncreasingTimer = 0;
    // 攻击特性状态的额外的的Buff效果
	private GameObject m_hitStateEffectObj = null;
	// 这个BUFF会施加到谁的身上
	private GameCha m_owner = null;
	
	
	/// <summary>
	/// Every owner-side step is skipped when _owner is null, but the duration branch below still
	/// runs.
	/// </summary>
	public GameBuff(GameCha _owner, BuffConfig _buff, GameSkill _skill) {
		m_buffConfig = _buff;
		m_effectSkill = _skill;
		
		m_owner = _owner;
		if(BuffOwner != null) {
            if (BuffOwner is GameHero) {
                GameHero _hero = BuffOwner as GameHero;
                if (_hero.HeroAttr.Attrs.BaseAttr.LogicID == 2009) {
                    if (_buff.MaxHP != null) {
                        Debug.Log(string.Empty);
                    }
                }
            }


			// The instant effects are applied before the collision, chase and colour changes, and
			// only once per buff, because they run only here in the constructor.
			HitAttributeProcess();
            if (EffectBuff.IgnoreCollision) {
                BuffOwner.SetIgnoreCollision(true);
            }
			
			// 对大部分Ai都需要处理方向的问题
			if(EffectBuff.Aggressive) {
				// The chase target is the character that owns the skill which created this buff.
				BuffOwner.StartChase(m_effectSkill.SkillOwner.ChaOwner);
			} else if(EffectBuff.Escape) {
				BuffOwner.StartEscape();
			}
			
			// 通知角色装备变色
			BuffOwner.ChaAttr.AttachBuffColor(this);
            // ExtraHP stays 0 unless the config defines it. Its value comes from the skill level.
            if (EffectBuff.ExtraHP != null) {
                ExtraHP = EffectBuff.ExtraHP.GetValue(_skill.Level, 0);
            }
		}
		
		// With no Time value, m_duration stays 0, so UpdateBuff never expires the buff by timer.
		// It ends through the skill's pre-destroy list, through Dispose here for instant-only
		// buffs, or stays alive for awake and passive skills.
		if(EffectBuff.Time == null) {
			// 如果没有直接施放效果，也没有持续时间的话，检查是不是封闭技能范围的Buff
			if(EffectBuff.Range != null || EffectSkill.SkillAttr.SkillType == SkillTypeEnum.Continuous) {
				// 添加到技能中预备延时销毁Buff
				EffectSkill.AddPreDestroyBuf(this);
			} else if(EffectSkill.SkillAttr.SkillType != SkillTypeEnum.AwakeSkill
			          && EffectSkill.SkillAttr.SkillType != SkillTypeEnum.Passive) {
				// This disposes a buff with no duration that isn't tied to a range, a continuous
				// skill, an awake skill or a passive skill. Only its instant effects take effect,
				// and the colour attached above is detached again.
				Dispose();
			}
			
		} else {
			// The base duration comes from the skill level. The skill owner's EnhanceTime may then
			// lengthen or shorten it.
			m_duration = EffectBuff.Time.GetValue(EffectSkill.Level);
			m_duration = EffectSkill.SkillOwner.EnhanceTime(EffectSkill, m_duration);
		}
	}
	
	public GameSkill EffectSkill { get { return m_effectSkill; } }
	public BuffConfig EffectBuff { get { return m_buffConfig; } }
	public GameCha BuffOwner { get { return m_owner; } }

    /// <summary>
    /// Returns the multiplier for skill damage taken by the owner: 1 plus the owner's skill
    /// reduction, never below 0. A reduction of -0.3 gives 0.7, -1.5 gives 0, and a null owner
    /// gives 1.
    /// </summary>
    float GetOwnerReduceSkill() {
        if (BuffOwner != null) {
            float reduceSkill = 1 + BuffOwner.ChaAttr.GetReduceSkill();
            if (reduceSkill < 0) {
                reduceSkill = 0;
            }
            return reduceSkill;
        }
        return 1.0f;
    }

	// 处理攻击时瞬间生效的属性
	private void HitAttributeProcess() {
		// 计算吸血效果
		if(EffectBuff.SuckHP != null) {
			// The drain amount is based on the target's current HP and the skill level. The awake
			// bonus, the caster's attack reinforcement, a crit roll on the damage path, the
			// SuckHPMax cap and the target's CalcHurt are then applied, in that order.
			float _hp = EffectBuff.SuckHP.GetValue(BuffOwner.CurrHP, m_effectSkill.Level);

            _hp = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "SuckHP", _hp, EffectBuff.SuckHP.IsPercent);
			
			_hp += m_effectSkill.SkillOwner.ChaOwner.ChaAttr.GetAttackReinforce(_hp, EffectBuff.Type);
            bool crited = false;
            if (!EffectBuff.NonCrit) {
                crited = CalSkillCritRateHit(ref _hp, false);
            }
            if (EffectBuff.SuckHPMax > 0) {
                // 最大吸血值限制
                _hp = Mathf.Min(EffectBuff.SuckHPMax, _hp);
            }
			// The order matters: the SuckHPMax cap is applied before CalcHurt. Clamping to CurrHP
			// afterwards means a target with 40 HP can lose at most 40, even if the computed drain
			// is 60.
			_hp = BuffOwner.ChaAttr.CalcHurt(_hp, EffectBuff.Type);
			
			// 不可能为负数
			_hp = Mathf.Min(BuffOwner.CurrHP, _hp);

            // OnHurt takes the amount by ref, so the caster gains whatever value OnHurt leaves,
            // not the value computed before it.
            BuffOwner.OnHurt(m_effectSkill.SkillOwner.ChaOwner, ref _hp);

			m_effectSkill.SkillOwner.ChaOwner.CurrHP += _hp;
			
			Globals.Instance.MGUIManager.HitNumberEffect(_hp, EffectSkill.SkillOwner.ChaOwner, BuffOwner, crited, false);
		}

        // 计算吸AP效果
        // 只有主动技能吸AP的情况
        if (EffectBuff.SuckAP != null) {
            // The AP drain is capped at the target's current AP and moved in full to the caster.
            // There is no crit, reinforcement or CalcHurt step.
            float _ap = EffectBuff.SuckAP.GetValue(BuffOwner.CurrAP, m_effectSkill.Level);

            _ap = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "SuckAP", _ap, EffectBuff.SuckAP.IsPercent);

            _ap = Mathf.Min(BuffOwner.CurrAP, _ap);
            BuffOwner.CurrAP -= _ap;
            m_effectSkill.SkillOwner.ChaOwner.CurrAP += _ap;
        }

		// 瞬间修改HP的技能效果
		if(EffectBuff.HitHP != null) {
            
			float _hp = 0.0f;
            bool crited = false;
            // 吸收的伤害 按照技能属性重新计算伤害 ------------------------------------------------------------
            // 版本v1.1.0 所有技能暴击增强影响到伤害吸收
            if (EffectSkill.SkillAttr.SkillType == SkillTypeEnum.CritAttacking) {
                if (EffectSkill.CritBeenAttacker != BuffOwner.ChaAttr.ChaOwner) {
                    _hp = EffectBuff.HitHP.GetValue(EffectSkill.CritAttackHurt, EffectSkill.Level);

                    _hp = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "HitHP", _hp, EffectBuff.HitHP.IsPercent);
                    
                    crited = true;
                }
            } else if (EffectSkill.SkillAttr.IsSkillHitHPType()) {
                // The absolute value of the skill's earlier HitHP result is the base. A positive
                // value is added straight to the owner's HP here, and it still goes through Hurt
                // below.
                float value = Mathf.Abs(EffectSkill.FormerHitHPHurtValue);
                _hp = EffectBuff.HitHP.GetValue(value, EffectSkill.Level);

                _hp = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "HitHP", _hp, EffectBuff.HitHP.IsPercent);
                if (_hp > 0) {
                    BuffOwner.CurrHP += _hp;
                }
            } else {
                _hp = EffectBuff.HitHP.GetValue(BuffOwner.CurrHP, m_effectSkill.Level);

                _hp = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "HitHP", _hp, EffectBuff.HitHP.IsPercent);


                // CalcHP applies a heal itself. For damage to another character it returns a
                // negative value without changing CurrHP, and Hurt applies that value.
                _hp = CalcHP(_hp, ref crited, true);
            }
            // Hurt runs for all three branches and flips the sign before calling OnHurt.
            Hurt(_hp, crited);
		}
		
		// 瞬间修改AP的技能效果
		if(EffectBuff.HitAP != null) {
			float _ap = EffectBuff.HitAP.GetValue(BuffOwner.CurrAP, m_effectSkill.Level);

            _ap = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, "HitAP", _ap, EffectBuff.HitAP.IsPercent);
			
			// The reinforcement is computed from the magnitude. It is added to a gain and
			// subtracted from a loss, so both move further from zero.
			float _reinforce = m_effectSkill.SkillOwner.ChaOwner.ChaAttr.GetAttackReinforce(Mathf.Abs(_ap), EffectBuff.Type);
			
			if(_ap > 0) {
				_ap += _reinforce;
				CalSkillCritRateHit(ref _ap, true);
				BuffOwner.CurrAP += _ap;
			} else {
				// 只有施放在敌人身上时才需要计算伤害值
				if(m_effectSkill.SkillOwner.ChaOwner != BuffOwner) {
					_ap -= _reinforce;
					CalSkillCritRateHit(ref _ap, false);
					_ap = BuffOwner.ChaAttr.CalcHurt(_ap, EffectBuff.Type);
                    _ap *= GetOwnerReduceSkill();
				}
				
				BuffOwner.CurrAP += _ap;
			}
		}

        // 击退处理
        if (EffectBuff.HitBack != null && EffectSkill.SkillOwner != BuffOwner.ChaAttr) {
            float backPower = EffectBuff.HitBack.GetValue(EffectSkill.Level);

            backPower = EffectSkill.SkillOwner.EnhanceHitBack(EffectSkill, backPower, false);

            Vector3 backStartPoint = BuffOwner.transform.position;
            Vector3 dir = EffectSkill.SkillOwner.ChaOwner.transform.forward;
            // The ray starts 1 unit above the owner's feet and runs along the caster's facing for
            // backPower units. If it hits anything on the masked layer, the owner stops at the hit
            // point, corrected to terrain height, instead of the full distance.
            Ray backRay = new Ray(backStartPoint + new Vector3(0, 1, 0), dir);
            RaycastHit floorHit;
            if (Physics.Raycast(backRay, out floorHit, backPower, 65536)) {
                // 防止击退穿墙
                Vector3 hitPoint = floorHit.point;
                CopyScene.TestTerrainHeight(ref hitPoint);
                BuffOwner.transform.position = hitPoint;
            } else {
                BuffOwner.transform.position = backStartPoint + dir * backPower;
            }
            // After the move the owner is set to idle.
            BuffOwner.StartIdle();
        }
			
		// 根据损失的AP来计算HP的效果
		// 只有损失AP效果不为0 才会处理损失AP的伤害情况
		if(EffectBuff.LostAPHitHP != null) {
            // Only the percent form is handled; a non-percent LostAPHitHP does nothing. For
            // example, max AP 100 and current AP 30 with a percent of 0.2 gives 70 × 0.2 = 14
            // before CalcHP.
            if (EffectBuff.LostAPHitHP.IsPercent) {
                float lostAP = BuffOwner.ChaAttr.GetMaxAP(false) - BuffOwner.CurrAP;
                float fPercent = EffectBuff.LostAPHitHP.GetValue(EffectSkill.Level);
                fPercent = EffectSkill.SkillOwner.EnhanceLostAPHitHP(EffectSkill, fPercent, true);
                float _hp = lostAP * fPercent;
                bool crited = false;
                // The owner's skill-reduction multiplier is applied unless the buff's attack type
                // is ATTACK_ANTI.
                _hp = CalcHP(_hp, ref crited, !(EffectBuff.Type == AttackTypeEnum.ATTACK_ANTI));
                Hurt(_hp, crited);
            }
		}
		
		// Only active skills break the shield, and they do so after all other instant effects.
		if(EffectSkill.SkillAttr.SkillType == SkillTypeEnum.Active && BuffOwner is GameShieldEnemy) {
			// 目标是带有护盾的敌人时打掉护盾
			((GameShieldEnemy)BuffOwner).DestroyShield();
		}
	}

    /// <summary>
    /// Turns a raw HP change into its final value. A positive value gets the caster's
    /// reinforcement, a crit roll and GetSkillHPValue, and is added to the owner at once. A zero or
    /// negative value against another character gets reinforcement subtracted, a damage crit roll
    /// and CalcHurt, plus the reduction multiplier when asked. That value may be bounced back and
    /// is added to SkillHitHPHurtValue. Zero or negative values on the caster's own owner come back
    /// unchanged.
    /// </summary>
    float CalcHP(float _HP, ref bool _crited, bool _calcReduceSkill) {
        float reinforce = EffectSkill.SkillOwner.ChaOwner.ChaAttr.GetAttackReinforce(Mathf.Abs(_HP), 
            EffectBuff.Type);
        if (_HP > 0) {
            _HP += reinforce;
            if (!EffectBuff.NonCrit) {
                _crited = CalSkillCritRateHit(ref _HP, true);
            }
            _HP += EffectSkill.SkillOwner.GetSkillHPValue(this, _HP);
            BuffOwner.CurrHP += _HP;
        } else if (m_effectSkill.SkillOwner.ChaOwner != BuffOwner) {
            _HP -= reinforce;
            if (!EffectBuff.NonCrit) {
                _crited = CalSkillCritRateHit(ref _HP, false);
            }
            _HP = BuffOwner.ChaAttr.CalcHurt(_HP, EffectBuff.Type);
            if (_calcReduceSkill) {
                _HP *= GetOwnerReduceSkill();
            }
            if (EffectSkill.SkillOwner.ChaOwner.State != GameEntity.ChaState.Die) {
                // The bounce is measured on the positive damage amount. It hits the caster only
                // while the caster is alive and has no non-bounce buff.
                float _skillBounceHurtValue = BuffOwner.ChaAttr.GetSkillBounce(-_HP);
                if (_skillBounceHurtValue > 0 && !EffectSkill.SkillOwner.HasNonSkillBounceBuff()) {
                    // 反弹伤害不受角色的反技能伤害影响
                    EffectSkill.SkillOwner.ChaOwner.OnHurt(BuffOwner, ref _skillBounceHurtValue);
                    // 显示反伤数值
                    Globals.Instance.MGUIManager.HitNumberEffect(_skillBounceHurtValue,
                                                                    BuffOwner,
                                                                    EffectSkill.SkillOwner.ChaOwner,
                                                                    false,
                                                                    false);
                }
            }

            // SkillHitHPHurtValue sums the negative damage values dealt through this path.
            EffectSkill.SkillHitHPHurtValue += _HP;
        }

        return _HP;
    }
	
    /// <summary>
    /// Reverses the sign before OnHurt, so damage returned by CalcHP as negative arrives as a
    /// positive amount, and a heal arrives negative. The hit number shows the value as OnHurt left
    /// it.
    /// </summary>
    void Hurt(float _HP, bool _crited) {
        _HP = -_HP;
        BuffOwner.OnHurt(EffectSkill.SkillOwner.ChaOwner, ref _HP);
        Globals.Instance.MGUIManager.HitNumberEffect(_HP, EffectSkill.SkillOwner.ChaOwner, BuffOwner, _crited, false);
    }

	/// <summary>
	/// Rolls a crit against the skill owner's crit rate and returns whether it hit; _value is
	/// changed only on a crit.
	/// </summary>
	private bool CalSkillCritRateHit(ref float _value, bool _postiveOrNegative) {
		if(UnityEngine.Random.Range(0.0f, 1.0f) < m_effectSkill.SkillOwner.GetSkillCritRate(false)) {
			if(_postiveOrNegative) {
				_value = _value * m_effectSkill.SkillOwner.GetSkillCritHit();
			} else {
                // (1-0.85)²  * value 因为被攻击减少伤害的 效果的计算变成平方的关系
                float hit = m_effectSkill.SkillOwner.GetSkillCritHit(false) + 
                            BuffOwner.ChaAttr.GetReduceSkillCritHit(false);
                hit = m_effectSkill.SkillOwner.ClampSkillCritHit(hit);
                if (hit < 0 || Utils.FloatEquals(hit, 0.0f)) {
                    _value = 0.0f;
                } else {
                    _value = _value * hit;
                }
			}
			
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 挂一个状态效果Buff
	/// 所有BUFF都有这个功能
	/// </summary>
	/// <param name='_eff'>
	/// _eff 挂载的特效对象
	/// </param>
	public void AttachEffectObj(GameObject _eff) {
		// An effect attached after disposal is destroyed at once, so it cannot stay on a dead
		// buff.
		m_hitStateEffectObj = _eff;
		
		if(IsDisposed()) {
			DettachEffectObj();
		}
	}
	
	/// <summary>
	/// 删除挂载的状态效果特效对象
	/// </summary>
	public void DettachEffectObj() {
		if(m_hitStateEffectObj != null) {
			GameObject.Destroy(m_hitStateEffectObj);
			m_hitStateEffectObj = null;
		}
	}
	
	/// <summary>
	/// 销毁状态效果Buff
	/// </summary>
	public void Dispose() {
		// The m_disposed flag makes repeated calls harmless. UpdateBuff can call this several
		// times in one frame.
		if(!m_disposed) {
			m_disposed = true;
			
			DettachEffectObj();

			if(BuffOwner != null) {
				// 销毁碰撞效果
				if(EffectBuff.IgnoreCollision) {
					BuffOwner.SetIgnoreCollision(false);
				}
				
				if(EffectBuff.Escape) {
					// 取消逃跑
					BuffOwner.EndEscape();
				}
				
				// 通知角色装备还原颜色
				BuffOwner.ChaAttr.DettachBuffColor(this);

                // Any damage-over-time total not yet shown is flushed as one hit number, unless
                // the owner is dead.
                if (BuffOwner.State != GameCha.ChaState.Die) {
                    ShowDecHPHitNumber();
                }
			}
		}
	}
	
	/// <summary>
	/// 判断当前Buff是否已经销毁
	/// </summary>
	/// <returns>
	/// The disposed.
	/// </returns>
	public bool IsDisposed() {
		return m_disposed;
	}
	
	/// <summary>
	/// 得到属性
	/// </summary>
	/// <returns>
	/// 属性值是相对值
	/// </returns>
	public float IncAttribute(string _name, float _base, int _type = 0) {
		// Returns 0 for a missing key or a clamp value. _type 0 takes any value relative to _base,
		// 1 takes only flat values, and 2 takes only percent values computed without _base.
		float _value = 0.0f;
		
		if(EffectBuff.BuffValuesMap.ContainsKey(_name)) {
			BuffValue _buffValue = EffectBuff.BuffValuesMap[_name];
			
			if(!_buffValue.IsClampValue) {
				if(_type == 0) {
					// 计算所有属性
					_value = _buffValue.GetValue(_base, EffectSkill.Level, EffectSkill.GetSkillStage());
				} else if(_type == 1) {
					// 计算减免的属性，只有非百分比的计算，百分比的不能取得
					if(!_buffValue.IsPercent) {
						_value = _buffValue.GetValue(_base, EffectSkill.Level, EffectSkill.GetSkillStage());
					}
				} else if(_type == 2) {
					if(_buffValue.IsPercent) {
						_value = _buffValue.GetValue(EffectSkill.Level, EffectSkill.GetSkillStage());
					}
				}
				
				// 根据技能属性增幅
				if(BuffOwner != null) {
					// The awake bonus is applied only when the buff has an owner.
					_value = EffectSkill.SkillOwner.EnhanceBuffAttrByAwake(EffectSkill, _name, _value, _buffValue.IsPercent);
				}
				
				// Increasing buffs scale with the time they have been active. A value of 10 after
				// 2.5 seconds gives 25.
				if(EffectBuff.Increasing) {
					// 如果是增益模式，相乘时间权量
					_value = _value * IncreasingTimer;
				}
			}
		}
		
		return _value;
	}
	
	/// <summary>
	/// 返回整形属性，但是如果是百分比类型未返回null
	/// 如果不是整形属性返回null
	/// </summary>
	/// <param name='_name'>
	///  _name
	/// </param>
	public BuffValue ClampAttribute(string _name) {
		// Clamp values are returned as the raw BuffValue for the caller to interpret. Any other
		// value, or a missing key, gives null.
		if(EffectBuff.BuffValuesMap.ContainsKey(_name)) {
			BuffValue _buffValue = EffectBuff.BuffValuesMap[_name];
			if(_buffValue.IsClampValue) {
				return _buffValue;
			}
		}
		
		return null;
	}

    /// <summary>
    /// 按秒扣血的Buff 需要显示扣血的数字
    /// 修改为每1s才显示
    /// </summary>
    void ShowDecHPHitNumber() {
        // Shows the accumulated damage-over-time total as one number, then resets it.
        Globals.Instance.MGUIManager.HitNumberEffect(m_decHPTotal,
                                                        m_effectSkill.SkillOwner.ChaOwner,
                                                        BuffOwner,
                                                        false,
                                                        false);
        m_decHPTotal = 0;
    }
	
	/// <summary>
	/// 更新Buff状态信息
	/// </summary>
	public bool UpdateBuff() {
		// Returns true once the buff is disposed, which is the caller's signal to drop it.
		if(!IsDisposed()) {
			// 更新自身状态
			float _deltaTime = Time.deltaTime;
			
			if(EffectBuff.Increasing) {
				IncreasingTimer += _deltaTime;
			}
			
			if(m_duration > 0) {
				// On expiry, _deltaTime is replaced by the overshoot past the duration. For
				// example, a duration of 5 with the timer going from 4.98 to 5.03 leaves 0.03. The
				// damage-over-time step below still runs in this same call.
				if((m_timer += _deltaTime) >= m_duration) {
					// 时间到了，是不是该销毁Buff
					_deltaTime = m_timer - m_duration;
					Dispose();
				}
			}
			
			if(EffectBuff.HP != null) {
				// Only a negative HP base counts as damage over time here. A self-cast uses the
				// raw value from max HP, while any other target goes through CalcHurt.
				if(EffectBuff.HP.Base < 0.0f) {
                    // 计算时间对血量的影响  Dot伤害 持续性伤害
					float _hp = 0;
					if(BuffOwner == m_effectSkill.SkillOwner.ChaOwner) {
						_hp = -EffectBuff.HP.GetValue(BuffOwner.ChaAttr.GetMaxHP(), m_effectSkill.Level);
					} else {
						_hp = BuffOwner.ChaAttr.CalcHurt(-EffectBuff.HP.GetValue(BuffOwner.ChaAttr.GetMaxHP(), m_effectSkill.Level), EffectBuff.Type);
					}

                    _hp = EffectSkill.SkillOwner.EnhanceHP(EffectSkill, _hp, false);
		
					// This converts the per-second amount to this frame's share. A rate of 20 at
					// 0.05 seconds gives 1.
					_hp *= _deltaTime;
					// The buff is disposed when OnHurt returns true.
					if(BuffOwner.OnHurt(m_effectSkill.SkillOwner.ChaOwner, ref _hp)) {
						Dispose();
					}
					m_decHPTotal += _hp;
					
					// Subtracting 1 instead of zeroing keeps the leftover fraction, so numbers
					// appear about once per second whatever the frame rate.
					if((m_decHPTimer += _deltaTime) >= 1.0f) {
						m_decHPTimer -= 1.0f;
						ShowDecHPHitNumber();
					}
				}
			}

            // 防止有DOT的技能Buff没有及时消失
            if (BuffOwner != null && BuffOwner.State == GameCha.ChaState.Die) {
                Dispose();
            }

            // Buffs from continuous skills end as soon as the skill is disabled.
            if (EffectSkill.SkillAttr.SkillType == SkillTypeEnum.Continuous && !EffectSkill.Enabled) {
                // 范围技能的特效没有可见时销毁buff
                Dispose();
            }
		}
		
		return IsDisposed();
	}
}
