/*
 * Converts a group of union-fight messages to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of the FadeSerializer type model. Each Read
 * loops over field headers, creates its instance on the first field, switches on the field number,
 * merges nested messages into existing ones, appends repeated elements and keeps unknown fields as
 * extension data. Each Write checks for the exact type and emits known fields in ascending
 * field-number order. It frames nested messages with StartSubItem and EndSubItem around a
 * recursive Write, then appends the extension data. Optional scalars carry a Specified flag that
 * Read sets and Write tests. All nested calls share one reader or writer, so the paired framing
 * calls must stay in order.
 */
namespace proto
{
  using global::System;
  using global::ProtoBuf;
  using global::System.Collections.Generic;
  
public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// This fills the given instance, or creates one when the first field is seen. NoteObject
  /// registers a new object with the reader as soon as it exists.
  /// </summary>
  private static GS2C_UnionFChallengeDone Read(GS2C_UnionFChallengeDone instance, global::ProtoBuf.ProtoReader source)
{
  // This is declared outside the loop so the field-2 case can assign it. It is overwritten on each
  // occurrence of field 2, so the last occurrence wins.
  global::proto.EndCopyResult result = default(global::proto.EndCopyResult);
    int fieldNumber;
    // ReadFieldHeader yields zero once the current message ends, either at the end of the stream
    // or at the limit set by an enclosing StartSubItem, so the same loop serves top-level and
    // nested messages.
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        // Unknown field numbers are stored as extension data. The Write methods append that data
        // again, so those fields survive a read-then-write round trip.
        default:
        // Every case repeats this check because whichever field arrives first creates the object;
        // when the caller passes an existing instance, fields are merged into it rather than into
        // a fresh one.
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // ErrorCode has no Specified flag, so it is simply overwritten; a message carrying field 1
        // twice, first 5 and then 7, leaves ErrorCode at 7.
        instance.ErrorCode = source.ReadInt32();
        break;
        case 2:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Only wire values 0 (Win) and 1 (Lose) are accepted. Any other number makes
        // ThrowEnumException abort the whole read, so on that path Result and ResultSpecified are
        // left untouched.
        int enumValue = source.ReadInt32();
        // The wire number is mapped by hand to an enum member rather than cast, so for example
        // wire value 1 becomes EndCopyResultLose and wire value 2 reaches the default branch.
        switch(enumValue)
        {
          case 0: result = global::proto.EndCopyResult.ECOPY_RESULT_VICTORY; break;
          case 1: result = global::proto.EndCopyResult.EndCopyResultLose; break;
          default: source.ThrowEnumException(typeof(global::proto.EndCopyResult), enumValue); break;
        }
		instance.Result = result;
		instance.ResultSpecified = true;
        break;
        case 3:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // The Specified flag records presence apart from the value, so a wire value of 0 still
        // yields UFWinHonor 0 with UFWinHonorSpecified true, which differs from an absent field 3.
        instance.UFWinHonor = source.ReadInt32();
        instance.UFWinHonorSpecified = true;
        break;
        case 4:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Fields 4 and 5 follow the same value-plus-flag pattern as field 3.
        instance.UFWinContri = source.ReadInt32();
        instance.UFWinContriSpecified = true;
        break;
        case 5:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.UFWinFeat = source.ReadInt32();
        instance.UFWinFeatSpecified = true;
        break;
        case 6:
        if (instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Each run of consecutive field-6 entries is read in this one pass. TryReadFieldHeader
        // consumes the next header only when it carries the same field number, and otherwise
        // leaves it for the outer loop. Every element is read from a null seed, so it is never
        // merged into an earlier element.
        var tmp5 = instance.Fighters ?? new List<UnionFighter>();
        UnionFighter tmpForTmp5 = null;
        do
        {
          // StartSubItem reads the element's length prefix and limits the reader to that element.
          // EndSubItem must be paired with it so reading can continue past the element in the
          // outer message.
          var tokenForTmp5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // The static type of the null seed, UnionFighter, selects which Read overload decodes
          // the element.
          UnionFighter itemForTmp5 = Read(tmpForTmp5, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp5, source);
          tmp5.Add(itemForTmp5);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 7:
        if (instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Field 7 uses the same one-pass loop as field 6 but targets OtherFighters, so the two
        // fighter lists never mix even when their fields are interleaved on the wire.
        var tmp6 = instance.OtherFighters ?? new List<UnionFighter>();
        UnionFighter tmpForTmp6 = null;
        do
        {
          var tokenForTmp6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          UnionFighter itemForTmp6 = Read(tmpForTmp6, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp6, source);
          tmp6.Add(itemForTmp6);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 8:
        if (instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Field 8 repeats the pattern for UnionFightLog entries in Logs.
        var tmp7 = instance.Logs ?? new List<UnionFightLog>();
        UnionFightLog tmpForTmp7 = null;
        do
        {
          var tokenForTmp7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          UnionFightLog itemForTmp7 = Read(tmpForTmp7, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp7, source);
          tmp7.Add(itemForTmp7);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 9:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Fields 9 and 10 (PairedFScroe) are int32 values set together with their Specified flags,
        // so the last occurrence of each wins.
        instance.FScore = source.ReadInt32();
        instance.FScoreSpecified = true;
        break;
        case 10:
        if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.PairedFScroe = source.ReadInt32();
        instance.PairedFScroeSpecified = true;
        break;
      }
    }
    // A message with no fields still yields an instance, so this method never returns null.
    if(instance == null) { instance = new GS2C_UnionFChallengeDone(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
  
  /// <summary>
  /// Serializes GS2C_UnionFExchange as ErrorCode in field 1, each Fighters element as field 2 and
  /// each UnionCandidate element as field 3. For example, two fighters and a null UnionCandidate
  /// list produce one field-1 pair, two length-delimited field-2 entries and nothing for field 3.
  /// </summary>
  private static void Write(GS2C_UnionFExchange instance, global::ProtoBuf.ProtoWriter dest)
{
  // Only the exact type is accepted. A subclass throws here because this method writes only the
  // fields listed below.
  if(instance.GetType() != typeof(global::proto.GS2C_UnionFExchange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionFExchange), instance.GetType());int tmp1 = instance.ErrorCode;
    // ErrorCode has no Specified flag, so it is always written, even when it is 0.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
  List<global::proto.UnionFighter> tmp4 = instance.Fighters;
    // A null list writes nothing, and so does an empty list, so the reader cannot tell them apart.
    if (tmp4 != null)
    {
      // The count is taken once and elements go out in list order; the matching Read appends them
      // in the order they arrive, so order survives a round trip.
      for (int i = 0, tmp4Count = tmp4.Count; i < tmp4Count; ++i)
      {
        global::proto.UnionFighter tmp5 = tmp4[i];
        // Repeated messages are not packed. Every element carries its own field-2 header and a
        // length-delimited body.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // StartSubItem and EndSubItem frame the element with its length prefix. They must stay
        // paired around the nested Write.
        global::ProtoBuf.SubItemToken tmp6 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
        // Overload resolution on the static type UnionFighter picks the Write that fills the
        // framed body.
        global::proto.FadeSerializer.Write(tmp5, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp6, dest);
      }
    }
  // UnionCandidate is both the property name and its element type; each element goes out as a
  // length-delimited field 3, framed like the fighters.
  List<global::proto.UnionCandidate> tmp7 = instance.UnionCandidate;
    if (tmp7 != null)
    {
      for (int i = 0, tmp7Count = tmp7.Count; i < tmp7Count; ++i)
      {
        global::proto.UnionCandidate tmp8 = tmp7[i];
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken tmp9 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
        global::proto.FadeSerializer.Write(tmp8, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp9, dest);
      }
    }
    // Unknown fields kept by Read are emitted after all known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Reads GS2C_UnionFExchange, the counterpart of the Write above: field 1 sets ErrorCode, runs of
/// field 2 add UnionFighter elements, runs of field 3 add UnionCandidate elements, and any other
/// field number is kept as extension data.
/// </summary>
private static GS2C_UnionFExchange Read(GS2C_UnionFExchange instance, global::ProtoBuf.ProtoReader source)
{  int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        default:
        if(instance == null) { instance = new GS2C_UnionFExchange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFExchange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.ErrorCode = source.ReadInt32();
        break;
        case 2:
        if (instance == null) { instance = new GS2C_UnionFExchange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        var tmp8 = instance.Fighters ?? new List<UnionFighter>();
        UnionFighter tmpForTmp8 = null;
        do
        {
          var tokenForTmp8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          UnionFighter itemForTmp8 = Read(tmpForTmp8, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp8, source);
          tmp8.Add(itemForTmp8);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 3:
        if (instance == null) { instance = new GS2C_UnionFExchange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Field 3 builds UnionCandidate elements with the same one-pass, null-seed loop as field
        // 2.
        var tmp9 = instance.UnionCandidate ?? new List<UnionCandidate>();
        UnionCandidate tmpForTmp9 = null;
        do
        {
          var tokenForTmp9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          UnionCandidate itemForTmp9 = Read(tmpForTmp9, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp9, source);
          tmp9.Add(itemForTmp9);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
      }
    }
    if(instance == null) { instance = new GS2C_UnionFExchange(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
    /// <summary>
    /// Wire order is field 1, then 2, then one field 3 per queue entry, one field 4 per chat, then
    /// 5, and finally any unknown fields.
    /// </summary>
    private static void Write(GS2C_UnionFightPanel instance, global::ProtoBuf.ProtoWriter dest)
{
  // The exact-type check uses GetType, so a subclass instance is rejected with an exception before
  // any of its fields are written.
  if(instance.GetType() != typeof(global::proto.GS2C_UnionFightPanel)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionFightPanel), instance.GetType());int tmp1 = instance.ErrorCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
  // UnionData is a single nested message, not a list: it is written as one field 2 only when
  // non-null, so a null UnionData leaves field 2 off the wire.
  global::proto.UnionListData tmp4 = instance.UnionData;
    if (tmp4 != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken tmp5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
      global::proto.FadeSerializer.Write(tmp4, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(tmp5, dest);
    }
  // Each queue entry is framed here and its own fields are written by the UnionQueueData overload
  // below.
  List<global::proto.GS2C_UnionFightPanel.UnionQueueData> tmp6 = instance.QueueList;
    if (tmp6 != null)
    {
      for (int i = 0, tmp6Count = tmp6.Count; i < tmp6Count; ++i)
      {
        global::proto.GS2C_UnionFightPanel.UnionQueueData tmp7 = tmp6[i];
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken tmp8 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
        global::proto.FadeSerializer.Write(tmp7, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp8, dest);
      }
    }
  // Chats are GS2C_Chat messages embedded as field 4; an empty or null list writes nothing, as
  // with the queue list.
  List<global::proto.GS2C_Chat> tmp9 = instance.Chats;
    if (tmp9 != null)
    {
      for (int i = 0, tmp9Count = tmp9.Count; i < tmp9Count; ++i)
      {
        global::proto.GS2C_Chat tmp10 = tmp9[i];
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken tmp11 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
        global::proto.FadeSerializer.Write(tmp10, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp11, dest);
      }
    }
  // Field 5 is written only when UnionTitleFlagSpecified is set. Read sets the flag, so a round
  // trip keeps "absent" and "present with 0" distinct.
  if (instance.UnionTitleFlagSpecified)
  {
    int tmp12 = instance.UnionTitleFlag;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp12, dest);
  }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Reads the panel written above; field 2 merges into one UnionData, fields 3 and 4 append to
/// QueueList and Chats, and field 5 sets UnionTitleFlag together with its Specified flag.
/// </summary>
private static GS2C_UnionFightPanel Read(GS2C_UnionFightPanel instance, global::ProtoBuf.ProtoReader source)
{  int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        default:
        if(instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.ErrorCode = source.ReadInt32();
        break;
        case 2:
        if (instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // The current UnionData is passed in, so a repeated field 2 merges into it instead of
        // replacing it. A null result leaves the current value in place.
        global::proto.UnionListData tmp8 = instance.UnionData;
        var tokenForTmp8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
        global::proto.UnionListData tmp9 = Read(tmp8, source);
        global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp8, source);
        if(tmp9 != null) instance.UnionData = tmp9;
        break;
        case 3:
        if (instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Queue entries are decoded by the UnionQueueData overload of Read, chosen by the static
        // type of the null seed.
        var tmp10 = instance.QueueList ?? new List<GS2C_UnionFightPanel.UnionQueueData>();
        GS2C_UnionFightPanel.UnionQueueData tmpForTmp10 = null;
        do
        {
          var tokenForTmp10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          GS2C_UnionFightPanel.UnionQueueData itemForTmp10 = Read(tmpForTmp10, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp10, source);
          tmp10.Add(itemForTmp10);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 4:
        if (instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Chat entries follow the same one-pass loop, with each element starting from a null seed.
        var tmp11 = instance.Chats ?? new List<GS2C_Chat>();
        GS2C_Chat tmpForTmp11 = null;
        do
        {
          var tokenForTmp11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          GS2C_Chat itemForTmp11 = Read(tmpForTmp11, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp11, source);
          tmp11.Add(itemForTmp11);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
        case 5:
        if(instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Setting the flag here is what makes the Write above emit field 5 again, so a received
        // value 0 is written back as 0 rather than dropped.
        instance.UnionTitleFlag = source.ReadInt32();
        instance.UnionTitleFlagSpecified = true;
        break;
      }
    }
    if(instance == null) { instance = new GS2C_UnionFightPanel(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
  
    /// <summary>
    /// The parent panel frames each entry with its own header and length prefix. This method writes
    /// only the entry's fields.
    /// </summary>
    private static void Write(GS2C_UnionFightPanel.UnionQueueData instance, global::ProtoBuf.ProtoWriter dest)
{
  // The nested entry type also gets the exact-type check, so a subclass placed in QueueList makes
  // the panel's Write throw after the fields before it have been written.
  if(instance.GetType() != typeof(global::proto.GS2C_UnionFightPanel.UnionQueueData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionFightPanel.UnionQueueData), instance.GetType());string tmp1 = instance.UnionId;
    // Null strings are omitted. The int fields below have no Specified flag and are always
    // written, including 0.
    if (tmp1 != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
    }
  string tmp2 = instance.UnionName;
    if (tmp2 != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
    }
    // WriteInt32 with the Variant wire type follows the protobuf int32 encoding, so a Combat of 0
    // to 127 takes one byte while a negative value takes ten.
    int tmp3 = instance.Combat;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
    int tmp4 = instance.FType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
    int tmp5 = instance.FScore;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
    int tmp6 = instance.FWins;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
    int tmp7 = instance.FFails;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Reads one queue entry; with no Specified flags, a field absent from the wire leaves that
/// property at the value it already had, or at its default on a new instance.
/// </summary>
private static GS2C_UnionFightPanel.UnionQueueData Read(GS2C_UnionFightPanel.UnionQueueData instance, global::ProtoBuf.ProtoReader source)
{  int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        default:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // If ReadString gives null, the current UnionId is kept.
        string tmp3 = source.ReadString();
            if(tmp3 != null) instance.UnionId = tmp3;
        break;
        case 2:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        string tmp4 = source.ReadString();
            // UnionName follows the same null rule as UnionId.
            if(tmp4 != null) instance.UnionName = tmp4;
        break;
        case 3:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Fields 3 to 7 are plain assignments, so a repeated field keeps only its last value.
        instance.Combat = source.ReadInt32();
        break;
        case 4:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.FType = source.ReadInt32();
        break;
        case 5:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.FScore = source.ReadInt32();
        break;
        case 6:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.FWins = source.ReadInt32();
        break;
        case 7:
        if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.FFails = source.ReadInt32();
        break;
      }
    }
    if(instance == null) { instance = new GS2C_UnionFightPanel.UnionQueueData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
    /// <summary>
    /// Writes GS2C_UnionFLineup as ErrorCode in field 1, then one length-delimited field 2 per Hero
    /// in LineupList, then any extension data.
    /// </summary>
    private static void Write(GS2C_UnionFLineup instance, global::ProtoBuf.ProtoWriter dest)
{
  if(instance.GetType() != typeof(global::proto.GS2C_UnionFLineup)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionFLineup), instance.GetType());int tmp1 = instance.ErrorCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
  List<global::proto.Hero> tmp4 = instance.LineupList;
    if (tmp4 != null)
    {
      for (int i = 0, tmp4Count = tmp4.Count; i < tmp4Count; ++i)
      {
        global::proto.Hero tmp5 = tmp4[i];
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken tmp6 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
        global::proto.FadeSerializer.Write(tmp5, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp6, dest);
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Reads the lineup; each run of field 2 adds Hero elements decoded from a null seed, and unknown
/// fields are kept as extension data for Write to emit again.
/// </summary>
private static GS2C_UnionFLineup Read(GS2C_UnionFLineup instance, global::ProtoBuf.ProtoReader source)
{  int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        default:
        if(instance == null) { instance = new GS2C_UnionFLineup(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFLineup(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.ErrorCode = source.ReadInt32();
        break;
        case 2:
        if (instance == null) { instance = new GS2C_UnionFLineup(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // Hero elements come from the Hero overload of Read, picked by the type of tmpForTmp7.
        var tmp7 = instance.LineupList ?? new List<Hero>();
        Hero tmpForTmp7 = null;
        do
        {
          var tokenForTmp7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          Hero itemForTmp7 = Read(tmpForTmp7, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp7, source);
          tmp7.Add(itemForTmp7);
        }
        while (source.TryReadFieldHeader(fieldNumber));
        break;
      }
    }
    if(instance == null) { instance = new GS2C_UnionFLineup(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
    /// <summary>
    /// Writes GS2C_UnionFQueue: ErrorCode always, the two booleans only when flagged, and the
    /// nested fight panel only when FightPanelInfo is not null.
    /// </summary>
    private static void Write(GS2C_UnionFQueue instance, global::ProtoBuf.ProtoWriter dest)
{
  if(instance.GetType() != typeof(global::proto.GS2C_UnionFQueue)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionFQueue), instance.GetType());int tmp1 = instance.ErrorCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
  // These flags are written only when their Specified flag is set. An explicit false is still
  // sent, so it can be told apart from an absent flag.
  if (instance.QueueOrPairedSpecified)
  {
    bool tmp2 = instance.QueueOrPaired;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
  }
  if (instance.CancelSpecified)
  {
    bool tmp3 = instance.Cancel;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteBoolean(tmp3, dest);
  }
  // The nested panel is written with its own full Write, including its extension data, inside this
  // field's length prefix.
  global::proto.GS2C_UnionFightPanel tmp4 = instance.FightPanelInfo;
    if (tmp4 != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.SubItemToken tmp5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
      // This recursion reaches the panel Write above, so one queue message can hold the panel and,
      // inside it, each queue entry as further length-delimited data.
      global::proto.FadeSerializer.Write(tmp4, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(tmp5, dest);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
/// <summary>
/// Reads GS2C_UnionFQueue; fields 2 and 3 set their values with Specified flags, and field 4 merges
/// into FightPanelInfo.
/// </summary>
private static GS2C_UnionFQueue Read(GS2C_UnionFQueue instance, global::ProtoBuf.ProtoReader source)
{  int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        default:
        if(instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.AppendExtensionData(instance);
        break;
        case 1:
        if(instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.ErrorCode = source.ReadInt32();
        break;
        case 2:
        if(instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // A boolean read sets its flag too, so a received false is kept as present and written
        // back by Write.
        instance.QueueOrPaired = source.ReadBoolean();
        instance.QueueOrPairedSpecified = true;
        break;
        case 3:
        if(instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        instance.Cancel = source.ReadBoolean();
        instance.CancelSpecified = true;
        break;
        case 4:
        if (instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        // This follows the same merge rule as UnionData: a repeated field 4 fills the existing
        // FightPanelInfo in place.
        global::proto.GS2C_UnionFightPanel tmp4 = instance.FightPanelInfo;
        var tokenForTmp4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
        // This calls the panel Read above, which creates a new panel when FightPanelInfo is null
        // and otherwise fills the existing one.
        global::proto.GS2C_UnionFightPanel tmp5 = Read(tmp4, source);
        global::ProtoBuf.ProtoReader.EndSubItem(tokenForTmp4, source);
        if(tmp5 != null) instance.FightPanelInfo = tmp5;
        break;
      }
    }
    if(instance == null) { instance = new GS2C_UnionFQueue(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
    return instance;
}
    /// <summary>
    /// Writes GS2C_UnionHelp: ErrorCode in field 1 always, RewardHonor in field 2 only when
    /// flagged, then the extension data.
    /// </summary>
    private static void Write(GS2C_UnionHelp instance, global::ProtoBuf.ProtoWriter dest)
{
  if(instance.GetType() != typeof(global::proto.GS2C_UnionHelp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.GS2C_UnionHelp), instance.GetType());int tmp1 = instance.ErrorCode;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
  // RewardHonor is gated by its Specified flag; ErrorCode above is not.
  if (instance.RewardHonorSpecified)
  {
    int tmp2 = instance.RewardHonor;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
  }
    // Extension data comes last here as in every other Write, so unknown fields follow the known
    // ones on the wire.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
}
}

}
