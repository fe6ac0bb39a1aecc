/*
 * A summoned creature built as a GameHero from a skill. The static Create loads the prefab named
 * by the skill's CallPet and places and scales it. It builds its stats from the skill's first
 * BuffConfig and adds it to the scene's calling list. Every frame it counts its life toward the
 * config's Time value. When that runs out it flashes, dies and removes itself; until then it
 * teleports back near its master when it drifts too far. Exp and gold it earns are forwarded to
 * the master as differences.
 */
using UnityEngine;
using pdata;
using System;

public class GameCallCha : GameHero {
    // 与主人最大分离距离，如果超过了这个距离，强制召唤生物回到身边
    const float MaxSeparateDisWithMaster = 81.0f;

    // 召唤对象的显示销毁效果
    private HitWeapon m_createWeapon = null;
    // 生命计时器
    private float m_lifeTimer = 0;
    // 生命持续时间
    private float m_lifeTime = 0;
    // 召唤生物的主人
    private GameHero m_master = null;
    // 召唤生物获得的经验
    private int m_earnExp = 0;
    // 获得的金币
    private int m_earnGold = 0;
    
    public override int EarnExp {
        get {
            return m_earnExp;
        }
        set {
            // Only the change is passed on. Going from 10 to 25 adds 15 to the master. m_master
            // must already be set, as Create does.
            if(value != m_earnExp) {
                // 需要算上差值
                m_master.EarnExp += value - m_earnExp;

                m_earnExp = value;
            }
        }
    }
	
	public GameHero GetMaster() {
		return m_master;
	}
    
    public override int EarnGold {
        get {
            return m_earnGold;
        }
        set {
            // Gold follows the same rule as exp: only the difference is added to the master.
            if(value != m_earnGold) {
                // 需要算上差值
                m_master.EarnGold += value - m_earnGold;

                m_earnGold = value;
            }
        }
    }
    
    public override void Start() {
        base.Start();
        
        // 召唤生物不和其他对象碰撞
        SetIgnoreCollision(true);
    }
    
    /// <summary>
    /// The hit effect is unparented and destroyed after 2 seconds, so it stays behind when the
    /// creature moves or is destroyed.
    /// </summary>
    private void CreateFlashEffect() {
        if (m_createWeapon != null) {
		    GameObject _hitEffect = m_createWeapon.CreateHitEffect(transform);
		    if(_hitEffect != null) {
			    _hitEffect.transform.parent = null;
			    GameObject.Destroy(_hitEffect, 2.0f);
                }
        }
    }

    public override void Update() {
        if(State == ChaState.Die) {
            return;
        } if ((m_lifeTimer += Time.deltaTime) >= m_lifeTime) {
            CreateFlashEffect();
            State = ChaState.Die;
            OnDie();
        } else {
            base.Update();
            // 处理主人距离
            ProcessMasterDistance();
        }
    }
    
    private void ProcessMasterDistance() {
        if (AbsScene.IsInFightScene()) {
            if (m_master != null) {
                // 通过判断最大距离来传送召唤生物
                if ((m_master.transform.position - transform.position).sqrMagnitude > GameCallCha.MaxSeparateDisWithMaster) {
                    CreateFlashEffect();
                    transform.localPosition = GetCallingBornPos(m_master);
                    CreateFlashEffect();
                    // 传送后状态不能改变
                    StartIdle();
                    // 传送过后的朝向问题
                    AdjustRotationDir(m_master.transform.localPosition);
                    // 传送过后回归点不能改变
                    ReturnDefencePosState = false;
                }
            }
        }
    }

    public override void OnDie() {
        base.OnDie();
        // The game object is destroyed and the creature is removed from the scene's calling list,
        // so the list never keeps a dead summon.
        UnityEngine.Object.Destroy(gameObject);
        CopyScene _scene = AbsScene.GetInstance<CopyScene>();
        _scene.GetCallingList().Remove(this);
    }
	
	public static GameCallCha Create(GameHero _master, GameSkill _skill) {
		if(string.IsNullOrEmpty(_skill.SkillAttr.CallPet)) {
			// A skill without a CallPet prefab name cannot summon anything.
			throw new Exception("SkillConfig.CallPet is null!");
		}
		
		HitWeapon _weapon = (HitWeapon)_skill.SkillWeapon;
		int _skillLevel = _skill.Level;

		UnityEngine.Object _prefab = Resources.Load("CharacterPrefab/" + _skill.SkillAttr.CallPet);
		GameObject _instance = (GameObject)GameObject.Instantiate(_prefab);
		_instance.layer = (int)Layers.Player;
		// 进入场景时的位置
		_instance.transform.position = _weapon.AttackTarget.position;
		// 进入场景时的朝向
		_instance.transform.forward = _master.transform.forward;
		// 召唤对象大小和等级成正比
		float _chaScale = 0.02f * _skillLevel + _instance.transform.localScale.x;
		_instance.transform.localScale = new Vector3(_chaScale, _chaScale, _chaScale);
		
		GameCallCha _character = _instance.AddComponent<GameCallCha>();
		
		// 使用替身的技能BuffConfig
		BuffConfig _buffConfig = _skill.GetBuffConfig(0);
		
		_character.m_master = _master;
		// Lifetime comes from the first buff config's Time, so that config needs a Time value.
		_character.m_lifeTime = _buffConfig.Time.GetValue(_skillLevel, 0);
		
		Hero _hero = new Hero();
		_hero.Attrs = new HeroAttr();
		_hero.Attrs.BaseAttr = new CharAttr();
		
		PrepareChaAttrs(_hero.Attrs.BaseAttr, _buffConfig, _skillLevel);

		// Attributes must be assigned before PrepareSkill and PrepareHPAP, which build from them.
		_character.HeroAttr = _hero;
		// 普通攻击匹配召唤生物数值
		_character.PrepareSkill(_hero);
		// 匹配HP和AP数值
		_character.PrepareHPAP();

        _character.m_createWeapon = _weapon;
	
		// 添加到场景中
		CopyScene _scene = AbsScene.GetInstance<CopyScene>();
		_scene.GetCallingList().Add(_character);
		
		return _character;
	}
	
	/// <summary>
	/// 根据BuffConfig来匹配各个属性
	/// </summary>
	public static void PrepareChaAttrs(CharAttr _attr, BuffConfig _config, int _skillLevel) {
		// 匹配召唤生物的角色属性
		_attr.HP = GetBuffConfigValue(_config.MaxHP, _skillLevel);
		// Minimum and maximum attack come from the same value, so the summon's attack does not
		// vary.
		_attr.AttackMin = GetBuffConfigValue(_config.Attack, _skillLevel);
		_attr.AttackMax = GetBuffConfigValue(_config.Attack, _skillLevel);
		_attr.AttackType = _config.Type;
        _attr.AttackRange = GetBuffConfigValue(_config.AttackRange, _skillLevel);
        if (_config.AttackRegion != null) {
            _attr.AttackRegion = GetBuffConfigValue(_config.AttackRegion, _skillLevel);
        } else {
            // When no AttackRegion is configured, it falls back to the attack range.
            _attr.AttackRegion = _attr.AttackRange;
        }
		_attr.AttackRate = GetBuffConfigValue(_config.AttackRate, _skillLevel);
		_attr.Dodge = GetBuffConfigValue(_config.Dodge, _skillLevel);
		_attr.Defence = GetBuffConfigValue(_config.Defence, _skillLevel);
		_attr.AttackInterval = GetBuffConfigValue(_config.AttackInterval, _skillLevel);
		_attr.MoveSpeed = GetBuffConfigValue(_config.MoveSpeed, _skillLevel);
		// The config's HP and AP entries become regeneration rates, while MaxHP and MaxAP set the
		// pools.
		_attr.HPRegen = GetBuffConfigValue(_config.HP, _skillLevel);
		_attr.AP = GetBuffConfigValue(_config.MaxAP, _skillLevel);
		_attr.APRegen = GetBuffConfigValue(_config.AP, _skillLevel);
        _attr.SkillDefence = GetBuffConfigValue(_config.SkillDefence, _skillLevel);
	    _attr.PunctureDefence = GetBuffConfigValue(_config.PunctureDefence, _skillLevel);
	}
	
	/// <summary>
	/// A missing config value gives 0 instead of failing.
	/// </summary>
	private static float GetBuffConfigValue(BuffValue _value, int _level) {
		if(_value != null) {
			return _value.GetValue(_level);
		}
			
		return 0;
	}
	
	/// <summary>
	/// 客户端根据角色主人的位置进行一次运算，来获得召唤生物的出生位置
	/// 因为客户端获得的出生位置没有进行地形碰撞运算，需要重新对出生位置进行探测运算
	/// </summary>
	public static Vector3 GetCallingBornPos(GameCha _cha) {
		float _attackRange = _cha.ChaAttr.GetAttackRange(false);
		
		Vector3 _forward = _cha.transform.forward;
		Vector3 _originPos = _cha.transform.localPosition;
		// This is the forward direction turned 90 degrees about the vertical axis, giving a
		// sideways axis in the horizontal plane.
		Vector3 _right = new Vector3(-_forward.z, _forward.y, _forward.x);

		int _calcTime = 0;
		Vector3 _startPos = Vector3.zero;
		// 极限从上往下坠落
		_startPos.y = 100.0f;
		Ray _deadRay = new Ray(_startPos, Vector3.down);
		int _layerMask = (int)(Layers.TerrainMask | Layers.PlayerWallMask);
		
		// Up to 20 random points are tried within a box in front of the character: 0 to the attack
		// range forward and plus or minus the range sideways. Each gets a downward ray from height
		// 100 over 110 units against terrain and player walls.
		while(_calcTime++ < 20) {
			// 重新计算出一个位置
			Vector3 _forwardOffset = _forward * UnityEngine.Random.Range(0, _attackRange);
			Vector3 _rightOffset = _right * UnityEngine.Random.Range(-_attackRange, _attackRange);
			
			_startPos = _originPos + _forwardOffset + _rightOffset;
			_startPos.y = 100.0f;
			_deadRay.origin = _startPos;
			
			RaycastHit _deadHit;
			if(Physics.Raycast(_deadRay, out _deadHit, 110.0f, _layerMask)) {
				// 射线碰撞检测之后获得最新的位置
				_startPos = _deadHit.point;
				
				// A wall hit keeps its point but the search goes on. A terrain hit ends it. After
				// 20 attempts, the last attempt's result is used.
				if(_deadHit.collider.gameObject.layer == (int)Layers.Terrain) {
					// 如果碰撞到了地形就返回
					break;
				}
			}
		}
		
		// The y value is still 100 only when the last ray hit nothing, so the height is corrected
		// against the terrain instead.
		if(_startPos.y > 99.0f) {
			// 代表没有碰撞上任何东西
			CopyScene.TestTerrainHeight(ref _startPos);
		}
		
		 
		return _startPos;
	}
}
