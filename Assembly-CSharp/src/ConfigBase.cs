/*
 * Turns JSON text resources into cached, id-keyed tables of config objects, and parses compact
 * buff value strings. GetConfigList loads Config/<type name> on first use and builds one object
 * per array entry through LoadItem. LoadItem walks the public fields marked with ConfigAttribute
 * and converts each value with GetBaseDataField. The entry's PostprocessData then runs, and the
 * finished table goes into a static cache keyed by type name. GetConfig reads through that cache,
 * a CopyConfig load also rebuilds a static id-sorted list, and LoadBuffConfig fills the BuffConfig
 * table from a server message instead of a resource. BuffValue splits a value string with optional
 * '!', '$' and ';' markers into base, per-level and per-stage terms that GetValue combines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using MiniJSON;
using pdata;
using proto;
using UnityEngine;

/// <summary>
/// A number that scales with level and stage, parsed from a config string. It either replaces or
/// multiplies an original value, or, in clamp mode, bounds it.
/// </summary>
public class BuffValue
{
    /// <summary>
    /// Value at level 1, stage 0. When IsPercent is set it is a multiplier, so "20%" stores 0.2.
    /// </summary>
    public float Base;
    /// <summary>
    /// Added once for each level above 1.
    /// </summary>
    public float LevelStep;

    /// <summary>
    /// StageBase is added once per stage, and StageStep adds to the per-level step once per stage.
    /// Both stay zero unless a ';' part was parsed.
    /// </summary>
    public float StageBase;
    public float StageStep;

    /// <summary>
    /// Set only from a '%' on the Base entry. Percent marks on LevelStep or stage entries are
    /// parsed but do not change it.
    /// </summary>
    private bool m_percent;
    private bool m_clampValue;
    /// <summary>
    /// True for a '&lt;' clamp, which makes the computed value a lower bound. Any other second
    /// character makes it an upper bound.
    /// </summary>
    private bool m_clampLowOrHigh;

    public BuffValue(string _value)
    {
        Init(_value);
    }

    public BuffValue()
    {
    }

    /// <summary>
    /// Resets only the base and level step. Stage terms and the percent and clamp flags keep their
    /// values.
    /// </summary>
    public void Clear()
    {
        Base = 0;
        LevelStep = 0;
    }

    public void Init(string _value)
    {
        // Null or empty input leaves every field at its current value.
        if (!string.IsNullOrEmpty(_value))
        {
            try
            {
                // Clamp form: '!', then one clamp-type character, then an ordinary value string
                // that is parsed recursively.
                if (_value[0] == '!')
                {
                    char clampType = _value[1];
                    Init(_value.Substring(2));
                    // Must come after the recursive Init, whose non-clamp branch resets
                    // m_clampValue to false.
                    m_clampValue = true;
                    m_clampLowOrHigh = (clampType == '<') ? true : false;
                }
                else
                {
                    m_clampValue = false;
                    // '$' is checked before ';'. With both present, only the text before '$' is
                    // parsed and any stage part after it is ignored.
                    int stageIndex = _value.IndexOf('$');
                    int lvStageSeporateIndex = _value.IndexOf(';');
                    if (stageIndex != -1)
                    {
                        Init(_value.Substring(0, stageIndex));
                    }
                    else if (lvStageSeporateIndex != -1)
                    {
                        // The text before ';' supplies Base and LevelStep, and the rest supplies
                        // StageBase and StageStep.
                        Init(_value.Substring(0, lvStageSeporateIndex));
                        string[] stages = _value.Substring(lvStageSeporateIndex + 1).Split(BuffConfig.ValueSplit);
                        if (stages.Length >= 1)
                        {
                            ParseStr(ref StageBase, stages[0]);
                        }
                        if (stages.Length >= 2)
                        {
                            ParseStr(ref StageStep, stages[1]);
                        }
                    }
                    else
                    {
                        // Plain form: the first entry is Base, the second is LevelStep, and any
                        // further entries are ignored.
                        string[] levels = _value.Split(BuffConfig.ValueSplit);
                        if (levels.Length >= 1)
                        {
                            m_percent = ParseStr(ref Base, levels[0]);
                        }
                        if (levels.Length >= 2)
                        {
                            ParseStr(ref LevelStep, levels[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors are logged and swallowed. Fields set before the failure keep their
                // new values and the rest stay unchanged.
                Debug.LogError(ex.Message + "\n" + ex.StackTrace);
            }
        }
    }

    public bool IsPercent
    {
        get { return m_percent; }
    }

    public bool IsClampValue
    {
        get { return m_clampValue; }
    }

    public bool ClampLowOrHigh
    {
        get { return m_clampLowOrHigh; }
    }

    public float ClampValue(float _origValue, bool _origIsPercent = false)
    {
        // With level 1 and stage 0, CalcValue reduces to Base alone.
        return GetValue(_origValue, 1, 0, _origIsPercent);       // 取1级，为了硬性限制此buff的值           
    }

    /// <summary>
    /// Linear in level, with stage raising both the offset and the per-level step. E.g. Base 0.1,
    /// LevelStep 0.02, StageBase 0.05, StageStep 0.01 at level 3, stage 2 gives 0.1 + 0.1 + 2 ×
    /// 0.04 = 0.28.
    /// </summary>
    private float CalcValue(int _level, int _stage)
    {
        return Base + _stage * StageBase + (_level - 1) * (LevelStep + _stage * StageStep);
    }

    /// <summary>
    /// Without clamp, a percent value multiplies _origValue and a flat value replaces it outright.
    /// With clamp, the computed value is the bound, scaled by _origValue only when this value is a
    /// percent and the original is not. _origValue is then raised to the bound for '&lt;' and
    /// lowered to it otherwise.
    /// </summary>
    public float GetValue(float _origValue, int _level, int _stage = 0, bool _origIsPercent = false)
    {
        if (IsClampValue)
        {
            float clampValue = CalcValue(_level, _stage);
            float newValue;
            // When the original is itself a percent, the computed value is compared with it
            // directly.
            if (_origIsPercent)      // Clamp百分比有点复杂               
            {
                newValue = clampValue;
            }
            else             //本身是算出来的一个真实数值
            {
                newValue = IsPercent ? _origValue * clampValue : clampValue;
            }

            // E.g. "!>50" gives Base 50 as an upper bound: 80 becomes 50, while 30 is returned
            // unchanged.
            if (ClampLowOrHigh)
            {
                if (_origValue < newValue)
                {
                    _origValue = newValue;
                }
            }
            else
            {
                if (_origValue > newValue)
                {
                    _origValue = newValue;
                }
            }
            return _origValue;
        }
        else
        {
            float specialValue = CalcValue(_level, _stage);
            if (m_percent)
            {
                return _origValue * specialValue;
            }
            else
            {
                return specialValue;
            }
        }
    }

    /// <summary>
    /// Passing 1.0 as the original returns the raw multiplier for percent values and the flat value
    /// otherwise.
    /// </summary>
    public float GetValue(int _level, int _stage = 0)
    {
        return GetValue(1.0f, _level, _stage);
    }

    /// <summary>
    /// Formats the magnitude for display, and the sign is dropped in both branches. Levels below 1
    /// are treated as 1, and the result is scaled by _base.
    /// </summary>
    public string GetAbsString(int _level, float _base = 1, int _stage = 0)
    {
        if (_level < 1)
        {
            _level = 1;
        }
        float val = CalcValue(_level, _stage);
        val *= _base;

        if (IsPercent)
        {
            // E.g. 0.125 gives "12.5%".
            return (Mathf.Abs(val) * 100).ToString("F1") + "%";
        }
        else
        {
            val = Mathf.Abs(val);
            // A nonzero level step also sets the precision, so a value that changes in small steps
            // keeps enough decimals to show the change.
            float step = Mathf.Abs(LevelStep) * _base;

            if (val < 0.1f || (!Utils.FloatEquals(0, step) && step < 0.1f))
            {
                return val.ToString("F2");
            }
            else if (val < 1 || (!Utils.FloatEquals(0f, step) && step < 1))
            {
                return val.ToString("F1");
            }
            else
            {
                // E.g. 12.05 prints "12" but 12.5 prints "12.5". A zero step never forces extra
                // decimals.
                return (val - Mathf.Floor(val) <= 0.1f) ? val.ToString("F0") : val.ToString("F1");
            }
        }
    }


    /// <summary>
    /// A trailing '%' divides by 100 and returns true. An empty string throws, and float.Parse
    /// uses the invariant culture's dot decimal separator.
    /// </summary>
    private static bool ParseStr(ref float _value, string _str)
    {
        if (_str[_str.Length - 1] == '%')
        {
            // E.g. "15%" gives 0.15 and returns true.
            _value = float.Parse(_str.Remove(_str.Length -1 ), System.Globalization.CultureInfo.InvariantCulture) / 100.0f;
            return true;
        }
        else
        {
            _value = float.Parse(_str, System.Globalization.CultureInfo.InvariantCulture);
            return false;
        }
    }
}

/// <summary>
/// Marks a field for LoadItem and carries the default used when the JSON key is absent or its value
/// is unusable. Each constructor sets one typed default and leaves the others at their initial
/// values, so GetBaseDataField reads the one matching the field type.
/// </summary>
public class ConfigAttribute : Attribute
{
    public ConfigAttribute()
    {
    }

    public ConfigAttribute(object _objectDefault)
    {
        ObjectDefaultValue = _objectDefault;
    }

    public ConfigAttribute(int _intDefault)
    {
        IntDefaultValue = _intDefault;
    }

    public ConfigAttribute(string _strDefault)
    {
        StringDefaultValue = _strDefault;
    }

    public ConfigAttribute(float _floatDefault)
    {
        FloatDefaultValue = _floatDefault;
    }

    public ConfigAttribute(bool _boolDefault)
    {
        BoolDefaultValue = _boolDefault;
    }

    public int IntDefaultValue = 0;
    public string StringDefaultValue = string.Empty;
    public float FloatDefaultValue = 0.0f;
    public bool BoolDefaultValue = false;
    public object ObjectDefaultValue = null;
}

public abstract class ConfigBase
{
    /// <summary>
    /// Uses the string constructor, so IntDefaultValue stays 0 and an entry without "_id" gets id
    /// 0.
    /// </summary>
    [ConfigAttribute("")]
    public int _id;

    protected ConfigBase()
    {
    }

    /// <summary>
    /// CopyConfig entries sorted by id, rebuilt whenever the CopyConfig table is loaded.
    /// </summary>
    public static List<CopyConfig> sm_copyConfigList = new List<CopyConfig>();
    /// <summary>
    /// Maps a type name to its id-keyed table. A table is added only after it has loaded
    /// completely.
    /// </summary>
    private static Dictionary<string, Dictionary<int, ConfigBase>> m_configDataList = new Dictionary<string, Dictionary<int, ConfigBase>>();

    /// <summary>
    /// Runs once per entry, after all its fields are loaded and before it is stored in the table.
    /// </summary>
    protected virtual void PostprocessData()
    {
    }

    /// <summary>
    /// Splits on commas, and entries that fail to parse become 0, e.g. "1,x,3" gives [1, 0, 3].
    /// Null or empty input returns null, not an empty array.
    /// </summary>
    public static int[] ParseIntegers(string _str)
    {
        if (!string.IsNullOrEmpty(_str))
        {
            string[] digitStrArray = _str.Split(new char[] {','});
            int[] digitArrary = new int[digitStrArray.Length];
            for (int i = 0; i < digitStrArray.Length; i++)
            {
                int.TryParse(digitStrArray[i], out digitArrary[i]);
            }
            return digitArrary;
        }
        return null;
    }

    /// <summary>
    /// Converts a raw JSON value to _type, or supplies the attribute's default when the value is
    /// null. A null result tells LoadItem either that the type needs list or nested-object
    /// handling, or that the value could not be used.
    /// </summary>
    public static object GetBaseDataField(Type _type, object _sd, ConfigAttribute _configAttr = null)
    {
        if (_type == typeof(int))
        {
            // Strings are not parsed, so an int field given a string gets the default.
            if (_sd != null && !(_sd is string))
            {
                if (_sd is int)
                {
                    return (int) _sd;
                }
                if (_sd is float)
                {
                    // Floors, so 2.7 becomes 2 and -2.7 becomes -3.
                    return Mathf.FloorToInt((float) _sd);
                }
            }
            else
            {
                return null == _configAttr ? 0 : _configAttr.IntDefaultValue;
            }
        }
        else if (_type == typeof(float))
        {
            if (_sd != null)
            {
                if (_sd is float)
                {
                    return (float) _sd;
                }
                if (_sd is int)
                {
                    return (float) (int) _sd;
                }
            }
            else
            {
                return null == _configAttr ? 0.0f : _configAttr.FloatDefaultValue;
            }
        }
        else if (_type == typeof(string))
        {
            if (_sd != null)
            {
                return _sd.ToString();
            }
            else
            {
                return null == _configAttr ? string.Empty : _configAttr.StringDefaultValue;
            }
        }
        else if (_type == typeof(bool))
        {
            if (_sd != null)
            {
                if (_sd is bool)
                {
                    return (bool) _sd;
                }
                if (_sd is int)
                {
                    return ((int) _sd) == 0 ? false : true;
                }
                if (_sd is string)
                {
                    // Any text other than a case-insensitive "true" gives false.
                    return ((string) _sd).Equals("true", StringComparison.OrdinalIgnoreCase);
                }
            }
            else
            {
                return null == _configAttr ? false : _configAttr.BoolDefaultValue;
            }
        }
        else
        {
            // Only an int naming a defined member is converted. Anything else falls through to
            // ObjectDefaultValue.
            if (_type.IsEnum && (null != _sd && _sd is int))
            {
                int enumValue = (int)_sd;
                if (Enum.IsDefined(_type, enumValue))
                {
                    return Enum.ToObject(_type, enumValue);
                }
            }
        }
        // Reached by values the branches above do not accept, and by list and other class types,
        // for which the attribute's ObjectDefaultValue is usually null.
        return null == _configAttr ? null : _configAttr.ObjectDefaultValue;
    }

    /// <summary>
    /// Fills the public ConfigAttribute fields of _obj from one JSON object, recursing into nested
    /// objects and list elements. Fields without the attribute are left untouched.
    /// </summary>
    private static void LoadItem(object _obj, Dictionary<string, object> json)
    {
        FieldInfo[] fields = _obj.GetType().GetFields();
        foreach (FieldInfo fieldInfo in fields)
        {
            object[] attrs = fieldInfo.GetCustomAttributes(typeof (ConfigAttribute), true);
            if (attrs != null && attrs.Length > 0 && attrs[0] is ConfigAttribute)
            {
                ConfigAttribute configAttr = (ConfigAttribute) attrs[0];
                if (!json.ContainsKey(fieldInfo.Name))
                {
                    // A missing list key leaves the field's initializer list in place, so list
                    // fields are expected to be initialized where they are declared.
                    if (!fieldInfo.FieldType.IsGenericType ||
                        fieldInfo.FieldType.GetGenericTypeDefinition() != typeof (List<>))
                    {
                        // field does not exist, default value
                        fieldInfo.SetValue(_obj, GetBaseDataField(fieldInfo.FieldType, null, configAttr));
                    }

                    continue;
                }
                object obj = json[fieldInfo.Name];
                // A non-null ObjectDefaultValue on a list or class field would be assigned here
                // and never reach the branches below.
                object baseDataField = GetBaseDataField(fieldInfo.FieldType, obj, configAttr);
                if (null != baseDataField)
                {
                    fieldInfo.SetValue(_obj, baseDataField);
                }
                else if (fieldInfo.FieldType.IsGenericType &&
                         fieldInfo.FieldType.GetGenericTypeDefinition() == typeof (List<>))
                {
                    if (obj is IList)
                    {
                        // Elements are appended to the list already held in the field, through its
                        // Add method found by reflection, so that list must be non-null.
                        List<object> arr = (List<object>) obj;
                        Type listElemType = fieldInfo.FieldType.GetGenericArguments()[0];
                        object objList = fieldInfo.GetValue(_obj);
                        MethodInfo addMethod = objList.GetType().GetMethod("Add");
                        for (int i = 0; i < arr.Count; i++)
                        {
                            object o = arr[i];
                            // Null elements are skipped, so the list can end up shorter than the
                            // JSON array.
                            if (o != null)
                            {
                                // Class elements other than string are built with a parameterless
                                // constructor and loaded from their own JSON object.
                                if (listElemType.IsClass && listElemType != typeof(string))
                                {
                                    object objListElem = Activator.CreateInstance(listElemType);
                                    LoadItem(objListElem, (Dictionary<string, object>) o);
                                    addMethod.Invoke(objList, new object[1] {objListElem});
                                }
                                else
                                {
                                    // Scalar elements take their defaults from the list field's
                                    // attribute.
                                    baseDataField = GetBaseDataField(listElemType, o, configAttr);
                                    addMethod.Invoke(objList, new object[1] {baseDataField});
                                }
                            }
                        }
                    }
                }
                else if (fieldInfo.FieldType.IsClass)
                {
                    object value;
                    // A raw dictionary field keeps the JSON object as it is, without conversion.
                    if (fieldInfo.FieldType.Equals(typeof (Dictionary<string, object>)))
                    {
                        value = obj;
                    }
                    else
                    {
                        // Any other class field gets a fresh instance, which replaces the declared
                        // initializer.
                        value = Activator.CreateInstance(fieldInfo.FieldType);
                        LoadItem(value, (Dictionary<string, object>) obj);
                    }
                    fieldInfo.SetValue(_obj, value);
                }
            }
        }
    }

    /// <summary>
    /// Negative ids and ids missing from the table return null, and so does a failed table load.
    /// </summary>
    public static T GetConfig<T>(int _id) where T : ConfigBase
    {
        if (_id < 0)
        {
            return null;
        }

        Dictionary<int, ConfigBase> configList = GetConfigList<T>();
        if (configList != null && configList.ContainsKey(_id))
        {
            return (T) configList[_id];
        }
        return null;
    }

    /// <summary>
    /// Loads the Resources asset "Config/&lt;type name&gt;" on first request. Its text must be a
    /// JSON array of objects, one per entry.
    /// </summary>
    public static Dictionary<int, ConfigBase> GetConfigList<T>() where T : ConfigBase
    {
        Type type = typeof (T);
        Dictionary<int, ConfigBase> dictConfig;
        if (!m_configDataList.ContainsKey(type.Name))
        {
            dictConfig = new Dictionary<int, ConfigBase>();
            string configPath = "Config/" + type.Name;

            try
            {
                TextAsset textAsset = (TextAsset) Resources.Load(configPath);
                if (string.IsNullOrEmpty(textAsset.text))
                {
                    throw new Exception("Config File [" + configPath + "] is empty or not exist!");
                }

                List<object> arr = Json.Deserialize(textAsset.text) as List<object>;
                for (int i = 0; i < arr.Count; i++)
                {
                    Dictionary<string, object> json = (Dictionary<string, object>) arr[i];
                    ConfigBase item = (ConfigBase) Activator.CreateInstance(type);
                    LoadItem(item, json);
                    item.PostprocessData();
                    // On a duplicate id the first entry is kept, and the later one is logged and
                    // dropped.
                    if (!dictConfig.ContainsKey(item._id))
                    {
                        dictConfig.Add(item._id, item);
                    }
                    else
                    {
                        Debug.LogError(type.Name + " has same id:" + item._id);
                    }
                }
                // Must come before LoadSortedCopyConfigList, which reads this table from the
                // cache.
                m_configDataList.Add(type.Name, dictConfig);

                if ( type.Equals(typeof(CopyConfig)) )
                {
                    LoadSortedCopyConfigList();
                }
            }
            catch (Exception ex)
            {
                // Nothing is cached on failure, so the next call tries the load again.
                Debug.LogError("Load Config '" + configPath + "' error :" + ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }
        else
        {
            dictConfig = m_configDataList[type.Name];
        }
        return dictConfig;
    }

    private static void LoadSortedCopyConfigList()
    {
        sm_copyConfigList.Clear();
        Type type = typeof (CopyConfig);
        Dictionary<int, ConfigBase> copyDict = m_configDataList[type.Name];
        foreach (ConfigBase copyBase in copyDict.Values)
        {
            CopyConfig copy = (CopyConfig)copyBase;
            sm_copyConfigList.Add(copy);
        }

        // Sorts ascending by id.
        sm_copyConfigList.Sort( (CopyConfig a, CopyConfig b) => { return a._id - b._id; } );
    }

    /// <summary>
    /// An empty list triggers a CopyConfig table load, which fills it. If the table is already
    /// cached, the list is returned as it is.
    /// </summary>
    public static List<CopyConfig> GetSortedCopyConfigList()
    {
        if (sm_copyConfigList.Count == 0)
        {
            GetConfigList<CopyConfig>();
        }

        return sm_copyConfigList;
    }

    /// <summary>
    /// Replaces the BuffConfig table with entries from the enter-game message, keyed by LoginID.
    /// Afterwards GetConfigList&lt;BuffConfig&gt; serves this table instead of loading a resource.
    /// Dictionary.Add throws on a repeated LoginID.
    /// </summary>
    public static void LoadBuffConfig(GS2C_EnterGame _enterGame)
    {
        string buffName = typeof(BuffConfig).Name;
        if (m_configDataList.ContainsKey(buffName))
        {
            m_configDataList.Remove(buffName);
        }

        Dictionary<int, ConfigBase> buffs = new Dictionary<int, ConfigBase>();
        foreach (BuffConfigAttr buffConfig in _enterGame.Buff)
        {
            buffs.Add(buffConfig.LoginID, new BuffConfig(buffConfig));
        }
        m_configDataList.Add(buffName, buffs);
    }
}
