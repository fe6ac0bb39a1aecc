using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

/// <summary>
/// Decodes received frames and hands each message to its NetReceiver handler, found once by
/// reflection from the PacketHandlerAttribute on the handler.
/// </summary>
public class PacketManager
{
    private static readonly Dictionary<int, MethodInfo> sm_handlers = new Dictionary<int, MethodInfo>();

    static PacketManager()
    {
        foreach (MethodInfo t_method in typeof(NetReceiver).GetMethods())
        {
            PacketHandlerAttribute t_attr = t_method.GetCustomAttribute<PacketHandlerAttribute>();
            if (t_attr != null)
            {
                sm_handlers[(int)t_attr.Opcode] = t_method;
            }
        }
    }

    /// <summary>
    /// Runs on the main thread. The reply is stored as server data before its handler runs,
    /// because code elsewhere reads replies back by type.
    /// </summary>
    public static void ProcessPacket(int _opcode, byte[] _body)
    {
        MethodInfo t_handler;
        if (!sm_handlers.TryGetValue(_opcode, out t_handler))
        {
            Debug.LogWarning("[PacketManager] no handler for opcode " + _opcode);
            return;
        }
        object t_protoObj = ProtoStreamConvert.Deserialize(_opcode, new MemoryStream(_body));
        Singleton<GameDataManager>.Instance.SetServerData(t_protoObj);
        t_handler.Invoke(Singleton<NetReceiver>.Instance, BindingFlags.DoNotWrapExceptions, null, new object[] { t_protoObj }, null);
    }

    /// <summary>
    /// Reads a bare message body of type _type; null when the bytes are not a valid message.
    /// </summary>
    public static object ProtoMergeFromBytes(Type _type, byte[] _data)
    {
        try
        {
            return ProtoStreamConvert.Deserialize(ProtoStreamConvert.GetOpcodeByType(_type), new MemoryStream(_data));
        }
        catch (Exception)
        {
            return null;
        }
    }
}
