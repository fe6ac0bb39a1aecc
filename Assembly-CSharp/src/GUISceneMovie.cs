/*
 * Plays a scripted cutscene, or a credits scroll, on top of the current scene. In script mode,
 * StartMovie builds a list of step objects by matching each config script name to one of the
 * nested AbsScript classes. It then spawns the configured characters and starts the first step.
 * Update polls only the current step; when that step reports done, Update calls its End with the
 * next step, advances the index and, after the last step, calls EndMovieScene. The nested steps
 * reach this window's UI objects and spawned characters through the static Instance, which
 * StartMovie sets before any step runs. In credits mode, StartMovie is never called; Update
 * scrolls a label while SnapshotCoroutine cycles PNG pictures behind it.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;
using UnityEngine;

// 游戏开始时播放的剧情动画，
// 摄像机移动、人物动画、对话逻辑都在这个类里
public class GUISceneMovie : GUIWindow
{
    /// <summary>
    /// The two cutscene bars. Awake records their original scale and positions in the hidden fields
    /// below. Dialog stretches the bottom bar and later restores it from those fields.
    /// </summary>
    public UISprite CutsceneTop;
    public UISprite CutsceneBottom;
    /// <summary>
    /// Scale of the top bar as captured in Awake. Dialog.End applies it to CutsceneBottom when
    /// restoring, and its x is kept whenever the bottom bar's height scale is stretched to 2000.
    /// </summary>
    [HideInInspector]
    public Vector3 CutsceneScale = Vector3.zero;
    [HideInInspector]
    public Vector3 CutsceneTopPos = Vector3.zero;
    [HideInInspector]
    public Vector3 CutsceneBottomPos = Vector3.zero;

    public GameObject MovieDialog;
    public UILabel DialogText;
    /// <summary>
    /// Label position captured in Awake. A centre Dialog without a header moves the label to y 500,
    /// and Dialog.End moves it back here.
    /// </summary>
    [HideInInspector]
    public Vector3 DialogTextPos = Vector3.zero;
    public UIPanel ScrollTextPanel;
    public GameObject ScrollTextBG;
    /// <summary>
    /// Per-renderer material of the snapshot background, fetched in SnapshotCoroutine. Only its
    /// _Color alpha and mainTexture are changed while pictures fade.
    /// </summary>
    private Material m_scrollTextBGMat;
    public UILabel ScrollText;
    public GameObject DialogHeaderLeft;
    /// <summary>
    /// Found in Awake with GetComponentInChildren under the header objects. Dialog assigns the
    /// speaker picture's material to one of these two renderers.
    /// </summary>
    [HideInInspector]
    public MeshRenderer DialogHeaderLeftPic;
    public GameObject DialogHeaderRight;
    [HideInInspector]
    public MeshRenderer DialogHeaderRightPic;

    public UIButton EscapeBtn;

    private MovieConfig m_movieConfig;
    /// <summary>
    /// Characters spawned from the config's init list. They are looked up by LogicID for "$id_N"
    /// targets and destroyed both before a new movie spawns its own and when the movie ends.
    /// </summary>
    [HideInInspector]
    public List<GameCha> m_initCreate = new List<GameCha>();
    /// <summary>
    /// Camera pose at the moment the window woke. EndMovieScene restores it only when asked to, so
    /// after a natural finish the camera stays where the last CameraMove left it.
    /// </summary>
    private Vector3 m_cameraOrigPos;
    private Vector3 m_cameraOrigRot;

    /// <summary>
    /// Gates the per-frame step polling in Update. It also makes the cleanup block of EndMovieScene
    /// run at most once, even when that method is called a second time.
    /// </summary>
    private bool m_movieStarted = false;
    private List<AbsScript> m_movieScriptList = new List<AbsScript>();
    /// <summary>
    /// Index into m_movieScriptList of the step currently polled. It may equal Count briefly, just
    /// before EndMovieScene stops polling.
    /// </summary>
    private int m_movieScriptIdx = 0;

    /// <summary>
    /// Set by the instance StartMovie; every nested step and the static parse helpers dereference
    /// it, so they must only run while a script movie is active.
    /// </summary>
    public static GUISceneMovie Instance;
    /// <summary>
    /// Caller's completion callback. EndMovieScene invokes it after Close and then clears it, so it
    /// fires once even if EndMovieScene runs twice.
    /// </summary>
    private iTween.EventDelegate m_doneDelegate;

    /// <summary>
    /// Scroll speed in UI units per second. PrepareFinishAllCopyMovie recomputes it from the text
    /// height, the clip height and the music length.
    /// </summary>
    private float m_scrollTextMoveSpeed = 15.0f;
    /// <summary>
    /// Visible height of the scroll area. The 800 here is replaced by the panel's clip height
    /// before scrolling starts.
    /// </summary>
    private float m_scrollScreenHeight = 800;
    private float m_scrollTextHeight;

    public override void Awake()
    {
        // The base Awake runs first. Then the camera pose and layout values are captured before
        // any step can move or stretch them.
        base.Awake();

        m_cameraOrigPos = Camera.main.transform.localPosition;
        m_cameraOrigRot = Camera.main.transform.localEulerAngles;

        CutsceneScale = CutsceneTop.transform.localScale;
        CutsceneTopPos = CutsceneTop.transform.localPosition;
        CutsceneBottomPos = CutsceneBottom.transform.localPosition;

        DialogTextPos = DialogText.transform.localPosition;

        // Escape ends the movie at once with the camera restored, whichever mode is running.
        UIEventListener.Get(EscapeBtn.gameObject).onClick = EscapeBtnEvent;

        DialogHeaderLeftPic = DialogHeaderLeft.GetComponentInChildren<MeshRenderer>();
        DialogHeaderRightPic = DialogHeaderRight.GetComponentInChildren<MeshRenderer>();

        // Every dialog and scroll element starts hidden. Each mode then turns on only the parts it
        // uses.
        ScrollTextBG.SetActive(false);
        ScrollText.gameObject.SetActive(false);
        DialogText.gameObject.SetActive(false);
        DialogHeaderLeft.SetActive(false);
        DialogHeaderRight.SetActive(false);
        DialogText.text = string.Empty;
        MovieDialog.SetActive(false);
    }

    /// <summary>
    /// finish all copy 播放结尾动画
    /// </summary>
    /// <param name="_playDoneDele"></param>
    public static void StartFinishAllCopyMovie(iTween.EventDelegate _playDoneDele = null)
    {
        // The window is created asynchronously through the callback. StartMovie is not called, so
        // m_movieStarted stays false and Update takes the scroll branch.
        Globals.Instance.MGUIManager.CreateWindow<GUISceneMovie>(delegate(GUISceneMovie _movie)
        {
            _movie.PrepareFinishAllCopyMovie(_playDoneDele);
        });
    }

    private void PrepareFinishAllCopyMovie(iTween.EventDelegate _doneDele)
    {
        // Instance is not set in this mode, so no nested step may run alongside the credits.
        m_doneDelegate = _doneDele;

        // localized escape text
        GUIManager.SetText(EscapeBtn, 134);

        // Same stretch of the bottom bar as a centre Dialog without a header: the height scale
        // becomes 2000 and the original x scale is kept.
        CutsceneBottom.transform.localScale = new Vector3(CutsceneScale.x, 2000, 1);
        ScrollTextBG.SetActive(true);
        ScrollText.gameObject.SetActive(true);
        ScrollText.text = LocalText.GetClearMovieText();
        // The scroll starts with the label's position at the bottom edge of the clip area, half
        // its height below centre. Update stops once that position reaches textHeight + H/2, so
        // the total travel is textHeight + H.
        m_scrollScreenHeight = ScrollTextPanel.clipRange.w;
        m_scrollTextHeight = ScrollText.pixelSize.y;
        ScrollText.transform.localPosition = new Vector3(0, -m_scrollScreenHeight * 0.5f, 0);

        // The returned value is used as the scroll duration in seconds.
        float musicTime = Globals.Instance.MAudioManager.PlaySceneMovieMusic(0);

        // Without a music length, the credits scroll for 120 s.
        if (musicTime <= 0)
            musicTime = 120;

        // Speed is chosen so that the travel takes musicTime. For example, with H = 800, a text
        // height of 1600 and 120 s of music, the speed is 2400 / 120 = 20 units/s. The label moves
        // from y -400 to y 2000.
        m_scrollTextMoveSpeed = (m_scrollTextHeight + m_scrollScreenHeight) / musicTime;

        // The picture slideshow runs as a separate coroutine beside the Update-driven scroll.
        StartCoroutine(SnapshotCoroutine());
    }

    // this coroutine plays the background picture of the clear game movie
    private IEnumerator SnapshotCoroutine()
    {
        // Four fixed spots combining left/right with upper/lower. One spot is chosen at random for
        // each picture, so the same spot can repeat.
        Vector3[] t_randomPos = new Vector3[] {
            new Vector3(-329, 111, -1),
            new Vector3( 322, 111, -1),
            new Vector3(-329,-148, -1),
            new Vector3( 322,-148, -1)
        };

        // snapshot file reader
        DirectoryInfo folder = new DirectoryInfo(Application.persistentDataPath);
        // Every .png in persistentDataPath is collected by its full path. EndsWith here is
        // case-sensitive, so files ending in ".PNG" are not picked up.
        List<string> files = new List<string>();
        foreach (FileInfo fi in folder.GetFiles())
        {
            // After collection the paths are sorted with the default string comparison. All files
            // share one folder, so the order is by file name.
            if (fi.Name.EndsWith(".png"))
                files.Add(fi.FullName);
        }
        // sort by filename which should be in datetime string format
        // to make sure can play in order (file system my sequence
        //                                files differently)
        files.Sort();

        // the 0.75f original scale is turned to about the right size
        // now, but if screen size changes, it's easier to confirm
        // the scale conversions by setting both axis the same
        Vector3 tScale0 = ScrollTextBG.transform.localScale;
        // The width scale is derived from the height so the quad matches the screen's aspect
        // ratio. For example, a height scale of 600 on a 1920x1080 screen gives 600*1920/1080 ≈
        // 1066.7. The multiplication happens first, in float, so the division is not done in
        // integers.
        float tHeight = tScale0.y;
        float tWidth = tHeight * Screen.width / Screen.height;

        // The material taken next through Renderer.material is this renderer's own instance.
        // Fading its colour therefore affects only this quad.
        ScrollTextBG.transform.localScale = new Vector3(tWidth, tHeight, 1);
        // find the right material this way because the OzPrefabs looks
        // tedious to handle dynamic instantiate
        m_scrollTextBGMat = ScrollTextBG.GetComponentInChildren<MeshRenderer>().material;

        // textheight + screenheight is the total length of movement
        // total interval = length / speed
        // snapshot interval = total interval / number of snapshots
        float tChangeInterval = (m_scrollTextHeight + m_scrollScreenHeight) * files.Count / m_scrollTextMoveSpeed;
        tChangeInterval = Mathf.Min(20f, tChangeInterval);


        // interval between snapshot changes := tChangeInterval
        float tTimer = 0;

        // Each fade lasts tTurnOutTime (1 s), and a picture is never more opaque than alpha 0.5.
        // The white colour keeps the texture's own colours, and only the alpha changes.
        var tDelta = 0f;
        var tTurnOutTime = 1f;
        var tEndAlpha = 0.5f;
        Color tColor = Color.white;

        int tIdx = 0;
        // With no PNG files the coroutine ends here. The background stays active with whatever
        // texture it already had.
        if (files.Count > 0)
        {
            // This loop never exits on its own. tIdx % files.Count wraps the index, so the
            // pictures repeat in sorted order for as long as the coroutine runs.
            while (true)
            {
                WWW tWWW = new WWW("file://" + files[tIdx%files.Count]);

                yield return tWWW;

                // The texture is read before Dispose so the loaded image is kept after the WWW
                // object is released.
                Texture tex = tWWW.texture;
                tWWW.Dispose();

                // only the first texture need to be added like this
                // later transition mode needed
                if (tIdx == 0)
                {
                    // The first picture has nothing to fade out, so it is assigned directly. The
                    // fade-in below still takes it from alpha 0 to 0.5.
                    m_scrollTextBGMat.mainTexture = tex;
                }
                else
                {
                    // fade out old texture
                    tTimer = 0f;

                    // Fade-out runs from 0.5 to 0 with easeOutCirc, one step per frame, for 1 s.
                    // The texture is swapped only after the old one is nearly invisible.
                    while (tTimer < tTurnOutTime)
                    {
                        tDelta = tTimer / tTurnOutTime;

                        tColor.a = iTween.easeOutCirc(tEndAlpha, 0f, tDelta);
                        m_scrollTextBGMat.SetColor("_Color", tColor);
                        yield return null;

                        tTimer += Time.deltaTime;
                    }

                    m_scrollTextBGMat.mainTexture = tex;
                }

                // The new position is chosen while the picture is transparent, so the jump is not
                // seen.
                ScrollTextBG.transform.localPosition = t_randomPos[UnityEngine.Random.Range(0, t_randomPos.Length)];

                // fade in new texture
                tTimer = 0f;

                // Fade-in runs from 0 to 0.5 over 1 s on the new texture.
                while (tTimer < tTurnOutTime)
                {
                    tDelta = tTimer / tTurnOutTime;

                    tColor.a = iTween.easeOutCirc(0f, tEndAlpha, tDelta);
                    m_scrollTextBGMat.SetColor("_Color", tColor);
                    yield return null;

                    tTimer += Time.deltaTime;
                }

                // Each picture is held for tChangeInterval (at most 20 s) before the next load
                // begins.
                yield return new WaitForSeconds(tChangeInterval);

                tIdx++;
            }
        }
    }

    // stationary cutscene, no lord cha created
    // called by FightScene.cs
    public static void StartMovie(int _movieId, iTween.EventDelegate _playDoneDele)
    {
        // An id of -1 means no movie: the callback runs immediately and no window is created. An
        // unknown id logs an error and also calls the callback at once, so the caller always
        // continues.
        if (_movieId == -1)
        {
            if (_playDoneDele != null)
                _playDoneDele();
        }
        else
        {
            var t_movieConfig = ConfigBase.GetConfig<MovieConfig>(_movieId);
            if (t_movieConfig == null)
            {
                Debug.LogError("No MovieConfig with id: " + _movieId);

                if (_playDoneDele != null)
                    _playDoneDele();
            }
            else
            {
                Globals.Instance.MGUIManager.CreateWindow<GUISceneMovie>(delegate(GUISceneMovie _movie)
                {
                    _movie.StartMovie(t_movieConfig, _playDoneDele);
                });
            }
        }
    }

    // 游戏开始时播放的剧情动画，摄像机移动、人物动画、对话逻辑都在这个类里
    public void StartMovie(MovieConfig _movieConfig, iTween.EventDelegate _doneDele = null)
    {
        // Instance must be set before any step is created or started, because the steps and the
        // parse helpers read it.
        Instance = this;
        m_doneDelegate = _doneDele;
        m_movieConfig = _movieConfig;
        m_movieStarted = true;
        m_movieScriptIdx = 0;

        // The GUICopy window is hidden if one exists, otherwise GUIMain. EndMovieScene shows the
        // same window again.
        GUICopy _guiCopy = Globals.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        if (_guiCopy != null)
        {
            _guiCopy.HideWindow();
        }
        else
        {
            // for main series cutscenes
            GUIMain _guiMain = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if(_guiMain != null)
            {
                _guiMain.HideWindow();
            }
        }

        // GetNestedTypes without flags returns the public nested classes. Config names are matched
        // to them ignoring case, so "moveto" creates MoveTo. A name with no match is skipped
        // without any message.
        Type[] t_types = GetType().GetNestedTypes();
        m_movieScriptList.Clear();
        foreach (MovieConfig.Script script in m_movieConfig.script)
        {
            foreach (Type type in t_types)
            {
                if (type.Name.Equals(script.name, StringComparison.OrdinalIgnoreCase))
                {
                    // Each step needs a public parameterless constructor. Init runs before Start
                    // so the "wait" flag is already applied.
                    AbsScript newScript = (AbsScript)Activator.CreateInstance(type);
                    newScript.Init(script.param);
                    m_movieScriptList.Add(newScript);
                    break;
                }
            }
        }

        // Characters left from an earlier movie are removed before this config's characters are
        // spawned.
        DestroyInitCreateCha();

        // Characters are spawned before the first step starts, so that step can already target
        // them as "$id_N".
        foreach (MovieConfig.InitChar charConfig in m_movieConfig.init)
        {
            m_initCreate.Add(CreateInitCha(charConfig));
        }

        if (m_movieConfig.prepareHeroes)
        {
            AbsScene.GetInstance<FightScene>().PrepareHeroes();
        }

        // At least one step must match. With an empty list, indexing element 0 throws.
        m_movieScriptList[m_movieScriptIdx].Start();
    }

    void EscapeBtnEvent(GameObject _go)
    {
        // Passing true restores the camera pose captured in Awake.
        EndMovieScene(true);
    }

    public override void Update()
    {
        base.Update();

        // updating script happen here
        if (m_movieStarted && m_movieScriptList[m_movieScriptIdx].Update())
        {
            // A step that reports done is ended with a reference to its successor; then the index
            // advances and the successor starts in the same frame. It is first polled on the next
            // frame, so every step, even a non-waiting one, takes at least one frame. Effects
            // started by a non-waiting step, such as a camera tween, continue while later steps
            // run.
            AbsScript nextScript = null;

            if (m_movieScriptIdx + 1 < m_movieScriptList.Count)
            {
                nextScript = m_movieScriptList[m_movieScriptIdx + 1];
            }

            m_movieScriptList[m_movieScriptIdx].End(nextScript);

            m_movieScriptIdx++;
            if (m_movieScriptIdx >= m_movieScriptList.Count)
            {
                // A natural finish passes false, so the camera keeps its last scripted pose.
                EndMovieScene(false);
            }
            else
            {
                m_movieScriptList[m_movieScriptIdx].Start();
            }
        }
        // make scrolltext scroll for finish all copy movie
        else if(ScrollText.gameObject.activeSelf)
        {
            // Credits branch: this branch runs only while the scroll label is active and no script
            // movie is running. The label's own y position serves as the progress counter.
            float progress = ScrollText.transform.localPosition.y;

            progress += Time.deltaTime * m_scrollTextMoveSpeed;

            // Scrolling stops once y reaches textHeight + H/2. In the 1600/800 example that limit
            // is 2000.
            if (progress < m_scrollTextHeight + m_scrollScreenHeight * 0.5f)
            {
                ScrollText.transform.localPosition = new Vector3(0, progress, 0);
            }
            else
            {
                ScrollText.gameObject.SetActive(false);
                // Here m_movieStarted is false, so EndMovieScene skips its cleanup block and only
                // closes the window and fires the callback.
                EndMovieScene(true);
            }
        }
    }

    /// <summary>
    /// Loads the prefab "CharacterPrefab/" + create and attaches a GameCha with placeholder stats:
    /// HP 1, AP 1 and MoveSpeed 3. LogicID is set to the config id so "$id_N" targets and Delete
    /// can find the character.
    /// </summary>
    GameCha CreateInitCha(MovieConfig.InitChar _charConfig)
    {
        GameObject t_go = (GameObject)Resources.Load("CharacterPrefab/" + _charConfig.create);
        t_go = (GameObject)GameObject.Instantiate(t_go);

        GameCha t_cha = t_go.AddComponent<GameCha>();
        t_cha.ChaAttr = new GameChaAttr(new pdata.CharAttr(), t_cha);
        t_cha.ChaAttr.BaseAttr.HP = 1;
        t_cha.ChaAttr.BaseAttr.AP = 1;
        t_cha.ChaAttr.BaseAttr.LogicID = _charConfig.id;
        t_cha.ChaAttr.BaseAttr.MoveSpeed = 3;

        // The character passes itself as the reference for positioning. It is not yet in
        // m_initCreate at this point, so a "...Random" start position sees only the characters
        // spawned before it.
        t_go.transform.localPosition = AbsScript.ParseTargetPos(_charConfig.pos, t_cha);
        t_go.transform.forward = AbsScript.ParseForward(_charConfig.forward);

        return t_cha;
    }

    /// <summary>
    /// Cleanup inside the guard runs once. Close and the callback step run on every call, but the
    /// callback is cleared after its first use.
    /// </summary>
    private void EndMovieScene(bool _moveCamera)
    {
        // might be called twice for the last movie config
        if (m_movieStarted)
        {
            // Spawned characters are destroyed first; then every step's Destroy runs, which lets
            // SetVisible re-show what it hid.
            DestroyInitCreateCha();

            m_movieStarted = false;

            foreach (AbsScript script in m_movieScriptList)
                script.Destroy();

            if (_moveCamera)
            {
                Camera.main.transform.localPosition = m_cameraOrigPos;
                Camera.main.transform.localEulerAngles = m_cameraOrigRot;
            }

            // if is in fight scene then have to prepare heroes again
            if (AbsScene.IsInFightScene())
            {
                // In a fight scene the heroes are prepared again after the movie.
                AbsScene.GetInstance<FightScene>().PrepareHeroes();
            }

            // The window hidden by StartMovie is shown again: GUICopy if it exists, otherwise
            // GUIMain.
            GUICopy _guiCopy = Globals.Instance.MGUIManager.GetGUIWindow<GUICopy>();
            if (_guiCopy != null)
            {
                _guiCopy.ShowWindow();
            }
            else
            {
                // for main series cutscenes
                GUIMain _guiMain = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                if (_guiMain != null)
                {
                    _guiMain.ShowWindow();
                }
            }
        }
        Close();

        if (m_doneDelegate != null)
        {
            m_doneDelegate();
            m_doneDelegate = null;
        }
    }

    /// <summary>
    /// The list is cleared after its characters are destroyed, so no entry refers to a destroyed
    /// object.
    /// </summary>
    private void DestroyInitCreateCha()
    {
        foreach (GameCha t_cha in m_initCreate)
        {
            GameObject.Destroy(t_cha.gameObject);
        }
        m_initCreate.Clear();
    }

    /// <summary>
    /// A negative id, such as the -1 returned by ParseInitChaId on failure, gives null without any
    /// search. With duplicate LogicIDs, the first character spawned wins.
    /// </summary>
    public GameCha FindInitCreateCha(int _id)
    {
        if (_id >= 0)
        {
            foreach (GameCha t_cha in m_initCreate)
            {
                if (t_cha.ChaAttr.BaseAttr.LogicID == _id)
                {
                    return t_cha;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Only the first matching character is removed. The break is required because continuing a
    /// foreach after Remove on the same List throws.
    /// </summary>
    public void DeleteInitCreateCha(int _id)
    {
        foreach (GameCha t_cha in m_initCreate)
        {
            if (t_cha.ChaAttr.BaseAttr.LogicID == _id)
            {
                GameObject.Destroy(t_cha.gameObject);
                m_initCreate.Remove(t_cha);
                break;
            }
        }
    }

    /// <summary>
    /// Base class of every movie step. Its lifecycle is Init (raw params), Start, then Update
    /// polled each frame until it returns true, then End(next step), and finally Destroy when the
    /// whole movie ends. Each config step becomes one new instance, so the per-step fields start
    /// fresh for every step.
    /// </summary>
    public abstract class AbsScript
    {
        // Parameters
        public const string param_target = "target";
        /// <summary>
        /// Keys looked up in the step's parameter dictionary.
        /// </summary>
        public const string param_to = "to";
        public const string param_offset = "offset";
        public const string param_time = "time";
        public const string param_easeType = "easeType";
        public const string param_wait = "wait";
        public const string param_header = "header";
        public const string param_side = "side";
        public const string param_text = "text";
        public const string param_visible = "visible";

        // added for music script
        public const string param_music = "music";

        /// <summary>
        /// Raw config values. GetParam converts them; some steps read them directly by key, which
        /// throws if the key is missing.
        /// </summary>
        protected Dictionary<string, object> m_param;
        /// <summary>
        /// Defaults to waiting. With "wait" false, the runner advances one frame after Start while
        /// the step's effect carries on.
        /// </summary>
        protected bool m_wait = true;
        protected bool m_done = false;

        public void Init(Dictionary<string, object> _param)
        {
            m_param = _param;

            // all scripts supports wait parameter
            if (m_param.ContainsKey(param_wait))
            {
                // The stored value must be a boxed bool. Any other type makes this cast throw
                // InvalidCastException.
                m_wait = (bool)m_param[param_wait];
            }

            // Because m_done is already true, the base Update and the overrides that check m_done
            // report completion on the first poll.
            if (!m_wait)
            {
                // if don't wait, then already done before it started
                m_done = true;
            }
        }

        public abstract void Start();

        /// <summary>
        /// Steps that finish inside Start set m_done there and rely on this default.
        /// </summary>
        public virtual bool Update()
        {
            return m_done;
        }

        public virtual void End(AbsScript _nextScript)
        { }

        public virtual void Destroy()
        { }

        /// <summary>
        /// Resolves a target string to a position. A string starting with '$' names a scene anchor,
        /// a unit or a spawned character; any other string is parsed as "x,z" or "x,y,z". The
        /// string must not be empty, because the first character is read. Anything that cannot be
        /// resolved gives Vector3.zero. When _refPos is given, unit positions are moved toward it.
        /// </summary>
        public static Vector3 ParseTargetPos(string _targetStr, GameCha _refPos = null)
        {
            FightScene t_scene = AbsScene.GetInstance<FightScene>();

            if (_targetStr[0] == '$')
            {
                switch (_targetStr)
                {
                    // "$hero" means the first hero and "$allHero" means the whole group; both fall
                    // back to "$heroStart" when the list is empty. "$enemy" and "$allEnemy" fall
                    // back to "$enemyStart" in the same way.
                    case "$hero":
                        if (t_scene.GetHeroList().Count > 0)
                        {
                            return GetGameChaPos(t_scene.GetHeroList()[0], _refPos);
                        }
                        else
                        {
                            return ParseTargetPos("$heroStart", _refPos);
                        }
                    case "$allHero":
                        if (t_scene.GetHeroList().Count > 0)
                        {
                            return GetGameChaListPos(t_scene.GetHeroList(), _refPos);
                        }
                        else
                        {
                            return ParseTargetPos("$heroStart", _refPos);
                        }
                    case "$heroStart":
                        return t_scene.HeroesStartRegion.transform.position;
                    case "$heroStartRandom":
                        // Random start positions are generated against the spawned characters
                        // currently in m_initCreate.
                        return CopyScene.GenerateStartPosition(
                            t_scene.HeroesStartRegion, GUISceneMovie.Instance.m_initCreate, _refPos);
                    case "$enemy":
                        if (t_scene.GetEnemyList().Count > 0)
                        {
                            return GetGameChaPos(t_scene.GetEnemyList()[0], _refPos);
                        }
                        else
                        {
                            return ParseTargetPos("$enemyStart", _refPos);
                        }
                    case "$allEnemy":
                        if (t_scene.GetEnemyList().Count > 0)
                        {
                            return GetGameChaListPos(t_scene.GetEnemyList(), _refPos);
                        }
                        else
                        {
                            return ParseTargetPos("$enemyStart", _refPos);
                        }
                    case "$heroCastle":
                        return t_scene.HeroCastleObj.transform.position;
                    case "$enemyCastle":
                        return t_scene.EnemyCastleObj.transform.position;
                    case "$heroWizard":
                        return t_scene.HeroWizardObj.transform.position;
                    case "$enemyWizard":
                        return t_scene.EnemyWizardObj.transform.position;
                    // Prefixed forms are handled here: "$id_N" for spawned characters,
                    // "$enemyStart" with an optional region digit and "Random", and "$hero_N" or
                    // "$tower_N". An "$id_N" with no matching character breaks out and returns
                    // zero.
                    default:
                        if (_targetStr.StartsWith("$id_"))
                        {
                            GameCha t_cha = FindInitCha(_targetStr);
                            if (t_cha != null)
                            {
                                return GetGameChaPos(t_cha, _refPos);
                            }
                        }
                        else if (_targetStr.StartsWith("$enemyStart"))
                        {
                            int t_idx = 0;
                            if (_targetStr.IndexOf("_") != -1)
                            {
                                // The region index is the last character's digit.
                                // "$enemyStartRandom_1" gives region 1 and a random point.
                                // "$enemyStart_1Random" ends in 'm', giving 'm'-'0' = 61, which is
                                // out of range and resets to 0. Only one digit is read.
                                t_idx = _targetStr[_targetStr.Length - 1] - '0';
                                if (t_idx >= t_scene.EnemyStartRegions.Length)
                                {
                                    t_idx = 0;
                                }
                            }

                            if (_targetStr.IndexOf("Random") != -1)
                            {
                                return CopyScene.GenerateStartPosition(
                                    t_scene.EnemyStartRegions[t_idx], GUISceneMovie.Instance.m_initCreate, _refPos);
                            }
                            else
                            {
                                return t_scene.EnemyStartRegions[t_idx].transform.position;
                            }
                        }
                        else if (_targetStr.StartsWith("$hero_") || _targetStr.StartsWith("$tower_"))
                        {
                            // ParseCha resolves the unit by index. The unit's own position is
                            // used, with no offset toward a reference.
                            GameCha t_cha = (GameCha)ParseCha(_targetStr);
                            if (t_cha != null)
                            {
                                return t_cha.transform.position;
                            }
                        }
                        break;
                }
            }
            else
            {
                // Called with false, so "x,z" keeps y = 0 and no terrain test is done.
                return ParseAbsoluteVector(_targetStr, false);
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Anything starting with '$' other than the two named forms gives Vector3.right.
        /// "$enemyForward" is the hero forward reversed.
        /// </summary>
        public static Vector3 ParseForward(string _forward)
        {
            if (_forward[0] == '$')
            {
                switch (_forward)
                {
                    case "$heroForward":
                        return AbsScene.GetInstance<FightScene>().HeroForward;
                    case "$enemyForward":
                        return -AbsScene.GetInstance<FightScene>().HeroForward;
                    default:
                        return Vector3.right;
                }
            }
            else
            {
                return ParseAbsoluteVector(_forward, false);
            }
        }

        /// <summary>
        /// "3.5,-2" gives (3.5, 0, -2). When _positionOrForward is true, y comes from the terrain
        /// instead, and a failed terrain test logs an error and returns zero. "1,2,3" gives (1, 2,
        /// 3) whatever the flag. Any other number of parts gives zero. InvariantCulture means '.'
        /// is always the decimal point, whatever the device locale, and a non-number throws
        /// FormatException.
        /// </summary>
        public static Vector3 ParseAbsoluteVector(string _valueStr, bool _positionOrForward)
        {
            string[] t_vecDataStr = _valueStr.Split(',');
            if (t_vecDataStr.Length == 2)
            {
                Vector3 t_pos = new Vector3(
                    float.Parse(t_vecDataStr[0], System.Globalization.CultureInfo.InvariantCulture), 0, float.Parse(t_vecDataStr[1], System.Globalization.CultureInfo.InvariantCulture));

                if (_positionOrForward)
                {
                    if (CopyScene.TestTerrainHeight(ref t_pos))
                    {
                        return t_pos;
                    }
                    else
                    {
                        Debug.LogError("MovieConfig absolute vector " + _valueStr + " can't test tarrain!");
                        return Vector3.zero;
                    }
                }
                else
                {
                    return t_pos;
                }
            }
            else if (t_vecDataStr.Length == 3)
            {
                return new Vector3(
                    float.Parse(t_vecDataStr[0], System.Globalization.CultureInfo.InvariantCulture),
                    float.Parse(t_vecDataStr[1], System.Globalization.CultureInfo.InvariantCulture),
                    float.Parse(t_vecDataStr[2], System.Globalization.CultureInfo.InvariantCulture));
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Returns a single unit, a list (for "$allHero" and "$allEnemy"), or null. The exact names
        /// are tested before the prefixes because "$heroWizard" and "$heroCastle" also start with
        /// "$hero". An indexed name uses its last digit: "$hero_2" is hero 2 and plain "$hero" is
        /// hero 0. Anything else, such as "$id_5", is looked up among the spawned characters.
        /// </summary>
        public static object ParseCha(string _target)
        {
            FightScene t_scene = AbsScene.GetInstance<FightScene>();

            if (_target.Equals("$heroWizard"))
            {
                return t_scene.HeroWizardObj;
            }
            else if (_target.Equals("$enemyWizard"))
            {
                return t_scene.EnemyWizardObj;
            }
            else if (_target.Equals("$heroCastle"))
            {
                return t_scene.HeroCastleObj;
            }
            else if (_target.Equals("$enemyCastle"))
            {
                return t_scene.EnemyCastleObj;
            }
            else if (_target.Equals("$allHero"))
            {
                return t_scene.GetHeroList();
            }
            else if (_target.Equals("$allEnemy"))
            {
                return t_scene.GetEnemyList();
            }
            else if (_target.StartsWith("$hero"))
            {
                int t_idx = 0;
                if (_target.IndexOf("_") != -1)
                {
                    t_idx = _target[_target.Length - 1] - '0';
                }

                if (t_scene.GetHeroList().Count > t_idx)
                {
                    return t_scene.GetHeroList()[t_idx];
                }

                return null;
            }
            else if (_target.StartsWith("$tower"))
            {
                int t_idx = 0;
                if (_target.IndexOf("_") != -1)
                {
                    t_idx = _target[_target.Length - 1] - '0';
                }

                if (t_scene.GetHeroTowerList().Count > t_idx)
                {
                    return t_scene.GetHeroTowerList()[t_idx];
                }

                return null;
            }
            else if (_target.StartsWith("$enemy"))
            {
                int t_idx = 0;
                if (_target.IndexOf("_") != -1)
                {
                    t_idx = _target[_target.Length - 1] - '0';
                }

                if (t_scene.GetEnemyList().Count > t_idx)
                {
                    return t_scene.GetEnemyList()[t_idx];
                }

                return null;
            }

            return FindInitCha(_target);
        }

        /// <summary>
        /// This depends on Instance, so it only works while a script movie is active.
        /// </summary>
        public static GameCha FindInitCha(string _target)
        {
            return GUISceneMovie.Instance.FindInitCreateCha(ParseInitChaId(_target));
        }

        /// <summary>
        /// "$id_12" splits at index 3 and gives 12. A string without the "$id" prefix or without
        /// '_' gives -1. Non-digits after '_' make int.Parse throw.
        /// </summary>
        public static int ParseInitChaId(string _target)
        {
            int t_idx = _target.IndexOf("_");
            if (_target.StartsWith("$id") && t_idx != -1)
            {
                return int.Parse(_target.Substring(t_idx + 1));
            }
            return -1;
        }

        /// <summary>
        /// With a reference, the point moves from the unit's centre toward the reference by half
        /// the unit's collider width. Example: a unit at (0,0,0), a reference at (10,0,0) and a
        /// half width of 0.5 give (0.5,0,0). When the two positions coincide, the normalized
        /// direction is zero and no offset is added.
        /// </summary>
        private static Vector3 GetGameChaPos(GameCha _cha, GameCha _refPos)
        {
            Vector3 ret = _cha.transform.localPosition;

            if (_refPos != null)
            {
                Vector3 dir = (_refPos.transform.localPosition - ret).normalized;
                ret += dir * _cha.GetColliderWidthHalf();
            }

            return ret;
        }

        /// <summary>
        /// Builds a box around the group that includes each unit's collider, with y running from
        /// the feet to the collider height, and returns the box's centre. With a reference, the
        /// centre is pushed toward it by the larger half extent of x and z. Example: two units at x
        /// 0 and 4 with half width 1 give an x range of -1..5, a centre of 2 and a radius of 3.
        /// </summary>
        private static Vector3 GetGameChaListPos(IList _list, GameCha _refPos)
        {
            float maxPosX = float.MinValue, minPosX = float.MaxValue,
                  maxPosY = float.MinValue, minPosY = float.MaxValue, 
                  maxPosZ = float.MinValue, minPosZ = float.MaxValue;

            foreach (GameCha t_cha in _list)
            {
                Vector3 t_pos = t_cha.transform.localPosition;

                float t_maxPosX = t_pos.x + t_cha.GetColliderWidthHalf();
                float t_minPosX = t_pos.x - t_cha.GetColliderWidthHalf();

                float t_maxPosY = t_pos.y + t_cha.GetColliderHeight();
                float t_minPosY = t_pos.y;

                float t_maxPosZ = t_pos.z + t_cha.GetColliderWidthHalf();
                float t_minPosZ = t_pos.z - t_cha.GetColliderWidthHalf();

                maxPosX = maxPosX < t_maxPosX ? t_maxPosX : maxPosX;
                minPosX = minPosX > t_minPosX ? t_minPosX : minPosX;
                maxPosY = maxPosY < t_maxPosY ? t_maxPosY : maxPosY;
                minPosY = minPosY > t_minPosY ? t_minPosY : minPosY;
                maxPosZ = maxPosZ < t_maxPosZ ? t_maxPosZ : maxPosZ;
                minPosZ = minPosZ > t_minPosZ ? t_minPosZ : minPosZ;
            }

            Vector3 ret = new Vector3(
                (maxPosX + minPosX) / 2, (maxPosY + minPosY) / 2, (maxPosZ + minPosZ) / 2);

            if (_refPos != null)
            {
                float radius = Mathf.Max((maxPosX - minPosX) / 2, (maxPosZ - minPosZ) / 2);
                Vector3 dir = (_refPos.transform.localPosition - ret).normalized;
                ret += dir * radius;
            }

            return ret;
        }

        /// <summary>
        /// A missing key returns default(T): null for string, 0 for numbers and false for bool.
        /// Present values are converted by ConfigBase.GetBaseDataField.
        /// </summary>
        protected T GetParam<T>(string key)
        {
            if (m_param.ContainsKey(key))
            {
                return (T)ConfigBase.GetBaseDataField(typeof(T), m_param[key]);
            }

            return default(T);
        }
    }

    /// <summary>
    /// Moves the camera so that the point it currently focuses on shifts onto the target, keeping
    /// the camera's offset from that point. Example: camera (0,10,-10), focus (0,0,0) and target
    /// (5,0,3) send the camera to (5,10,-7).
    /// </summary>
    public class CameraMove : AbsScript
    {
        public override void Start()
        {
            Vector3 focusPos;
            // If no focus point is found, the step completes at once and the camera does not move.
            if (!AbsScene.TestCameraFocus(out focusPos))
            {
                m_done = true;
                return;
            }

            // The target's y is adjusted to the terrain; the success result of that test is
            // ignored.
            Vector3 targetPos = ParseTargetPos((string)m_param[param_target]);

            // Confirm success?
            CopyScene.TestTerrainHeight(ref targetPos);

            // newTargetOffset now should contain the offset from real target
            //   to camera position
            targetPos = Camera.main.transform.localPosition + (targetPos - focusPos);

            // "time" is read without a key check, so a step without it throws
            // KeyNotFoundException. The ease name must exactly match an iTween.EaseType member, or
            // Enum.Parse throws.
            float t_time = (float)ConfigBase.GetBaseDataField(typeof(float), m_param[param_time]);

            // Another default value
            iTween.EaseType easeType = iTween.EaseType.easeInOutQuad;
            if (m_param.ContainsKey(param_easeType))
            {
                string typeName = (string)m_param[param_easeType];
                easeType = (iTween.EaseType)Enum.Parse(typeof(iTween.EaseType), typeName);
            }

            Hashtable param = iTween.Hash("position", targetPos, "time", t_time, "easeType", easeType);
            // When waiting, the tween's completion callback marks the step done. Otherwise it was
            // already done from Init.
            if (m_wait)
            {
                iTween.MoveTo(Camera.main.gameObject, param, null, delegate() { m_done = true; });
            }
            else
            {
                iTween.MoveTo(Camera.main.gameObject, param, null, null);
            }
        }
    }

    /// <summary>
    /// Shows one localized text with a typewriter effect. "center" uses the bottom bar; any other
    /// side, including none, uses the MovieDialog panel with the speaker picture on the left, or on
    /// the right for "right". The picture grows from 0.8 to full scale and from black to full
    /// brightness over 0.5 s. Text is revealed segment by segment, with a pause between segments.
    /// One button press shows everything; the next press ends the step.
    /// </summary>
    public class Dialog : AbsScript
    {
        private const float CutSceneBottomHeight = 175;

        /// <summary>
        /// The default is 10 characters per second. A "&lt;n&gt;" marker in the text sets the speed
        /// for the characters that follow it.
        /// </summary>
        private const float TextDefaultSpeed = 10.0f;
        /// <summary>
        /// Pause between segments. m_stopTimer starts at this value, so the first segment begins
        /// with no pause.
        /// </summary>
        private const float TextDefaultStopTime = 0.5f;
        private int m_showingTextIndex;
        private float m_stopTimer;

        private const float HeaderAniTime = 0.5f;
        private Material m_headerSpriteMat;
        private const float HeaderStartScale = 0.8f;
        private const float HeaderStartColor = 0.0f;

        private GameObject m_headerSprite;
        private float m_headerSpriteTimer;

        private List<TextAttr> m_textAttrList = new List<TextAttr>();
        private string m_currentText = string.Empty;

        /// <summary>
        /// One run of text with a single speed. speedTimer accumulates how many characters are due,
        /// as speed times elapsed seconds.
        /// </summary>
        private class TextAttr
        {
            public float speed;
            public float speedTimer;
            public string text;
            public TextAttr(float _speed, string _text)
            {
                speed = _speed;
                text = _text;
            }
        }

        public override void Start()
        {
            string t_header = GetParam<string>(param_header);
            string t_side = GetParam<string>(param_side);

            // use bottom cutscene board
            if ("center".Equals(t_side))
            {
                // The centre side shows the bottom bar and hides MovieDialog; the other sides do
                // the reverse. Each activation is skipped if the panel is already in the wanted
                // state.
                GUISceneMovie.Instance.CutsceneBottom.gameObject.SetActive(true);

                if (GUISceneMovie.Instance.MovieDialog.activeSelf)
                    GUISceneMovie.Instance.MovieDialog.SetActive(false);
            }
            else    // use left or right cutscene board
            {
                GUISceneMovie.Instance.CutsceneBottom.gameObject.SetActive(false);

                if (!GUISceneMovie.Instance.MovieDialog.activeSelf)
                    GUISceneMovie.Instance.MovieDialog.SetActive(true);
            }

            GUISceneMovie.Instance.DialogText.gameObject.SetActive(true);

            GUISceneMovie.Instance.DialogHeaderLeft.SetActive(false);
            GUISceneMovie.Instance.DialogHeaderRight.SetActive(false);

            // load image and start header sprite animation
            if (!string.IsNullOrEmpty(t_header))
            {

                // "$hero_N" is replaced by the LogicID of hero N, so the picture is loaded by id.
                // In a fight scene the heroes come from the scene, otherwise from the player data.
                // Only the last digit is read. If N is out of range, the string is kept unchanged.
                if (t_header.StartsWith("$hero_")) // is an in-battle hero
                {
                    int idx = int.Parse(t_header[t_header.Length - 1].ToString());
                    FightScene t_scene = AbsScene.GetInstance<FightScene>();

                    if (t_scene != null)
                    {
                        var heroes = t_scene.GetHeroList();
                        if (idx < heroes.Count)
                            t_header = heroes[idx].ChaAttr.BaseAttr.LogicID.ToString();
                    }
                    else
                    {
                        var player = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
                        if (idx < player.Heroes.Count)
                            t_header = player.Heroes[idx].Attrs.BaseAttr.LogicID.ToString();
                    }
                }

                Texture2D tex = (Texture2D)Resources.Load("HeroBodyMat/" + t_header);

                // no appropriate picture
                if (tex != null)
                {
                    // Resources.Load returned a texture, so a new material is built for the
                    // picture. End destroys it. If the texture is missing, no picture is shown.
                    m_headerSpriteMat = new Material(Shader.Find("Mobile/Particles/VertexLit Blended"));
                    m_headerSpriteMat.mainTexture = tex;

                    MeshRenderer targetRenderer;
                    if (t_side != null && t_side.Equals("right"))
                    {
                        targetRenderer = GUISceneMovie.Instance.DialogHeaderRightPic;
                        m_headerSprite = GUISceneMovie.Instance.DialogHeaderRight;
                    }
                    else
                    {
                        targetRenderer = GUISceneMovie.Instance.DialogHeaderLeftPic;
                        m_headerSprite = GUISceneMovie.Instance.DialogHeaderLeft;
                    }

                    m_headerSprite.SetActive(true);
                    // The picture starts at the animation's first frame; UpdateHeaderSprite takes
                    // it to scale 1 and white emission.
                    m_headerSprite.transform.localScale = new Vector3(HeaderStartScale, HeaderStartScale, 1);

                    targetRenderer.material = m_headerSpriteMat;
                    m_headerSpriteMat.SetColor("_EmisColor", new Color(HeaderStartColor, HeaderStartColor, HeaderStartColor, 1));
                }
            }
            else if ("center".Equals(t_side))
            {
                // A centre dialog without a picture stretches the bottom bar to height 2000 and
                // raises the text to y 500. End restores both.
                GUISceneMovie.Instance.CutsceneBottom.transform.localScale = 
                    new Vector3(GUISceneMovie.Instance.CutsceneScale.x, 2000, 1);

                Vector3 textPos = GUISceneMovie.Instance.DialogTextPos;
                textPos.y = 500;
                GUISceneMovie.Instance.DialogText.transform.localPosition = textPos;
            }

            ParseText();

            m_showingTextIndex = 0;
            m_stopTimer = TextDefaultStopTime;
        }

        /// <summary>
        /// With "wait" false, m_done is already true, so nothing is shown progressively. The runner
        /// ends the step on the next frame, and End then hides the text.
        /// </summary>
        public override bool Update()
        {
            if (!m_done)
            {
                UpdateHeaderSprite();
                UpdateText();
            }

            return m_done;
        }

        private void UpdateHeaderSprite()
        {
            if (m_headerSprite != null && m_headerSpriteTimer < HeaderAniTime)
            {
                // The timer is clamped to exactly 0.5 so the last frame reaches scale 1 and full
                // emission.
                if ((m_headerSpriteTimer += Time.deltaTime) > HeaderAniTime)
                {
                    m_headerSpriteTimer = HeaderAniTime;
                }

                float progress = m_headerSpriteTimer / HeaderAniTime;

                float t_progress = iTween.easeOutSine(HeaderStartScale, 1, progress);
                m_headerSprite.transform.localScale = new Vector3(t_progress, t_progress, 1);

                t_progress = iTween.easeOutSine(HeaderStartColor, 1, progress);
                m_headerSpriteMat.SetColor("_EmisColor", new Color(t_progress, t_progress, t_progress, 1));
            }
        }

        private void UpdateText()
        {
            if (m_showingTextIndex < m_textAttrList.Count)
            {
                // A press while text is still revealing shows all segments at once and moves the
                // index past the end. A later press is needed to finish.
                if (Utils.GetButtonState(true))
                {
                    // skip showing
                    m_showingTextIndex = m_textAttrList.Count;

                    m_currentText = string.Empty;
                    foreach (var attr in m_textAttrList)
                    {
                        m_currentText += attr.text;
                    }
                    GUISceneMovie.Instance.DialogText.text = m_currentText;
                    return;
                }

                // After each completed segment m_stopTimer is reset to 0, so nothing advances for
                // the next 0.5 s.
                if (m_stopTimer < TextDefaultStopTime)
                {
                    m_stopTimer += Time.deltaTime;
                    return;
                }

                TextAttr tAttr = m_textAttrList[m_showingTextIndex];
                // Example: at a speed of 10, after 0.35 s the timer is 3.5 and the floor shows 3
                // characters.
                tAttr.speedTimer += Time.deltaTime * tAttr.speed;

                int tLength = Mathf.FloorToInt(tAttr.speedTimer);
                string text;
                // A finished segment is added to the accumulated text; the index moves on and the
                // pause starts.
                if (tLength >= tAttr.text.Length)
                {
                    m_currentText += tAttr.text;
                    text = m_currentText;
                    m_showingTextIndex++;
                    m_stopTimer = 0;
                }
                else
                {
                    // check if there's on-the-way tag [xxxx]
                    // count the length of tag and extend the output
                    if (tAttr.text[tLength] == '[')
                    {
                        // When the next character is '[', the whole bracketed tag is revealed at
                        // once. Example: in "ab[ff0000]c" with 2 characters shown, the scan ends
                        // at length 11, so the tag and the 'c' after it appear together.
                        // speedTimer also grows by 10, which completes the segment on the next
                        // frame. Without a ']', the rest of the segment is revealed.
                        int tLongAdd = 1;
                        while (tLength < tAttr.text.Length)
                        {
                            bool end = false;
                            if (tAttr.text[tLength] == ']')
                            {
                                if (tLength + 1 < tAttr.text.Length)
                                {
                                    tLength++;
                                    tLongAdd++;
                                }
                                end = true;
                            }
                            tLength++;
                            tLongAdd++;

                            if (end)
                                break;
                        }

                        tAttr.speedTimer += tLongAdd;
                    }

                    // Finished segments plus the visible part of the current one are written to
                    // the label on every frame.
                    text = m_currentText + tAttr.text.Substring(0, tLength);
                }

                GUISceneMovie.Instance.DialogText.text = text;
            }
            else
            {
                // Once everything is shown, only a button press ends the step. Without one, the
                // movie stays on this dialog.
                if (Utils.GetButtonState(true))
                {
                    m_done = true;
                }
            }
        }

        public override void End(AbsScript _nextScript)
        {
            base.End(_nextScript);

            // When another Dialog follows, the board's visibility is left for that Dialog's Start
            // to set. Otherwise the bottom bar returns and the panel is hidden.
            if (!(_nextScript is Dialog))
            {
                GUISceneMovie.Instance.CutsceneBottom.transform.gameObject.SetActive(true);
                GUISceneMovie.Instance.MovieDialog.SetActive(false);
            }

            // Scale, text position and headers are reset on every End, so each Dialog begins from
            // the layout captured in Awake.
            GUISceneMovie.Instance.CutsceneBottom.transform.localScale = GUISceneMovie.Instance.CutsceneScale;
            GUISceneMovie.Instance.DialogText.transform.localPosition = GUISceneMovie.Instance.DialogTextPos;
            GUISceneMovie.Instance.DialogText.gameObject.SetActive(false);
            GUISceneMovie.Instance.DialogHeaderLeft.SetActive(false);
            GUISceneMovie.Instance.DialogHeaderRight.SetActive(false);

            if (m_headerSpriteMat != null)
            {
                GameObject.Destroy(m_headerSpriteMat);
                m_headerSpriteMat = null;
            }
        }

        private void ParseText()
        {
            m_textAttrList.Clear();

            // "text" holds a localized string id. Format example: "Hi<2>...<10>go" gives the
            // segments ("Hi", 10), ("...", 2) and ("go", 10).
            string tTextStr = LocalText.GetString(GetParam<int>(param_text));

            int tStart = 0;
            float tTextSpeed = TextDefaultSpeed;
            StringBuilder tTextBuilder = new StringBuilder();

            while (tStart < tTextStr.Length)
            {
                char item = tTextStr[tStart];
                switch (item)
                {
                    // A '<' closes the current segment, unless it is empty, as when the text
                    // starts with a marker.
                    case '<':
                        if (tTextBuilder.Length != 0)
                        {
                            m_textAttrList.Add(new TextAttr(tTextSpeed, tTextBuilder.ToString()));
                            tTextBuilder.Remove(0, tTextBuilder.Length);
                        }

                        // read text speed
                        tStart++;
                        // ReadWord stops on '>', and the tStart++ below steps past it. With no
                        // '>', the rest of the text is read as the number. A non-number throws
                        // FormatException.
                        tTextSpeed = float.Parse(ReadWord(tTextStr, ref tStart, '>'), System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    default:
                        tTextBuilder.Append(item);
                        break;
                }

                tStart++;
            }

            // Trailing characters after the last marker form the final segment.
            if (tTextBuilder.Length != 0)
            {
                m_textAttrList.Add(new TextAttr(tTextSpeed, tTextBuilder.ToString()));
            }
        }

        /// <summary>
        /// Collects characters up to, but not including, _end. _start is left on _end, or at the
        /// end of the text if _end never appears.
        /// </summary>
        private string ReadWord(string _text, ref int _start, char _end)
        {
            StringBuilder retBuilder = new StringBuilder();

            while (_start < _text.Length)
            {
                char item = _text[_start];
                if (item == _end)
                {
                    break;
                }
                retBuilder.Append(item);
                _start++;
            }

            return retBuilder.ToString();
        }
    }

    /// <summary>
    /// Sends one unit, or each unit of a list, to the resolved destination plus an optional offset.
    /// Heroes use waypoint finding and other units a direct move. The step ends when every mover is
    /// idle.
    /// </summary>
    public class MoveTo : AbsScript
    {
        public object m_cha;

        public override void Start()
        {
            string targetStr = GetParam<string>(param_target);
            string toStr = GetParam<string>(param_to);
            string offsetStr = GetParam<string>(param_offset);

            // The offset is parsed as a plain vector with no terrain test: "x,z" or "x,y,z".
            Vector3 t_offset = Vector3.zero;

            if (offsetStr != null)
                t_offset = ParseAbsoluteVector(offsetStr, false); // is a vector itself


            m_cha = ParseCha(targetStr);
            if (m_cha is GameCha)
            {
                GameCha t_cha = (GameCha)m_cha;
                // The mover is passed as the reference, so a unit target yields a point on that
                // unit's near side rather than its centre.
                Vector3 t_targetPos = ParseTargetPos(toStr, t_cha);
                if (t_cha is GameHero)
                {
                    ((GameHero)t_cha).StartFindWayPoint(t_targetPos + t_offset, false, false);
                }
                else
                {
                    t_cha.StartMoveTo(t_targetPos + t_offset);
                }
            }
            else if (m_cha is IList)
            {
                // Each member resolves the destination against itself. A group sent to
                // "$allEnemy", for example, arrives around that group's edge.
                IList chaList = (IList)m_cha;
                foreach (GameCha t_cha in chaList)
                {
                    Vector3 t_targetPos = ParseTargetPos(toStr, t_cha);
                    if (t_cha is GameHero)
                    {
                        ((GameHero)t_cha).StartFindWayPoint(t_targetPos + t_offset, false, false);
                    }
                    else
                    {
                        t_cha.StartMoveTo(t_targetPos + t_offset);
                    }
                }
            }
            else
            {
                // An unresolved target logs an error and finishes at once, so the movie continues.
                Debug.LogError("Error MoveConfig MoveTo target: " + targetStr);
                m_done = true;
            }
        }

        public override bool Update()
        {
            // With "wait" false, m_done is already true and the movers are not checked.
            if (!m_done)
            {
                if (m_cha is GameCha)
                {
                    GameCha t_cha = (GameCha)m_cha;
                    if (t_cha.State == GameEntity.ChaState.Idle)
                    {
                        m_done = true;
                    }
                }
                else if (m_cha is IList)
                {
                    // A list counts as done only when every member is Idle; the first moving
                    // member resets the flag and stops the check.
                    m_done = true;

                    IList chaList = (IList)m_cha;
                    foreach (GameCha t_cha in chaList)
                    {
                        if (t_cha.State != GameEntity.ChaState.Idle)
                        {
                            m_done = false;
                            break;
                        }
                    }
                }
            }

            return m_done;
        }
    }

    /// <summary>
    /// Holds the sequence for "time" seconds. A missing value reads as 0, so the step ends on its
    /// first poll.
    /// </summary>
    public class Wait : AbsScript
    {
        private float m_timer;
        private float m_waitTime;

        public override void Start()
        {
            m_timer = 0;
            m_waitTime = GetParam<float>(param_time);
        }

        public override bool Update()
        {
            if (!m_done)
            {
                m_timer += Time.deltaTime;
                // Example: with time 1.5, the step ends on the first frame on which the summed
                // deltas reach 1.5.
                if (m_timer >= m_waitTime)
                {
                    m_done = true;
                }
            }

            return m_done;
        }
    }

    public class Delete : AbsScript
    {
        /// <summary>
        /// Only "$id_N" targets, meaning spawned characters, can be removed. Any other string logs
        /// an error. The step always ends in Start.
        /// </summary>
        public override void Start()
        {
            // type is string
            string targetStr = GetParam<string>(param_target);

            int id = ParseInitChaId(targetStr);
            if (id != -1)
            {
                GUISceneMovie.Instance.DeleteInitCreateCha(id);
            }
            else
            {
                Debug.LogError("Cannot delete target [" + targetStr+"]");
            }

            m_done = true;
        }
    }

    /// <summary>
    /// Shows or hides a unit or a group through GameObject.SetActive. The change lasts only for the
    /// movie, because Destroy makes the object active again.
    /// </summary>
    public class SetVisible : AbsScript
    {
        object m_obj;

        public override void Start()
        {
            string targetStr = GetParam<string>(param_target);
            // A missing "visible" reads as false, which hides the target.
            bool t_visible = GetParam<bool>(param_visible);

            m_obj = ParseCha(targetStr);
            if (m_obj != null)
            {
                if (m_obj is GameEntity)
                {
                    GameEntity t_cha = (GameEntity)m_obj;
                    t_cha.gameObject.SetActive(t_visible);
                }
                else if (m_obj is IList)
                {
                    IList chaList = (IList)m_obj;
                    foreach (GameEntity t_cha in chaList)
                    {
                        t_cha.gameObject.SetActive(t_visible);
                    }
                }
                else
                {
                    Debug.LogError("Error type for SetVisible target ["+targetStr+"]");
                } 
            }
            else
            {
                Debug.LogError("Cannot SetVisible target [" + targetStr + "]");
            }

            m_done = true;
        }

        public override void Destroy()
        {
            base.Destroy();

            // Runs from EndMovieScene whatever visibility was set, and re-activates the stored
            // target.
            if (m_obj is GameEntity)
            {
                GameEntity t_cha = (GameEntity)m_obj;
                t_cha.gameObject.SetActive(true);
            }
            else if (m_obj is IList)
            {
                IList chaList = (IList)m_obj;
                foreach (GameEntity t_cha in chaList)
                {
                    t_cha.gameObject.SetActive(true);
                }
            }
        }
    }
    
    /// <summary>
    /// Counts "time" seconds the same way Wait does, holding the sequence until the time has passed
    /// when waiting.
    /// </summary>
    public class Music : AbsScript
    {
        private float m_timer;
        private float m_waitTime;

        public override void Start()
        {
            m_timer = 0;
            m_waitTime = GetParam<float>(param_time);
        }

        public override bool Update()
        {
            if (!m_done)
            {
                m_timer += Time.deltaTime;
                if (m_timer >= m_waitTime)
                {
                    m_done = true;
                }
            }

            return m_done;
        }
    }
}
