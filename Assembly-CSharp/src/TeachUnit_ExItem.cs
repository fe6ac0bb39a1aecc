/*
 * Tutorial shown when the player holds extra items. It waits for the main window, then guides to
 * the castle of the extra copy id, into the city and to the merchant, whose window must open
 * before the closing text. With no extra items only the base process runs; outside the main scene
 * nothing runs.
 */
using System.Collections;

using UnityEngine;

using pdata;

/// <summary>
/// 额外道具
/// </summary>
public class TeachUnit_ExItem : TeachUnit
{
	public override void InitUnit(GUINewbie _gui)
	{
		base.InitUnit(_gui);
		DontDestroyOnLoad(gameObject);
		_gui.HideWindow();
	}

	protected override IEnumerator MainProcess()
	{
		MainScene t_scene = AbsScene.GetInstance<MainScene>();
		if (t_scene == null)
		{
			yield break;
		}

		// 等主界面显示
		GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		while (!t_main.IsVisible)
		{
			yield return null;
		}

		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		if (t_entry.ExItems.Count > 0)
		{
			// 玩家进入新场景获得额外道具
			yield return StartCoroutine(StartIntroduceText(2162));

			// 引导 城堡
			yield return StartCoroutine(MoveAndCastleMenuPopup(t_entry.ExCopyId, 2157));

			// Here the city click is awaited before the loop polls for the city scene.
			yield return StartCoroutine(FocusWaitClick(t_main.CopyMenuObj.CopyMenuCity, 2129));
			// 等待进城
			while (AbsScene.GetInstance<CityScene>() == null)
			{
				yield return null;
			}
			// 聚焦商人
			CityScene t_city = AbsScene.GetInstance<CityScene>();
			ClickNPC(t_city, 600, 2163);
			yield return StartCoroutine(WaitWindowCreated((_window) => {
				return _window.GetComponent<GUIExMerchant>() != null;
			}));
			// 玩家进入新场景获得额外道具
			yield return StartCoroutine(StartIntroduceText(2164));
		}

		yield return StartCoroutine(base.MainProcess());
	}
}
