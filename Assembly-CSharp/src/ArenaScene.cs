using UnityEngine;
using System.Collections.Generic;
using proto;

/// <summary>
/// Scene of "ArenaLevel": the player's heroes fight another player's heroes, run as the city grab
/// fight is (GUIGrabFight countdown, own heroes march on the enemy region, a time limit). The
/// overridable members pick the two sides and the done message; by default they read the stored
/// GS2C_ArenaChallenge.
/// </summary>
public class ArenaScene : CopyScene
{
    private bool m_arenaConditionTriggered;

    public override void Start()
    {
        base.Start();

        Singleton<Globals>.Instance.MFindWayPoint.CalcMovePoint(null);

        GUILoading.Show();
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIGrabFight>(delegate(GUIGrabFight gui)
        {
            m_guiFight = gui;
            gui.ArenaState = true;
            UpdateGUIGrabFight(gui);

            PrepareOtherPlayerHeroes();
            PrepareOwnGuardHeroes(GetOwnHeroesList());

            // Paused until the countdown ends, as in the city grab fight.
            PauseCopyScene();
            gui.SetDownCountDoneDele(delegate()
            {
                ResumeCopyScene();
                Vector3 t_pos = EnemyStartRegions[0].transform.position;
                foreach (GameHero t_hero in GetHeroList())
                {
                    t_hero.StartFindWayPoint(t_pos, true, true);
                }
            });
            gui.SetTimeupDele(delegate()
            {
                EndArenaFight(GetChallengeTimeupResult());
            });

            GUILoading.Hide();
        });

        Singleton<Globals>.Instance.MAudioManager.PlayGrabFightMusic();
    }

    protected virtual List<pdata.Hero> GetOtherPlayerHeroes()
    {
        GS2C_ArenaChallenge t_challenge = GameDataManager.Instance.GetServerData<GS2C_ArenaChallenge>();
        return GameDataManager.ConvertServerObjList<pdata.Hero>(t_challenge.Defenders, null);
    }

    protected virtual string GetOtherPlayerName()
    {
        GS2C_ArenaChallenge t_challenge = GameDataManager.Instance.GetServerData<GS2C_ArenaChallenge>();
        return t_challenge.DefenderName;
    }

    /// <summary>
    /// Called as the fight is set up, so the arena window is hidden here; EndArenaStateImpl shows it
    /// again.
    /// </summary>
    protected virtual List<pdata.Hero> GetOwnHeroesList()
    {
        Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIArena>();

        GS2C_ArenaChallenge t_challenge = GameDataManager.Instance.GetServerData<GS2C_ArenaChallenge>();
        return GameDataManager.ConvertServerObjList<pdata.Hero>(t_challenge.Attackers, null);
    }

    /// <summary>
    /// Creates the other player's heroes as guard enemies in the first enemy region, with their
    /// skills, HP and AP, in the fixed arena layout.
    /// </summary>
    protected virtual void PrepareOtherPlayerHeroes()
    {
        List<Vector3> t_posList = new List<Vector3>();
        string t_name = GetOtherPlayerName();
        foreach (pdata.Hero t_hero in GetOtherPlayerHeroes())
        {
            GameCha t_cha = CreateChallengePlayerHeroes(t_hero, t_name);
            t_posList.Add(t_cha.transform.localPosition);
            t_cha.SetIgnoreCollision(true);
        }

        foreach (GameGuardEnemy t_enemy in GetEnemyList())
        {
            t_enemy.PrepareSkill(t_enemy.HeroData);
        }
        foreach (GameGuardEnemy t_enemy in GetEnemyList())
        {
            t_enemy.PrepareHPAP();
        }

        SortListPosition<GameEnemy>(t_posList, GetEnemyList(), EnemyStartRegions[0], true);
    }

    protected virtual void SendDoneMsg(EndCopyResult _result)
    {
        GS2C_ArenaChallenge t_challenge = GameDataManager.Instance.GetServerData<GS2C_ArenaChallenge>();
        List<string> t_ownHeroes = new List<string>();
        foreach (GameHero t_hero in GetHeroList())
        {
            t_ownHeroes.Add(t_hero.HeroAttr.Id);
        }
        Singleton<NetSender>.Instance.Request_C2GS_ArenaChallengeDone(t_challenge.DefenderPid, _result, t_challenge.ChallengeOrLearn, t_ownHeroes);
    }

    protected virtual void UpdateGUIGrabFight(GUIGrabFight _gui)
    {
        _gui.GrabPlayerName.text = GetOtherPlayerName();
    }

    protected virtual void EndArenaStateImpl(bool _forceQuit)
    {
        GUIArena t_arena = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIArena>();
        if (t_arena != null)
        {
            t_arena.ShowWindow();
        }
    }

    /// <summary>
    /// Leaves the arena for the main level once the result is seen or the fight is quit, closing
    /// the fight window as the city grab does.
    /// </summary>
    public void EndArenaState(bool _forceQuit = false)
    {
        Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIGrabFight>();
        EndArenaStateImpl(_forceQuit);
        Singleton<Globals>.Instance.MSceneLoadManager.ChangeScene("MainLevel", null);
    }

    public override void TriggerWinCondition()
    {
        EndArenaFight(EndCopyResult.ECOPY_RESULT_VICTORY);
    }

    /// <summary>
    /// The fight is lost when no hero is left alive.
    /// </summary>
    public override void GameHeroOnDead(GameHero _hero)
    {
        foreach (GameHero t_hero in GetHeroList())
        {
            if (t_hero.State != GameEntity.ChaState.Die)
            {
                return;
            }
        }
        EndArenaFight(EndCopyResult.EndCopyResultLose);
    }

    /// <summary>
    /// Only the first result of a fight is sent.
    /// </summary>
    private void EndArenaFight(EndCopyResult _result)
    {
        if (m_arenaConditionTriggered)
        {
            return;
        }
        m_arenaConditionTriggered = true;

        PauseCopyScene();
        SendDoneMsg(_result);
    }
}
