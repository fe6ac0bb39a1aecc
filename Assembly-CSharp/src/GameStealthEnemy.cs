/*
 * An enemy that, when hit while alive and neither stealthed nor cooling down, becomes
 * half-transparent, slows, ignores collision, drops its targets and skips base fixed-step logic.
 * Stealth ends after a set time or when it processes an attack point. Cooldown starts when stealth
 * begins, so by default (5 s stealth, 10 s cooldown) it can stealth again 10 s after the last
 * entry.
 */
using UnityEngine;
using System.Globalization;

public class GameStealthEnemy : GameEnemy
{
		private bool m_isStealth = false;
		private bool m_isStealthCD = false;	
		private float m_stealthTimer = 0;
		private float m_stealthCDTimer = 0;
		private float m_stealthTime = 5.0f;
		private float m_stealthCD = 10.0f;
		private float m_downSpeedPrecent = 0.5f;
		private float m_originalSpeed = 0;
		public GameStealthEnemy ()
		{
		}

		public override void ParseParam (  string _param )
		{
				base.ParseParam (_param);
				// Expects at least three comma-separated values in the order stealth time,
				// cooldown and speed multiplier; fewer parts throw when indexed.
				string[] split = _param.Split (new char[] {','});
				m_stealthTime = float.Parse (split [0], CultureInfo.InvariantCulture);
				m_stealthCD = float.Parse (split [1], CultureInfo.InvariantCulture);
				m_downSpeedPrecent = float.Parse (split [2], CultureInfo.InvariantCulture);
		}

		public override bool CanBeAttackTarget ()
		{
				
				return !m_isStealth && base.CanBeAttackTarget ();

		}

		public override void Update ()
		{
				base.Update ();	

				if (m_isStealthCD) {
						// The check is strictly greater, so the cooldown clears on the first frame
						// its accumulated time exceeds the limit.
						if ((m_stealthCDTimer += Time.deltaTime) > m_stealthCD) {
								m_stealthCDTimer = 0;	
								m_isStealthCD = false;
						}
				}

				if (m_isStealth) {
						if ((m_stealthTimer += Time.deltaTime) > m_stealthTime) {
								SetEnableStealth (false);
						} 
				}
		}

		public override void FixedUpdate ()
		{
				if (!m_isStealth)
						base.FixedUpdate ();
		}

		private void SetEnableStealth ( bool _enable )
		{
				// The guard keeps a second enable from saving the already reduced speed as the
				// original.
				if (_enable != m_isStealth) {
						m_isStealth = _enable; 
						m_stealthTimer = 0;
						if (m_isStealth) {
								m_originalSpeed = ChaAttr.BaseAttr.MoveSpeed;
								// With speed 4 and multiplier 0.5 this sets 2; disabling restores
								// 4.
								ChaAttr.BaseAttr.MoveSpeed = m_downSpeedPrecent * m_originalSpeed;
								SetMeterialShader ("Transparent/Diffuse");
								SetMeterialShaderColor ("_Color", new Color (1, 1, 1, 0.5f));
								// Cooldown runs alongside stealth, counting from entry rather than
								// from exit.
								m_isStealthCD = true;
								m_stealthCDTimer = 0;	
						} else {
								ChaAttr.BaseAttr.MoveSpeed = m_originalSpeed;
								SetMeterialShader ("Mobile/Diffuse");
						}
						SetIgnoreCollision (_enable);
				}
		}

		protected override void  ProcessAttackPoint ()
		{
				base.ProcessAttackPoint ();
				SetEnableStealth (false);
		}

		public override void StartAttack ( GameEntity _target )
		{
				base.StartAttack (_target);
		}

		protected override bool ChaseTargetOnBeenAttacked ()
		{
				return  !m_isStealth;
		}

		public override void OnBeenAttacked ( GameCha _who, HitWeapon _how )
		{
				base.OnBeenAttacked (_who, _how);	

				if (State != ChaState.Die) {
						if (!m_isStealthCD && !m_isStealth) {
								SetEnableStealth (true);
								StartIdle ();
								ChaseTarget = null;
								AttackTarget = null;
						}
				}
		}
}
