/*
 * Checks that the opcode enum, the opcode-to-type tables of ProtoStreamConvert and the
 * PacketHandlerAttribute marks on NetReceiver agree: each opcode names a type of the same name
 * that maps back to it, and each handler takes exactly that type as its first parameter.
 */
using System;
using System.Reflection;
using Xunit;

// The opcode tables that every request and reply goes through.
public class NetTableTests
{
    [Fact]
    public void EveryOpcodeMapsToATypeThatMapsBackToIt()
    {
        foreach (PacketOpcode op in Enum.GetValues(typeof(PacketOpcode)))
        {
            Type t = ProtoStreamConvert.GetProtoTypeByOpcode((int)op);
            Assert.True(t != null, op + " has no type");
            Assert.Equal(op.ToString(), t.Name);
            Assert.Equal((int)op, ProtoStreamConvert.GetOpcodeByType(t));
        }
    }

    [Fact]
    public void EveryHandlerTakesTheTypeOfItsOpcode()
    {
        int handlers = 0;
        foreach (MethodInfo m in typeof(NetReceiver).GetMethods())
        {
            PacketHandlerAttribute a = m.GetCustomAttribute<PacketHandlerAttribute>();
            if (a == null) continue;
            handlers++;
            Assert.Equal(ProtoStreamConvert.GetProtoTypeByOpcode((int)a.Opcode), a.ProtoType);
            Assert.Equal(a.ProtoType, m.GetParameters()[0].ParameterType);
        }
        // The count is fixed, so adding or dropping a handler fails here until this number is
        // changed.
        Assert.Equal(80, handlers);
    }
}
