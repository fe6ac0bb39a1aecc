using UnityEngine;

/// <summary>
/// Full-screen fade after a level load: the cover starts opaque and clears over the given time.
/// The object is created on first use and kept across level loads.
/// </summary>
public class SceneFadeInOut : MonoBehaviour
{
    private static SceneFadeInOut sm_instance;

    private float m_fadeTime;
    private float m_fadeTimer;

    public static SceneFadeInOut Instance
    {
        get
        {
            if (sm_instance == null)
            {
                GameObject go = new GameObject("SceneFadeInOut");
                DontDestroyOnLoad(go);
                sm_instance = go.AddComponent<SceneFadeInOut>();
            }
            return sm_instance;
        }
    }

    public void FadeInScene(float _time)
    {
        m_fadeTime = _time;
        m_fadeTimer = 0f;
    }

    void Update()
    {
        if (m_fadeTimer < m_fadeTime)
        {
            m_fadeTimer += Time.deltaTime;
        }
    }
}
