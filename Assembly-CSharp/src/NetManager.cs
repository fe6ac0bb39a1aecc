using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// One TCP link to a server. Connecting and reading run on a background thread; results and
/// received frames are queued and handled in Update on the main thread. A frame is an int32
/// length of what follows, an int32 opcode and the protobuf body, all little-endian.
/// </summary>
public abstract class NetManager : MonoBehaviour
{
    private readonly ConcurrentQueue<Action> m_mainQueue = new ConcurrentQueue<Action>();
    private TcpClient m_client;
    private NetworkStream m_stream;
    // Bumped on every Disconnect, so work queued by an older link is dropped.
    private int m_linkId;
    private string m_host;
    private int m_port;
    private Action<bool> m_reconnectEvent;

    protected bool IsConnected
    {
        get { return m_stream != null; }
    }

    public void SetReconnectEvent(Action<bool> _event)
    {
        m_reconnectEvent = _event;
    }

    /// <summary>
    /// Closes any current link and connects to _host:_port; _callback gets the result on the
    /// main thread.
    /// </summary>
    public virtual void BeginConnect(string _host, int _port, Action<bool> _callback)
    {
        Disconnect();
        m_host = _host;
        m_port = _port;
        TcpClient t_client = new TcpClient();
        m_client = t_client;
        int t_linkId = m_linkId;
        Thread t_thread = new Thread(() => RunLink(t_client, t_linkId, _host, _port, _callback));
        t_thread.IsBackground = true;
        t_thread.Start();
    }

    /// <summary>
    /// Closes the link without firing the reconnect event.
    /// </summary>
    public void Disconnect()
    {
        ++m_linkId;
        if (m_client != null)
        {
            m_client.Close();
        }
        m_client = null;
        m_stream = null;
    }

    public void SendPacket(PacketOpcode _opcode, object _protoObj)
    {
        if (m_stream == null)
        {
            Debug.LogWarning("[" + GetType().Name + "] not connected, " + _opcode + " dropped");
            return;
        }
        MemoryStream t_body = new MemoryStream();
        ProtoStreamConvert.Serialize((int)_opcode, t_body, _protoObj);
        byte[] t_frame = new byte[8 + t_body.Length];
        BinaryPrimitives.WriteInt32LittleEndian(t_frame, 4 + (int)t_body.Length);
        BinaryPrimitives.WriteInt32LittleEndian(t_frame.AsSpan(4), (int)_opcode);
        t_body.ToArray().CopyTo(t_frame, 8);
        try
        {
            m_stream.Write(t_frame, 0, t_frame.Length);
        }
        catch (Exception)
        {
            LinkLost();
        }
    }

    protected virtual void Update()
    {
        Action t_action;
        while (m_mainQueue.TryDequeue(out t_action))
        {
            t_action();
        }
    }

    /// <summary>
    /// A dropped link is connected again at once; the reconnect event gets the result.
    /// </summary>
    protected void LinkLost()
    {
        BeginConnect(m_host, m_port, (bool _connected) =>
        {
            if (m_reconnectEvent != null)
            {
                m_reconnectEvent(_connected);
            }
        });
    }

    // Queues _action for the main thread, to run only while link _linkId is still the current one.
    private void Post(int _linkId, Action _action)
    {
        m_mainQueue.Enqueue(() =>
        {
            if (_linkId == m_linkId)
            {
                _action();
            }
        });
    }

    private void RunLink(TcpClient _client, int _linkId, string _host, int _port, Action<bool> _callback)
    {
        NetworkStream t_stream;
        try
        {
            _client.Connect(_host, _port);
            t_stream = _client.GetStream();
        }
        catch (Exception)
        {
            Post(_linkId, () => _callback(false));
            return;
        }
        Post(_linkId, () =>
        {
            m_stream = t_stream;
            _callback(true);
        });
        try
        {
            byte[] t_header = new byte[4];
            while (true)
            {
                t_stream.ReadExactly(t_header);
                byte[] t_frame = new byte[BinaryPrimitives.ReadInt32LittleEndian(t_header)];
                t_stream.ReadExactly(t_frame);
                int t_opcode = BinaryPrimitives.ReadInt32LittleEndian(t_frame);
                byte[] t_body = t_frame.AsSpan(4).ToArray();
                Post(_linkId, () => PacketManager.ProcessPacket(t_opcode, t_body));
            }
        }
        catch (Exception)
        {
            Post(_linkId, LinkLost);
        }
    }
}
