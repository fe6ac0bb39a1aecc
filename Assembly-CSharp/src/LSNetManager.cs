using System;

/// <summary>
/// The link to the login server.
/// </summary>
public class LSNetManager : NetManager
{
    /// <summary>
    /// The setting ZALROVIA_LOGIN_SERVER=host:port, when present, replaces the login address the
    /// code names, so the login server can be on this machine.
    /// </summary>
    public override void BeginConnect(string _host, int _port, Action<bool> _callback)
    {
        string t_server = Environment.GetEnvironmentVariable("ZALROVIA_LOGIN_SERVER");
        if (!string.IsNullOrEmpty(t_server))
        {
            int t_pos = t_server.LastIndexOf(':');
            _host = t_server.Substring(0, t_pos);
            _port = int.Parse(t_server.Substring(t_pos + 1));
        }
        base.BeginConnect(_host, _port, _callback);
    }
}
