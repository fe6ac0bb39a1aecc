using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every level's scene component. The scene that last ran Awake is the current one until
/// it is destroyed. FingerGestures' OnTap/OnDrag/OnPinch messages reach the *Impl hooks only while
/// finger touch is enabled. The movie triggers of a copy (CopyConfig.movie) each play once.
/// </summary>
public abstract class AbsScene : MonoBehaviour
{
    private const float RayLength = 1000f;

    private static AbsScene sm_currScene;

    private bool m_enableFingerTouch = true;
    private bool m_draggingState;
    private List<CopyConfig.Movie> m_movieTriggers = new List<CopyConfig.Movie>();

    /// <summary>
    /// The current scene as T, or null when there is none or it is of another type.
    /// </summary>
    public static T GetInstance<T>() where T : AbsScene
    {
        return sm_currScene as T;
    }

    public static bool IsInFightScene()
    {
        return sm_currScene is FightScene;
    }

    public static bool IsCopyScene()
    {
        return sm_currScene is CopyScene;
    }

    /// <summary>
    /// A city level is loaded while a city castle is chosen, also when a copy is entered in it. It
    /// is decided by the castle id because the city level carries both CityScene and FightScene,
    /// and each asks this in its Awake.
    /// </summary>
    public static bool IsCityScene()
    {
        return Singleton<Globals>.Instance.CurrCityCastleId >= 0;
    }

    public static bool IsMainScene()
    {
        return sm_currScene is MainScene;
    }

    public static bool IsArenaScene()
    {
        return sm_currScene is ArenaScene;
    }

    public static bool IsFakePKScene()
    {
        return sm_currScene is FakePKLevel;
    }

    /// <summary>
    /// The terrain point at the centre of the camera's view.
    /// </summary>
    public static bool TestCameraFocus(out Vector3 _focus)
    {
        Transform cameraTrans = Camera.main.transform;
        RaycastHit hit;
        if (Physics.Raycast(new Ray(cameraTrans.position, cameraTrans.forward), out hit, RayLength, (int)Layers.TerrainMask))
        {
            _focus = hit.point;
            return true;
        }
        _focus = Vector3.zero;
        return false;
    }

    /// <summary>
    /// Turns a screen position into the terrain point under it; on a miss _pos is left as it was.
    /// </summary>
    public static bool RayTestTerrain(ref Vector3 _pos)
    {
        RaycastHit hit;
        if (RayTestScene(new Vector2(_pos.x, _pos.y), out hit, (int)Layers.TerrainMask))
        {
            _pos = hit.point;
            return true;
        }
        return false;
    }

    public static bool RayTestScene(Vector2 _screenPos, out RaycastHit _hit, int _layerMask)
    {
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(_screenPos.x, _screenPos.y, 0f));
        return Physics.Raycast(ray, out _hit, RayLength, _layerMask);
    }

    public virtual void Awake()
    {
        sm_currScene = this;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnDestroy()
    {
        if (sm_currScene == this)
        {
            sm_currScene = null;
        }
    }

    public void SetEnableFingerTouch(bool _enable)
    {
        m_enableFingerTouch = _enable;
    }

    /// <summary>
    /// True from a drag's start until it ends.
    /// </summary>
    public bool IsDraggingState()
    {
        return m_draggingState;
    }

    void OnTap(TapGesture _gesture)
    {
        if (m_enableFingerTouch)
        {
            OnTapImpl(_gesture);
        }
    }

    void OnDrag(DragGesture _gesture)
    {
        m_draggingState = _gesture.Phase == ContinuousGesturePhase.Started || _gesture.Phase == ContinuousGesturePhase.Updated;
        if (m_enableFingerTouch)
        {
            OnDragImpl(_gesture);
        }
    }

    void OnPinch(PinchGesture _gesture)
    {
        if (m_enableFingerTouch)
        {
            OnPinchImpl(_gesture);
        }
    }

    protected virtual void OnTapImpl(TapGesture _gesture)
    {
    }

    protected virtual void OnDragImpl(DragGesture _gesture)
    {
    }

    protected virtual void OnPinchImpl(PinchGesture _gesture)
    {
    }

    /// <summary>
    /// Loads the movie triggers of the copy, replacing any left from before.
    /// </summary>
    public void PrepareMovieTriggers(int _copyId)
    {
        m_movieTriggers.Clear();
        CopyConfig config = ConfigBase.GetConfig<CopyConfig>(_copyId);
        if (config != null)
        {
            m_movieTriggers.AddRange(config.movie);
        }
    }

    /// <summary>
    /// Plays the movie named _name ("CopyStart", "CopySucc", ...) and calls _done when it ends.
    /// Without such a movie _done runs at once and false is returned.
    /// </summary>
    public bool TriggerMovie(string _name, iTween.EventDelegate _done)
    {
        return PlayMovie(m_movieTriggers.Find(delegate(CopyConfig.Movie m) { return m.name == _name; }), _done);
    }

    /// <summary>
    /// Plays the "EnemyWaveStart" movie whose params "wave" and "enemy", where given, match the
    /// wave index and the index of the enemy just spawned in it.
    /// </summary>
    public bool TriggerEnemyWaveStart(int _waveIdx, int _enemyIdx, iTween.EventDelegate _done)
    {
        return PlayMovie(m_movieTriggers.Find(delegate(CopyConfig.Movie m)
        {
            return m.name == "EnemyWaveStart" && ParamMatches(m, "wave", _waveIdx) && ParamMatches(m, "enemy", _enemyIdx);
        }), _done);
    }

    private static bool ParamMatches(CopyConfig.Movie _movie, string _key, int _value)
    {
        return _movie.param == null || !_movie.param.ContainsKey(_key) || System.Convert.ToInt32(_movie.param[_key]) == _value;
    }

    private bool PlayMovie(CopyConfig.Movie _movie, iTween.EventDelegate _done)
    {
        if (_movie == null)
        {
            if (_done != null)
            {
                _done();
            }
            return false;
        }

        m_movieTriggers.Remove(_movie);
        GUISceneMovie.StartMovie(_movie.movieId, _done);
        return true;
    }
}
