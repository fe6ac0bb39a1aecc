using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Shared helpers: text, price and time formatting, comparisons, hierarchy, pointer and camera shake.
/// </summary>
public static class Utils
{
    private const float FloatEpsilon = 0.0001f;
    // Item ids whose names and colours ItemConfig fixes, in GetPriceText's argument order: gold,
    // honor, arena coin, feat, union contribution, duel coin.
    private static readonly int[] PriceItemIds = { 1000, 1001, 1002, 1004, 1005, 1007 };
    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private static float sm_shakeStrength;
    private static float sm_shakeTime;
    private static float sm_shakeTimer;

    #region Text
    public static string GetVipColorName(this int _vip, string _name)
    {
        return UILabel.GetVipColorTagStr(_vip) + _name + "[-]";
    }

    /// <summary>
    /// 1234567 gives "1,234,567".
    /// </summary>
    public static string GetCommaString(int _num)
    {
        return _num.ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Seconds from 1970 (UTC) in a DateTime format, so a small value reads as a duration: 3725 with
    /// "HH:mm:ss" gives "01:02:05". _totalHours writes all the hours in "HH", so 90000 gives "25:00:00".
    /// </summary>
    public static string TimeStampFormat(long _timeStamp, string _format = "HH:mm:ss", bool _totalHours = false)
    {
        if (_totalHours)
            _format = _format.Replace("HH", "'" + (_timeStamp / 3600).ToString("00") + "'");
        return Epoch.AddSeconds(_timeStamp).ToString(_format, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Cuts the text until it fits one line of the label's lineWidth, ending it with _ellipsis.
    /// </summary>
    public static string TrimText(string _text, UILabel _label, string _ellipsis)
    {
        int t_width = _label.lineWidth;
        _label.lineWidth = 0;
        _label.text = _text;
        for (int n = _text.Length - 1; t_width > 0 && n >= 0 && _label.pixelSize.x > t_width; --n)
            _label.text = _text.Substring(0, n) + _ellipsis;
        _label.lineWidth = t_width;
        return _label.text;
    }

    /// <summary>
    /// Joins the values with the separator: {1,2,3} and ',' give "1,2,3".
    /// </summary>
    public static string GetSplitString<T>(T[] _values, char _split)
    {
        return string.Join<T>(_split.ToString(), _values);
    }
    #endregion

    #region Price
    /// <summary>
    /// Each non-zero currency as "1,200 name" with the name in its colour, joined by spaces; all zero
    /// gives an empty text.
    /// </summary>
    public static string GetPriceText(int _gold, int _honor, int _arenaCoin = 0, int _feat = 0, int _unionContri = 0, int _duelCoin = 0)
    {
        int[] t_values = { _gold, _honor, _arenaCoin, _feat, _unionContri, _duelCoin };
        StringBuilder t_text = new StringBuilder();
        for (int i = 0; i < t_values.Length; ++i)
        {
            if (t_values[i] == 0)
                continue;
            if (t_text.Length > 0)
                t_text.Append(" ");
            t_text.Append(GetCommaString(t_values[i])).Append(" ")
                .Append(ConfigBase.GetConfig<ItemConfig>(PriceItemIds[i]).GetItemNameWithColor(1));
        }
        return t_text.ToString();
    }

    /// <summary>
    /// Reads "gold,honor" (or "gold") into the two counts and returns their price text.
    /// </summary>
    public static string ParsePriceText(string _price, ref int _gold, ref int _honor)
    {
        int[] t_prices = ConfigBase.ParseIntegers(_price);
        _gold = t_prices != null ? t_prices[0] : 0;
        _honor = t_prices != null && t_prices.Length > 1 ? t_prices[1] : 0;
        return GetPriceText(_gold, _honor);
    }
    #endregion

    #region Time and maths
    public static int CurrTimeStamp()
    {
        return (int)(DateTime.UtcNow - Epoch).TotalSeconds;
    }

    public static bool FloatEquals(float _a, float _b)
    {
        return Mathf.Abs(_a - _b) < FloatEpsilon;
    }

    public static bool VectorEquals(Vector3 _a, Vector3 _b)
    {
        return FloatEquals(_a.x, _b.x) && FloatEquals(_a.y, _b.y) && FloatEquals(_a.z, _b.z);
    }
    #endregion

    #region Hierarchy
    public static void DestroyAllChildren(this Transform _trans)
    {
        for (int i = _trans.childCount - 1; i >= 0; --i)
            UnityEngine.Object.Destroy(_trans.GetChild(i).gameObject);
    }

    /// <summary>
    /// Depth-first search of the descendants; null when none has the name.
    /// </summary>
    public static Transform FindChildByName(Transform _trans, string _name)
    {
        return FindDescendant(_trans, _name) ?? _trans.Find(_name);
    }

    static Transform FindDescendant(Transform _trans, string _name)
    {
        for (int i = 0; i < _trans.childCount; ++i)
        {
            Transform t_child = _trans.GetChild(i);
            if (t_child.name == _name)
                return t_child;
            t_child = FindDescendant(t_child, _name);
            if (t_child != null)
                return t_child;
        }
        return null;
    }

    public static Camera FindParentCamera(Transform _trans)
    {
        return GetComponentInParent<Camera>(_trans);
    }

    /// <summary>
    /// The component on the transform itself or its nearest ancestor that has one.
    /// </summary>
    public static T GetComponentInParent<T>(Transform _trans) where T : Component
    {
        return _trans.GetComponentInParent<T>();
    }

    public static void SetLayerRecursively(GameObject _obj, int _layer)
    {
        _obj.layer = _layer;
        for (int i = 0; i < _obj.transform.childCount; ++i)
            SetLayerRecursively(_obj.transform.GetChild(i).gameObject, _layer);
    }

    public static void SetParticlesScale(Transform _trans, float _scale)
    {
        _trans.localScale = new Vector3(_scale, _scale, _scale);
    }
    #endregion

    #region Pointer (mouse, or the first touch)
    public static Vector3 GetButtonPosition()
    {
        return Input.mousePosition;
    }

    public static bool GetButtonPressed()
    {
        return Input.GetMouseButton(0);
    }

    /// <summary>
    /// True in the frame the button goes down (_downOrUp) or up.
    /// </summary>
    public static bool GetButtonState(bool _downOrUp)
    {
        return _downOrUp ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0);
    }
    #endregion

    #region Effects and files
    /// <summary>
    /// Shakes the main camera by up to _strength tenths of a unit, fading out over _time seconds. A
    /// running shake is replaced only when _force is set.
    /// </summary>
    public static void ShakeScreen(float _strength, float _time, bool _force = false)
    {
        bool t_running = sm_shakeTimer > 0;
        if ((t_running && !_force) || Camera.main == null)
            return;
        sm_shakeStrength = _strength * 0.1f;
        sm_shakeTime = sm_shakeTimer = _time;
        if (!t_running)
            Singleton<Globals>.Instance.MStart.StartCoroutine(ShakeCamera(Camera.main.transform));
    }

    private static IEnumerator ShakeCamera(Transform _camera)
    {
        // Each frame takes back the former offset, so camera moves made meanwhile are kept.
        Vector3 t_offset = Vector3.zero;
        while (sm_shakeTimer > 0 && _camera != null)
        {
            float t_range = sm_shakeStrength * sm_shakeTimer / sm_shakeTime;
            Vector3 t_next = _camera.right * UnityEngine.Random.Range(-t_range, t_range) + _camera.up * UnityEngine.Random.Range(-t_range, t_range);
            _camera.position += t_next - t_offset;
            t_offset = t_next;
            sm_shakeTimer -= Time.deltaTime;
            yield return null;
        }
        sm_shakeTimer = 0;
        if (_camera != null)
            _camera.position -= t_offset;
    }

    public static byte[] ReadFileToBytes(string _fileName)
    {
        return File.ReadAllBytes(_fileName);
    }
    #endregion
}
