/*
 * Applies decoded server packets to the client's data and screens. Each public Recv_ method
 * carries a PacketHandlerAttribute that names an opcode and a message type. A handler updates the
 * PlayerEntry and other data held by GameDataManager, then refreshes whichever GUI windows or
 * scenes are open. Partial player and hero updates are copied by reflection: the static
 * constructor pairs each XSpecified property of the message with its value property and a pdata
 * field of the same name, and UpdateProtoInfo copies only the flagged values. Item changes from
 * many handlers go through ProcessUpdateItemAttr, and some fight starts are saved to a file so
 * ProcessCrashProto can replay them on the next game entry.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using proto;
using pdata;
using ProtoBuf;
using UnityEngine;
using ZALROVIA.GUI;
using PlayerEntry = pdata.PlayerEntry;
using Hero = pdata.Hero;
using ItemAttr = pdata.ItemAttr;
using CopyCompleteAttr = pdata.CopyCompleteAttr;
using CopyFightData = pdata.CopyFightData;
using PriceData = pdata.PriceData;
using TreasureItem = pdata.TreasureItem;
using BuyItemsData = pdata.BuyItemsData;
using SkillLevel = pdata.SkillLevel;
using DailyRecv = pdata.DailyRecv;

/// <summary>
/// Used as a single shared instance through Singleton&lt;NetReceiver&gt;. Its handlers read and
/// write state held by other singletons (GameDataManager, Globals, NetSender) rather than fields of
/// their own.
/// </summary>
public class NetReceiver : Singleton<NetReceiver>
{
    /// <summary>
    /// The three UpdatePlayer lists run in parallel and share one index i. Entry i here is an
    /// XSpecified flag property of GS2C_UpdatePlayer. Entry i of UpdatePlayerValueFields is the
    /// matching value property, and entry i of PlayerEntryValueFields is the PlayerEntry field with
    /// the same name, or null if PlayerEntry has no such public field.
    /// </summary>
    private static readonly List<PropertyInfo> UpdatePlayerSpecificFields;
    /// <summary>
    /// Value properties of GS2C_UpdatePlayer, kept at the same index as their flag in
    /// UpdatePlayerSpecificFields.
    /// </summary>
    private static readonly List<PropertyInfo> UpdatePlayerValueFields;
    /// <summary>
    /// PlayerEntry fields that receive the copied values. A null entry means the message carries a
    /// value with no matching field, and UpdateProtoInfo skips it.
    /// </summary>
    private static readonly List<FieldInfo> PlayerEntryValueFields;
    /// <summary>
    /// The same three-list layout as the player lists, built from GS2C_UpdateHeroAttr and the pdata
    /// Hero type. Recv_GS2C_UpdateHeroAttr uses these lists to merge partial hero changes.
    /// </summary>
    private static readonly List<PropertyInfo> UpdateHeroSpecificFields;
    private static readonly List<PropertyInfo> UpdateHeroValueFields;
    private static readonly List<FieldInfo> HeroAttrValueFields;
    /// <summary>
    /// Runs once, before the first use of the class. The lists must be created before
    /// LoadPropertyInfo appends to them. Both reflection scans happen here so that no packet
    /// handler repeats the property lookups.
    /// </summary>
    static NetReceiver()
    {
        UpdatePlayerSpecificFields = new List<PropertyInfo>();
        UpdatePlayerValueFields = new List<PropertyInfo>();
        PlayerEntryValueFields = new List<FieldInfo>();
        UpdateHeroSpecificFields = new List<PropertyInfo>();
        UpdateHeroValueFields = new List<PropertyInfo>();
        HeroAttrValueFields = new List<FieldInfo>();
        LoadPropertyInfo(typeof(GS2C_UpdatePlayer), typeof(PlayerEntry), UpdatePlayerSpecificFields, UpdatePlayerValueFields, PlayerEntryValueFields);
        LoadPropertyInfo(typeof(GS2C_UpdateHeroAttr), typeof(Hero), UpdateHeroSpecificFields, UpdateHeroValueFields, HeroAttrValueFields);
    }
    /// <summary>
    /// Scans every public property of the message type. For each name that contains "Specified", it
    /// adds the flag property, the value property named by the text before it, and the pdata field
    /// of that name. It appends to all three lists in the same step, which keeps them the same
    /// length and aligned by index.
    /// </summary>
    private static void LoadPropertyInfo(Type _protoType, Type _pdataType, List<PropertyInfo> _protoSpecific, List<PropertyInfo> _protoValue, List<FieldInfo> _pdataValueFields)
    {
        PropertyInfo[] t_pinfos = _protoType.GetProperties();
        Type t_pdataType = _pdataType;
        foreach (PropertyInfo t_p in t_pinfos)
        {
            // IndexOf finds the first "Specified" anywhere in the name, not only a suffix. For
            // "UnionIdSpecified" t_pos is 7, so t_valueName becomes "UnionId".
            int t_pos = t_p.Name.IndexOf("Specified");
            if (t_pos != -1)
            {
                _protoSpecific.Add(t_p);
                string t_valueName = t_p.Name.Substring(0, t_pos);
                _protoValue.Add(_protoType.GetProperty(t_valueName));

                // Type.GetField(string) finds only public fields and returns null when none
                // matches. The null is still added so that the indexes stay aligned with the two
                // property lists.
                _pdataValueFields.Add(t_pdataType.GetField(t_valueName));
            }
        }
    }
    /// <summary>
    /// Copies a partial update onto a pdata object. It walks the aligned lists and, for each index
    /// whose flag is true, reads the value property and writes it into the matching field. Fields
    /// whose flag is false keep their current client value. Example: a GS2C_UpdatePlayer with only
    /// UnionIdSpecified set changes only PlayerEntry's UnionId field, if that field exists.
    /// </summary>
    private static void UpdateProtoInfo(object _protoObj, object _pdataObj, List<PropertyInfo> _protoSpecific, List<PropertyInfo> _protoValue, List<FieldInfo> _pdataValueFields)
    {
        for (int i = 0; i < _protoSpecific.Count; ++i)
        {
            PropertyInfo t_specific = _protoSpecific[i];
            // The flag is read as an object and unboxed to bool, so each property in the flag list
            // must be of type bool.
            if ((bool)t_specific.GetValue(_protoObj, null))
            {
                object t_value = _protoValue[i].GetValue(_protoObj, null);

                FieldInfo t_fInfo = _pdataValueFields[i];
                // A null FieldInfo comes from LoadPropertyInfo when the pdata type has no field of
                // that name; such values are dropped.
                if (t_fInfo != null)
                {
                    t_fInfo.SetValue(_pdataObj, t_value);
                }
            }
        }
    }
    /// <summary>
    /// Handles the login reply by its status. Normal goes straight to ConnectGameServer. The other
    /// statuses show dialogs, may send the player back to the login window, may close connections,
    /// or quit the game.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.LS2C_Login, typeof(LS2C_Login))]
    public void Recv_LS2C_Login(LS2C_Login _protoObj)
    {
        // The ad text arrives with literal backslash-n pairs. Replace turns each pair into a real
        // newline before it is stored on GameDataManager.GameAD, so "a\nb" as sent becomes two
        // lines.
        Singleton<GameDataManager>.Instance.GameAD = _protoObj.ad.Replace("\\n", "\n");
        if (_protoObj.status == LoginStatus.Normal)
        {
            ConnectGameServer(_protoObj);
        }
        else if (_protoObj.status == LoginStatus.NewVersion_Recommend)
        {
            // A newer version is available but optional. The yes delegate takes the fourth
            // '|'-separated part of note (index 3) as the update address. The no delegate goes on
            // to connect with the same login message, whose first three parts ConnectGameServer
            // reads.
            GUIDialog.PopupYesNoDialog(130, new iTween.EventDelegate(delegate
            {
                string[] t_params = _protoObj.note.Split('|');
                string t_url = Singleton<Globals>.Instance.MNativeProxy.ParseUpdateUrl(t_params[3]);
                Singleton<Globals>.Instance.MNativeProxy.OpenNativeUrl(t_url);
            }), new iTween.EventDelegate(delegate
            {
                ConnectGameServer(_protoObj);
            }));
        }
        else if (_protoObj.status == LoginStatus.NewVersion_Force)
        {
            // A forced update. Here the whole note string, not one '|' part, is parsed as the
            // update address, and the game quits right after opening it.
            GUIDialog.PopupConfirmDialog(131, new iTween.EventDelegate(delegate
            {
                Singleton<Globals>.Instance.MNativeProxy.OpenNativeUrl(Singleton<Globals>.Instance.MNativeProxy.ParseUpdateUrl(_protoObj.note));
                Singleton<Globals>.Instance.QuitGame();
            }));
        }
        else if (_protoObj.status == LoginStatus.InternalError)
        {
            // The note text itself is shown as the dialog message, and confirming quits.
            GUIDialog.PopupConfirmDialog(_protoObj.note, new iTween.EventDelegate(delegate
            {
                Singleton<Globals>.Instance.QuitGame();
            }));
        }
        else if (_protoObj.status == LoginStatus.UsernameError)
        {
            // A bad username shows prompt 615 and reopens the login window. It closes both
            // MLSNetManager and MGSNetManager, then clears the saved username and writes the
            // settings file, so the cleared name persists.
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(615, UILabel.UIColorType.NothingColor, 3.0f);
            Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUILogin>(true);
            Singleton<Globals>.Instance.MLSNetManager.Disconnect();
			Singleton<Globals>.Instance.MGSNetManager.Disconnect();
            GameConst.LoginUsername = string.Empty;
            GameConst.WriteSettingFile();
        }
        else if (_protoObj.status == LoginStatus.PwdError)
        {
            // Unlike the username case, only MLSNetManager is closed and the saved username is
            // kept.
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(616, UILabel.UIColorType.NothingColor, 3.0f);
            Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUILogin>(true);
            Singleton<Globals>.Instance.MLSNetManager.Disconnect();
        }
        else if (_protoObj.status == LoginStatus.Blocked)
        {
            // Both connections are closed at once, before the player answers. Yes opens the page
            // from GameConst.GetAnswerWebURL for the message's Pid with "&t=feedback" appended. No
            // reopens the login window.
            GUIDialog.PopupYesNoDialog(LocalText.GetString(626), new iTween.EventDelegate(delegate
            {
                Singleton<Globals>.Instance.MNativeProxy.OpenUrl(GameConst.GetAnswerWebURL(_protoObj.Pid) + "&t=feedback");
            }), new iTween.EventDelegate(delegate
            {
                Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUILogin>(true);
            }));
            Singleton<Globals>.Instance.MLSNetManager.Disconnect();
            Singleton<Globals>.Instance.MGSNetManager.Disconnect();
        }
        else
        {
            // Any status not matched above ends in dialog 132 and quitting.
            GUIDialog.PopupConfirmDialog(132, new iTween.EventDelegate(delegate
            {
                Singleton<Globals>.Instance.QuitGame();
            }));
        }
    }
    /// <summary>
    /// MLSNetManager is closed whatever the result. On ErrorCode 0 the returned username and
    /// password become the stored login values, and MNativeProxy.LoginGame is called to start a
    /// login with them.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.LS2C_Register, typeof(LS2C_Register))]
    public void Recv_LS2C_Register(LS2C_Register _protoObj)
    {
        Singleton<Globals>.Instance.MLSNetManager.Disconnect();
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.HideWindow<GUILogin>();
			GameConst.LoginUsername = _protoObj.username;
			GameConst.LoginPwd = _protoObj.pwd;
			Singleton<Globals>.Instance.MNativeProxy.LoginGame();
        }
    }
    /// <summary>
    /// The connection is closed first in all cases. On success, the username box of an open login
    /// window is emptied and dialog 619 is shown.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.LS2C_FindPwd, typeof(LS2C_FindPwd))]
    public void Recv_LS2C_FindPwd(LS2C_FindPwd _protoObj)
    {
        Singleton<Globals>.Instance.MLSNetManager.Disconnect();
        if (_protoObj.ErrorCode == 0)
        {
            GUILogin t_login = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILogin>();
            if (t_login != null)
            {
                t_login.LoginUsername.text = string.Empty;
            }
            GUIDialog.PopupConfirmDialog(619);
        }
    }
    /// <summary>
    /// Reads the game server details from note as '|'-separated parts: part 0 is the host, part 1
    /// the port, and part 2 the session. int.Parse throws if part 1 is not an integer, and fewer
    /// than three parts throws on indexing.
    /// </summary>
    void ConnectGameServer(LS2C_Login _protoObj)
    {
        string[] t_params = _protoObj.note.Split('|');
        string t_ip = t_params[0];
        int t_port = int.Parse(t_params[1]);
        string t_session = t_params[2];
		// The MLSNetManager connection is closed and the component disabled before the second
		// connection starts, so only MGSNetManager stays in use after login.
		Singleton<Globals>.Instance.MLSNetManager.Disconnect();
		Singleton<Globals>.Instance.MLSNetManager.enabled = false;
        // The session is stored on MGSNetManager before BeginConnect, and the same string is
        // passed again to RequestEnterGame in the callback.
        Singleton<Globals>.Instance.MGSNetManager.CurrSession = t_session;
        // The callback gets the connect result. On success it sends RequestEnterGame with the
        // platform string, platform uid, current GameConst.LoginUsername, session and login pid.
        // On failure it only shows dialog 114.
        Singleton<Globals>.Instance.MGSNetManager.BeginConnect(t_ip, t_port, (bool _connected) =>
        {
            if (_connected)
            {
                string t_platform = Singleton<Globals>.Instance.MNativeProxy.GetPlatformString();
                string t_uid = Singleton<Globals>.Instance.MNativeProxy.PlatformUid;
                string t_username = GameConst.LoginUsername;
                string t_pid = Singleton<Globals>.Instance.MNativeProxy.GetLoginPID();
                Singleton<NetSender>.Instance.RequestEnterGame(t_platform, t_uid, t_username, t_session, t_pid);
            }
            else
            {
                GUIDialog.PopupConfirmDialog(114);
            }
        });

        // These settings are written right after BeginConnect is started, not inside its callback.
        // The callback reads GameConst.LoginUsername at the time it runs.
        if (_protoObj.usernameSpecified && !string.IsNullOrEmpty(_protoObj.username))
        {
            GameConst.LoginUsername = _protoObj.username;
            GameConst.LoginPwd = _protoObj.pwd;
                // The login success time is renewed only when the remember option is on and
                // IsLoginSuccTimeInvalid reports the old one as invalid.
                if (GameConst.LoginRemember && GameConst.IsLoginSuccTimeInvalid())
                {
                    GameConst.LoginSuccTime = Utils.CurrTimeStamp();
                }
            GameConst.WriteSettingFile();
        }
    }
    /// <summary>
    /// Handles the game server's reply to RequestEnterGame. The login window is closed in every
    /// case. A null message resets the game.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_EnterGame, typeof(GS2C_EnterGame))]
    public void Recv_GS2C_EnterGame(GS2C_EnterGame _protoObj)
    {
        Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUILogin>();
        if (_protoObj == null)
        {
            Singleton<Globals>.Instance.ResetGame();
            return;
        }
		if (_protoObj.ErrorCode == 0)
        {
			// A player with no camp yet gets a RequestSelectCamp for PlayerCamp.West with the
			// native nickname. Nothing else in this message is applied in that case.
			if (_protoObj.Entry.Camp == PlayerCamp.NoSelected)
			{
				Singleton<NetSender>.Instance.RequestSelectCamp(PlayerCamp.West, Singleton<Globals>.Instance.MNativeProxy.GetNickname());
			}
			else
				{
            // SetClientData returns the stored PlayerEntry, and t_entry is that object from here
            // on. Later code in this call and in the window callback changes it directly.
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.SetClientData<PlayerEntry>(_protoObj.Entry);
            GuardCastleHeader.LoadGuardInfo(t_entry);
            Singleton<GameDataManager>.Instance.SortPackageList();
            ConfigBase.LoadBuffConfig(_protoObj);
            // After the entry and buff config are loaded from it, the stored GS2C_EnterGame server
            // data is removed.
            Singleton<GameDataManager>.Instance.RemoveServerData<GS2C_EnterGame>();
            Singleton<Globals>.Instance.MStart.SetEnterGameTime(Utils.CurrTimeStamp());
            //申请主界面
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIMain>(delegate(GUIMain _gui)
            {
                // An empty CopyList sends the player into copy 0. If no fight heroes are set, the
                // first heroes.min entries of Heroes are used in list order; with min 2 those are
                // Heroes[0].Id and Heroes[1].Id. Otherwise the MainLevel scene is loaded.
                if (t_entry.CopyList.Count == 0)
                {
                    int t_copyID = 0;
                    if (t_entry.FightHeroes.Count == 0)
                    {
                        CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(t_copyID);
                        for (int i = 0; i < t_config.heroes.min; ++i)
                        {
                            t_entry.FightHeroes.Add(t_entry.Heroes[i].Id);
                        }
                    }
                    Singleton<NetSender>.Instance.RequestEnterCopy(t_copyID, t_entry.FightHeroes, 1);
                }
                else
                {
                    Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("MainLevel", null);
                }

                // Inside the GUIMain callback, saved requests are read back for resending before
                // the crash files are checked.
                Singleton<NetSender>.Instance.ReadProtoDateFileToResend();

                // Checks each of the three saved fight messages. If one is recent enough, it is
                // restored as server data and its fight scene is loaded.
                ProcessCrashProto<GS2C_ArenaChallenge>(t_entry.ServerGMTTime, delegate(object _proto)
                {
                    Singleton<GameDataManager>.Instance.SetServerData(_proto);
                    Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("ArenaLevel", null);
                });

                ProcessCrashProto<GS2C_UnionFChallenge>(t_entry.ServerGMTTime, delegate(object _proto)
                {
                    Singleton<GameDataManager>.Instance.SetServerData(_proto);
                    GS2C_UnionFChallenge t_fightInfo = (GS2C_UnionFChallenge)_proto;
                    // The scene number is Towers + 1 limited to 1..3. Towers 0 loads UnionFLevel1,
                    // 2 loads UnionFLevel3, and 5 also loads UnionFLevel3.
                    Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("UnionFLevel" + Mathf.Clamp(t_fightInfo.Towers + 1, 1, 3), null);
                });

                ProcessCrashProto<GS2C_StartDuel>(t_entry.ServerGMTTime, delegate(object _proto)
                {
                    Singleton<GameDataManager>.Instance.SetServerData(_proto);
                    Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("DuelLevel", null);
                });
            });
        }
		}
    }
    delegate void ProcessCrashProtoDel(object _proto);
    /// <summary>
    /// Reads the saved messages of type T and the time string returned with them. Nothing happens
    /// when the list is empty. When _svrTime minus the saved time is over 300, every saved file of
    /// that type is deleted. Otherwise only the first message is passed to _event. Example: server
    /// time 10500 and saved time 10000 differ by 500, so the file is deleted; saved time 10300
    /// differs by 200, so it is replayed.
    /// </summary>
    void ProcessCrashProto<T>(int _svrTime, ProcessCrashProtoDel _event)
    {
        string t_gmtStr;
        int t_gmt;
        List<T> t_protoData = Singleton<GameDataManager>.Instance.ReadProtoDataFromFile<T>(out t_gmtStr);
        if (t_protoData.Count > 0)
        {
            // int.Parse throws if the returned time string is not an integer. This parse is
            // reached only when at least one message was read.
            t_gmt = int.Parse(t_gmtStr);
            if (_svrTime - t_gmt > 300)
            {
                // An empty key is passed to the delete call; this handler passes no record id
                // here.
                Singleton<GameDataManager>.Instance.DeleteProtoDataFile<T>(string.Empty);
            }
            else
            {
                _event(t_protoData[0]);
            }
        }
    }
    /// <summary>
    /// Shared success path for Recv_GS2C_EnterCopy. Any stored GS2C_EndCopy is removed first. The
    /// local FightHeroes list is replaced only when the server sent a non-empty one, so an empty
    /// list keeps the current lineup.
    /// </summary>
    private void EnterCopy(GS2C_EnterCopy _protoObj)
    {
        Singleton<GameDataManager>.Instance.RemoveServerData<GS2C_EndCopy>();
        if (_protoObj.FightHeroes.Count > 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.FightHeroes.Clear();
            foreach (string t_hid in _protoObj.FightHeroes)
            {
                t_entry.FightHeroes.Add(t_hid);
            }
        }
        // The GUICopy window is created first. Only in its ready callback is the hero picker
        // closed and the copy's configured level loaded. Once that level has loaded, the main
        // window is hidden, the union info window closed and the loading screen hidden.
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUICopy>(delegate(GUICopy gui)
        {
            Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIFightHero>();
            CopyConfig t_config = ConfigBase.GetConfig<CopyConfig>(_protoObj.CopyID);
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene(t_config.loadLevel, delegate(string _levelName)
            {
                Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIMain>();
                Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIUnionInfo>();
                GUILoading.Hide();
            });
        });
    }
    /// <summary>
    /// Both branches enter the copy. When a CityScene exists, EnterCopyInCity is set and the city's
    /// heroes are cleared first. On error, the loading screen is only hidden.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_EnterCopy, typeof(GS2C_EnterCopy))]
    public void Recv_GS2C_EnterCopy(GS2C_EnterCopy _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            CityScene t_city = AbsScene.GetInstance<CityScene>();
            if (t_city != null)
            {
                Singleton<Globals>.Instance.EnterCopyInCity = true;
                t_city.ClearHeroes();
                EnterCopy(_protoObj);
            }
            else
            {
                EnterCopy(_protoObj);
            }
        }
        else
        {
            GUILoading.Hide();
        }
    }
    /// <summary>
    /// Applies the rewards from a finished copy, opens the reward window and reports the result.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_EndCopy, typeof(GS2C_EndCopy))]
    public void Recv_GS2C_EndCopy(GS2C_EndCopy _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // Each reward item goes through ProcessUpdateItemAttr. Only the last one passes
            // _refresh true, so the package list is sorted and refreshed once per batch; with 3
            // items only i == 2 refreshes. Passing _endCopy true forces the package change code to
            // 0 and always refreshes the medal point.
            if (_protoObj.Items != null && _protoObj.Items.Count > 0)
            {
                for (int i = 0; i < _protoObj.Items.Count; ++i)
                {
                    ProcessUpdateItemAttr(_protoObj.Items[i], (i == _protoObj.Items.Count - 1), true);
                }
            }
            // The radar is shown while GUIReward is created and hidden in its ready callback.
            GUIRadar.Show();
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIReward>(delegate(GUIReward gui)
            {
                GUIRadar.Hide();
            });
            // The native achievement for the copy is unlocked only on the first victory in that
            // copy.
            if (_protoObj.FirstEndCopy && _protoObj.Result == EndCopyResult.ECOPY_RESULT_VICTORY)
            {
                Singleton<Globals>.Instance.MNativeProxy.UnlockAchievement(_protoObj.CopyId);
            }
            // Exactly one of four analytics events is sent, chosen by first completion versus
            // repeat and victory versus any other result.
            if (_protoObj.FirstEndCopy)
            {
                if (_protoObj.Result == EndCopyResult.ECOPY_RESULT_VICTORY)
                {
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.FirstCopyCompleteWin,
                        "CopyId", _protoObj.CopyId);
                }
                else
                {
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.FirstCopyCompleteFailed,
                        "CopyId", _protoObj.CopyId);
                }
            }
            else
            {
                if (_protoObj.Result == EndCopyResult.ECOPY_RESULT_VICTORY)
                {
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.CopyCompleteWin,
                        "CopyId", _protoObj.CopyId);
                }
                else
                {
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.CopyCompleteFailed,
                        "CopyId", _protoObj.CopyId);
                }
            }
        }
        // The saved C2GS_EndCopy data keyed by FightCopyRecord is deleted whatever the ErrorCode,
        // because this line is outside the success branch.
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_EndCopy>(_protoObj.FightCopyRecord);
    }
    /// <summary>
    /// Merges a hero update into PlayerEntry.Heroes, or adds a new hero if the id is unknown. When
    /// the id matches, flagged fields are copied first, then FullAttr, if present, is converted
    /// over the whole hero, then one item change is applied.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_UpdateHeroAttr, typeof(GS2C_UpdateHeroAttr))]
    public void Recv_GS2C_UpdateHeroAttr(GS2C_UpdateHeroAttr _protoObj)
    {
        PlayerEntry t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        bool t_find = false;
        for (int i = 0; i < t_playerEntry.Heroes.Count; ++i)
        {
            Hero t_hero = t_playerEntry.Heroes[i];
            if (t_hero.Id.Equals(_protoObj.Id))
            {
                UpdateProtoInfo(_protoObj, t_hero, UpdateHeroSpecificFields, UpdateHeroValueFields, HeroAttrValueFields);
                if (_protoObj.FullAttr != null)
                {
                    // FullAttr is applied after the flagged fields, so where both carry a value,
                    // FullAttr's wins.
                    GameDataManager.ConvertServerToClient<Hero>(_protoObj.FullAttr, t_playerEntry.Heroes[i]);
                }
                // If EquipItem is present, only the item with the same id is updated and
                // DeleteItemId is ignored. Otherwise the item whose id equals DeleteItemId is
                // removed. Either way the loop stops at the first match.
                if (_protoObj.DeleteItemIdSpecified || _protoObj.EquipItem != null)
                {
                    for (int j = 0; j < t_hero.ItemList.Count; ++j)
                    {
                        ItemAttr t_item = t_hero.ItemList[j];
                        if (_protoObj.EquipItem != null)
                        {
                            if (t_item.Id.Equals(_protoObj.EquipItem.Id))
                            {
                                GameDataManager.ConvertServerToClient<ItemAttr>(_protoObj.EquipItem, t_item);
                                break;
                            }
                        }
                        else if (t_item.Id.Equals(_protoObj.DeleteItemId))
                        {
                            t_hero.ItemList.RemoveAt(j);
                            break;
                        }
                    }
                }
                t_find = true;
                break;
            }
        }
        // An unknown id with FullAttr adds a new hero. Without FullAttr the update is dropped and
        // an error is logged.
        if (!t_find)
        {
            if (_protoObj.FullAttr != null)
            {
                Hero t_hero = GameDataManager.ConvertServerToClient<Hero>(_protoObj.FullAttr, null);
                t_find = false;
                for (int i = 0; i < t_playerEntry.Heroes.Count; ++i)
                {
                    Hero t_currHero = t_playerEntry.Heroes[i];
                    // Inserts before the first hero whose LogicID is larger, keeping Heroes in
                    // ascending LogicID order if it already was. With LogicIDs 10, 20, 30, a new
                    // 25 goes in at index 2; a new 40 finds none larger and is appended.
                    if (t_currHero.Attrs.BaseAttr.LogicID > _protoObj.FullAttr.Attrs.BaseAttr.LogicID)
                    {
                        t_playerEntry.Heroes.Insert(i, t_hero);
                        t_find = true;
                        break;
                    }
                }
                if (!t_find)
                {
                    t_playerEntry.Heroes.Add(t_hero);
                }
                // Passing null refreshes all heroes, where the update path below refreshes only
                // the one id.
                GUIHero.RefreshHeroAttr(null);
                Debug.Log("add a new hero!");

                // 雇佣伙伴特殊处理
                GUIHeroHotel t_hotel = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIHeroHotel>();
                // An open, visible hero hotel is told which hero was hired, using the new hero's
                // LogicID.
                if (t_hotel != null && t_hotel.IsVisible)
                {
                    t_hotel.HireHeroDone(t_hero.Attrs.BaseAttr.LogicID);
                }
            }
            else
            {
                Debug.LogError("can't find hero to update exp!");
            }
        }
        else
        {
            GUIHero.RefreshHeroAttr(_protoObj.Id);
        }

        // Any message with FullAttr, for a known or new hero, makes an open main window recheck
        // free skill points.
        if (_protoObj.FullAttr != null)
        {
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.CheckHeroesFreeSkillPoint();
            }
        }
    }
    /// <summary>
    /// Applies a player update. The flagged scalar fields of the message are copied onto
    /// PlayerEntry by reflection. The nested objects and lists are then merged by hand, each
    /// guarded by its own null or Specified check, and the open windows and scenes affected are
    /// refreshed. The main window's RefreshData runs last, after every change.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_UpdatePlayer, typeof(GS2C_UpdatePlayer))]
    public void Recv_GS2C_UpdatePlayer(GS2C_UpdatePlayer _protoObj)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        UpdateProtoInfo(_protoObj, t_entry, UpdatePlayerSpecificFields, UpdatePlayerValueFields, PlayerEntryValueFields);

        GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        // Updates the CopyCompleteAttr with the same Id in place, or appends a new one to CopyList
        // when none exists.
        if (_protoObj.CopyComplete != null)
        {
            CopyCompleteAttr t_copyComplete = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(_protoObj.CopyComplete.Id);
            if (t_copyComplete != null)
            {
                GameDataManager.ConvertServerToClient<CopyCompleteAttr>(_protoObj.CopyComplete, t_copyComplete);
            }
            else
            {
                t_entry.CopyList.Add(GameDataManager.ConvertServerToClient<CopyCompleteAttr>(_protoObj.CopyComplete, null));
            }
        }
        // Same merge pattern on CopyFightNum, matched by CopyId: the first match is overwritten,
        // otherwise a new entry is appended.
        if (_protoObj.CopyFightNum != null)
        {
            bool t_has = false;
            foreach (CopyFightData t_fn in t_entry.CopyFightNum)
            {
                if (t_fn.CopyId == _protoObj.CopyFightNum.CopyId)
                {
                    GameDataManager.ConvertServerToClient<CopyFightData>(_protoObj.CopyFightNum, t_fn);
                    t_has = true;
                    break;
                }
            }
            if (!t_has)
            {
                t_entry.CopyFightNum.Add(GameDataManager.ConvertServerToClient<CopyFightData>(_protoObj.CopyFightNum, null));
            }
        }
        if (_protoObj.ChestOpenNum != null)
        {
            // ChestOpenNum is converted into the existing t_entry.ChestOpenNum object rather than
            // replacing it.
            GameDataManager.ConvertServerToClient<PriceData>(_protoObj.ChestOpenNum, t_entry.ChestOpenNum);
        }

        if (_protoObj.TaskTypeSpecified)
        {
            // TaskProgress is indexed by the integer value of the TaskType enum, so that list must
            // have a slot for every value the server sends.
            t_entry.TaskProgress[(int)_protoObj.TaskType] = _protoObj.TaskProgressValue;
            if (t_main != null)
            {
                t_main.RefreshTaskDonePoint();
            }
        }
        if (_protoObj.FirstRechargeSpecified || _protoObj.DailyRechargeSpecified)
        {
            GUIDaily t_daily = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDaily>();
            if (t_daily != null)
            {
                t_daily.RefreshDaily();
            }
        }
        // A specified but empty UnionId closes an open union info window.
        if (_protoObj.UnionIdSpecified && string.IsNullOrEmpty(_protoObj.UnionId))
        {
            GUIUnionInfo t_union = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_union != null)
            {
                t_union.Close();
            }
        }
        if (_protoObj.UnionContributionSpecified)
        {
            GUIUnionInfo t_union = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_union != null)
            {
                t_union.RefreshUnionContri();
            }
        }
        if (_protoObj.UnionStateSpecified)
        {
            // Changes to the union state refresh the union fight area of MainScene, when that
            // scene exists.
            MainScene t_scene = AbsScene.GetInstance<MainScene>();
            if (t_scene != null)
            {
                t_scene.UnionFight.RefreshOwnUnionState();
            }
        }
        if (t_main != null)
        {
            t_main.RefreshData();
        }
    }
    /// <summary>
    /// The loading screen is hidden for any result. On success the skill page is redrawn for the
    /// hero selected in an open GUIPackageHero.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_UpgradeHeroSkill, typeof(GS2C_UpgradeHeroSkill))]
    public void Recv_GS2C_UpgradeHeroSkill(GS2C_UpgradeHeroSkill _protoObj)
    {
        GUILoading.Hide();
        if (_protoObj.ErrorCode == 0)
        {
            GUIPackageHero t_package = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIPackageHero>();
            if (t_package != null && t_package.SelectedHeroItem != null)
            {
                t_package.RefreshHeroSkillPage(t_package.SelectedHeroItem.HeroData, true);
            }
        }
    }
    /// <summary>
    /// Only a success prompt is shown here.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_ChangeHeroName, typeof(GS2C_ChangeHeroName))]
    public void Recv_GS2C_ChangeHeroName(GS2C_ChangeHeroName _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3115, UILabel.UIColorType.NothingColor, 3.0f);
        }
    }
    /// <summary>
    /// Appends a page of mail, skipping any MailID already held, so repeated pages add no
    /// duplicates.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_RequestMailPage, typeof(GS2C_RequestMailPage))]
    public void Recv_GS2C_RequestMailPage(GS2C_RequestMailPage _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (proto.Mail t_pMail in _protoObj.Mails)
            {
                bool t_has = false;
                foreach (pdata.Mail t_mail in t_entry.Mails)
                {
                    if (t_pMail.MailID.Equals(t_mail.MailID))
                    {
                        t_has = true;
                        break;
                    }
                }
                if (!t_has)
                {
                    t_entry.Mails.Add(GameDataManager.ConvertServerToClient<pdata.Mail>(t_pMail, null));
                }
            }
            // A page of fewer than 20 mails sets NoMoreMail. A full page of 20 leaves it false, so
            // one more request may still be made.
            GUIMail.NoMoreMail = _protoObj.Mails.Count < 20;
            GUIMail t_mailBox = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
            if (t_mailBox != null)
            {
                t_mailBox.RefreshAllMails(false);
            }
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.RefreshUnreadMailSign();
            }
        }
    }
    /// <summary>
    /// A mail whose MailID is already held ends the handler with no change or refresh.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_NewMailRecv, typeof(GS2C_NewMailRecv))]
    public void Recv_GS2C_NewMailRecv(GS2C_NewMailRecv _protoObj)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        foreach (pdata.Mail t_pMail in t_entry.Mails)
        {
            if (t_pMail.MailID.Equals(_protoObj.RecvMail.MailID))
            {
                return;
            }
        }
        // New mail goes to index 0, ahead of mail appended by Recv_GS2C_RequestMailPage.
        t_entry.Mails.Insert(0, GameDataManager.ConvertServerToClient<pdata.Mail>(_protoObj.RecvMail, null));
        GUIMail t_mailBox = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
        if (t_mailBox != null)
        {
            t_mailBox.RefreshAllMails(false);
        }
        GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        if (t_main != null)
        {
            t_main.RefreshUnreadMailSign();
        }
    }
    //心跳返回
    [PacketHandlerAttribute(PacketOpcode.GS2C_Pulse, typeof(GS2C_Pulse))]
    public void Recv_GS2C_Pulse(GS2C_Pulse _protoObj)
    {
        // Only tells MGSNetManager that a heartbeat reply arrived; the message content is not
        // read.
        Singleton<Globals>.Instance.MGSNetManager.ReceiveHeartBeat();
    }

    /// <summary>
    /// Hides the loading screen. On a successful reconnect, saved requests are read back for
    /// resending; on failure the MGSNetManager connection is closed.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_Reconnected, typeof(GS2C_Reconnected))]
    public void Recv_GS2C_Reconnected(GS2C_Reconnected _protoObj)
    {
        GUILoading.Hide();
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<NetSender>.Instance.ReadProtoDateFileToResend();
        }
        else
        {
            Singleton<Globals>.Instance.MGSNetManager.Disconnect();
        }
    }
    /// <summary>
    /// Union chat goes to the first open window in this order: GUIUnionInfo, then GUIUnionFight. If
    /// neither is open, the main window's union notify count rises by 1. Every other channel goes
    /// to the main window's world chat, and the message is dropped when that window is closed.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_Chat, typeof(GS2C_Chat))]
    public void Recv_GS2C_Chat(GS2C_Chat _protoObj)
    {
        if (_protoObj.Channel == ChatChannel.Union)
        {
            GUIUnionInfo t_info = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_info != null)
            {
                t_info.PubChat.AddUnionChat(_protoObj);
            }
            else
            {
                GUIUnionFight t_union = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
                if (t_union != null)
                {
                    t_union.ChatPanel.AddUnionChat(_protoObj);
                }
                else
                {
                    GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                    if (t_main != null)
                    {
                        t_main.IncreaseUnionNotifyPoint(1);
                    }
                }
            }
        }
        else
        {
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.AddWorldChatMessage(_protoObj);
            }
        }
    }
    /// <summary>
    /// On success, the loading screen is shown, the native layer logs out and the game is reset.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_DeleteAccountInfo, typeof(GS2C_DeleteAccountInfo))]
    public void Recv_GS2C_DeleteAccountInfo(GS2C_DeleteAccountInfo _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            GUILoading.Show(null);
            Singleton<Globals>.Instance.MNativeProxy.Logout();
            Singleton<Globals>.Instance.ResetGame();
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_SystemBroadcast, typeof(GS2C_SystemBroadcast))]
    public void Recv_GS2C_SystemBroadcast(GS2C_SystemBroadcast _protoObj)
    {
        Singleton<Globals>.Instance.MGUIManager.AddSystemBroadcast(_protoObj);
    }
    /// <summary>
    /// The rank data is used only if the rank window is open at that moment; otherwise it is
    /// dropped.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_Rank, typeof(GS2C_Rank))]
    public void Recv_GS2C_Rank(GS2C_Rank _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            GUIRank t_rank = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIRank>();
            if (t_rank != null)
            {
                t_rank.RefreshRank(_protoObj);
            }
        }
    }
    /// <summary>
    /// Applies one item change to PackageList and can refresh the package UI. A package item
    /// matches when its Id equals the message Id or is in DelItemsIds. FullAttr overwrites the
    /// item, OverlayNum 0 removes it, and any other OverlayNum sets the stack size. An unmatched
    /// message with FullAttr adds a new item. t_change holds the code passed to RefreshAllPackages:
    /// 0 for added or forced, 1 for changed, 2 for removed.
    /// </summary>
    private void ProcessUpdateItemAttr(GS2C_UpdateItemAttr _protoObj, bool _refresh, bool _endCopy)
    {
        bool t_find = false;
        int t_change = 0;
        int t_configID = 0;
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        for (int i = 0; i < t_entry.PackageList.Count; ++i)
        {
            ItemAttr t_item = t_entry.PackageList[i];
            // When DelItemsIds is non-empty the loop goes on past the first match, so every listed
            // item is handled in one call.
            if (t_item.Id.Equals(_protoObj.Id) || _protoObj.DelItemsIds.Contains(t_item.Id))
            {
                t_configID = t_item.LogicID;
                t_change = 1;
                if (_protoObj.FullAttr != null)
                {
                    GameDataManager.ConvertServerToClient<ItemAttr>(_protoObj.FullAttr, t_item);
                }
                else if (_protoObj.OverlayNum == 0)
                {
                    t_entry.PackageList.RemoveAt(i);
                    // Stepping i back after RemoveAt keeps the item that moved into slot i from
                    // being skipped.
                    --i;
                    t_change = 2;
                }
                else
                {
                    t_item.OverlayNum = _protoObj.OverlayNum;
                }
                t_find = true;
                // With no deletion list, only the first item with the matching Id is changed.
                if (_protoObj.DelItemsIds.Count == 0)
                {
                    break;
                }
            }
        }
        if (!t_find)
        {
            if (_protoObj.FullAttr != null)
            {
                ItemAttr t_item = GameDataManager.ConvertServerToClient<ItemAttr>(_protoObj.FullAttr, null);
                t_entry.PackageList.Add(t_item);
                t_configID = t_item.LogicID;
                t_change = 0;
            }
        }
        // Callers that handle a batch pass _refresh true only for the last item, so sorting and UI
        // refresh happen once. A deletion list or _endCopy forces t_change to 0 before
        // RefreshAllPackages.
        if (_refresh)
        {
            Singleton<GameDataManager>.Instance.SortPackageList();
            if (_protoObj.DelItemsIds.Count > 0 || _endCopy)
            {
                t_change = 0;
            }
            UIPackageList.RefreshAllPackages(t_change, _protoObj.Id);
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                // Medal points are refreshed when the item's config type is Medal or when _endCopy
                // is set. t_configID comes from the last item matched or the item added in this
                // call.
                ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(t_configID);
                if (t_config.Type == ItemTypeEnum.Medal || _endCopy)
                {
                    t_main.RefreshMedalPoint();
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UpdateItemAttr, typeof(GS2C_UpdateItemAttr))]
    public void Recv_GS2C_UpdateItemAttr(GS2C_UpdateItemAttr _protoObj)
    {
        // A single standalone item update: it refreshes at once, and the change code is not forced
        // to 0.
        ProcessUpdateItemAttr(_protoObj, true, false);
    }
    //装备强化
    [PacketHandlerAttribute(PacketOpcode.GS2C_Equipment, typeof(GS2C_Equipment))]
    public void Recv_GS2C_Equipment(GS2C_Equipment _protoObj)
    {
        // A Medal item plays the upgrade animation in a new GUIUpstep window. Any other item type
        // ends the item use on an open hero package page.
        if (_protoObj.ErrorCode == 0)
        {
            ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>(_protoObj.ItemLogicId);
            if (t_config.Type == ItemTypeEnum.Medal)
            {
                //进阶动画
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUpstep>(delegate(GUIUpstep gui) {
                    gui.StartUpstepAni(_protoObj);
                });
            }
            else
            {
                GUIPackageHero t_heroPage = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIPackageHero>();
                if (t_heroPage != null)
                {
                    t_heroPage.EndUseItem(_protoObj);
                }
            }
            //删除所有的消耗的材料
            if (_protoObj.RemoveAllEquItems != null && _protoObj.RemoveAllEquItems.Count > 0)
            {
                // Each consumed material goes through ProcessUpdateItemAttr with _endCopy true, so
                // the change code is forced to 0 and medal points are refreshed. Only the last
                // material triggers the refresh.
                for (int i = 0; i < _protoObj.RemoveAllEquItems.Count; ++i)
                {
                    ProcessUpdateItemAttr(_protoObj.RemoveAllEquItems[i], (i == _protoObj.RemoveAllEquItems.Count - 1), true);
                }
            }
        }
    }
    //NPC对话框
    [PacketHandlerAttribute(PacketOpcode.GS2C_NPCClick, typeof(GS2C_NPCClick))]
    public void Recv_GS2C_NPCClick(GS2C_NPCClick _protoObj)
    {
        // Opens the window for the clicked NPC's type. Six merchant types share GUIMerchant, each
        // other type has its own window, and any type not listed shows a fixed error prompt.
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.NPCClickType == NPCType.Merchant || _protoObj.NPCClickType == NPCType.Treasure ||
                _protoObj.NPCClickType == NPCType.EliteMerchant || _protoObj.NPCClickType == NPCType.ProfiteerMerchant ||
                _protoObj.NPCClickType == NPCType.UnionMerchant || _protoObj.NPCClickType == NPCType.DuelMerchant)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIMerchant>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.HireHero)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIHeroHotel>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.Smith)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUISmith>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.ResetSkill)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIResetSkill>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.GuardOfficer)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUICityGuard>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.ExMerchant)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIExMerchant>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.MedalExMerchant)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIMedalEx>(null);
            }
            else if (_protoObj.NPCClickType == NPCType.MobExchange)
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIMobilityEx>(null);
            }
			else if (_protoObj.NPCClickType == NPCType.CampaignMerchant)
			{
				Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUICampaignEx>(null);
			}
            else
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt("Error NPC Type!", UILabel.UIColorType.NothingColor, 3.0f);
            }
        }
    }
    //GS2C_BuySellItem
    //买东西
    //卖东西
    [PacketHandlerAttribute(PacketOpcode.GS2C_BuySellItem, typeof(GS2C_BuySellItem))]
    public void Recv_GS2C_BuySellItem(GS2C_BuySellItem _protoObj)
    {
        // BuyOrSell true is a buy, false a sell.
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.BuyOrSell)
            {
                // A purchase from an indexed shop list: TrItemIdx selects the entry in the list
                // chosen by the NPC's configured type. An NPC type with no such list throws an
                // exception, which leaves the handler before any data or UI change.
                if (_protoObj.TrItemIdxSpecified)
                {
                    NPCConfig t_npcConf = ConfigBase.GetConfig<NPCConfig>(_protoObj.NPCId);
                    PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                    TreasureItem t_srcItem;
                    if (t_npcConf.Type == NPCType.Treasure)
                    {
                        t_srcItem = t_entry.TrItems[_protoObj.TrItemIdx];
                    }
                    else if (t_npcConf.Type == NPCType.EliteMerchant)
                    {
                        t_srcItem = t_entry.EliteItems[_protoObj.TrItemIdx];
                    }
                    else if (t_npcConf.Type == NPCType.ProfiteerMerchant)
                    {
                        t_srcItem = t_entry.ProfiteerItems[_protoObj.TrItemIdx];
                    }
                    else if (t_npcConf.Type == NPCType.UnionMerchant)
                    {
                        t_srcItem = t_entry.UnionItems[_protoObj.TrItemIdx];
                    }
                    else if (t_npcConf.Type == NPCType.DuelMerchant)
                    {
                        t_srcItem = t_entry.dItems[_protoObj.TrItemIdx];
                    }
                    else
                    {
                        throw new Exception("Error NPC type");
                    }
                    // Num packs two 16-bit counts. The bought amount is added to the upper half
                    // and the lower half is kept. Example: Num 0x00030005 with 2 bought gives
                    // t_numHi 5 and Num 0x00050005.
                    int t_numHi = t_srcItem.Num >> 16;
                    int t_numLow = t_srcItem.Num & 0xFFFF;
                    t_numHi += _protoObj.Num;
                    t_srcItem.Num = ((t_numHi << 16) | t_numLow);
                    GUIMerchant t_shop = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMerchant>();
                    if (t_shop != null)
                    {
                        t_shop.RefreshItemData(_protoObj);
                        t_shop.StartBuyItemAni(_protoObj);
                    }
                }
                else
                {
                    // A purchase from a standard shop is tracked only when the item's BuyLimit is
                    // above 0. Without a limit, nothing is recorded and the shop window is not
                    // refreshed here.
                    ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_protoObj.LogicId);
                    if (t_itemConfig.BuyLimit > 0)
                    {
                        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                        BuyItemsData t_buyData = Singleton<GameDataManager>.Instance.GetBuyItemsData(_protoObj.NPCId);
                        if (t_buyData == null)
                        {
                            t_buyData = new BuyItemsData();
                            t_buyData.NPCId = _protoObj.NPCId;
                            t_entry.BuyItems.Add(t_buyData);
                        }
                        // SkillLevel entries serve here as pairs: SkillID holds the item's LogicId
                        // and Level the running count bought from this NPC. A first purchase of 3
                        // creates Level 3, and a later purchase of 2 makes it 5.
                        SkillLevel t_buyItem = null;
                        foreach (SkillLevel t_item in t_buyData.BuyItems)
                        {
                            if (t_item.SkillID == _protoObj.LogicId)
                            {
                                t_buyItem = t_item;
                                break;
                            }
                        }
                        if (t_buyItem == null)
                        {
                            t_buyItem = new SkillLevel();
                            t_buyItem.SkillID = _protoObj.LogicId;
                            t_buyItem.Level = _protoObj.Num;
                            t_buyData.BuyItems.Add(t_buyItem);
                        }
                        else
                        {
                            t_buyItem.Level += _protoObj.Num;
                        }
                        GUIMerchant t_shop = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMerchant>();
                        if (t_shop != null)
                        {
                            t_shop.RefreshItemData(_protoObj);
                            t_shop.StartBuyItemAni(_protoObj);
                        }
                    }
                }
                // Sent for every successful buy, limited or not.
                Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.BuyItem,
                    "LogicId", _protoObj.LogicId);
            }
            else
            {
                UIPackageList.StartSellItemAni();
            }
        }
    }
    /// <summary>
    /// Only reports an analytics event with the reset hero's type; no local hero data changes here.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_ResetSkillPoint, typeof(GS2C_ResetSkillPoint))]
    public void Recv_GS2C_ResetSkillPoint(GS2C_ResetSkillPoint _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (Hero t_hero in t_entry.Heroes)
            {
                if (t_hero.Id.Equals(_protoObj.ResetHeroId))
                {
                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.ResetSkill,
                        "HeroType", t_hero.Attrs.Type);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Applies the changed items with _endCopy true, as a batch, and then tells an open hero
    /// package page that reinforcement has ended.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_ReinforceItem, typeof(GS2C_ReinforceItem))]
    public void Recv_GS2C_ReinforceItem(GS2C_ReinforceItem _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.Items != null && _protoObj.Items.Count > 0)
            {
                for (int i = 0; i < _protoObj.Items.Count; ++i)
                {
                    ProcessUpdateItemAttr(_protoObj.Items[i], (i == _protoObj.Items.Count - 1), true);
                }
            }
            GUIPackageHero t_heroPage = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIPackageHero>();
            if (t_heroPage != null)
            {
                t_heroPage.EndReinforceItem(_protoObj);
            }
        }
    }
    /// <summary>
    /// Only reports the hired hero's LogicId to analytics. Adding a hero locally happens in
    /// Recv_GS2C_UpdateHeroAttr when a FullAttr arrives for an unknown id.
    /// </summary>
    [PacketHandlerAttribute(PacketOpcode.GS2C_HireHero, typeof(GS2C_HireHero))]
    public void Recv_GS2C_HireHero(GS2C_HireHero _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.HireHero,
                "HireHeroId", _protoObj.HeroLogicId);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_EmbedItem, typeof(GS2C_EmbedItem))]
    public void Recv_GS2C_EmbedItem(GS2C_EmbedItem _protoObj)
    {   
        // The smith window is told first. The embedded item is then looked up only to report its
        // LogicID and the embed count: when HeroIdSpecified is set it is searched in that hero's
        // ItemList, otherwise in the package. No event is sent if it is not found.
        if (_protoObj.ErrorCode == 0)
        {
            GUISmith t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUISmith>();
            if (t_gui != null)
            {
                t_gui.EndEmbedItem(_protoObj);
            }
            ItemAttr t_item = null;
            if (_protoObj.HeroIdSpecified)
            {
                Hero t_hero = Singleton<GameDataManager>.Instance.GetHero(_protoObj.HeroId);
                if (t_hero != null)
                {
                    foreach (ItemAttr t_ele in t_hero.ItemList)
                    {
                        if (t_ele.Id.Equals(_protoObj.EmbedItemId))
                        {
                            t_item = t_ele;
                            break;
                        }
                    }
                }
            }
            else
            {
                t_item = Singleton<GameDataManager>.Instance.GetPackageItem(_protoObj.EmbedItemId);
            }
            if (t_item != null)
            {
                Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.EmbedItem,
                    "LogicId", t_item.LogicID, "Count", _protoObj.EmbedCount);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_DailyRecv, typeof(GS2C_DailyRecv))]
    public void Recv_GS2C_DailyRecv(GS2C_DailyRecv _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // DailyList entries are updated in place by matching index with NewDailyRecv. Example:
            // 5 local entries and 3 received update indexes 0 to 2 and leave 3 and 4 unchanged;
            // received entries beyond the local count are ignored.
            for (int i = 0; i < t_entry.DailyList.Count; ++i)
            {
                if (i < _protoObj.NewDailyRecv.Count)
                {
                    GameDataManager.ConvertServerToClient<DailyRecv>(_protoObj.NewDailyRecv[i],
                        t_entry.DailyList[i]);
                }
            }
            GUIDaily t_daily = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDaily>();
            if (t_daily != null)
            {
                t_daily.RefreshDaily();
            }
            GUITask t_task = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUITask>();
            if (t_task != null)
            {
                t_task.RefreshTaskItem(false);
            }
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.RefreshTaskDonePoint();
            }

            // The share analytics event is sent only when ShareIdxSpecified is set.
            if (_protoObj.ShareIdxSpecified)
            {
                Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.Share,
                    "Idx", _protoObj.ShareIdx);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_CopyRevive, typeof(GS2C_CopyRevive))]
    public void Recv_GS2C_CopyRevive(GS2C_CopyRevive _protoObj)
    {
        // Starts revival in the current FightScene and reports the copy id to analytics.
        if (_protoObj.ErrorCode == 0)
        {
            FightScene t_fight = AbsScene.GetInstance<FightScene>();
            t_fight.StartAllRevive(_protoObj);
            Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.Revive,
                "CopyId", _protoObj.CopyId);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_GuardHero, typeof(GS2C_GuardHero))]
    public void Recv_GS2C_GuardHero(GS2C_GuardHero _protoObj)
    {
        // Refreshes the guard hero list in an open guard window and the guard heroes shown in the
        // city scene, when each exists.
        if (_protoObj.ErrorCode == 0)
        {
            GUICityGuard t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICityGuard>();
            if (t_gui != null)
            {
                t_gui.RefreshGuardHeroesList(false);
            }
            CityScene t_main = AbsScene.GetInstance<CityScene>();
            if (t_main != null)
            {
                t_main.RefreshGuardHeroes();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_GuardGrab, typeof(GS2C_GuardGrab))]
    public void Recv_GS2C_GuardGrab(GS2C_GuardGrab _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            GUICityGuard t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICityGuard>();
            if (t_gui != null)
            {
                t_gui.RefreshGrabList();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_GuardGrabStart, typeof(GS2C_GuardGrabStart))]
    public void Recv_GS2C_GuardGrabStart(GS2C_GuardGrabStart _protoObj)
    {
        // Switches the current CityScene into its grab fight state.
        if (_protoObj.ErrorCode == 0)
        {
            CityScene t_city = AbsScene.GetInstance<CityScene>();
            t_city.EnterGrabFightState();
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_GuardGrabEnd, typeof(GS2C_GuardGrabEnd))]
    public void Recv_GS2C_GuardGrabEnd(GS2C_GuardGrabEnd _protoObj)
    {
        // A success shows the result window with GrabType 0. The saved C2GS_GuardGrabEnd data is
        // deleted for any result.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabResult>(delegate(GUIGrabResult _result) {
                _result.GrabType = 0;
            });
        }
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_GuardGrabEnd>(string.Empty);
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ResetCopyFightNum, typeof(GS2C_ResetCopyFightNum))]
    public void Recv_GS2C_ResetCopyFightNum(GS2C_ResetCopyFightNum _protoObj)
    {
        // After the count reset, the fight hero window's note is refreshed. Unless RaidReset is
        // set, its enter button's click handler is run directly, as if the player had pressed it.
        if (_protoObj.ErrorCode == 0)
        {
            GUIFightHero t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFightHero>();
            if (t_fight != null)
            {
                t_fight.RefreshNote();
                if (!_protoObj.RaidReset)
                {
                    t_fight.BtnClickEvent(t_fight.EnterCopyBtn.gameObject);
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ExItems, typeof(GS2C_ExItems))]
    public void Recv_GS2C_ExItems(GS2C_ExItems _protoObj)
    {
        // Exchanged items are applied with _endCopy false, so the package change code is not
        // forced to 0. Medal points refresh only when the last item's config type is Medal.
        if (_protoObj.ErrorCode == 0)
		{
			if (_protoObj.Items != null && _protoObj.Items.Count > 0)
			{
				for (int i = 0; i < _protoObj.Items.Count; ++i)
				{
					ProcessUpdateItemAttr(_protoObj.Items[i], (i == _protoObj.Items.Count - 1), false);
				}
			}
			GUIExMerchant t_store = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIExMerchant>();
			if (t_store != null)
			{
				t_store.RefreshNoteAndItemsList();
			}
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_OpenChest, typeof(GS2C_OpenChest))]
    public void Recv_GS2C_OpenChest(GS2C_OpenChest _protoObj)
    {
        // Passes the chest rewards to an open chest window and refreshes the chest castle in
        // MainScene.
        if (_protoObj.ErrorCode == 0)
        {
            GUIChest t_chestUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIChest>();
            if (t_chestUI != null)
            {
                t_chestUI.RewardItems(_protoObj);
            }
            MainScene t_main = AbsScene.GetInstance<MainScene>();
            if (t_main != null)
            {
                t_main.ChestCastle.RefreshData();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ComposeItem, typeof(GS2C_ComposeItem))]
    public void Recv_GS2C_ComposeItem(GS2C_ComposeItem _protoObj)
    {
        // Only opens the compose success window.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIComposeSucc>(null);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_RefreshBuyNum, typeof(GS2C_RefreshBuyNum))]
    public void Recv_GS2C_RefreshBuyNum(GS2C_RefreshBuyNum _protoObj)
    {
        // CommonOrTreasure true resets purchase tracking for a standard shop NPC: its RefreshIdx
        // is stored and the per-item counts from Recv_GS2C_BuySellItem are cleared. A missing
        // BuyItemsData is created first. Otherwise the refresh counter and item list of the NPC
        // type's indexed shop are replaced by the received items.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            if (_protoObj.CommonOrTreasure)
            {
                BuyItemsData t_buyData = Singleton<GameDataManager>.Instance.GetBuyItemsData(_protoObj.NPCId);
                if (t_buyData == null)
                {
                    t_buyData = new BuyItemsData();
                    t_buyData.NPCId = _protoObj.NPCId;
                    t_entry.BuyItems.Add(t_buyData);
                }
                t_buyData.RefreshIdx = _protoObj.RefreshIdx;
                t_buyData.BuyItems.Clear();

                Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.ResetShop,
                    "Count", _protoObj.RefreshIdx);
            }
            else
            {
                List<TreasureItem> t_refreshItems;
                NPCConfig t_npcConf = ConfigBase.GetConfig<NPCConfig>(_protoObj.NPCId);
                if (t_npcConf.Type == NPCType.Treasure)
                {
                    t_entry.TrRefreshIdx = _protoObj.RefreshIdx;
                    t_refreshItems = t_entry.TrItems;

                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.ResetTreasure,
                        "Count", _protoObj.RefreshIdx);
                }
                else if (t_npcConf.Type == NPCType.EliteMerchant)
                {
                    t_entry.EliteRefreshIdx = _protoObj.RefreshIdx;
                    t_refreshItems = t_entry.EliteItems;

                    Singleton<Globals>.Instance.MNativeProxy.FlurryCustomEvent(NativeProxy.CustomEvent.ResetElite,
                        "Count", _protoObj.RefreshIdx);
                }
                else if (t_npcConf.Type == NPCType.ProfiteerMerchant)
                {
                    t_entry.ProRefreshIdx = _protoObj.RefreshIdx;
                    t_refreshItems = t_entry.ProfiteerItems;
                }
                else if (t_npcConf.Type == NPCType.UnionMerchant)
                {
                    t_entry.UnionRefreshIdx = _protoObj.RefreshIdx;
                    t_refreshItems = t_entry.UnionItems;
                }
                else if (t_npcConf.Type == NPCType.DuelMerchant)
                {
                    t_entry.dRefreshIdx = _protoObj.RefreshIdx;
                    t_refreshItems = t_entry.dItems;
                }
                else
                {
                    // An NPC type with no indexed shop list throws, so none of the lists is
                    // touched and the merchant window is not refreshed.
                    throw new Exception("Error NPC type");
                }
                t_refreshItems.Clear();
                foreach (proto.TreasureItem t_item in _protoObj.TrItems)
                {
                   t_refreshItems.Add(GameDataManager.ConvertServerToClient<TreasureItem>(t_item, null));
                }
            }
            GUIMerchant t_merchant = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMerchant>();
            if (t_merchant != null)
            {
                t_merchant.RefreshSellItems();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_FinishTask, typeof(GS2C_FinishTask))]
    public void Recv_GS2C_FinishTask(GS2C_FinishTask _protoObj)
    {
        // Setting the task's progress slot to -1 marks it as finished. The slot index is the
        // integer value of the task Type.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.TaskProgress[(int)_protoObj.Type] = -1;
            GUITask t_taskUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUITask>();
            if (t_taskUI != null)
            {
                t_taskUI.RefreshTaskItem(false);
            }
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.RefreshTaskDonePoint();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_RechargeConfirm, typeof(GS2C_RechargeConfirm))]
    public void Recv_GS2C_RechargeConfirm(GS2C_RechargeConfirm _protoObj)
    {
        // The open daily window handles the confirmation and VIP refresh. Without it, a static
        // recharge prompt is shown instead.
        if (_protoObj.ErrorCode == 0)
        {
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            if (t_main != null)
            {
                t_main.RefreshData();
            }

            GUIDaily t_daily = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDaily>();
            if (t_daily != null)
            {
                t_daily.EndRechargeConfirm(_protoObj);
                t_daily.RefreshVIP();
            }
            else
            {
                GUIDaily.PromoteRechargeText(_protoObj);
            }
        }
        // The saved C2GS_RechargeConfirm data keyed by RequestId is deleted whatever the
        // ErrorCode.
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_RechargeConfirm>(_protoObj.RequestId);
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_GetHistoryChat, typeof(GS2C_GetHistoryChat))]
    public void Recv_GS2C_GetHistoryChat(GS2C_GetHistoryChat _protoObj)
    {
        // History is added only when the main window is open. After adding it, the main window's
        // new-message state is cleared.
        GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        if (t_main != null)
        {
            foreach (GS2C_Chat t_chat in _protoObj.ChatHistory)
            {
                t_main.AddWorldChatMessage(t_chat);
            }
            t_main.ClearNewMessageState();
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ArenaChangeLineup, typeof(GS2C_ArenaChangeLineup))]
    public void Recv_GS2C_ArenaChangeLineup(GS2C_ArenaChangeLineup _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // LockHeroesSpecified marks a lock change, which replaces the locked heroes and
            // updates the arena window's lineup button. Any other success replaces the change
            // count and the arena hero list with the server's values.
            if (_protoObj.LockHeroesSpecified)
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                t_entry.ArenaData.LockedHeroes = _protoObj.LockHeroes;
                GUIArena t_arena = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIArena>();
                t_arena.RefreshLineupBtnVisible();
            }
            else
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                t_entry.ArenaData.ChangeNum = _protoObj.ChangeNum;
                t_entry.ArenaData.Hero.Clear();
                foreach (string t_hid in _protoObj.NewHeroList)
                {
                    t_entry.ArenaData.Hero.Add(t_hid);
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ArenaCheck, typeof(GS2C_ArenaCheck))]
    public void Recv_GS2C_ArenaCheck(GS2C_ArenaCheck _protoObj)
    {
        // Opens the arena window and calls SetLineupOrChallenge(false) on it.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIArena>(delegate(GUIArena _arena) {
                _arena.SetLineupOrChallenge(false);
            });
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ArenaChallenge, typeof(GS2C_ArenaChallenge))]
    public void Recv_GS2C_ArenaChallenge(GS2C_ArenaChallenge _protoObj)
    {
        // On success the attack count is stored and the arena level loaded. A message with
        // ChallengeOrLearn set is also saved with the current server GMT time, so
        // ProcessCrashProto can restore the fight on the next game entry. On error only the
        // loading screen is hidden.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.ArenaData.AttackedNum = _protoObj.AttackedNum;
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("ArenaLevel", null);
            if (_protoObj.ChallengeOrLearn)
            {
                Singleton<GameDataManager>.Instance.WriteProtoDataToFile(_protoObj, PacketOpcode.GS2C_ArenaChallenge,
                                                                        Singleton<Globals>.Instance.MStart.GetServerGMTTime().ToString(), ".protod");
            }
        }
        else
        {
            GUILoading.Hide();
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ArenaChallengeDone, typeof(GS2C_ArenaChallengeDone))]
    public void Recv_GS2C_ArenaChallengeDone(GS2C_ArenaChallengeDone _protoObj)
    {
        // Shows the result window with GrabType 1. On a victory with ChallengeOrLearn set, the
        // opponent's pid is added to the attacked list once, with no duplicates. The saved
        // C2GS_ArenaChallengeDone data is deleted for any result.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabResult>(delegate(GUIGrabResult _result) {
                _result.GrabType = 1;
            });
            if (_protoObj.Result == EndCopyResult.ECOPY_RESULT_VICTORY && _protoObj.ChallengeOrLearn)
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                if (!t_entry.ArenaData.Attacked.Contains(_protoObj.ChallengePid))
                {
                    t_entry.ArenaData.Attacked.Add(_protoObj.ChallengePid);
                }
            }
        }
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_ArenaChallengeDone>(string.Empty);
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_MailClear, typeof(GS2C_MailClear))]
    public void Recv_GS2C_MailClear(GS2C_MailClear _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // With DeleteMailIdSpecified, only the first mail with that id is removed; otherwise
            // every mail is cleared.
            if (_protoObj.DeleteMailIdSpecified)
            {
                for (int i = 0; i < t_entry.Mails.Count; ++i)
                {
                    if (t_entry.Mails[i].MailID.Equals(_protoObj.DeleteMailId))
                    {
                        t_entry.Mails.RemoveAt(i);
                        break;
                    }
                }
            }
            else
            {
                t_entry.Mails.Clear();
            }
            GUIMail t_mail = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
            if (t_mail != null)
            {
                t_mail.RefreshAllMails(false);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionList, typeof(GS2C_UnionList))]
    public void Recv_GS2C_UnionList(GS2C_UnionList _protoObj)
    {
        // The list window is created if needed and filled in its ready callback.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUnionList>(delegate(GUIUnionList _gui) {
                _gui.RefreshList(_protoObj);
            });
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionCreate, typeof(GS2C_UnionCreate))]
    public void Recv_GS2C_UnionCreate(GS2C_UnionCreate _protoObj)
    {
        // After creating a union, the list window is closed and fresh union info is requested,
        // which Recv_GS2C_UnionInfo then opens.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIUnionList>();
            Singleton<NetSender>.Instance.Request_C2GS_UnionInfo(null);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionJoin, typeof(GS2C_UnionJoin))]
    public void Recv_GS2C_UnionJoin(GS2C_UnionJoin _protoObj)
    {
        // The request mail named by RequestMailId is removed whatever the ErrorCode, because this
        // step comes before the success check.
        if (_protoObj.RequestMailIdSpecified)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            for (int i = 0; i < t_entry.Mails.Count; ++i)
            {
                if (t_entry.Mails[i].MailID.Equals(_protoObj.RequestMailId))
                {
                    t_entry.Mails.RemoveAt(i);
                    break;
                }
            }
            GUIMail t_mail = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
            if (t_mail != null)
            {
                t_mail.RefreshAllMails(false);
            }
        }
        if (_protoObj.ErrorCode == 0)
        {
            // A reply to a request mail shows prompt 6022. Any other join closes the detail panel
            // in whichever of the union list and rank windows is open, showing prompt 6019 for
            // each one found.
            if (_protoObj.RequestMailIdSpecified)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6022, UILabel.UIColorType.NothingColor, 3.0f);
            }
            else
            {
                GUIUnionList t_list = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionList>();
                if (t_list != null)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6019, UILabel.UIColorType.NothingColor, 3.0f);
                    t_list.DetailObj.Close();
                }
                GUIRank t_rank = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIRank>();
                if (t_rank != null)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6019, UILabel.UIColorType.NothingColor, 3.0f);
                    t_rank.UnionDetail.Close();
                }
            }
        }
        // An open union info window triggers a fresh info request after any join reply.
        GUIUnionInfo t_info = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
        if (t_info != null)
        {
            Singleton<NetSender>.Instance.Request_C2GS_UnionInfo(null);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionInfo, typeof(GS2C_UnionInfo))]
    public void Recv_GS2C_UnionInfo(GS2C_UnionInfo _protoObj)
    {
        // Opens or reuses the union info window and fills it in its ready callback; the help list
        // is passed only when present. The title flag is stored on PlayerEntry without waiting for
        // the window.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUnionInfo>(delegate(GUIUnionInfo _gui) {
                _gui.RefreshInfoData(_protoObj);
                if (_protoObj.HelpList != null)
                {
                    _gui.RefreshHelpList(_protoObj.HelpList, false);
                }
            });
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.UnionTitleFlag = _protoObj.UnionTitleFlag;
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionQuit, typeof(GS2C_UnionQuit))]
    public void Recv_GS2C_UnionQuit(GS2C_UnionQuit _protoObj)
    {
        // Union info is requested again only after a kick, or after a resign with ResignTitle
        // true.
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.KickOutPidSpecified || (_protoObj.ResignTitleSpecified && _protoObj.ResignTitle))
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionInfo(null);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionHelpList, typeof(GS2C_UnionHelpList))]
    public void Recv_GS2C_UnionHelpList(GS2C_UnionHelpList _protoObj)
    {
        // HelpListType 0 only passes the list to an open union info window. Type 1 is treated as
        // the player's own list. Any other type counts as the player's own when one copy's
        // PublisherPid equals the player's Pid.
        if (_protoObj.ErrorCode == 0)
        {
            bool t_selfPublish = false;
            if (_protoObj.HelpListType != 0)
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                if (_protoObj.HelpListType == 1)
                {
                    t_selfPublish = true;
                }
                else
                {
                    foreach (proto.UnionCopyData t_copy in _protoObj.Copies)
                    {
                        if (t_copy.PublisherPid.Equals(t_entry.Pid))
                        {
                            t_selfPublish = true;
                            break;
                        }
                    }
                }
                // For the player's own list, UnionCopy is replaced by the received copies and the
                // notify point recalculated. For another player's list, the main window's count
                // rises by the number of copies that UnionCopyCanStart rejects; with 4 copies of
                // which 1 can start, it rises by 3.
                if (t_selfPublish)
                {
                    t_entry.UnionCopy.Clear();
                    foreach (proto.UnionCopyData t_copy in _protoObj.Copies)
                    {
                        t_entry.UnionCopy.Add(GameDataManager.ConvertServerToClient<pdata.UnionCopyData>(t_copy, null));
                    }
                    GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                    if (t_main != null)
                    {
                        t_main.RefreshUnionNotifyPoint();
                    }
                }
                else
                {
                    GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
                    if (t_main != null)
                    {
                        int t_point = 0;
                        foreach (proto.UnionCopyData t_copy in _protoObj.Copies)
                        {
                            if (!GameDataManager.UnionCopyCanStart(GameDataManager.ConvertServerToClient<pdata.UnionCopyData>(t_copy, null)))
                            {
                                ++t_point;
                            }
                        }
                        t_main.IncreaseUnionNotifyPoint(t_point);
                    }
                }
            }
            GUIUnionInfo t_info = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_info != null)
            {
                t_info.RefreshHelpList(_protoObj, t_selfPublish);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionPublishCopy, typeof(GS2C_UnionPublishCopy))]
    public void Recv_GS2C_UnionPublishCopy(GS2C_UnionPublishCopy _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {

        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionHelp, typeof(GS2C_UnionHelp))]
    public void Recv_GS2C_UnionHelp(GS2C_UnionHelp _protoObj)
    {
        // Shows prompt 6065 with the honor reward filled in.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6065, _protoObj.RewardHonor), UILabel.UIColorType.NothingColor, 3.0f);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionCopyKickHero, typeof(GS2C_UnionCopyKickHero))]
    public void Recv_GS2C_UnionCopyKickHero(GS2C_UnionCopyKickHero _protoObj)
    {
        // No prompt is shown when the kick cancelled the copy. Otherwise the message names the
        // kicked player, in their VIP colour, and the kicked hero.
        if (_protoObj.ErrorCode == 0 && !_protoObj.CancellCopy)
        {
            string t_heroName = HeroConfig.GetHeroName(_protoObj.KickedHeroStep, _protoObj.KickedHeroName, _protoObj.KickedHeroLogicId);
            string t_playerName = Utils.GetVipColorName(_protoObj.KickedPlayerVip, _protoObj.KickedPlayerName);
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6072, t_playerName, t_heroName), UILabel.UIColorType.NothingColor, 3.0f);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_ExchangeMedal, typeof(GS2C_ExchangeMedal))]
    public void Recv_GS2C_ExchangeMedal(GS2C_ExchangeMedal _protoObj)
    {
        // Exchanged items are applied as one batch with _endCopy false, then the open medal
        // exchange window is told the exchange is done.
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.Items != null && _protoObj.Items.Count > 0)
            {
                for (int i = 0; i < _protoObj.Items.Count; ++i)
                {
                    ProcessUpdateItemAttr(_protoObj.Items[i], (i == _protoObj.Items.Count - 1), false);
                }
            }
            GUIMedalEx t_medal = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMedalEx>();
            if (t_medal != null)
            {
                t_medal.ExchangeDone(_protoObj);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionAssignTitle, typeof(GS2C_UnionAssignTitle))]
    public void Recv_GS2C_UnionAssignTitle(GS2C_UnionAssignTitle _protoObj)
    {
        // Closes the title assignment panel of an open union info window and requests fresh union
        // info.
        if (_protoObj.ErrorCode == 0)
        {
            GUIUnionInfo t_info = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_info != null)
            {
                t_info.MemberTitleAssign.Close();
            }
            Singleton<NetSender>.Instance.Request_C2GS_UnionInfo(null);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_DeleteAllTmpProto, typeof(GS2C_DeleteAllTmpProto))]
    public void Recv_GS2C_DeleteAllTmpProto(GS2C_DeleteAllTmpProto _protoObj)
    {
        // Deletes every saved message file, with no ErrorCode check.
        GameDataManager.DeleteAllProtoData();
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_RegenTiLi, typeof(GS2C_RegenTiLi))]
    public void Recv_GS2C_RegenTiLi(GS2C_RegenTiLi _protoObj)
    {
        // The radar is hidden for any result. On success, the fight hero note and the union
        // window's copy note are refreshed when those windows are open.
        GUIRadar.Hide();
        if (_protoObj.ErrorCode == 0)
        {
            GUIFightHero t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFightHero>();
            if (t_fight != null)
            {
                t_fight.RefreshNote();
            }
            GUIUnionInfo t_pcopy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
            if (t_pcopy != null)
            {
                t_pcopy.RefreshPhantomCopyNote();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_RecvPCode, typeof(GS2C_RecvPCode))]
    public void Recv_GS2C_RecvPCode(GS2C_RecvPCode _protoObj)
    {
        // Stores the code, the other player's name and VIP level on PlayerEntry. The prompt
        // combines the code, the coloured name and the reward item list.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.Rpcode = _protoObj.Rpcode;
            t_entry.RpcodeName = _protoObj.PromoPlayerName;
            t_entry.RpcodeVip = _protoObj.PromoPlayerVip;
            string t_param = LocalText.GetString(6308,
                _protoObj.Rpcode,
                Utils.GetVipColorName(_protoObj.PromoPlayerVip, _protoObj.PromoPlayerName),
                GUIManager.ComposeItemsString(_protoObj.RewardItems));
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_param, UILabel.UIColorType.NothingColor, 3.0f);
            GUIPromotion t_promotion = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIPromotion>();
            if (t_promotion != null)
            {
                t_promotion.RefreshRpcode(t_entry);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_MailAtt, typeof(GS2C_MailAtt))]
    public void Recv_GS2C_MailAtt(GS2C_MailAtt _protoObj)
    {
        // Marks the first mail with MailId as having its attachment received and lists the
        // attachment items in a prompt. Nothing happens if the id is not held.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (pdata.Mail t_mail in t_entry.Mails)
            {
                if (t_mail.MailID.Equals(_protoObj.MailId))
                {
                    t_mail.RecvAttach = true;
                    string t_param = LocalText.GetString(1019, GUIManager.ComposeItemsString(t_mail.Attachments));
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_param, UILabel.UIColorType.NothingColor, 3.0f);
                    GUIMail t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
                    if (t_gui != null)
                    {
                        t_gui.RefreshSelectedMailData();
                    }
                    break;
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFightPanel, typeof(GS2C_UnionFightPanel))]
    public void Recv_GS2C_UnionFightPanel(GS2C_UnionFightPanel _protoObj)
    {
        // The union data is stored as client UnionListData before the fight window is created, so
        // its ready callback can read it. The title flag is then copied to PlayerEntry.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<GameDataManager>.Instance.SetClientData<pdata.UnionListData>(_protoObj.UnionData);
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUnionFight>(delegate(GUIUnionFight _gui) {
                _gui.RefreshData();
            });
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.UnionTitleFlag = _protoObj.UnionTitleFlag;
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFQueue, typeof(GS2C_UnionFQueue))]
    public void Recv_GS2C_UnionFQueue(GS2C_UnionFQueue _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // Prompt 6128 is shown on a cancel. Otherwise QueueOrPaired chooses 6126 or 6127.
            if (_protoObj.Cancel)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6128, UILabel.UIColorType.NothingColor, 3.0f);
            }
            else
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(_protoObj.QueueOrPaired ? 6126 : 6127, UILabel.UIColorType.NothingColor, 3.0f);
            }
            // The panel info is stored both as server data and, from its UnionData, as client
            // UnionListData before the fight window refreshes.
            Singleton<GameDataManager>.Instance.SetServerData(_protoObj.FightPanelInfo);
            Singleton<GameDataManager>.Instance.SetClientData<pdata.UnionListData>(_protoObj.FightPanelInfo.UnionData);
            GUIUnionFight t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
            if (t_gui != null)
            {
                t_gui.RefreshData();
            }
            bool t_refreshCity = false;
            PlayerEntry t_own = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // Every city occupation entry of this union takes the new state, with no break. The
            // castle display is refreshed once if any entry changed.
            foreach (pdata.UnionOccupationData t_data in t_own.CitiesOccupationUnions)
            {
                if (t_data.UnionId.Equals(_protoObj.FightPanelInfo.UnionData.UnionId))
                {
                    t_data.State = _protoObj.FightPanelInfo.UnionData.State;
                    t_refreshCity = true;
                }
            }
            if (t_refreshCity)
            {
                MainScene t_city = AbsScene.GetInstance<MainScene>();
                if (t_city != null)
                {
                    t_city.RefreshCastleOccupationInfo();
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFBuild, typeof(GS2C_UnionFBuild))]
    public void Recv_GS2C_UnionFBuild(GS2C_UnionFBuild _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6130, _protoObj.RewardContr),
                                                                    UILabel.UIColorType.NothingColor, 3.0f);
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            t_data.TowerExp = _protoObj.TowerExp;
            t_data.TowerLev = _protoObj.TowerLev;
            GUIUnionFight t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
            if (t_fight != null)
            {
                t_fight.TowerPage.RefreshData();
                t_fight.RefreshPointText();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFLineup, typeof(GS2C_UnionFLineup))]
    public void Recv_GS2C_UnionFLineup(GS2C_UnionFLineup _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // Rebuilds the lineup and totals the heroes' Combat. The player's own fighter entry
            // gets that total and one SkillLevel per hero, where SkillID is the LogicID and Level
            // packs the step in the low 16 bits and the hero level above. Example: step 3, level
            // 40 gives 3 | (40 << 16) = 2621443.
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            if (t_data != null)
            {
                t_data.UnionFLineup.Clear();
                int t_combat = 0;
                foreach (proto.Hero t_hero in _protoObj.LineupList)
                {
                    t_combat += t_hero.Combat;
                    t_data.UnionFLineup.Add(GameDataManager.ConvertServerToClient<pdata.Hero>(t_hero, null));
                }
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                foreach (pdata.UnionFighter t_fighter in t_data.Fighters)
                {
                    if (t_fighter.Pid.Equals(t_entry.Pid))
                    {
                        t_fighter.Combat = t_combat;
                        t_fighter.Heroes.Clear();
                        foreach (pdata.Hero t_hero in t_data.UnionFLineup)
                        {
                            SkillLevel t_skill = new SkillLevel();
                            t_skill.SkillID = t_hero.Attrs.BaseAttr.LogicID;
                            t_skill.Level = t_hero.Step | (t_hero.Attrs.Level << 16);
                            t_fighter.Heroes.Add(t_skill);
                        }
                        GUIUnionFight t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
                        if (t_fight != null)
                        {
                            t_fight.ListPage.RefreshData();
                        }
                        break;
                    }
                }
            }
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6202, UILabel.UIColorType.NothingColor, 3.0f);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFExchange, typeof(GS2C_UnionFExchange))]
    public void Recv_GS2C_UnionFExchange(GS2C_UnionFExchange _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // The fighter and candidate lists are replaced outright, not merged, and the list page
            // is redrawn.
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            if (t_data != null)
            {
                t_data.Fighters.Clear();
                t_data.UnionCandidate.Clear();
                foreach (proto.UnionFighter t_fighter in _protoObj.Fighters)
                {
                    t_data.Fighters.Add(GameDataManager.ConvertServerToClient<pdata.UnionFighter>(t_fighter, null));
                }
                foreach (proto.UnionCandidate t_fighter in _protoObj.UnionCandidate)
                {
                    t_data.UnionCandidate.Add(GameDataManager.ConvertServerToClient<pdata.UnionCandidate>(t_fighter, null));
                }
                GUIUnionFight t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
                if (t_fight != null)
                {
                    t_fight.ListPage.RefreshData();
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFChallenge, typeof(GS2C_UnionFChallenge))]
    public void Recv_GS2C_UnionFChallenge(GS2C_UnionFChallenge _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // The player's own fighter entry takes the new attack count. The attacked list is
            // replaced, and the level from Towers + 1 limited to 1..3 is loaded. The message is
            // saved with the server GMT time so ProcessCrashProto can restore it on the next game
            // entry.
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (pdata.UnionFighter t_fighter in t_data.Fighters)
            {
                if (t_fighter.Pid.Equals(t_entry.Pid))
                {
                    t_fighter.Attacks = _protoObj.Attacks;
                    GUIUnionFight t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
                    if (t_fight != null)
                    {
                        t_fight.ListPage.RefreshData();
                        t_fight.RefreshPointText();
                    }
                    break;
                }
            }
            t_entry.UnionFAttacked.Clear();
            t_entry.UnionFAttacked.AddRange(_protoObj.UnionFAttacked);
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("UnionFLevel" + Mathf.Clamp(_protoObj.Towers + 1, 1, 3), null);
            Singleton<GameDataManager>.Instance.WriteProtoDataToFile(_protoObj, PacketOpcode.GS2C_UnionFChallenge,
                                                               Singleton<Globals>.Instance.MStart.GetServerGMTTime().ToString(), ".protod");
        }
        else
        {
            GUILoading.Hide();
            // Error code 913 requests the union fight panel again; every error hides the loading
            // screen.
            if (_protoObj.ErrorCode == 913)
            {
                Singleton<NetSender>.Instance.Request_C2GS_UnionFightPanel();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionFChallengeDone, typeof(GS2C_UnionFChallengeDone))]
    public void Recv_GS2C_UnionFChallengeDone(GS2C_UnionFChallengeDone _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // Own fighters, fight log and the paired union's fighters are all replaced by the
            // server's lists, and both scores are stored. The result window uses GrabType 2. The
            // saved C2GS_UnionFChallengeDone data is deleted for any result.
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            if (t_data != null)
            {
                t_data.Fighters.Clear();
                foreach (proto.UnionFighter t_fighter in _protoObj.Fighters)
                {
                    t_data.Fighters.Add(GameDataManager.ConvertServerToClient<pdata.UnionFighter>(t_fighter, null));
                }
                t_data.FightLog.Clear();
                foreach (proto.UnionFightLog t_log in _protoObj.Logs)
                {
                    t_data.FightLog.Add(GameDataManager.ConvertServerToClient<pdata.UnionFightLog>(t_log, null));
                }
                t_data.PairUnion.Fighters.Clear();
                foreach (proto.UnionFighter t_fighter in _protoObj.OtherFighters)
                {
                    t_data.PairUnion.Fighters.Add(GameDataManager.ConvertServerToClient<pdata.UnionFighter>(t_fighter, null));
                }
                t_data.FScore = _protoObj.FScore;
                t_data.PairUnion.FScore = _protoObj.PairedFScroe;
                GUIUnionFight t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
                if (t_gui != null)
                {
                    t_gui.ListPage.RefreshData();
                    t_gui.LogPage.RefreshData();
                }
            }
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabResult>(delegate(GUIGrabResult _result) {
                _result.GrabType = 2;
            });
        }
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_UnionFChallengeDone>(string.Empty);
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionOccupationInfo, typeof(GS2C_UnionOccupationInfo))]
    public void Recv_GS2C_UnionOccupationInfo(GS2C_UnionOccupationInfo _protoObj)
    {
        // A present OccupiedUnionData sets the city's occupation in MainScene; a null one removes
        // it.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIOccupation>(null);
            MainScene t_scene = AbsScene.GetInstance<MainScene>();
            if (t_scene != null)
            {
                if (_protoObj.OccupiedUnionData != null)
                {
                    t_scene.SetCastleOccupationInfo(_protoObj.CopyCityId, _protoObj.OccupiedUnionData);
                }
                else
                {
                    t_scene.RemoveCastleOccupationInfo(_protoObj.CopyCityId);
                }
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionOccupyCity, typeof(GS2C_UnionOccupyCity))]
    public void Recv_GS2C_UnionOccupyCity(GS2C_UnionOccupyCity _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // The info is stored as server data before the occupation window refreshes.
            // OccupyOrWar picks the prompt: the copy city's title, or the occupying union's name.
            Singleton<GameDataManager>.Instance.SetServerData(_protoObj.Info);
            GUIOccupation t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIOccupation>();
            if (t_gui != null)
            {
                t_gui.RefreshData();
            }
            if (_protoObj.OccupyOrWar)
            {
                CopyConfig t_copyConfig = ConfigBase.GetConfig<CopyConfig>(_protoObj.Info.CopyCityId);
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6180, LocalText.GetString(t_copyConfig.note.title)),
                                                                        UILabel.UIColorType.NothingColor, 3.0f);
            }
            else
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6181, _protoObj.Info.OccupiedUnionData.Name),
                                                                        UILabel.UIColorType.NothingColor, 3.0f);
            }
            MainScene t_scene = AbsScene.GetInstance<MainScene>();
            if (t_scene != null)
            {
                t_scene.SetCastleOccupationInfo(_protoObj.Info.CopyCityId, _protoObj.Info.OccupiedUnionData);
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_MobilityEx, typeof(GS2C_MobilityEx))]
    public void Recv_GS2C_MobilityEx(GS2C_MobilityEx _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            // For each hero, the first entry whose SkillID equals the hero's LogicID sets GrabTime
            // from its Level. Heroes with no entry keep their old value.
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            foreach (Hero t_hero in t_entry.Heroes)
            {
                foreach (proto.SkillLevel t_skillLevel in _protoObj.HeroesGrabTime)
                {
                    if (t_skillLevel.SkillID == t_hero.Attrs.BaseAttr.LogicID)
                    {
                        t_hero.GrabTime = t_skillLevel.Level;
                        break;
                    }
                }
            }
            GUIHero.RefreshHeroAttr(null);
            GUIMobilityEx t_mobilityEx = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMobilityEx>();
            if (t_mobilityEx != null)
            {
                t_mobilityEx.ExchangeDone();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_RaidCopy, typeof(GS2C_RaidCopy))]
    public void Recv_GS2C_RaidCopy(GS2C_RaidCopy _protoObj)
    {
        if (_protoObj.ErrorCode == 0)
        {
            
            // A raid finishes a copy without a fight scene. The fight heroes are replaced only by
            // a non-empty list, and the EndCopy items are applied as a batch with _endCopy true.
            // EndCopy is then stored as server data before the reward window is created.
            if (_protoObj.FightHeroes.Count > 0)
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                t_entry.FightHeroes.Clear();
                foreach (string t_hid in _protoObj.FightHeroes)
                {
                    t_entry.FightHeroes.Add(t_hid);
                }
            }
            GUIFightHero t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFightHero>();
            if (t_fight != null)
            {
                t_fight.RefreshNote();
            }
            if (_protoObj.EndCopy.Items != null && _protoObj.EndCopy.Items.Count > 0)
            {
                for (int i = 0; i < _protoObj.EndCopy.Items.Count; ++i)
                {
                    ProcessUpdateItemAttr(_protoObj.EndCopy.Items[i], (i == _protoObj.EndCopy.Items.Count - 1), true);
                }
            }
            Singleton<GameDataManager>.Instance.SetServerData(_protoObj.EndCopy);
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIReward>(null);
        }
    }
	[PacketHandlerAttribute(PacketOpcode.GS2C_ChangePwd, typeof(GS2C_ChangePwd))]
	public void Recv_GS2C_ChangePwd (GS2C_ChangePwd _protoObj)
    {
		// The new password replaces both the copy on PlayerEntry and the saved login password, and
		// the settings file is written.
		if (_protoObj.ErrorCode == 0) {
			Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt (620, UILabel.UIColorType.NothingColor, 3.0f);
			Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIChangePwd>();
			PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
			t_entry.Pwd = _protoObj.NewPwd;
            GameConst.LoginPwd = _protoObj.NewPwd;
            GameConst.WriteSettingFile();
		}
	}
    [PacketHandlerAttribute(PacketOpcode.GS2C_ListDuel, typeof(GS2C_ListDuel))]
    public void Recv_GS2C_ListDuel(GS2C_ListDuel _protoObj)
    {
        // Duel entry state, challenge count and cooldown are stored on PlayerEntry before the duel
        // window is filled and the MainScene duel label is refreshed.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.dEntered = _protoObj.dEntered;
            t_entry.dEnterTime = _protoObj.dEnterTime;
            t_entry.dChallengeNum = _protoObj.dChallengeNum;
            t_entry.dCDTime = _protoObj.dCDTime;
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDuel>(delegate(GUIDuel _gui) {
                _gui.RefreshList(_protoObj);
            });
            MainScene t_main = AbsScene.GetInstance<MainScene>();
            if (t_main != null && t_main.DuelField != null)
            {
                t_main.DuelField.RefreshLabel();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_EnterDuel, typeof(GS2C_EnterDuel))]
    public void Recv_GS2C_EnterDuel(GS2C_EnterDuel _protoObj)
    {
        // Closes the hero picker, stores the embedded list as server data and handles it exactly
        // as a GS2C_ListDuel reply.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIDuelHero>();
            Singleton<GameDataManager>.Instance.SetServerData(_protoObj.List);
            Recv_GS2C_ListDuel(_protoObj.List);
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_StartDuel, typeof(GS2C_StartDuel))]
    public void Recv_GS2C_StartDuel(GS2C_StartDuel _protoObj)
    {
        // On success the duel level is loaded and the message saved with the server GMT time for
        // ProcessCrashProto. Every error hides the loading screen, and error code 3004 also closes
        // both duel windows.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("DuelLevel", null);
            Singleton<GameDataManager>.Instance.WriteProtoDataToFile(_protoObj, PacketOpcode.GS2C_StartDuel,
                                                           Singleton<Globals>.Instance.MStart.GetServerGMTTime().ToString(), ".protod");
        }
        else
        {
            GUILoading.Hide();
            if (_protoObj.ErrorCode == 3004)
            {
                Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIDuel>();
                Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIDuelHero>();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_EndDuel, typeof(GS2C_EndDuel))]
    public void Recv_GS2C_EndDuel(GS2C_EndDuel _protoObj)
    {
        // The result window uses GrabType 4. A kick prompt names the kicked player only when that
        // name was specified. The saved C2GS_EndDuel data is deleted for any result.
        if (_protoObj.ErrorCode == 0)
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabResult>(delegate(GUIGrabResult _result) {
                _result.GrabType = 4;
            });

            if (_protoObj.KickedPlayerNameSpecified)
            {
                string t_param = LocalText.GetString(6445, Utils.GetVipColorName(_protoObj.KickedPlayerVip, _protoObj.KickedPlayerName));
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_param, UILabel.UIColorType.NothingColor, 3.0f);
            }
        }
        Singleton<GameDataManager>.Instance.DeleteProtoDataFile<C2GS_EndDuel>(string.Empty);
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_DuelResetCD, typeof(GS2C_DuelResetCD))]
    public void Recv_GS2C_DuelResetCD(GS2C_DuelResetCD _protoObj)
    {
        // Stores the reset count and new cooldown, then refreshes the open duel window's text and
        // the MainScene duel label.
        if (_protoObj.ErrorCode == 0)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            t_entry.dResetCDNum = _protoObj.dResetCDNum;
            t_entry.dCDTime = _protoObj.dCDTime;
            GUIDuel t_duel = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDuel>();
            if (t_duel != null)
            {
                t_duel.RefreshNonEnterInfoText();
            }
            MainScene t_main = AbsScene.GetInstance<MainScene>();
            if (t_main != null && t_main.DuelField != null)
            {
                t_main.DuelField.RefreshLabel();
            }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionAutoQueue, typeof(GS2C_UnionAutoQueue))]
    public void Recv_GS2C_UnionAutoQueue(GS2C_UnionAutoQueue _protoObj)
    {
        // Only the AutoQueue flag of the stored UnionListData changes.
        if (_protoObj.ErrorCode == 0)
        {
            pdata.UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
            t_data.AutoQueue = _protoObj.AutoQueue;
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_CampaignEx, typeof(GS2C_CampaignEx))]
    public void Recv_GS2C_CampaignEx(GS2C_CampaignEx _protoObj)
    {
	// Items go through ProcessUpdateItemAttr as one batch with _endCopy false, then an open
	// campaign exchange window refreshes its note.
	if (_protoObj.ErrorCode == 0)
        {
	    if (_protoObj.Items != null && _protoObj.Items.Count > 0)
	    {
	        for (int i = 0; i < _protoObj.Items.Count; ++i)
	        {
		    ProcessUpdateItemAttr(_protoObj.Items[i], (i == _protoObj.Items.Count - 1), false);
	        }
	    }

	    GUICampaignEx t_campaignEx = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICampaignEx>();
	    if (t_campaignEx != null)
	    {
	        t_campaignEx.RefreshNote();
	    }
        }
    }
    [PacketHandlerAttribute(PacketOpcode.GS2C_UnionInviteJoin, typeof(GS2C_UnionInviteJoin))]
    public void Recv_GS2C_UnionInviteJoin(GS2C_UnionInviteJoin _protoObj)
    {
        // With MailIdSpecified, the first invite mail with that id is removed and the mail window
        // redrawn. Without it, prompt 6224 is shown.
        if (_protoObj.ErrorCode == 0)
        {
            if (_protoObj.MailIdSpecified)
            {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                for (int i = 0; i < t_entry.Mails.Count; ++i)
                {
                    if (t_entry.Mails[i].MailID.Equals(_protoObj.MailId))
                    {
                        t_entry.Mails.RemoveAt(i);
                        break;
                    }
                }
                GUIMail t_mail = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
                if (t_mail != null)
                {
                    t_mail.RefreshAllMails(false);
                }
            }
            else
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6224, UILabel.UIColorType.NothingColor, 3.0f);
            }
        }
    }
}
