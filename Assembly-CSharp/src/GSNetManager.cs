using System;
using UnityEngine;

/// <summary>
/// The link to the game server. Sends C2GS_Pulse every PulseInterval seconds while connected;
/// NetDelayTime is the round trip of the last answered pulse, and a pulse left unanswered for
/// PulseInterval counts as a dropped link.
/// </summary>
public class GSNetManager : NetManager
{
    public float PulseInterval = 10.0f;

    private float m_pulseTimer;
    private bool m_pulseWaiting;
    private readonly System.Diagnostics.Stopwatch m_pulseWatch = new System.Diagnostics.Stopwatch();

    public string CurrSession { get; set; }

    public int NetDelayTime { get; private set; }

    public override void BeginConnect(string _host, int _port, Action<bool> _callback)
    {
        m_pulseTimer = 0;
        m_pulseWaiting = false;
        base.BeginConnect(_host, _port, _callback);
    }

    public void ReceiveHeartBeat()
    {
        m_pulseWaiting = false;
        NetDelayTime = (int)m_pulseWatch.ElapsedMilliseconds;
    }

    protected override void Update()
    {
        base.Update();
        if (!IsConnected)
        {
            return;
        }
        m_pulseTimer += Time.deltaTime;
        if (m_pulseTimer < PulseInterval)
        {
            return;
        }
        if (m_pulseWaiting)
        {
            // The wait is timed on the real clock, since frames may run faster than real time.
            if (m_pulseWatch.Elapsed.TotalSeconds >= PulseInterval)
            {
                LinkLost();
            }
            return;
        }
        m_pulseTimer = 0;
        m_pulseWaiting = true;
        m_pulseWatch.Restart();
        Singleton<NetSender>.Instance.RequestPulse();
    }
}
