/*
 * Shows a duel status label above an entity, chosen from player data: an entered message, a live
 * cooldown countdown, or a ready message once the cooldown has passed. UpdatePos ticks the
 * countdown with frame time and switches to the ready text when it reaches zero.
 */
using pdata;
using UnityEngine;

public class DuelStateLabel : NameHeader
{
    private float m_timer;
    private int m_timerInt;
    
    public DuelStateLabel(GameEntity _entity) : base(_entity, string.Empty, true)
    {
        m_header.transform.localScale = Vector3.one * 0.8f;
        m_bg.alpha = 1f;
        
        PlayerEntry ped = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        if(ped.dEntered)
        {
            SetText(LocalText.GetString(6441));
        }
        else
        {
            int diff = Singleton<Globals>.Instance.MStart.GetServerGMTTime() - ped.dCDTime;
            if(diff < ped.DuelResetCDTime)
            {
                // For example, a reset cooldown of 300 with 120 seconds elapsed gives a 180-second
                // countdown. The label stays empty until the first UpdatePos.
                m_timer = ped.DuelResetCDTime - diff;
            }
            else
            {
                SetText(LocalText.GetString(6443));
            }
        }
    }

    public override void UpdatePos()
    {
        if(IsValid())
        {
            UpdateCastleStatePos();
            
            if(m_timer > 0)
            {
                m_timer -= Time.deltaTime;
                
                if(m_timer > 0)
                {
                    int time = (int)Mathf.FloorToInt(m_timer);
                    if(time != m_timerInt)
                    {
                        m_timerInt = time;
                        string remainTime = Utils.TimeStampFormat(m_timerInt, "HH:mm:ss", true);
                        SetText(LocalText.GetString(6442, remainTime));
                    }
                }
                else
                {
                    // Clamping to 0 stops further ticking.
                    m_timer = 0;
                    SetText(LocalText.GetString(6443));
                }
            }
        }
    }


}
