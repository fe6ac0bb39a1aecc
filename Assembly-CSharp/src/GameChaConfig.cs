/*
 * Holds per-character attack timing, which animation plays for normal and crit attacks, and the
 * character's footstep, attack and death sounds. Start turns each clip array into audio sources
 * through AudioManager, so the Play methods rely on Start having run first. PlayMoveSound and
 * Update share a countdown timer that keeps footsteps from overlapping.
 */
using UnityEngine;

public class GameChaConfig : MonoBehaviour{
    /// <summary>
    /// 普攻效果时间为动作时间秒(通常是1秒)的50% 
    /// （永远想象一帧发出一个子弹，子弹以25m/s速度飞，攻击范围是2m，那么子弹必须在1/25秒，40ms之间发出才能保证该次攻击有效）
    /// </summary>
    public float Skill1AttackPointPercent = 0.5f;
    /// <summary>
    /// 暴击效果时间为动作时间秒(通常是1秒)的50% 
    /// </summary>
    public float Skill2AttackPointPercent = 0.5f;
	
    public enum ActionEnum
    {
        idle1,
        skill1,
        skill2,
        move,
        die
    }
	/// <summary>
	/// 普通攻击对应的动作
	/// </summary>
	public ActionEnum NormalAttackAct = ActionEnum.skill1;
	/// <summary>
	/// 暴击攻击对应的动作
	/// </summary>
	public ActionEnum CritAttackAct = ActionEnum.skill2;

    /// <summary>
    /// 脚步声的音频片段，记得与Move的短长相适应，因为脚步也有高低频率，快慢速度
    /// </summary>
    public AudioClip[] MoveSound;
    private AudioSource[] m_moveSound;
	
	/// <summary>
	/// 攻击声的音频片段
	/// </summary>
	public AudioClip[] AttackSound;
	private AudioSource[] m_attackSound;

	/// <summary>
	/// 死亡声的音频片段
	/// </summary>
	public AudioClip[] DieSound;
	private AudioSource[] m_dieSound;

	public void Start () {
        // PlayMoveSound reads m_moveSound with an index drawn from MoveSound's length, so the two
        // arrays are used side by side.
        m_moveSound = AudioManager.CreateSoundIns(MoveSound, transform, 1f);
		m_attackSound = AudioManager.CreateSoundIns(AttackSound, transform, 1f);
		m_dieSound = AudioManager.CreateSoundIns(DieSound, transform, 1f);
	}

	/// <summary>
	/// 脚步声的间隔计时
	/// </summary>
	private float m_moveSoundTimer = 0f;
	/// <summary>
	/// 播放脚步声
	/// </summary>
	public void PlayMoveSound()
    {
		// A positive timer means the last footstep clip is still playing. With a 0.6 s clip, calls
		// are ignored for about 0.6 s.
		if(m_moveSoundTimer > 0f)
		{
			//脚步声再次调用会打断，所以我们限制它在调用播放时间后才允许被重复调用
			return ;
		}
		if (MoveSound.Length > 0)
        {
            // The integer overload of Random.Range excludes the maximum, so the index stays within
            // 0 to Length-1.
            var index = Random.Range(0, MoveSound.Length);
			//脚步声间隔时间 == 脚步声时间
			m_moveSoundTimer = MoveSound[index].length;

			var audio = m_moveSound[index];
			audio.volume = 0.8f;
            // Stop before Play makes the clip restart from its beginning.
            audio.Stop();
			audio.Play();
        }
	}
	/// <summary>
	/// 播放攻击时的声音效果	
	/// </summary>
	public void PlayAttackSound()
	{
		AudioManager.PlaySoundIns(m_attackSound);
	}

	/// <summary>
	/// 播放死亡声音
	/// </summary>
	public void PlayDieSound()
	{
		AudioManager.PlaySoundIns(m_dieSound);
	}

	public void Update()
	{
		//脚步声的间隔调用限制计时
		if(m_moveSoundTimer > 0f)
		{
			// The timer may end slightly below zero, which still counts as ready.
			m_moveSoundTimer -= Time.deltaTime;
		}
	}
}
