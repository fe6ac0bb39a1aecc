/*
 * Pulses the alpha of a set of UIWidgets and, optionally, the scale of one Transform, advancing
 * once per call to Update, which is meant to run every frame. A caller builds it with the interval
 * and alpha range, registers widgets with AddFlashWidget and optionally a transform with
 * SetEnableScale, then sets EnableFlash to true. One timer sweeps from the interval down to zero
 * and back up, and its fraction drives both the alpha and the scale lerps. Turning the flash off,
 * reaching the flash count, or calling ClearFlashWidget puts back the saved alpha and scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlashLogic
{
    bool m_flashState = false;
    float m_flashTimer = 1.0f;
    float m_flashInterval = 1.0f;
    /// <summary>
    /// Phase flag: false while the timer counts down, true while it counts up. Setting EnableFlash
    /// resets the timer and counter but leaves this flag as it was.
    /// </summary>
    bool m_fadeInOrOut = false;
    bool m_alphaPingPong = true;
    float m_startAlpha;
    float m_endAlpha;
    List<UIWidget> m_flashWidgets = new List<UIWidget>();
    /// <summary>
    /// Base alpha that every lerped alpha is multiplied by, and that is restored on stop. It is
    /// taken from the first widget added singly, and the array overload sets it to 1.
    /// </summary>
    float m_initAlpha = 1.0f;

    Vector3 m_orgiScale;
    float m_startScale;
    float m_endScale;
    Transform m_scaleTransform = null;
    bool m_scalePingPong = false;

    /// <summary>
    /// Zero means the flash runs until EnableFlash is set to false.
    /// </summary>
    int m_flashCount = 0;
    int m_flashCounter = 0;

    public FlashLogic(float _interval, float _startAlpha = 0.5f, float _endAlpha = 1.0f, int _flashCount = 0, bool _pingPong = true)
    {
        m_flashInterval = _interval;
        m_startAlpha = _startAlpha;
        m_endAlpha = _endAlpha;
        m_flashCount = _flashCount;
        m_alphaPingPong = _pingPong;
    }

    public bool EnableFlash
    {
        get { return m_flashState; }
        set
        {
            // Only a real change resets the counter and timer, so setting true while already
            // running does not restart the pulse.
            if (m_flashState != value)
            {
                m_flashState = value;
                m_flashCounter = 0;
                m_flashTimer = m_flashInterval;

                if (!m_flashState)
                {
                    foreach (UIWidget w in m_flashWidgets)
                    {
                        w.alpha = m_initAlpha;
                    }
                    if (m_scaleTransform != null)
                        m_scaleTransform.localScale = m_orgiScale;
                }
            }
        }
    }

    public void SetEnableScale(Transform _transform, float _startScale, float _endScale, bool _pingPong = true)
    {
        m_scaleTransform = _transform;
        // The original scale is kept so the start and end scales act as multipliers of it and so
        // it can be restored on stop or clear.
        m_orgiScale = _transform.localScale;
        m_startScale = _startScale;
        m_endScale = _endScale;
        m_scalePingPong = _pingPong;
        m_scaleTransform.localScale = m_orgiScale * _startScale;
    }

    public void AddFlashWidget(UIWidget _w)
    {
        if (m_flashWidgets.IndexOf(_w) != -1)
            return;

        if (m_flashWidgets.Count == 0)
        {
            m_initAlpha = _w.alpha;
        }

        m_flashWidgets.Add(_w);
    }

    public void AddFlashWidget(UIWidget[] _ws)
    {
        // The array overload treats all widgets as starting at full alpha, replacing any base
        // alpha captured by the single-widget overload.
        m_initAlpha = 1.0f;
        foreach (UIWidget w in _ws)
        {
            if (m_flashWidgets.IndexOf(w) != -1)
                continue;
            m_flashWidgets.Add(w);
        }
    }

    public void ClearFlashWidget()
    {
        foreach (UIWidget w in m_flashWidgets)
        {
            w.alpha = m_initAlpha;
        }
        m_flashWidgets.Clear();

        if (m_scaleTransform != null)
            m_scaleTransform.localScale = m_orgiScale;
        m_scaleTransform = null;
    }

    public bool Update()
    {
        if (EnableFlash)
        {
            // Until a widget or a scale transform is registered, the timer and phase do not
            // advance.
            if (m_flashWidgets.Count != 0 || m_scaleTransform != null)
            {
                if (m_fadeInOrOut)
                {
                    m_flashTimer += Time.deltaTime;
                    if (m_flashTimer > m_flashInterval)
                    {
                        m_fadeInOrOut = false;
                        if (m_flashCount != 0)
                        {
                            // The check uses the value before the increment, so a count of N stops
                            // after N+1 up-phases: with N = 2 the checks see 0, 1, then 2 >= 2.
                            if (m_flashCounter++ >= m_flashCount)
                            {
                                EnableFlash = false;
                                // Returns true on the frame the flash finishes even though
                                // EnableFlash is now false; otherwise the method returns the
                                // current enabled state.
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    m_flashTimer -= Time.deltaTime;
                    if (m_flashTimer <= 0.0f)
                    {
                        m_fadeInOrOut = true;
                    }
                }

                // With ping-pong, t runs 1 to 0 and back to 1 over a cycle. Mathf.Lerp clamps t,
                // so a frame that overshoots zero or the interval still yields values in range.
                float t = (m_flashTimer / m_flashInterval);
                if (!m_alphaPingPong)
                {
                    // Without ping-pong the down phase is mirrored, so t rises from 0 to 1 in both
                    // halves. For example, with interval 1 and timer 0.25 in the down phase, t =
                    // 0.75.
                    t = m_fadeInOrOut ? t : 1.0f - t;
                }
                float alpha = Mathf.Lerp(m_startAlpha, m_endAlpha, t);

                foreach (UIWidget w in m_flashWidgets)
                {
                    w.alpha = m_initAlpha * alpha;
                }

                if (m_scaleTransform != null)
                {
                    // When alpha ping-pongs but scale should not, t is mirrored here. When alpha
                    // does not ping-pong, t was already mirrored above, so scale follows that ramp
                    // whatever m_scalePingPong says.
                    if (m_alphaPingPong && !m_scalePingPong)
                    {
                        t = m_fadeInOrOut ? t : 1.0f - t;
                    }
                    float scale = Mathf.Lerp(m_startScale, m_endScale, t);
                    m_scaleTransform.localScale = m_orgiScale * scale;
                }
            }
        }
        return EnableFlash;
    }
}
