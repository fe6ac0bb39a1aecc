// Stands in for NGUI 2.x (Tasharen Entertainment) as the project changed it: widgets, label, sprite, atlas, font, panel, root.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { Left, Center }

    public Color color { get; set; } = Color.white;
    public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
    public int depth { get; set; }
    public Pivot pivot { get; set; } = Pivot.Center;
    public Transform cachedTransform { get { return transform; } }
}

public class UILabel : UIWidget
{
    // The project's palette: one colour per type.
    public enum UIColorType
    {
        NothingColor, NewColor1H, NewColor3H, NewColor4H, NewColor5H, NewColor6H, NewColor8H, NewColor9H,
        NewColor10H, NewColor11H, NewColorWhite, SuccessColor, NotSuccessColor, Cyan, Gray, ModuleTitle, ColdDown,
    }

    static readonly uint[] sColors =
    {
        0xFFFFFF, 0xFFD200, 0x5AFF3C, 0x3CB4FF, 0xD25AFF, 0xFF8C1E, 0xFFE6A0, 0xFF5050,
        0xE6E6E6, 0xFFFF50, 0xFFFFFF, 0x00FF00, 0xFF0000, 0x00FFFF, 0x808080, 0xFFD77F, 0xFF5A5A,
    };

    string mText = "";
    UIColorType mColorType;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int lineWidth { get; set; }

    // NothingColor keeps the label's own colour.
    public UIColorType ColorType
    {
        get { return mColorType; }
        set { mColorType = value; if (value != UIColorType.NothingColor) color = ParseColorType(value); }
    }

    // Printed size in pixels: the label's scale is its font size, glyphs are half an em wide (a CJK one a whole em),
    // and lines wrap at lineWidth.
    public Vector2 pixelSize
    {
        get
        {
            Vector3 s = cachedTransform.localScale;
            Vector2 em = UIFont.Measure(Regex.Replace(mText, @"\[([0-9a-fA-F]{6}|-)\]", ""), lineWidth > 0 ? lineWidth / s.x : float.MaxValue);
            return new Vector2(em.x * s.x, em.y * s.y);
        }
    }

    public static Color ParseColorType(UIColorType type)
    {
        uint c = sColors[(int)type];
        return new Color((c >> 16) / 255f, ((c >> 8) & 0xFF) / 255f, (c & 0xFF) / 255f);
    }

    // NGUI's colour tag, e.g. "[FFD200]"; "[-]" closes it.
    public static string ParseColorTypeTagString(UIColorType type) { return "[" + sColors[(int)type].ToString("X6") + "]"; }

    static UIColorType VipColorType(int vip)
    {
        return vip <= 0 ? UIColorType.NewColorWhite : vip <= 3 ? UIColorType.NewColor3H : vip <= 6 ? UIColorType.NewColor4H
            : vip <= 9 ? UIColorType.NewColor5H : UIColorType.NewColor1H;
    }

    public static Color GetVipColor(int vip) { return ParseColorType(VipColorType(vip)); }
    public static string GetVipColorTagStr(int vip) { return ParseColorTypeTagString(VipColorType(vip)); }
}

public class UISprite : UIWidget
{
    static UIAtlas sBlank;
    UIAtlas mAtlas;

    public string spriteName { get; set; } = "";
    public float fillAmount { get; set; } = 1f;

    // Without an atlas from a prefab, one shared blank atlas answers.
    public UIAtlas atlas
    {
        get
        {
            if (mAtlas != null) return mAtlas;
            if (sBlank == null)
            {
                GameObject go = new GameObject("BlankAtlas");
                DontDestroyOnLoad(go);
                sBlank = go.AddComponent<UIAtlas>();
            }
            return sBlank;
        }
        set { mAtlas = value; }
    }
}

public class UIAtlas : MonoBehaviour
{
    public class Sprite
    {
        public string name;
        public Rect outer;
    }

    List<Sprite> mSprites = new List<Sprite>();

    // A name the atlas lacks gets a blank sprite, as no art is loaded.
    public Sprite GetSprite(string name)
    {
        Sprite s = mSprites.Find(x => x.name == name);
        if (s == null) mSprites.Add(s = new Sprite { name = name });
        return s;
    }
}

public class UIFont : MonoBehaviour
{
    // true: text wraps at any character (Chinese); false: at spaces between words.
    public static bool ChineseOrEnglishWord;

    // Widest line and line count of text in ems, wrapped at limit ems.
    internal static Vector2 Measure(string text, float limit)
    {
        float widest = 0f;
        int lines = 0;
        foreach (string para in text.Split('\n'))
        {
            float x = 0f;
            IEnumerable<string> pieces = ChineseOrEnglishWord ? Regex.Split(para, "(?<=.)(?=.)") : Regex.Split(para, @"(?<=\s)(?=\S)");
            foreach (string piece in pieces)
            {
                float w = 0f;
                foreach (char c in piece) w += c >= 0x2E80 ? 1f : 0.5f;
                if (x > 0f && x + w > limit) { widest = Math.Max(widest, x); lines++; x = 0f; }
                x += w;
            }
            widest = Math.Max(widest, x);
            lines++;
        }
        return new Vector2(widest, lines);
    }
}

public class UIPanel : MonoBehaviour
{
    public float alpha { get; set; } = 1f;
    public Vector4 clipRange { get; set; }
}

public class UIRoot : MonoBehaviour
{
    // NGUI's default PixelPerfect scaling.
    public int activeHeight { get { return Mathf.Clamp(Screen.height, 320, 1536); } }
}

public class UIAnchor : MonoBehaviour { }
