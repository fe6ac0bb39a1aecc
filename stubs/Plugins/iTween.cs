// Stands in for iTween (Bob Berkebile) as the project changed it: EventDelegate, per-frame/on-complete overloads, public easing functions.
using System;
using System.Collections;
using UnityEngine;

// A tween is an iTween component on its target: each frame it eases from the start to the end value,
// then it removes itself and calls back.
public class iTween : MonoBehaviour
{
    public delegate void EventDelegate();

    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, linear, spring,
        easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic, punch,
    }

    enum Kind { Move, Scale, Rotate, Value, Punch }

    Kind m_kind;
    Hashtable m_args;
    EventDelegate m_onUpdate, m_onComplete;
    Func<float, float, float, float> m_ease;
    bool m_started, m_stopped, m_local;
    float m_time, m_percent;
    Vector3 m_from, m_to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable(args.Length / 2);
        // An odd last argument is dropped here; iTween's Hash logs an error and returns null
        // instead.
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args, EventDelegate onUpdate = null, EventDelegate onComplete = null)
    {
        Launch(target, Kind.Move, args, onUpdate, onComplete);
    }

    public static void MoveTo(GameObject target, Vector3 position, float time, EventDelegate onUpdate = null, EventDelegate onComplete = null)
    {
        MoveTo(target, Hash("position", position, "time", time), onUpdate, onComplete);
    }

    public static void ScaleTo(GameObject target, Hashtable args, EventDelegate onUpdate = null, EventDelegate onComplete = null)
    {
        Launch(target, Kind.Scale, args, onUpdate, onComplete);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time, EventDelegate onUpdate = null, EventDelegate onComplete = null)
    {
        ScaleTo(target, Hash("scale", scale, "time", time), onUpdate, onComplete);
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Launch(target, Kind.Rotate, Hash("rotation", rotation, "time", time), null, null);
    }

    public static void PunchScale(GameObject target, Vector3 amount, float time)
    {
        Launch(target, Kind.Punch, Hash("amount", amount, "time", time), null, null);
    }

    // "from"/"to" floats; "onupdate" (an Action<float>) gets the eased value each frame.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Value, args, null, null);
    }

    static void Launch(GameObject target, Kind kind, Hashtable args, EventDelegate onUpdate, EventDelegate onComplete)
    {
        // As iTween's conflict check: a new tween replaces a running one of the same kind.
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.m_kind == kind) { old.m_stopped = true; Destroy(old); }
        }
        Hashtable a = new Hashtable();
        foreach (DictionaryEntry e in args) a[e.Key.ToString().ToLower()] = e.Value;
        iTween t = target.AddComponent<iTween>();
        t.m_kind = kind;
        t.m_args = a;
        t.m_onUpdate = onUpdate;
        t.m_onComplete = onComplete;
        // Only time, islocal, easetype and the per-kind values are read from the arguments; keys
        // such as delay, speed, looptype and the callback names are ignored here, whereas iTween
        // honours them.
        t.m_time = a.ContainsKey("time") ? Convert.ToSingle(a["time"]) : 1f;
        t.m_local = a.ContainsKey("islocal") && (bool)a["islocal"];
        object ease = a["easetype"];
        t.m_ease = Easing(ease == null ? EaseType.easeOutExpo : ease is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true) : (EaseType)ease);
    }

    void Begin()
    {
        switch (m_kind)
        {
            case Kind.Move:
                m_from = m_local ? transform.localPosition : transform.position;
                m_to = (Vector3)m_args["position"];
                break;
            case Kind.Scale:
                m_from = transform.localScale;
                m_to = (Vector3)m_args["scale"];
                break;
            case Kind.Rotate:
                // Each angle turns the short way round.
                m_from = m_local ? transform.localEulerAngles : transform.eulerAngles;
                Vector3 r = (Vector3)m_args["rotation"];
                m_to = m_from + new Vector3(Turn(m_from.x, r.x), Turn(m_from.y, r.y), Turn(m_from.z, r.z));
                break;
            case Kind.Value:
                m_from.x = Convert.ToSingle(m_args["from"]);
                m_to.x = Convert.ToSingle(m_args["to"]);
                break;
            case Kind.Punch:
                m_from = transform.localScale;
                m_to = (Vector3)m_args["amount"];
                break;
        }
    }

    static float Turn(float from, float to) { return ((to - from) % 360f + 540f) % 360f - 180f; }

    Vector3 Ease(float p) { return new Vector3(m_ease(m_from.x, m_to.x, p), m_ease(m_from.y, m_to.y, p), m_ease(m_from.z, m_to.z, p)); }

    void Apply(float p)
    {
        switch (m_kind)
        {
            case Kind.Move:
                if (m_local) transform.localPosition = Ease(p); else transform.position = Ease(p);
                break;
            case Kind.Scale:
                transform.localScale = Ease(p);
                break;
            case Kind.Rotate:
                if (m_local) transform.localEulerAngles = Ease(p); else transform.eulerAngles = Ease(p);
                break;
            case Kind.Value:
                // Only an Action<float> is called; a method name given as a string, which iTween
                // would send as a message, is ignored here.
                Action<float> onupdate = m_args["onupdate"] as Action<float>;
                if (onupdate != null) onupdate(m_ease(m_from.x, m_to.x, p));
                break;
            case Kind.Punch:
                transform.localScale = m_from + new Vector3(punch(m_to.x, p), punch(m_to.y, p), punch(m_to.z, p));
                break;
        }
    }

    void Update()
    {
        // a copy made by Instantiate holds no tween (its state is not serialized)
        if (m_stopped || m_args == null) return;
        if (!m_started) { m_started = true; Begin(); }
        if (m_percent < 1f)
        {
            Apply(m_percent);
            if (m_onUpdate != null) m_onUpdate();
            m_percent += Time.deltaTime / m_time;
        }
        else
        {
            m_stopped = true;
            Apply(1f);
            Destroy(this);
            if (m_onComplete != null) m_onComplete();
        }
    }

    static Func<float, float, float, float> Easing(EaseType type)
    {
        switch (type)
        {
            case EaseType.easeInQuad: return easeInQuad;
            case EaseType.easeOutQuad: return easeOutQuad;
            case EaseType.easeInOutQuad: return easeInOutQuad;
            case EaseType.easeInCubic: return easeInCubic;
            case EaseType.easeOutCubic: return easeOutCubic;
            case EaseType.easeInOutCubic: return easeInOutCubic;
            case EaseType.easeInQuart: return easeInQuart;
            case EaseType.easeOutQuart: return easeOutQuart;
            case EaseType.easeInOutQuart: return easeInOutQuart;
            case EaseType.easeInQuint: return easeInQuint;
            case EaseType.easeOutQuint: return easeOutQuint;
            case EaseType.easeInOutQuint: return easeInOutQuint;
            case EaseType.easeInSine: return easeInSine;
            case EaseType.easeOutSine: return easeOutSine;
            case EaseType.easeInOutSine: return easeInOutSine;
            case EaseType.easeInExpo: return easeInExpo;
            case EaseType.easeOutExpo: return easeOutExpo;
            case EaseType.easeInOutExpo: return easeInOutExpo;
            case EaseType.easeInCirc: return easeInCirc;
            case EaseType.easeOutCirc: return easeOutCirc;
            case EaseType.easeInOutCirc: return easeInOutCirc;
            case EaseType.spring: return spring;
            case EaseType.easeInBounce: return easeInBounce;
            case EaseType.easeOutBounce: return easeOutBounce;
            case EaseType.easeInOutBounce: return easeInOutBounce;
            case EaseType.easeInBack: return easeInBack;
            case EaseType.easeOutBack: return easeOutBack;
            case EaseType.easeInOutBack: return easeInOutBack;
            case EaseType.easeInElastic: return easeInElastic;
            case EaseType.easeOutElastic: return easeOutElastic;
            case EaseType.easeInOutElastic: return easeInOutElastic;
            default: return linear;
        }
    }

    const float PI = (float)Math.PI;
    static float Sin(double v) { return (float)Math.Sin(v); }
    static float Cos(double v) { return (float)Math.Cos(v); }
    static float Pow2(double v) { return (float)Math.Pow(2, v); }
    static float Sqrt(double v) { return (float)Math.Sqrt(v); }

    // iTween's easing functions: from start to end as value goes from 0 to 1.
    public static float linear(float start, float end, float value) { return Mathf.Lerp(start, end, value); }
    public static float spring(float start, float end, float value)
    {
        value = Mathf.Clamp01(value);
        value = (Sin(value * PI * (0.2f + 2.5f * value * value * value)) * (float)Math.Pow(1f - value, 2.2f) + value) * (1f + 1.2f * (1f - value));
        return start + (end - start) * value;
    }
    public static float easeInQuad(float start, float end, float value) { return (end - start) * value * value + start; }
    public static float easeOutQuad(float start, float end, float value) { return -(end - start) * value * (value - 2) + start; }
    public static float easeInOutQuad(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return end / 2 * value * value + start;
        value--;
        return -end / 2 * (value * (value - 2) - 1) + start;
    }
    public static float easeInCubic(float start, float end, float value) { return (end - start) * value * value * value + start; }
    public static float easeOutCubic(float start, float end, float value) { value--; return (end - start) * (value * value * value + 1) + start; }
    public static float easeInOutCubic(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return end / 2 * value * value * value + start;
        value -= 2;
        return end / 2 * (value * value * value + 2) + start;
    }
    public static float easeInQuart(float start, float end, float value) { return (end - start) * value * value * value * value + start; }
    public static float easeOutQuart(float start, float end, float value) { value--; return -(end - start) * (value * value * value * value - 1) + start; }
    public static float easeInOutQuart(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return end / 2 * value * value * value * value + start;
        value -= 2;
        return -end / 2 * (value * value * value * value - 2) + start;
    }
    public static float easeInQuint(float start, float end, float value) { return (end - start) * value * value * value * value * value + start; }
    public static float easeOutQuint(float start, float end, float value) { value--; return (end - start) * (value * value * value * value * value + 1) + start; }
    public static float easeInOutQuint(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return end / 2 * value * value * value * value * value + start;
        value -= 2;
        return end / 2 * (value * value * value * value * value + 2) + start;
    }
    public static float easeInSine(float start, float end, float value) { end -= start; return -end * Cos(value * (PI / 2)) + end + start; }
    public static float easeOutSine(float start, float end, float value) { return (end - start) * Sin(value * (PI / 2)) + start; }
    public static float easeInOutSine(float start, float end, float value) { return -(end - start) / 2 * (Cos(PI * value) - 1) + start; }
    public static float easeInExpo(float start, float end, float value) { return (end - start) * Pow2(10 * (value - 1)) + start; }
    public static float easeOutExpo(float start, float end, float value) { return (end - start) * (-Pow2(-10 * value) + 1) + start; }
    public static float easeInOutExpo(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return end / 2 * Pow2(10 * (value - 1)) + start;
        value--;
        return end / 2 * (-Pow2(-10 * value) + 2) + start;
    }
    public static float easeInCirc(float start, float end, float value) { return -(end - start) * (Sqrt(1 - value * value) - 1) + start; }
    public static float easeOutCirc(float start, float end, float value) { value--; return (end - start) * Sqrt(1 - value * value) + start; }
    public static float easeInOutCirc(float start, float end, float value)
    {
        value /= .5f; end -= start;
        if (value < 1) return -end / 2 * (Sqrt(1 - value * value) - 1) + start;
        value -= 2;
        return end / 2 * (Sqrt(1 - value * value) + 1) + start;
    }
    public static float easeInBounce(float start, float end, float value) { end -= start; return end - easeOutBounce(0, end, 1f - value) + start; }
    public static float easeOutBounce(float start, float end, float value)
    {
        end -= start;
        if (value < 1 / 2.75f) return end * (7.5625f * value * value) + start;
        if (value < 2 / 2.75f) { value -= 1.5f / 2.75f; return end * (7.5625f * value * value + .75f) + start; }
        if (value < 2.5 / 2.75) { value -= 2.25f / 2.75f; return end * (7.5625f * value * value + .9375f) + start; }
        value -= 2.625f / 2.75f;
        return end * (7.5625f * value * value + .984375f) + start;
    }
    public static float easeInOutBounce(float start, float end, float value)
    {
        end -= start;
        if (value < 0.5f) return easeInBounce(0, end, value * 2) * 0.5f + start;
        return easeOutBounce(0, end, value * 2 - 1f) * 0.5f + end * 0.5f + start;
    }
    public static float easeInBack(float start, float end, float value) { const float s = 1.70158f; return (end - start) * value * value * ((s + 1) * value - s) + start; }
    public static float easeOutBack(float start, float end, float value) { const float s = 1.70158f; value--; return (end - start) * (value * value * ((s + 1) * value + s) + 1) + start; }
    public static float easeInOutBack(float start, float end, float value)
    {
        const float s = 1.70158f * 1.525f;
        end -= start; value /= .5f;
        if (value < 1) return end / 2 * (value * value * ((s + 1) * value - s)) + start;
        value -= 2;
        return end / 2 * (value * value * ((s + 1) * value + s) + 2) + start;
    }
    public static float easeInElastic(float start, float end, float value)
    {
        end -= start;
        if (value == 0) return start;
        if (value == 1) return start + end;
        const float p = .3f;
        value -= 1;
        return -(end * Pow2(10 * value) * Sin((value - p / 4) * (2 * PI) / p)) + start;
    }
    public static float easeOutElastic(float start, float end, float value)
    {
        end -= start;
        if (value == 0) return start;
        if (value == 1) return start + end;
        const float p = .3f;
        return end * Pow2(-10 * value) * Sin((value - p / 4) * (2 * PI) / p) + end + start;
    }
    public static float easeInOutElastic(float start, float end, float value)
    {
        end -= start;
        if (value == 0) return start;
        if ((value /= .5f) == 2) return start + end;
        const float p = .3f;
        value -= 1;
        if (value < 0) return -0.5f * (end * Pow2(10 * value) * Sin((value - p / 4) * (2 * PI) / p)) + start;
        return end * Pow2(-10 * value) * Sin((value - p / 4) * (2 * PI) / p) * 0.5f + end + start;
    }

    // iTween's punch: a shake of the given amplitude that dies away, 0 at both ends.
    static float punch(float amplitude, float value)
    {
        if (value == 0 || value == 1) return 0;
        const float period = 0.3f;
        return amplitude * Pow2(-10 * value) * Sin(value * (2 * PI) / period);
    }
}
