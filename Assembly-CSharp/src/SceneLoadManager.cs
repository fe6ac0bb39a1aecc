/*
 * Loads a named scene asynchronously in a coroutine, tracking a LOADING/LOADED state and the
 * current scene name, then runs an optional callback and starts a fade-in.
 */
using UnityEngine;
using System.Collections;

public class SceneLoadManager : MonoBehaviour
{
    public delegate void LoadDoneCallback(string _levelName);

    public enum LoadState
	{
		/// <summary>
		/// As the first value (0), this is what mCurrLoadState holds before any load starts.
		/// </summary>
		LOADED,
		LOADING,
	}

	/// <summary>
	/// 当前场景加载状态
	/// </summary>
	LoadState mCurrLoadState;
	public LoadState CurrLoadState
	{
		get
		{
			return mCurrLoadState;
		}
	}

	/// <summary>
	/// 当前场景名
	/// </summary>
	string mCurrSceneName = "Start";
	public string CurrSceneName
	{
		get
		{
			return mCurrSceneName;
		}
	}

	public void ChangeScene(string _levelName, LoadDoneCallback _loadDone=null)
	{
        StartCoroutine(DoChangeScene(_levelName, _loadDone));
	}

    private IEnumerator DoChangeScene(string _levelName, LoadDoneCallback _loadDone)
    {
		mCurrLoadState = LoadState.LOADING;
		AsyncOperation ao = Application.LoadLevelAsync(_levelName);
		while (!ao.isDone)
		{
			yield return null;
		}
		// Unused assets are freed only after the load ends, and before the new name, LOADED state
		// and callback take effect.
		Resources.UnloadUnusedAssets();
		mCurrSceneName = _levelName;
		mCurrLoadState = LoadState.LOADED;
        if(_loadDone != null)
        {
            _loadDone(_levelName);
        }

        SceneFadeInOut.Instance.FadeInScene(2);
    }
}
