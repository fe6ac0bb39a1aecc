/*
 * A tutorial step for the first fight scene. It hides the return and next-wave buttons, then
 * highlights a 300×300 area four units ahead of the heroes' start region. It waits for the first
 * hero to path there and become idle. Then it pauses the scene while the player clicks next-wave,
 * resumes it, and prompts for a click skill. OnDestroy restores the hidden buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeachUnit_SelectHero : TeachUnit
{
    /// <summary>
    /// This is set once next-wave has been reactivated, so OnDestroy only reactivates the button if
    /// the unit ends before that point.
    /// </summary>
    private bool m_showNextEnemyBtn = false;
    
    public TeachUnit_SelectHero()
    {
    }
    
    protected override IEnumerator MainProcess()
    {
        var t_copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        
        t_copy.ReturnMainBtn.gameObject.SetActive(false);
        t_copy.NextEnemyWaveBtn.gameObject.SetActive(false);
        
        var t_scene = AbsScene.GetInstance<FightScene>();
        
        var t_hero = t_scene.GetHeroList()[0];
        
        Vector3 t_pos = t_scene.HeroesStartRegion.transform.position + t_scene.HeroesStartRegion.GetForward() * 4f;
        Vector2 t_size = new Vector2(300f, 300f);
        
        // The world point is projected through the main camera to the screen, then converted into
        // the newbie GUI's space so the highlight sits over that spot.
        t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(Camera.main.WorldToScreenPoint(t_pos));

        m_GUINewbie.FocusRect(t_pos, t_size, 2100, true);

        yield return StartCoroutine(
            this.WaitHeroFindWay(delegate(GameCha _hero) 
            {
                return (t_hero == _hero);
            })
        );
        
        // The guide stays hidden while the hero walks. It returns once the hero's state is Idle.
        m_GUINewbie.HideWindow();
        
        while (t_hero.State != GameEntity.ChaState.Idle) 
        {
            yield return null;
        }
        
        m_GUINewbie.ShowWindow();
        
        m_showNextEnemyBtn = true;
        
        t_copy.NextEnemyWaveBtn.gameObject.SetActive(true);
        
        // The copy scene stays paused until the next-wave click completes, and is resumed right
        // after.
        t_scene.PauseCopyScene();
        
        yield return StartCoroutine(FocusWaitClick(t_copy.NextEnemyWaveBtn, 2101));
        
        t_scene.ResumeCopyScene();
        
        yield return StartCoroutine(IndicateUseClickSkill(false));
        
        yield return base.StartCoroutine(base.MainProcess());
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
         
        var t_copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        
        if (t_copy != null)
        {
            if (!m_showNextEnemyBtn)
            {
                t_copy.NextEnemyWaveBtn.gameObject.SetActive(true);
            }
            
            t_copy.ReturnMainBtn.gameObject.SetActive(true);
        }
    }
}
