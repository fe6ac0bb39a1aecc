/*
 * Loads localized text tables from Resources text assets into a per-locale cache of integer code
 * to string, and formats lookups for UI and server messages. SetLocal picks the locale, and the
 * first lookup afterwards loads that locale's table through GetLoadedList and LoadText, keeping it
 * in m_localList for the rest of the run. Server messages are resolved by code, with parameters
 * that are themselves codes or raw text. VerifyLocalString and SelectDiff compare a locale against
 * zh_cn, to check translations and to export them.
 */
using UnityEngine;
using System.IO;

using System.Collections.Generic;
using proto;

public partial class LocalText
{
    /// <summary>
    /// NumGuard is not a locale; its value is the count of real locales and sizes m_localList, so
    /// new locales go before it.
    /// </summary>
    public enum Local
    {
        zh_cn,
        zh_hk,
        en_us,
        id,
        vi,
        NumGuard,
    }

    private static Local m_local = Local.zh_cn;
    /// <summary>
    /// One lazily filled table per locale, indexed by the enum value; an entry stays null until
    /// that locale is first read, and loaded tables are never cleared.
    /// </summary>
    private static Dictionary<int, string>[] m_localList = new Dictionary<int,string>[(int)Local.NumGuard];
    public static Local CurrLocale { get { return m_local; } }

    public static string GetString(int _code)
    {
        Dictionary<int, string> local = GetLoadedList();
        string str;
        if(local.TryGetValue(_code, out str))
        {
            return str;
        }
        // A missing code returns a visible marker such as "42 code has NO Localization!" instead
        // of throwing.
        return _code + " code has NO Localization!";
    }

    /// <summary>
    /// Both bounds are inclusive, and the result is empty when no code falls in range; entries
    /// follow the dictionary's enumeration order, which is not necessarily numeric order.
    /// </summary>
    public static List<string> GetStrings(int _startCode, int _endCode)
    {
        List<string> textList = new List<string>();
        Dictionary<int, string> local = GetLoadedList();
        foreach (int code in local.Keys)
        {
            if (code >= _startCode && code <= _endCode)
                textList.Add(local[code]);
        }
        return textList;
    }

    /// <summary>
    /// m_local is read on each call, so a SetLocal switch takes effect at the next lookup, and any
    /// table already loaded for that locale is reused.
    /// </summary>
    private static Dictionary<int, string> GetLoadedList()
    {
        Dictionary<int, string> local = m_localList[(int)m_local];
        if (null == local)
        {
            local = new Dictionary<int, string>();
            m_localList[(int)m_local] = local;
            LoadText(ref local, m_local.ToString());
        }
        return local;
    }

    /// <summary>
    /// Logs every problem, then throws if zh_cn and the target disagree. The first pass checks that
    /// each zh_cn key exists in the target with the same placeholders. The reverse pass runs only
    /// when the first found nothing, and catches target keys absent from zh_cn and placeholders the
    /// target adds.
    /// </summary>
    public static void VerifyLocalString(Local _local)
    {
        Dictionary<int, string> zh_cn = new Dictionary<int, string>();
        LoadText(ref zh_cn, Local.zh_cn.ToString());

        Dictionary<int, string> check = new Dictionary<int, string>();
        LoadText(ref check, _local.ToString());

        bool isErr = false;
        foreach (int key in zh_cn.Keys)
        {
            if (CheckLine(key, zh_cn, check, _local.ToString()))
            {
                isErr = true;
            }
        }
        if (!isErr)
        {
            foreach (int key in check.Keys)
            {
                if (CheckLine(key, check, zh_cn, _local.ToString()))
                {
                    isErr = true;
                }
            }
        }

        if (isErr)
            throw new System.Exception("Has local text error!");
    }

    /// <summary>
    /// Returns true when _key is missing from _check, or when a placeholder in _zh is missing from
    /// _check. Placeholders are scanned from {0} upward, and the scan stops at the first index _zh
    /// lacks. With "{0} hit {1}" against "{0} hit", index 1 is logged, while a lone "{1}" is never
    /// checked because {0} is absent.
    /// </summary>
    private static bool CheckLine(int _key, Dictionary<int, string> _zh, Dictionary<int, string> _check, string _local)
    {
        bool isErr = false;
        if (!_check.ContainsKey(_key))
        {
            Debug.LogError(_local + " Can't find key : " + _key);
            isErr = true;
        }
        else
        {
            string zhStr = _zh[_key];
            string checkStr = _check[_key];

            int twinCount = 0;
            while (true)
            {
                string twin = "{" + twinCount + "}";
                if (zhStr.Contains(twin))
                {
                    if (!checkStr.Contains(twin))
                    {
                        Debug.LogError(_local + " Error param key: " + _key + " index: " + twinCount);
                        isErr = true;
                    }
                }
                else
                    break;

                ++twinCount;
            }
        }
        return isErr;
    }

    /// <summary>
    /// Writes one line per zh_cn key to Resources/Localization/diff.txt, overwriting it, in the
    /// same key==value form LoadText reads. Newlines are escaped back to a backslash-n sequence,
    /// and ??? marks keys that en_us lacks.
    /// </summary>
    public static void SelectDiff()
    {
        Dictionary<int, string> zh_cn = new Dictionary<int, string>();
        LoadText(ref zh_cn, Local.zh_cn.ToString());

        Dictionary<int, string> en_us = new Dictionary<int, string>();
        LoadText(ref en_us, Local.en_us.ToString());

        try
        {
            using (FileStream fs = new FileStream(Application.dataPath + "/Resources/Localization/diff.txt", FileMode.Create, FileAccess.Write))
            using (StreamWriter sr = new StreamWriter(fs))
            {
                foreach (int key in zh_cn.Keys)
                {
                    string enStr;
                    if (en_us.TryGetValue(key, out enStr))
                    {
                        sr.WriteLine(key.ToString() + "==" + enStr.Replace("\n", "\\n"));
                    }
                    else
                    {
                        sr.WriteLine(key.ToString() + "==???");
                    }
                }
            }
        }
        catch (System.Exception _e)
        {
            // File errors are only logged as a warning, so a failed export raises no exception to
            // the caller.
            Debug.LogWarning("Open setting file failed, Exception:" + _e.Message);
        }
    }

    /// <summary>
    /// Fills {0}, {1} and so on in the looked-up text: with code 7 holding "Hi {0}" and the
    /// parameter "Bob", the result is "Hi Bob". A format error, such as too few parameters, is
    /// logged and returns a marker string.
    /// </summary>
    public static string GetString(int _code, params object[] _params)
    {
        try
        {
            return string.Format(GetString(_code), _params);
        }
        catch (System.Exception _e)
        {
            Debug.LogError(_e.Message + "\n" + _e.StackTrace);
            return "Error params with code : " + _code;
        }
    }

    /// <summary>
    /// For the text ids (eText, eTextID, eTextCommon, eLanguageID, ID, LocalTextType) and uint codes.
    /// </summary>
    public static string GetString<T>(T _code, params object[] _params) where T : struct, System.IConvertible
    {
        // Convert.ToInt32 throws OverflowException for a uint above int.MaxValue. With no
        // parameters the plain lookup is used, so braces in the text are returned as they are
        // rather than passed to string.Format.
        int code = System.Convert.ToInt32(_code);
        return _params.Length == 0 ? GetString(code) : GetString(code, _params);
    }

    public static string GetClearMovieText()
    {
        // Loads a separate asset named clear_ plus the current locale, outside the cached tables,
        // so it is read from Resources on each call.
        TextAsset check = Resources.Load<TextAsset>("Localization/clear_" + m_local);
        return check.text;
    }

    public static void SetLocal(Local _local)
    {
        m_local = _local;
        // Only the two Chinese locales set UIFont.ChineseOrEnglishWord to true.
        if (_local == Local.zh_cn || _local == Local.zh_hk)
            UIFont.ChineseOrEnglishWord = true;
        else
            UIFont.ChineseOrEnglishWord = false;
    }

    /// <summary>
    /// Only the counts are compared, not the order: "}{" passes while "{0" fails. LoadText runs
    /// this on the whole line, key included.
    /// </summary>
    private static bool TestBraces(string _str)
    {
        int p1 = 0, p2 = 0;
        for (int i = 0; i < _str.Length; ++i)
        {
            char c = _str[i];
            if (c == '{')
                ++p1;
            else if (c == '}')
                ++p2;
        }
        return p1 == p2;
    }

    private static void LoadText(ref Dictionary<int, string> _list, string _localFile)
    {
        TextAsset check = Resources.Load<TextAsset>("Localization/" + _localFile);
        // Empty lines are dropped by the split.
        string[] lines = check.text.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
        foreach (string line in lines)
        {
            // Lines starting with # are comments and are skipped.
            if (line[0] == '#')
                continue;

            // Everything before the first == is the key and everything after it is the value. Any
            // further == stays in the value, and a literal backslash-n becomes a newline.
            int pos = line.IndexOf("==");
            if (pos == -1)
                continue;

            string key = line.Substring(0, pos);
            string value = line.Substring(pos + 2).Replace("\\n", "\n");
            // pos is reused to hold the parsed integer key; a line whose key is not an integer is
            // logged and skipped.
            if (!int.TryParse(key, out pos))
            {
                Debug.LogError(line);
                continue;
            }
            if(!TestBraces(line))
            {
                Debug.LogError("Braces ERROR: " + line);
                continue;
            }

            // On a duplicate key the first value is kept and the later one is only logged.
            if (_list.ContainsKey(pos))
            {
                Debug.LogError(_localFile + " LocalText Duplication [" + pos + "]");
            }
            else
                _list.Add(pos, value);
        }
    }

    /// <summary>
    /// A positive TextCode is looked up in the current locale; zero or less uses the raw Text sent
    /// by the server.
    /// </summary>
    private static string LoadServerLocalTextParam(pdata.LocalTextParam _param)
    {
        if (_param.TextCode > 0)
            return GetString(_param.TextCode);
        return _param.Text;
    }

    public static string GetServerString(pdata.LocalText _localText)
    {
        // A message without a positive code is shown as its raw text, and its parameters are
        // ignored.
        if (_localText.Text.TextCode <= 0)
            return _localText.Text.Text;

        // Each parameter is resolved before formatting, so a parameter can itself be a localized
        // string.
        string[] paramList = new string[_localText.Param.Count];
        for (int i = 0; i < paramList.Length; ++i)
            paramList[i] = LoadServerLocalTextParam(_localText.Param[i]);

        string format = GetString(_localText.Text.TextCode);
        try
        {
            return string.Format(format, paramList);
        }
        catch (System.Exception _e)
        {
            Debug.LogError("LocalText.GetServerString Error: " + format + " Exception:" + _e.Message + "\n" + _e.StackTrace);
            // On a format error the unformatted text is returned with its braces intact.
            return format;
        }
    }
}
