/*
 * Static holder for game-wide constants and player settings, with helpers for the answer page URL,
 * login expiry and per-copy notes. ReadSettingFile and WriteSettingFile store the settings one
 * value per line in a versioned text file under the persistent data path. The reader applies a
 * field only when the stored version includes it, so the read order must match the write order
 * exactly. SetUnionCopyNote rewrites the whole file on every change.
 */
using System.Collections.Generic;
using System.IO;
using proto;
using UnityEngine;

public class GameConst {
    //正式版本登录服务器IP地址和端口
    public const string LoginServerIP = "login.example";
    public const int LoginServerPort = 9015;

    public const string GameVersion = "0.15.8";

    public static readonly string ApkBaseName = "AncientContinent";

    /// <summary>
    /// Platform identifier strings; nothing here chooses between them.
    /// </summary>
    public static readonly string PlatformGeneral = "general";
    public static readonly string PlatformStandAlone = "stand";
    public static readonly string PlatformWild = "wild";
    public static readonly string PlatformGooglePlay = "google";
    public static readonly string PlatformBlackBerry = "blackberry";
    public static readonly string PlatformAppStore = "appstore";

    private const string MAnswerWebURL = "http://answer.example";

    /// <summary>
    /// Uses the current player's Pid when player data exists; otherwise it returns the bare base
    /// URL.
    /// </summary>
    public static string AnswerWebURL
    {
        get
        {
            // generate URL by PID
            pdata.PlayerEntry pe = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            if(pe != null) {
                return GetAnswerWebURL(pe.Pid);
            }
            else {
                // use pe null
                return GetAnswerWebURL(null);
            }
    
        }
    }

    /// <summary>
    /// A null or empty pid returns the base URL; any other value is appended after "?pid=" without
    /// escaping.
    /// </summary>
    public static string GetAnswerWebURL(string _pid)
    {
        if(string.IsNullOrEmpty(_pid))
        {
            return MAnswerWebURL;
        }
        else
        {
            return (MAnswerWebURL + "?pid=" + _pid);
        }
    }

    /// <summary>
    /// 物品最多可嵌入孔数
    /// </summary>
    public const int ItemMaxEmbedCount = 2;
    
	/// <summary>
	/// 装备最大可强化等级
	/// </summary>
	public const int ItemMaxStage = 5;

    /// <summary>
    /// key表「物品强化所需的晴英数量」
    /// </summary>
    public static List<int[]> ItemStageNeedQingYing = new List<int[]>();

    /// <summary>
    /// 晴英逻辑id
    /// </summary>
    public const int ItemQingYingLogicID = 1821;

    /// <summary>
    /// 商人防刷结束等待时间key：feat110
    /// </summary>
    public const int FeatMerchantLogicID = 110;

    public const int MaxHeroesToFight = 4;

    public const int GrabArenaFightTime = 120;
	/// <summary>
	/// 最大的魔神之塔难度
	/// </summary>
	public const int MaxMagicModeLevelNum = 9;

    /// <summary>
    /// These defaults stand when the settings file is missing or is read only partly.
    /// </summary>
    public static bool EnableMusic = true;

    public static bool EnableVibrate = true;

    public static bool EveryplayFaceCamEnable = false;

    #region Union Copies Note

    /// <summary>
    /// Indexed by copyId % 100; CheckUnionCopyNote pads the list to nine entries.
    /// </summary>
    private static List<string> UnionCopiesNote = new List<string>();

    public static bool IsLowPerformenceDev
    {
        // systemMemorySize is in megabytes, so a device counts as low-performance with fewer than
        // two cores or under 500 MB.
        get { return SystemInfo.processorCount < 2 || SystemInfo.systemMemorySize < 500; }
    }
    #endregion

    public static int SelectedLocalCode = -1;


    public static string LoginUsername = string.Empty;
    
    public static string LoginPwd = string.Empty;

    /// <summary>
    /// Compared against Utils.CurrTimeStamp in IsLoginSuccTimeInvalid.
    /// </summary>
    public static int LoginSuccTime = 0;

    public static bool LoginRemember = true;

    public static int SelectedWorldChannelTabIdx = -1;

    //一周时间
    public static bool IsLoginSuccTimeInvalid()
    {
        // True when more than 604800 (7*24*3600) timestamp units have passed since LoginSuccTime.
        return ((Utils.CurrTimeStamp() - LoginSuccTime) > 7 * 24 * 3600);
    }

    private static void CheckUnionCopyNote()
    {
        // A list shorter than nine is replaced by nine empty notes, discarding what it held; a
        // longer list is kept.
        if (UnionCopiesNote.Count < 9)
        {
            UnionCopiesNote.Clear();
            for (int i = 0; i < 9; ++i)
            {
                UnionCopiesNote.Add(string.Empty);
            }
        }
    }

    public static string GetUnionCopyNote(int _copyId)
    {
        // For example, copy id 3105 uses slot 5; only slots below the list size return a note.
        int _index = _copyId%100;
        if (_index < UnionCopiesNote.Count)
        {
            return UnionCopiesNote[_index];
        }

        return string.Empty;
    }

    public static void SetUnionCopyNote(int _copyId, string _note)
    {
        // Guarantees nine slots before storing; slots 9 to 99 are ignored unless the file loaded
        // more notes.
        CheckUnionCopyNote();
        int _index = _copyId % 100;
        if (_index < UnionCopiesNote.Count)
        {
            UnionCopiesNote[_index] = _note;
            WriteSettingFile();
        }
    }

    private static readonly string SettingFilename = "/settings.txt";
    /// <summary>
    /// Files of older versions still load; fields they lack keep their current values.
    /// </summary>
    private static readonly int SettingFileVersion = 6;

    public static void ReadSettingFile()
    {
        try
        {
            // Notes are cleared before the file opens, so a missing file leaves them empty.
            UnionCopiesNote.Clear();
            using (FileStream _fs = new FileStream(Application.persistentDataPath + SettingFilename, FileMode.Open,
                                                   FileAccess.Read))
            {
                using (StreamReader _sr = new StreamReader(_fs))
                {
                    // The version, music and vibrate lines are present in every version.
                    int _readVersion = int.Parse(_sr.ReadLine());
                    EnableMusic = bool.Parse(_sr.ReadLine());
                    EnableVibrate = bool.Parse(_sr.ReadLine());
                    
                    if (_readVersion >= 2)
                    {
                        SelectedLocalCode = int.Parse(_sr.ReadLine());
                    }

                    if (_readVersion >= 3)
                    {
                        EveryplayFaceCamEnable = bool.Parse(_sr.ReadLine());
                    }

                    if (_readVersion >= 4)
                    {
                        // A count line followed by that many note lines; afterwards the list is
                        // padded to nine.
                        int _versioncount = int.Parse(_sr.ReadLine());
                        for (int i = 0; i < _versioncount; ++i)
                        {
                            UnionCopiesNote.Add(_sr.ReadLine());
                        }
                        CheckUnionCopyNote();
                    }
                    if (_readVersion >= 5)
                    {
                        LoginUsername = _sr.ReadLine();
                        LoginPwd = _sr.ReadLine();
                        LoginSuccTime = int.Parse(_sr.ReadLine());
                        LoginRemember = bool.Parse(_sr.ReadLine());
                    }
                    if(_readVersion >= 6)
                    {
                    	SelectedWorldChannelTabIdx = int.Parse(_sr.ReadLine());
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            // Fields parsed before a failing line keep their new values, and the rest stay
            // unchanged.
            Debug.LogWarning("Open setting file failed, Exception:" + e.Message);
        }
    }

    public static void WriteSettingFile()
    {
        try
        {
            // FileMode.Create truncates the file, which is rewritten in full at the current
            // version in the order ReadSettingFile expects.
            using (FileStream _fs = new FileStream(Application.persistentDataPath + SettingFilename, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter _sw = new StreamWriter(_fs))
                {
                    _sw.WriteLine(SettingFileVersion);
                    _sw.WriteLine(EnableMusic);
                    _sw.WriteLine(EnableVibrate);
                    _sw.WriteLine(SelectedLocalCode);
                    _sw.WriteLine(EveryplayFaceCamEnable);
                    _sw.WriteLine(UnionCopiesNote.Count);
                    foreach (string _note in UnionCopiesNote)
                    {
                        _sw.WriteLine(_note);
                    }
                    _sw.WriteLine(LoginUsername);
                    _sw.WriteLine(LoginPwd);
                    _sw.WriteLine(LoginSuccTime);
                    _sw.WriteLine(LoginRemember);
					_sw.WriteLine(SelectedWorldChannelTabIdx);
                }
            }
        }
        catch (System.Exception e)
        {
            // Write failures are only logged; the in-memory settings stay as they are.
            Debug.LogError("Write setting file failed, Exception:" + e.Message);
        }
    }
}
