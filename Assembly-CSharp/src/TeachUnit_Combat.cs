/*
 * Tutorial step that leads the player from the fight screen into the hero package and has them use
 * an experience item on their lowest-level hero. Each prompt is a coroutine the main process waits
 * on, so each step starts only after the previous click or window. Without a hero or a matching
 * item, the feeding prompts are skipped and the base process runs next.
 */
using System.Collections;

public class TeachUnit_Combat : TeachUnit
{
	protected override IEnumerator MainProcess()
	{
		// 战斗界面：英雄信息
		yield return StartCoroutine(StartIntroduceText(2165));

		// Closed if open, before the main screen's heroes button is focused.
		GUIFightHero t_fight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFightHero>();
		if (t_fight != null)
		{
			t_fight.Close();
		}

		// 点英雄按钮
		GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();

		yield return StartCoroutine(FocusWaitClick(
			t_main.HerosBtn,
			2166
		));

		GUIPackageHero t_pack = null;
		// The callback is checked against created windows and captures the package window into
		// t_pack, which both loops below read.
		yield return StartCoroutine(WaitWindowCreated((_window) => {
			t_pack = _window.GetComponent<GUIPackageHero>();
			return t_pack != null;
		}));

		// 获取等级最低的英雄
		HeroListItem t_minLevHero = null;
		// Starting at int.MaxValue makes the first hero a candidate, and the strict comparison
		// keeps the earlier of equal levels: levels 3, 1, 1 pick index 1.
		int t_level = int.MaxValue;
		for (int i = 0; i < t_pack.HeroList.Count; ++i)
		{
			HeroListItem item = (HeroListItem)t_pack.HeroList.GetItem(i);
			if (item.HeroData.Attrs.Level < t_level)
			{
				t_level = item.HeroData.Attrs.Level;
				t_minLevHero = item;
			}
		}
		PackageItemSlot t_expItem = null;
		for (int i = 0; i < t_pack.Package.PackageList.Count; ++i)
		{
			PackageItemSlot item = (PackageItemSlot)t_pack.Package.PackageList.GetItem(i);
			if (item.ItemData.LogicID == 1061) // 经验类道具
			{
				t_expItem = item;
				break;
			}
		}
		if (t_minLevHero != null && t_expItem != null)
		{
			// 选等级最低的英雄
			yield return StartCoroutine(FocusWaitClick(
				t_minLevHero,
				2167
			));
			// 选道具
			yield return StartCoroutine(FocusWaitClick(
				t_expItem, 
				2168
			));
			// 使用经验道具
			yield return StartCoroutine(FocusWaitClick(
				t_pack.OperationBtn, 
				2169
			));
			// 等飘经验结束
			while (GUIRadar.IsShow())
			{
				yield return null;
			}

			// 返回
			yield return StartCoroutine(StartIntroduceText(2170));
		}

		// Reached on both branches.
		yield return StartCoroutine(base.MainProcess());
	}
}
