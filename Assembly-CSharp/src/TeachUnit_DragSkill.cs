/*
 * Tutorial step in the fight scene: it indicates tower 0, waits until the first hero starts
 * finding its way, then focuses the next-wave button and shows the click-skill hint.
 */
using System.Collections;

public class TeachUnit_DragSkill : TeachUnit
{
	public override void InitUnit(GUINewbie _gui)
	{
		base.InitUnit(_gui);
		_gui.HideWindow();
	}

	protected override IEnumerator MainProcess()
	{
		// 节点到达
		FightScene t_scene = AbsScene.GetInstance<FightScene>();
		yield return StartCoroutine(IndicatorTower(t_scene, 0, 2137));
		GameHero t_hero = t_scene.GetHeroList()[0];
		// 等待英雄开始攻击
		yield return StartCoroutine(WaitHeroFindWay((GameCha _hero) => {
			// Only the captured first hero ends the wait.
			return t_hero == _hero;
		}));

		// 点击战斗按钮
		GUICopy t_copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
		yield return StartCoroutine(FocusWaitClick(
			t_copy.NextEnemyWaveBtn,
			2122
		));
		// 战斗技能使用提示
		yield return StartCoroutine(IndicateUseClickSkill(true));

		yield return StartCoroutine(base.MainProcess());
	}
}
