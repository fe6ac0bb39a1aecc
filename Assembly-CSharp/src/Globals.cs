/*
 * Holds the game's shared managers. Init finds the "Start" object, caches its components, picks
 * the text locale, sends every UI click and press to the newbie teaching unit, and registers one
 * reconnect callback on both network managers. After a reconnect, the game either restarts or asks
 * the server to resume the session. ResetGame closes the network links and windows, destroys Start
 * and reloads the "Start" scene. Init must run first, because QuitGame and ResetGame use the
 * managers it caches.
 */
using UnityEngine;

public class Globals : Singleton<Globals> {
    public SceneLoadManager MSceneLoadManager;
    public LSNetManager MLSNetManager;
    public GSNetManager MGSNetManager;
    public GUIManager MGUIManager;
    public EffectManager MEffectManager;
    public AudioManager MAudioManager;
    public NetworkState MNetworkState;
    public NativeProxy MNativeProxy;
    public TeachUnit_Empty MEmptyTeach;
    public StartScript MStart;
    public FindWayPoint MFindWayPoint = new FindWayPoint();
    /// <summary>
    /// Set by Init and cleared by ResetGame; ResetGame does nothing while it is null.
    /// </summary>
    private GameObject m_startObject;

    public int CurrCityCastleId {
        get;
        set;
    }

    public bool EnterCopyInCity {
        get;
        set;
    }

    public void Init() {
        // Runs before the lookup, so the locale is set even when Start is missing.
        PrepareLocalText();

        CurrCityCastleId = -1;
        EnterCopyInCity = false;

        m_startObject = GameObject.Find("Start");
        if (m_startObject != null) {
            MStart = m_startObject.GetComponent<StartScript>();

            MSceneLoadManager = m_startObject.GetComponent<SceneLoadManager>();
            MLSNetManager = m_startObject.GetComponent<LSNetManager>();
            MGSNetManager = m_startObject.GetComponent<GSNetManager>();
            MGUIManager = m_startObject.GetComponent<GUIManager>();
            MEffectManager = m_startObject.GetComponent<EffectManager>();
            MNetworkState = m_startObject.GetComponentInChildren<NetworkState>();
            MAudioManager = m_startObject.GetComponentInChildren<AudioManager>();
            MAudioManager.EnableAudio = GameConst.EnableMusic;

            MEmptyTeach = m_startObject.AddComponent<TeachUnit_Empty>();
            // Any widget click or press anywhere is forwarded to whatever teach unit GUINewbie
            // currently returns.
            UIEventListener.onAnyClick = delegate(GameObject _go) { GUINewbie.GetTeachUnit().WidgetClicked(_go); };
            UIEventListener.onAnyPress = delegate(GameObject _go) { GUINewbie.GetTeachUnit().WidgetPressed(_go); };

            MGSNetManager.SetReconnectEvent(ReconnectEvent);
            MLSNetManager.SetReconnectEvent(ReconnectEvent);

            MNativeProxy = NativeProxy.LoadPlatformProxy(m_startObject);
            Debug.CheckExceptionFiles(MStart);
        } else {
            Debug.LogError("Can't find the [Start] GameObject");
        }

        // Registered whether or not Start was found.
        Debug.RegisterExceptionHandler();
    }

    private void PrepareLocalText() {
        // Only logs a reminder; language selection below is unchanged.
        if (Application.unityVersion.StartsWith("5")) {
            Debug.LogError("Unity 5! Change => SystemLanguage.Chinese + SystemLanguage.ChineseSimple + SystemLanguage.ChineseTraditional");
        }

        int sysLangCode;
        // A negative SelectedLocalCode means no manual choice, so the system language decides; for
        // example Indonesian gives 3 and any unlisted language gives 2.
        if (GameConst.SelectedLocalCode < 0) {
            switch (Application.systemLanguage) {
                case SystemLanguage.Chinese: sysLangCode = 0; break;
                case SystemLanguage.Indonesian: sysLangCode = 3; break;
                case SystemLanguage.Vietnamese: sysLangCode = 4; break;
                default: sysLangCode = 2; break;
            }
        } else {
            sysLangCode = GameConst.SelectedLocalCode;
        }

        // Codes of 5 or more, which can only come from SelectedLocalCode, fall back to 2.
        if (sysLangCode >= 5) {
            sysLangCode = 2;
        }

        LocalText.SetLocal((LocalText.Local)sysLangCode);
    }

    private void ReconnectEvent(bool _connected) {
        if (_connected) {
            // On the cover screen or with no game session there is nothing to resume, so the game
            // restarts; otherwise the stored CurrSession is resent with the platform identity.
            if (Singleton<Globals>.Instance.MStart.IsInCover() || string.IsNullOrEmpty(MGSNetManager.CurrSession)) {
                Singleton<Globals>.Instance.ResetGame();
            } else {
                Singleton<NetSender>.Instance.RequestReconnected(Singleton<Globals>.Instance.MNativeProxy.GetPlatformString(),
                    Singleton<Globals>.Instance.MNativeProxy.PlatformUid,
                    GameConst.LoginUsername, MGSNetManager.CurrSession, Singleton<Globals>.Instance.MNativeProxy.GetLoginPID());
            }
        } else {
            // A lost connection only shows message 114, with no callback.
            GUIDialog.PopupConfirmDialog(114, null);
        }
    }

    public void QuitGame() {
        MNativeProxy.QuitGame();

        Singleton<Globals>.Instance.MLSNetManager.Disconnect();
        Singleton<Globals>.Instance.MGSNetManager.Disconnect();

        Application.Quit();
    }

    public void ResetGame() {
        if (m_startObject != null) {
            MNativeProxy.QuitGame();

            Singleton<Globals>.Instance.MLSNetManager.Disconnect();
            Singleton<Globals>.Instance.MGSNetManager.Disconnect();

            MGUIManager.DestroyAllWindows();
            // Destroying Start discards the cached components, and nulling the field keeps a
            // repeated ResetGame from running twice.
            Object.Destroy(m_startObject);
            m_startObject = null;

            Application.LoadLevel("Start");
        }
    }
}
