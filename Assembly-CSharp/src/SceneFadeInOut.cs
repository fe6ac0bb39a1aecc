using UnityEngine;

/// <summary>
/// Full-screen fade after a level load. No cover is drawn here, so there is nothing to fade.
/// The object is created on first use and kept across level loads.
/// </summary>
public class SceneFadeInOut : MonoBehaviour
{
    private static SceneFadeInOut sm_instance;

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
    }
}
