using System;

/// <summary>
/// Marks a NetReceiver method as the handler of one opcode and the message type it receives.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PacketHandlerAttribute : Attribute
{
    public PacketOpcode Opcode { get; private set; }
    public Type ProtoType { get; private set; }

    public PacketHandlerAttribute(PacketOpcode _opcode, Type _protoType)
    {
        Opcode = _opcode;
        ProtoType = _protoType;
    }
}
