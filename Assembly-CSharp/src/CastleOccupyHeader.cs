/*
 * Shows a union's occupation title on a castle, with a countdown to when the occupation is lost,
 * refreshed from UpdatePos each frame. The constructor derives the remaining seconds from server
 * time. RefreshText then counts down with frame time and rewrites the label only when the
 * whole-second value changes.
 */
using UnityEngine;
using pdata;

public class CastleOccupyHeader : NameHeader 
{
    private UnionOccupationData m_uod;
    private float m_remainTime;
    private float m_remainTimer;
    private int m_remainTimerInt;


    public CastleOccupyHeader(GameEntity _entity, string _name, UnionOccupationData _uod = null) : base(_entity, _name, true)
    {
        m_header.transform.localScale = Vector3.one * 0.8f;
        m_bg.alpha *= 0.8f;
                
        m_uod = _uod;
        if(m_uod != null)
        {
            PlayerEntry ped = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            if(ped.UnionOccupyingLostTime > 0)
            {
                // For example, a lost time of 3600 with the castle occupied 600 seconds ago leaves
                // 3000 seconds. If the lost time is not positive, m_remainTime stays 0 and the
                // dashes text is shown.
                m_remainTime = ped.UnionOccupyingLostTime - (Singleton<Globals>.Instance.MStart.GetServerGMTTime() - m_uod.OccupyTime);
            }
            if(m_remainTime <= 0)
            {
                SetText(PrefixName()+"\n"+LocalText.GetString(6218, "--"));
            }
         }        
    }
    
    private string PrefixName()
    {
        // The title string id is offset by the occupation state value.
        string title = LocalText.GetString(6184 + (int)m_uod.State);
        return LocalText.GetString(6188, m_uod.UnionName,title);
    }
    
    private void RefreshText()
    {
        if(m_uod == null)
        {
            return;
        }
        
        if(m_remainTimer < m_remainTime)
        {
            m_remainTimer += Time.deltaTime;
            int time = (int)Mathf.FloorToInt(m_remainTime - m_remainTimer);
            if(time != m_remainTimerInt)
            {
                m_remainTimerInt = time;
                string remainTime = LocalText.GetString(6218, Utils.TimeStampFormat(m_remainTimerInt, "HH:mm:ss", true));
                SetText(PrefixName()+"\n"+remainTime);
            }
        }
    }
    
    public override void UpdatePos()
    {
        if(IsValid())
        {
            UpdateCastleStatePos();
            RefreshText();
        }
    }
}
