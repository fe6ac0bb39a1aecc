/*
 * Drives a non-combat NPC. Awake names it from its config, creates the welcome and leave sound
 * instances and starts the idle animation. PlayWelcomeAct switches to the welcome clip, and Update
 * times that clip's length before crossfading back to idle. Attacks are ignored, and blood reads
 * as 0 of a maximum of 1.
 */
using UnityEngine;

public class GameNPC : GameEntity
{
    private static readonly string IdleActName = "idle1";
    private static readonly string WelcomeActName = "skill1";
    public int NPCId;

    public AudioClip WelcomeSoundClip;
    public AudioClip LeaveSoundClip;

    private AudioSource m_welcomeSound;
    private AudioSource m_leaveSound;

    private Animation m_animation;

    /// <summary>
    /// 正在播放欢迎动作
    /// </summary>
    private float m_welcomeActTimer;

    /// <summary>
    /// 欢迎动作的时间总长
    /// </summary>
    private float m_welcomeActLength;

    public override void Awake()
    {
        base.Awake();
        NPCConfig npcConfig = ConfigBase.GetConfig<NPCConfig>(NPCId);
        AddHeader(new NameHeader(this, LocalText.GetString(npcConfig.Name), true));

        m_animation = GetComponentInChildren<Animation>();

        Utils.SetLayerRecursively(this.gameObject, 14);

        m_welcomeSound = AudioManager.CreateSoundIns(WelcomeSoundClip, this.transform, 1f);
        m_leaveSound = AudioManager.CreateSoundIns(LeaveSoundClip, this.transform, 1f);

        PlayIdleAct();
    }

    private void PlayIdleAct()
    {
        m_animation.CrossFade(IdleActName);
    }

    public void PlayWelcomeAct()
    {
        var welcomeActClip = m_animation.GetClip(WelcomeActName);
        // If there is no welcome clip, nothing changes and whatever is playing continues.
        if (welcomeActClip != null)
        {
            // Resetting the timer restarts the countdown in Update; a 2 s clip goes back to idle
            // once the summed frame times pass 2.
            m_welcomeActLength = welcomeActClip.length;
            m_welcomeActTimer = 0;

            m_animation.CrossFade(WelcomeActName);
        }
    }

    public void PlayWelcomeSound()
    {
        if (m_welcomeSound != null)
        {
            // Stopping first makes a repeated call restart the sound from its beginning.
            m_welcomeSound.Stop();
            m_welcomeSound.Play();
        }
    }

    public void PlayLeaveSound()
    {
        if (m_leaveSound != null)
        {
            m_leaveSound.Stop();
            m_leaveSound.Play();
        }
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {

    }

    public override float GetBloodPercent()
    {
        return 0;
    }

    public override float GetMaxBlood()
    {
        return 1;
    }

    public override void Update()
    {
        base.Update();

        // Length stays 0 until a welcome act starts. Once the timer passes the length, this check
        // fails, so idle is replayed only once per act.
        if (m_welcomeActLength > 0 && m_welcomeActTimer < m_welcomeActLength)
        {
            m_welcomeActTimer += Time.deltaTime;

            if (m_welcomeActTimer > m_welcomeActLength)
            {
                PlayIdleAct();
            }
        }
    }
}
