using UnityEngine;

/// <summary>
/// The platform layer: identity, login, billing, ads, analytics, achievements and URLs, on the
/// service stand-ins in stubs/Plugins/Platform. It is a component of the Start object, so Unity
/// runs Start on the first frame; a tap on the idle logo runs it again.
/// </summary>
public class NativeProxy : MonoBehaviour
{
    public enum CustomEvent
    {
        CopyCompleteReturn, CopyCompleteRestart, CopyCompleteWin, CopyCompleteFailed,
        FirstCopyCompleteWin, FirstCopyCompleteFailed, UpdateSkill, BuyItem, ResetSkill,
        HireHero, EmbedItem, Share, Revive, ResetShop, ResetTreasure, ResetElite
    }

    // Per recharge slot: the price in dollars and the gold it buys. Per VIP level: the total
    // recharge it needs, in cents.
    public static float[] RechargeDollarValues = { 0.99f, 4.99f, 9.99f, 19.99f, 49.99f };
    public static int[] RechargeGoldValues = { 60, 320, 680, 1400, 3600 };
    public static int[] RechargeVipValue = { 0, 100, 1000, 3000, 5000, 10000, 20000, 50000, 100000, 200000, 500000 };

    /// <summary>
    /// The native account signed in; the sign-in service keeps it across a game reset until Logout.
    /// </summary>
    public string PlatformUid
    {
        get { return PlatformSignIn.Uid; }
    }

    public static NativeProxy LoadPlatformProxy(GameObject _startObject)
    {
        return _startObject.AddComponent<NativeProxy>();
    }

    /// <summary>
    /// The platform needs no set-up here, so it is ready at once: a remembered login that is still
    /// valid signs in straight away, otherwise the logo stops flashing and the login window opens.
    /// </summary>
    public void Start()
    {
        if (GameConst.LoginRemember && !GameConst.IsLoginSuccTimeInvalid() && !string.IsNullOrEmpty(GameConst.LoginUsername))
        {
            LoginGame();
        }
        else
        {
            ShowLoginWindow();
        }
    }

    private void ShowLoginWindow()
    {
        Singleton<Globals>.Instance.MStart.SetEnableFlashLogo(false);
        Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUILogin>(true);
    }

    /// <summary>
    /// Connects the login server and sends the login with the stored name and password; the
    /// logo flashes (busy) meanwhile, and a failed connection brings the login window back.
    /// </summary>
    public void LoginGame()
    {
        Singleton<Globals>.Instance.MStart.SetEnableFlashLogo(true);
        Singleton<Globals>.Instance.MLSNetManager.BeginConnect("login.server.example", 9015, (bool _connected) =>
        {
            if (_connected)
            {
                Singleton<NetSender>.Instance.RequestLogin(GetPlatformString(), PlatformUid, GameConst.LoginUsername,
                    GameConst.LoginPwd, (int)LocalText.CurrLocale, null, GetLoginPID());
            }
            else
            {
                ShowLoginWindow();
            }
        });
    }

    public void LoginNative(iTween.EventDelegate _onSignedIn)
    {
        PlatformSignIn.SignIn((bool _signedIn) =>
        {
            if (_signedIn)
            {
                _onSignedIn();
            }
        });
    }

    /// <summary>
    /// Signs out and drops the remembered login, so the next start shows the login window.
    /// </summary>
    public bool Logout()
    {
        PlatformSignIn.SignOut();
        GameConst.LoginSuccTime = 0;
        GameConst.WriteSettingFile();
        return true;
    }

    public void QuitGame()
    {
        // No platform service here needs shutting down.
    }

    public string GetPlatformString()
    {
        return GameConst.PlatformStandAlone;
    }

    /// <summary>
    /// The player id the login server returned, or null before the first login reply.
    /// </summary>
    public string GetLoginPID()
    {
        proto.LS2C_Login t_login = Singleton<GameDataManager>.Instance.GetServerData<proto.LS2C_Login>();
        return t_login != null ? t_login.Pid : null;
    }

    /// <summary>
    /// The account name without its e-mail domain.
    /// </summary>
    public string GetNickname()
    {
        return (GameConst.LoginUsername ?? string.Empty).Split('@')[0];
    }

    public void RechargeGold(int _idx)
    {
        PlatformBilling.Purchase("gold" + _idx, (string _sku, string _requestId, string _receipt) =>
        {
            Singleton<NetSender>.Instance.Request_C2GS_RechargeConfirm(_sku, _requestId, _receipt);
        });
    }

    public string GetRechargeValue(int _idx)
    {
        return RechargeDollarValues[_idx].ToString();
    }

    public string GetLocalRechargePrefix()
    {
        return "$";
    }

    public string GetLocalRechargeText(float _value)
    {
        return GetLocalRechargePrefix() + _value;
    }

    public string GetRechargeVIPValue(int _vip)
    {
        return GetLocalRechargeText(RechargeVipValue[_vip] / 100.0f);
    }

    public void FlurryCustomEvent(CustomEvent _event, params object[] _keyValues)
    {
        PlatformAnalytics.LogEvent(_event.ToString(), _keyValues);
    }

    public void DisplayInterstitial()
    {
        PlatformAds.ShowInterstitial();
    }

    public void SetAdViewVisible(bool _visible)
    {
        PlatformAds.SetBannerVisible(_visible);
    }

    public bool HasMoreAppsFunc()
    {
        return PlatformAds.HasMoreApps();
    }

    public void PopupMoreApps()
    {
        PlatformAds.ShowMoreApps();
    }

    public void UnlockAchievement(int _copyId)
    {
        PlatformAchievements.Unlock("copy" + _copyId);
    }

    public void OpenUrl(string _url)
    {
        PlatformUrls.Open(_url);
    }

    public void OpenNativeUrl(string _url)
    {
        PlatformUrls.Open(_url);
    }

    /// <summary>
    /// The update address is used as given: there is no store to point it at.
    /// </summary>
    public string ParseUpdateUrl(string _url)
    {
        return _url;
    }
}
