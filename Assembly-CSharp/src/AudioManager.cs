/*
 * Holds the game's music and UI sound clips as AudioSource child objects of this object, built
 * once in Start. Each music Play method first calls StopBGMusic, then starts one source, keeps it
 * in m_currMusic and sets a flag for its music kind. Update counts time on that track and, once
 * the clip length plus a fixed silence has passed, calls the same Play method again, so that kind
 * of music repeats with a pause. Static helpers build sources from clips and start a random one.
 */
using UnityEngine;
public class AudioManager : MonoBehaviour
{
	/// <summary>
	/// Each value is used as an index into UISound, so the clip order in that array must follow
	/// this order.
	/// </summary>
	public enum UISoundEnum
	{
		ButtonClick,		// 按钮点击
		GoldRecharge,		// 金钱充值
		EatPill,			// 吃药点击
		GatherHonor,		// 领取了荣誉币
		Result,				// copy result count-up done
		CopyStar,			// copy grade shown
		ResultA, ResultB, ResultC, ResultD,	// copy grade A to D
	}

	public AudioClip[]				MainLevelMusic; 
	/// <summary>
	/// Filled in Start with one source per clip; null when the clip array is null or empty.
	/// </summary>
	private AudioSource[]			m_mainLevelMusic;

	public AudioClip[]				FightSceneMusic;           // 战斗音乐
	private AudioSource[]			m_fightSceneMusic;
	
	public AudioClip[]				SceneMoveMusic;
	private AudioSource[]			m_sceneMoveMusic;

	public AudioClip[]				CitySceneMusic;
	private AudioSource[]			m_citySceneMusic;

	public AudioClip[]				GrabFightMusic;
	private AudioSource[]			m_grabFightMusic;
	
	/// <summary>
	/// Seconds of silence after a track ends before Update restarts music of the same kind.
	/// </summary>
	private const float				MusicSlientTime = 10.0f;		// 背景音乐之间的时间间隔
	private float 					m_currMusicTimer = 0;
	private AudioSource				m_currMusic = null;
	private float 					m_currMusicSlientTimer = 0;			// 背景音乐之间间隔时间计时器

	private bool 					m_enableAudio = true;

	public bool EnableAudio
	{
		get{ return m_enableAudio; }
		set
		{
			if(m_enableAudio != value)
			{
				m_enableAudio = value;
				// Sets the global listener volume, so this mutes every sound in the scene, not
				// only this manager's sources.
				AudioListener.volume = value ? 1 : 0;
			}
		}
	}

	public AudioClip[]				UISound;
	private AudioSource[]			m_UISound;

	void Start()
	{
		m_mainLevelMusic 	= CreateSoundIns(MainLevelMusic, transform);
		m_fightSceneMusic 	= CreateSoundIns(FightSceneMusic, transform);
		m_sceneMoveMusic	= CreateSoundIns(SceneMoveMusic, transform);
		m_citySceneMusic	= CreateSoundIns(CitySceneMusic, transform);
		m_grabFightMusic	= CreateSoundIns(GrabFightMusic, transform);

		// UI音效
		m_UISound			= CreateSoundIns(UISound, transform, 0.4f);
	}

	private bool m_playMainLevelMusic = false;
	public void PlayMainLevelBGMusic()
	{
	    StopBGMusic();
		m_currMusic = PlaySoundIns(m_mainLevelMusic);
		
		// Set after StopBGMusic has cleared all flags; Update reads it to know which method to
		// repeat.
		m_playMainLevelMusic = true;	
	}

	private bool m_playFightMusic = false;
	public void PlayFightMusic()
	{
		StopBGMusic();
		proto.GS2C_EnterCopy msg = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>();
		CopyConfig config = ConfigBase.GetConfig<CopyConfig>(msg.CopyID);
		// The copy's configured music index picks a fixed track; an index outside the array falls
		// back to a random fight track.
		if(config.music >= 0 && config.music < m_fightSceneMusic.Length)
		{
			m_currMusic = m_fightSceneMusic[config.music];
			m_currMusic.Play();
		}
		else
			m_currMusic = PlaySoundIns(m_fightSceneMusic);
		m_playFightMusic = true;
	}

	public void PlayUISound(UISoundEnum _type)
	{
		int typeValue = (int)_type;
		if(typeValue < m_UISound.Length)
		{
			// Stopping first makes a repeated call restart the clip from its start; values past
			// the array length are ignored.
			m_UISound[typeValue].Stop();
			m_UISound[typeValue].Play();
		}
	}

	/// <summary>
	/// 播放剧情音乐
	/// </summary>
	/// <returns>音乐持续的时间</returns>
	/// <param name="_idx">为剧情的Movie的索引  </param>
	public float PlaySceneMovieMusic(int _idx)
	{
		// No repeat flag is set here, so Update never restarts movie music after it ends.
		StopBGMusic();
		if(_idx >= 0 && _idx < m_sceneMoveMusic.Length)
		{
			m_currMusic = m_sceneMoveMusic[_idx];
			m_currMusic.Stop();
			m_currMusic.Play();
			return m_currMusic.clip.length;
		}

		// Returned as the duration when the index has no track; nothing plays.
		return 300;
	}
	
	private bool m_playCityMusic = false;
	public void PlayCitySceneMusic()
	{
		StopBGMusic();
		m_currMusic = PlaySoundIns(m_citySceneMusic);
		m_playCityMusic = true;
	}

	private bool m_playGrabMusic = false;
	public void PlayGrabFightMusic()
	{
		StopBGMusic();
		m_currMusic = PlaySoundIns(m_grabFightMusic);
		m_playGrabMusic = true;
	}
	
	public void StopBGMusic()
	{
		m_currMusicTimer = 0;
		if(m_currMusic != null)
		{
			m_currMusic.Stop();
			m_currMusic = null;
		}	

		m_playMainLevelMusic = false;
		m_playFightMusic = false;
		m_playCityMusic = false;
		m_playGrabMusic = false;
	}

	/// <summary>
	/// 播放一段音乐，之后有一段时间静默时间，再播放下一段音乐
	/// </summary>
    void Update() 
    {
        if (m_currMusic != null) 
        {
            // Example: a 120-second clip restarts once the accumulated time passes 130 seconds;
            // the Play call goes through StopBGMusic, which resets the timer.
            if ((m_currMusicTimer += Time.deltaTime) > (m_currMusic.clip.length + MusicSlientTime))
            {
				if(m_playMainLevelMusic)
					PlayMainLevelBGMusic();
				else if(m_playFightMusic)
					PlayFightMusic();
				else if(m_playCityMusic)
					PlayCitySceneMusic();
				else if(m_playGrabMusic)
					PlayGrabFightMusic();
            }
        }
    }

	/// <summary>
	/// Creates one child GameObject with an AudioSource per clip, at the parent's origin and not
	/// playing on awake; returns null for a null or empty array. The parent's name is read, so it
	/// must not be null.
	/// </summary>
	public static AudioSource[] CreateSoundIns(AudioClip[] _prefab, Transform _parent, float _defaultVolume = 1.0f)
	{
		if(_prefab != null && _prefab.Length > 0)
		{
			AudioSource[] sourceArr = new AudioSource[_prefab.Length];
			for(int i = 0; i < _prefab.Length;i++)
			{
				var go = new GameObject(_parent.name+"_audio");
				sourceArr[i] = go.AddComponent<AudioSource>();
				sourceArr[i].clip = _prefab[i];
				sourceArr[i].volume = _defaultVolume;
				sourceArr[i].playOnAwake = false;
				sourceArr[i].transform.parent = _parent;
				sourceArr[i].transform.localPosition = Vector3.zero;
			}
			return sourceArr;
		}
		return null;
	}

	public static AudioSource CreateSoundIns(AudioClip _prefab, Transform _parent, float _defaultVolume = 1.0f)
	{
		if(_prefab != null)
		{
			var go = new GameObject(_parent.name+"_audio");
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = _prefab;
			source.volume = _defaultVolume;
			source.playOnAwake = false;
			source.transform.parent = _parent;
			source.transform.localPosition = Vector3.zero;
			return source;
		}
		return null;
	}

	public static AudioSource PlaySoundIns(AudioSource[] _soundIns)
	{
		if(_soundIns != null)
		{
			// Integer Random.Range excludes the upper bound, so any index from 0 to Length-1 can
			// be chosen.
			int selectIdx = Random.Range(0, _soundIns.Length);
			AudioSource audio = _soundIns[selectIdx];
			audio.Stop();
			audio.Play();
			return audio;
		}
		return null;
	}

	/// <summary>
	/// Plays a random clip on a new source and destroys its GameObject after the clip's length; a
	/// null parent leaves it at the scene root.
	/// </summary>
	public static void CreatePlaySoundIns(AudioClip[] _soundPrefab, Transform _parent, float _defaultVol = 1)
	{
		if(_soundPrefab != null && _soundPrefab.Length > 0)
		{
			AudioClip selectedSoundClip = _soundPrefab[Random.Range(0, _soundPrefab.Length)];
			string parentName = _parent != null ? _parent.name : string.Empty;
			AudioSource soundIns = new GameObject(parentName + "_audio").AddComponent<AudioSource>();
			soundIns.clip = selectedSoundClip;
			soundIns.volume = _defaultVol;
			soundIns.transform.parent = _parent;
			soundIns.transform.localPosition = Vector3.zero;
			soundIns.Play();
			GameObject.Destroy(soundIns.gameObject, soundIns.clip.length);
		}
	}
}
