/*
 * Declares the ChatChannel enum used on the wire. Each ProtoEnum Value fixes the number that is
 * sent, so these values must stay the same for both ends to agree.
 */
namespace proto
{
    [global::ProtoBuf.ProtoContract(Name=@"ChatChannel")]
    public enum ChatChannel
    {

        [global::ProtoBuf.ProtoEnum(Name=@"World", Value=0)]
        World = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"Union", Value=1)]
        Union = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Private", Value=2)]
        Private = 2,

        /// <summary>
        /// Client-only: the main window's local system messages (GUIMain.AddSystemMessage).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"System", Value=3)]
        System = 3
    }
}
