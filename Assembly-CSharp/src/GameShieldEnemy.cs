/*
 * An enemy whose child object "Shield" absorbs hits until its HP, read from the first parameter,
 * reaches zero. While the shield holds, each attack takes the attacker's attack value off the
 * shield and skips normal damage. DestroyShield detaches the shield, enables its collider and
 * pushes it backward with a rigidbody. Update removes the detached shield after three seconds, and
 * OnDie removes it at once.
 */
using UnityEngine;

/// <summary>
/// 带护盾的小怪
/// </summary>
public class GameShieldEnemy : GameEnemy {
	// 盾的角色对象
	private GameObject m_shieldObj = null;
	// 盾的血量
	private float m_shieldHP = 0;
	// 盾消失自身时间
	private float m_shieldDisappearTimer = 0;
	
	/////////////////////////////////////////////////////////
	//
	//	重载方法
	//	
	/////////////////////////////////////////////////////////
	public override void Awake() {
		base.Awake();
		
		Transform shieldTrans = Utils.FindChildByName(transform, "Shield");
		if(shieldTrans == null) {
			Debug.LogError(name + " has NOT [Shield] object with GameShieldEnemy AI!!");
			// Without the child, m_shieldObj stays null and the shield code skips the object, but
			// the shield HP still absorbs attacks.
			return ;
		}
		m_shieldObj = shieldTrans.gameObject;
		
		// 防护罩的碰撞器一开始是无效的
		BoxCollider shieldCollider = m_shieldObj.GetComponent<BoxCollider>();
		shieldCollider.enabled = false;
	}
	
	public override void ParseParam(string _param) {
		base.ParseParam(_param);
		
		// 解析AI参数
		string[] _arrParam = _param.Split(new char[] { ',' });
		// The invariant culture makes "1.5" parse the same under any system locale.
		m_shieldHP = float.Parse(_arrParam[0], System.Globalization.CultureInfo.InvariantCulture);
	}
	
	public override void Update () {
		base.Update();
		
		// A null parent means the shield has been knocked off.
		if(m_shieldObj != null && m_shieldObj.transform.parent == null) {
			m_shieldDisappearTimer += Time.deltaTime;
			// 3秒后对象消失
			if(m_shieldDisappearTimer > 3.0f && m_shieldObj != null) {
				GameObject.Destroy(m_shieldObj);
				m_shieldObj = null;
			}
		}
	}
	
	public override void OnBeenAttacked(GameCha _who, HitWeapon _how) {
		if(m_shieldHP > 0.0f) {
			float _dmg = _who.ChaAttr.GetAttack(false);
			m_shieldHP -= _dmg;
			if(m_shieldHP <= 0.0f) {
				DestroyShield();
			}
			
			Globals.Instance.MGUIManager.HitNumberEffect(_dmg, _who, this, false, false);
		} else {
			base.OnBeenAttacked(_who, _how);
		}
	}
	
	public void DestroyShield() {
		m_shieldHP = 0;
		
		// The parent check means only the first call detaches the shield. Zeroing the HP sends
		// later attacks to normal damage.
		if(m_shieldObj != null && m_shieldObj.transform.parent != null) {
			BoxCollider shieldCollider = m_shieldObj.GetComponent<BoxCollider>();
			shieldCollider.enabled = true;
			
			Rigidbody rigidbody = m_shieldObj.AddComponent<Rigidbody>();
			rigidbody.AddForce(-transform.forward * 50.0f);
			
			m_shieldObj.transform.parent = null;
		}
	}
	
	public override void OnDie() {
		base.OnDie();
		if(m_shieldObj != null) {
			GameObject.Destroy(m_shieldObj);
			m_shieldObj = null;
		}
	}
}
