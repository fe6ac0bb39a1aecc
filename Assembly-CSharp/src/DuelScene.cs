/*
 * Duel version of the arena battle that reads every side-specific value from the GS2C_StartDuel
 * message stored in GameDataManager: defender heroes and name, the player's own heroes, the enemy
 * debuff, and the values sent back when the duel ends. Fetching the player's own heroes also hides
 * loading and the duel windows. On exit, the duel window is shown again and the duel list
 * re-requested only if that window still exists.
 */
using UnityEngine;
using proto;
using System.Collections.Generic;

public class DuelScene:ArenaScene
{
    public DuelScene()
    {

    }

    protected override List<pdata.Hero> GetOtherPlayerHeroes()
    {
        GS2C_StartDuel server = GameDataManager.Instance.GetServerData<GS2C_StartDuel>();
        return GameDataManager.ConvertServerObjList<pdata.Hero>(server.DefenderHeroes, null);
    }

    protected override string GetOtherPlayerName()
    {
        GS2C_StartDuel server = GameDataManager.Instance.GetServerData<GS2C_StartDuel>();
        return server.DefenderName;
    }

    protected override void SendDoneMsg(proto.EndCopyResult _result)
    {
        GS2C_StartDuel server = GameDataManager.Instance.GetServerData<GS2C_StartDuel>();
        // The end request sends back the challenge pid, formation index and dBeenAttNum from the
        // start message together with the result.
        NetSender.Instance.Request_C2GS_EndDuel(server.ChallengePid, _result, server.FormationIdx, server.dBeenAttNum);
    }

    protected override void UpdateGUIGrabFight(GUIGrabFight _gui)
    {
        _gui.GrabPlayerName.text = LocalText.GetString(6429, this.GetOtherPlayerName());
    }

    protected override List<pdata.Hero> GetOwnHeroesList() 
    {
        GUILoading.Hide();

        Globals.Instance.MGUIManager.CloseWindow<GUIDuelHero>();
        Globals.Instance.MGUIManager.HideWindow<GUIDuel>();

        GS2C_StartDuel server = GameDataManager.Instance.GetServerData<GS2C_StartDuel>();
        return GameDataManager.ConvertServerObjList<pdata.Hero>(server.Heroes, null);
    }

    protected override void PrepareOtherPlayerHeroes()
    {
        base.PrepareOtherPlayerHeroes();
        GS2C_StartDuel server = GameDataManager.Instance.GetServerData<GS2C_StartDuel>();
        foreach (GameEnemy ge in GetEnemyList())
        {
            // Each enemy gets the same dDebuf value from the start message.
            ge.AttachDuelDebuff(server.dDebuf);
        }
    }

    protected override void EndArenaStateImpl(bool _forceQuit)
    {
        GUIDuel duelUI = Globals.Instance.MGUIManager.GetGUIWindow<GUIDuel>();
        if (duelUI != null)
        {
            duelUI.ShowWindow();
            NetSender.Instance.Request_C2GS_ListDuel(0, false);
        }
    }
}
