/*
 * A stationary fighter. Setting TowerAttr rebuilds its stats from tower data, sets AP to zero and
 * fills HP. Idle frames only look for targets, and a chase becomes an attack only when the target
 * is already in range. On death it removes itself from the FightScene tower list.
 */
using UnityEngine;
using pdata;
public class GameTower : GameCha 
{
	private float m_beenAttackedWarningTimer;
	private CastleTower m_towerAttr;
	[HideInInspector]
	public GameObject TowerTransRange;//放置据点的轮廓范围物体。
	public CastleTower TowerAttr
	{
		get{ return m_towerAttr; }
		set{ 
			m_towerAttr = value;
			ChaAttr = new GameChaAttr(m_towerAttr.TowerAttr, this);
			CurrAP = 0;
			CurrHP = ChaAttr.GetMaxHP(false, false);
		}
	}
	
	protected override void ProcessIdle()
	{
		FindTargetAttack();
	}
	
	public override void OnDie()
	{
		base.OnDie();
		Object.Destroy(gameObject);
		AbsScene.GetInstance<FightScene>().RemoveHeroTower(this);
	}

	public override void Update()
	{
		base.Update();
		m_beenAttackedWarningTimer += Time.deltaTime;
	}

	public override void StartChase(GameEntity _target)
	{
		if (AttackRangeEnough(_target))
		{
			StartAttack(_target);
		}
	}

	public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
	{
		base.OnBeenAttacked(_who, _how);
		
		// The timer starts at zero, so the first minimap warning needs 10 seconds of life. After
		// that there is at most one warning per 10 seconds.
		if (m_beenAttackedWarningTimer > 10f)
		{
			m_beenAttackedWarningTimer = 0;
			GUICopy t_guiCopy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
			t_guiCopy.StartMiniMapWarning(transform.position);
		}
	}
}
