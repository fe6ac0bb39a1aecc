/*
 * Reads UnionJoinData, reads and writes UnionListData, and writes UnionOccupationData in the
 * protobuf wire format, as static routines on the FadeSerializer type model. Each Read walks the
 * field headers of one message until the reader reports no more. It creates the target object on
 * the first field and registers it with the reader, fills members by field number, and keeps
 * unrecognised fields as extension data. Each Write emits fields in ascending number order, skips
 * null strings and optional values whose Specified flag is false, and ends with the stored
 * extension data. Nested messages are bracketed by StartSubItem and EndSubItem tokens and handed
 * to the Read or Write overload for their own type; this is how UnionListData reaches its joins,
 * lineup heroes, fighters, candidates, fight logs and paired union.
 */
using System;
using System.Collections.Generic;

namespace proto {
  public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes one UnionJoinData message, merging into obj when the caller passes one and otherwise
    /// building a new instance. The loop ends when ReadFieldHeader returns zero or less, which
    /// marks the end of the enclosing sub-item or stream. Example: a payload holding only field 3
    /// with value 5 creates the object in case 3 and sets Vip to 5, leaving Pid, Name, Combat and
    /// Date as they were.
    /// </summary>
    private static global::proto.UnionJoinData Read(global::proto.UnionJoinData obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        string s;
        switch (num) {
          default:
            // A field number other than 1 to 5 is not dropped: the object is created if needed and
            // the raw field is stored as extension data, which a Write of this type can emit
            // again.
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            source.AppendExtensionData(obj);
            break;
          case 1:
            // The object is created on the first field seen, whatever its number, and NoteObject
            // registers it with the reader straight away, before any of its members are set.
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            // A null string leaves the existing Pid untouched, so merging into an object that
            // already has a value does not clear it.
            if (s!=null) obj.Pid = s;
            break;
          case 2:
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.Name = s;
            break;
          case 3:
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Integers are assigned without any check, and this reader sets no Specified flag, so
            // a stored zero looks the same as a field that was present with value zero.
            int vip = source.ReadInt32();
            obj.Vip = vip;
            break;
          case 4:
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int combat = source.ReadInt32();
            obj.Combat = combat;
            break;
          case 5:
            if (obj==null) { obj = new global::proto.UnionJoinData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int date = source.ReadInt32();
            obj.Date = date;
            break;
        }
      }
      // A payload with no fields never enters a case, so the object is made here instead; this
      // overload therefore never returns null.
      if(obj == null) {
        obj = new global::proto.UnionJoinData();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Encodes one UnionListData as fields 1 to 31 in number order, then extension data. Fields 1,
    /// 3, 6 and 9 are written even when zero; the other integer fields, and State, depend on their
    /// Specified flags; strings, lists and PairUnion depend on being non-null.
    /// </summary>
    private static void Write(global::proto.UnionListData obj, global::ProtoBuf.ProtoWriter dest) {
      // Only the exact type is accepted: an instance of a class derived from UnionListData makes
      // ThrowUnexpectedSubtype throw, because this routine writes only the members listed here.
      if(obj.GetType()!=typeof(global::proto.UnionListData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.UnionListData), obj.GetType());
      global::proto.UnionListData ser = obj;
      int memberNum = ser.MemberNum;
      // The header packs field number and wire type into one varint key: field 1 with Variant
      // gives (1 << 3) | 0 = 8, one byte. WriteInt32 then emits the value as a varint, so a count
      // such as 20 also takes one byte.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(memberNum, dest);
      {
        string s = ser.Name;
        // A null Name writes neither header nor value, so on reading the field is simply absent
        // and the target keeps its own Name.
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      int createTime = ser.CreateTime;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(createTime, dest);
      {
        string s = ser.CreatorName;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      {
        string s = ser.CreatorPid;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      int creatorVIP = ser.CreatorVIP;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(creatorVIP, dest);
      {
        string s = ser.PubNote;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      {
        string s = ser.UnionId;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      int totalAct = ser.TotalAct;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(totalAct, dest);
      // ViceCreator needs both its Specified flag and a non-null string; a set flag with a null
      // value writes nothing.
      if (ser.ViceCreatorSpecified) {
        string s = ser.ViceCreator;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      // Repeated strings get one header per element, not a packed block, so three elders produce
      // three field-11 entries in list order. An empty list writes nothing, the same as null.
      if (ser.Elders != null) {
        var lst = ser.Elders;
        foreach (var subItem in lst)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(subItem, dest);
        }
      }
      if (ser.Joins != null) {
        var lst = ser.Joins;
        foreach (var subItem in lst)
        {
          // Each joined member is written length-delimited under field 12, key (12 << 3) | 2 = 98.
          // StartSubItem and EndSubItem must bracket the nested Write so the writer can record the
          // byte length of the member; the call resolves to the Write overload for UnionJoinData.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      if (ser.CombatSpecified) {
        int combat = ser.Combat;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(combat, dest);
      }
      if (ser.StateSpecified) {
        var val = ser.State;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        // The enum is mapped case by case to wire numbers 0 to 3. Any other value, such as one
        // cast from an out-of-range int, reaches ThrowEnumException after the field-14 header has
        // already been written.
        switch (val)
        {
          case global::proto.UnionFState.UnionFEmpty:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 0, dest);
            break;
          case global::proto.UnionFState.UnionFQueue:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 1, dest);
            break;
          case global::proto.UnionFState.UnionFPrepare:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 2, dest);
            break;
          case global::proto.UnionFState.UnionFFighting:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 3, dest);
            break;
          default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
            break;
        }
      }
      if (ser.QTimeSpecified) {
        int qTime = ser.QTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(qTime, dest);
      }
      // From field 16 on, the key no longer fits in seven bits: (16 << 3) | 0 = 128, so each of
      // these headers takes two bytes instead of one.
      if (ser.QCounterSpecified) {
        int qCounter = ser.QCounter;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(qCounter, dest);
      }
      if (ser.FTypeSpecified) {
        int fType = ser.FType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fType, dest);
      }
      if (ser.TowerLevSpecified) {
        int towerLev = ser.TowerLev;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(towerLev, dest);
      }
      if (ser.TowerExpSpecified) {
        int towerExp = ser.TowerExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(towerExp, dest);
      }
      if (ser.FScoreSpecified) {
        int fScore = ser.FScore;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fScore, dest);
      }
      if (ser.FPointSpecified) {
        int fPoint = ser.FPoint;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fPoint, dest);
      }
      if (ser.FWinsSpecified) {
        int fWins = ser.FWins;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fWins, dest);
      }
      if (ser.FFailsSpecified) {
        int fFails = ser.FFails;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(fFails, dest);
      }
      if (ser.UnionFLineup != null) {
        var lst = ser.UnionFLineup;
        foreach (var subItem in lst)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          // Lineup entries are Hero messages, each written through the Hero overload of Write
          // inside its own sub-item.
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      {
        // PairUnion is a single nested UnionListData, written by a recursive call to this same
        // method inside a field-25 sub-item whose key is (25 << 3) | 2 = 202, two bytes.
        var subItem = ser.PairUnion;
        if (subItem != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      if (ser.Fighters != null) {
        var lst = ser.Fighters;
        foreach (var subItem in lst)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          // Fighters, candidates and fight logs below use the same per-element sub-item pattern as
          // field 12, each through the Write overload of its element type.
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      if (ser.UnionCandidate != null) {
        var lst = ser.UnionCandidate;
        foreach (var subItem in lst)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      if (ser.FightLog != null) {
        var lst = ser.FightLog;
        foreach (var subItem in lst)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
          Write(subItem, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Fields 29 to 31 follow the same Specified pattern as 13 to 23 and come after the nested
      // lists, because output order follows field number.
      if (ser.Combat1Specified) {
        int combat = ser.Combat1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(combat, dest);
      }
      if (ser.AutoQueueSpecified) {
        int autoQueue = ser.AutoQueue;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(autoQueue, dest);
      }
      if (ser.MemberNum1Specified) {
        int memberNum1 = ser.MemberNum1;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(memberNum1, dest);
      }
      // Unknown fields captured by Read are appended after all known fields, so a message that is
      // read and written again keeps them, though they now sit at the end.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);
    }
    /// <summary>
    /// Decodes one UnionListData, merging into obj when given. Every optional field that appears
    /// also sets its Specified flag to true, which is what makes Write emit it again; fields 1, 3,
    /// 6 and 9 have no flag. Example: a payload with field 13 set to 0 yields Combat 0 and
    /// CombatSpecified true, so a later Write still sends field 13.
    /// </summary>
    private static global::proto.UnionListData Read(global::proto.UnionListData obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        string s;
        switch (num) {
          default:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Unrecognised field numbers are kept as extension data on the object, so Write can
            // append them again at the end.
            source.AppendExtensionData(obj);
            break;
          case 1:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int memberNum = source.ReadInt32();
            obj.MemberNum = memberNum;
            break;
          case 2:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.Name = s;
            break;
          case 3:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int createTime = source.ReadInt32();
            obj.CreateTime = createTime;
            break;
          case 4:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.CreatorName = s;
            break;
          case 5:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.CreatorPid = s;
            break;
          case 6:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int creatorVIP = source.ReadInt32();
            obj.CreatorVIP = creatorVIP;
            break;
          case 7:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.PubNote = s;
            break;
          case 8:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.UnionId = s;
            break;
          case 9:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int totalAct = source.ReadInt32();
            obj.TotalAct = totalAct;
            break;
          case 10:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            s = source.ReadString();
            if (s!=null) obj.ViceCreator = s;
            // The flag is set even when ReadString returns null, so ViceCreatorSpecified can be
            // true while ViceCreator keeps its previous value.
            obj.ViceCreatorSpecified = true;
            break;
          case 11:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            List<string> lst = obj.Elders;
            if (lst==null) lst = new List<string>();
            // Consecutive entries of the same field are read in one pass. After each element,
            // TryReadFieldHeader consumes the next header only if it carries this same field
            // number. A run of field-11 entries is therefore handled by this one do-while loop,
            // and the first different field ends it and returns control to the outer loop.
            int fieldNumber = source.FieldNumber;
            do {
              // When obj already holds an Elders list, strings are added to that list rather than
              // replacing it, so a merge appends to existing entries.
              lst.Add(source.ReadString());
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 12:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            List<global::proto.UnionJoinData> lst = obj.Joins;
            if (lst==null) lst = new List<global::proto.UnionJoinData>();
            int fieldNumber = source.FieldNumber;
            do {
              // Each join is its own length-delimited sub-message: StartSubItem limits the reader
              // to its bytes, so the nested Read's header loop stops at its end, and EndSubItem
              // returns the reader to the parent. The nested Read starts from null, so each
              // element is a new UnionJoinData.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::proto.UnionJoinData item = global::proto.FadeSerializer.Read((global::proto.UnionJoinData) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              lst.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 13:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int combat = source.ReadInt32();
            obj.Combat = combat;
            obj.CombatSpecified = true;
            break;
          case 14:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // The raw integer is compared with the four known values and stored as the matching
            // enum member. An unlisted number such as 4 goes to ThrowEnumException, and
            // StateSpecified is set only after the switch.
            int enumvalue = source.ReadInt32();
            switch (enumvalue)
            {
              case (int) global::proto.UnionFState.UnionFEmpty:
                obj.State = global::proto.UnionFState.UnionFEmpty;
                break;
              case (int) global::proto.UnionFState.UnionFQueue:
                obj.State = global::proto.UnionFState.UnionFQueue;
                break;
              case (int) global::proto.UnionFState.UnionFPrepare:
                obj.State = global::proto.UnionFState.UnionFPrepare;
                break;
              case (int) global::proto.UnionFState.UnionFFighting:
                obj.State = global::proto.UnionFState.UnionFFighting;
                break;
              default:
                source.ThrowEnumException(typeof(global::proto.UnionFState), enumvalue);
                break;
            }
            obj.StateSpecified = true;
            break;
          case 15:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Fields 15 to 23 each store the integer and then set the matching Specified flag,
            // which is what lets Write send the field again, even when the value is zero.
            int qTime = source.ReadInt32();
            obj.QTime = qTime;
            obj.QTimeSpecified = true;
            break;
          case 16:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int qCounter = source.ReadInt32();
            obj.QCounter = qCounter;
            obj.QCounterSpecified = true;
            break;
          case 17:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int fType = source.ReadInt32();
            obj.FType = fType;
            obj.FTypeSpecified = true;
            break;
          case 18:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int towerLev = source.ReadInt32();
            obj.TowerLev = towerLev;
            obj.TowerLevSpecified = true;
            break;
          case 19:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int towerExp = source.ReadInt32();
            obj.TowerExp = towerExp;
            obj.TowerExpSpecified = true;
            break;
          case 20:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int fScore = source.ReadInt32();
            obj.FScore = fScore;
            obj.FScoreSpecified = true;
            break;
          case 21:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int fPoint = source.ReadInt32();
            obj.FPoint = fPoint;
            obj.FPointSpecified = true;
            break;
          case 22:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int fWins = source.ReadInt32();
            obj.FWins = fWins;
            obj.FWinsSpecified = true;
            break;
          case 23:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int fFails = source.ReadInt32();
            obj.FFails = fFails;
            obj.FFailsSpecified = true;
            break;
          case 24:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            List<global::proto.Hero> lst = obj.UnionFLineup;
            if (lst==null) lst = new List<global::proto.Hero>();
            int fieldNumber = source.FieldNumber;
            do {
              // Lineup items are decoded by the Hero overload of Read, each inside its own
              // sub-item bracket, and added in stream order.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::proto.Hero item = global::proto.FadeSerializer.Read((global::proto.Hero) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              lst.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 25:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Unlike the lists, the pair is merged: the existing PairUnion is passed to the
            // recursive Read, so fields in the payload update that instance in place. This
            // overload of Read never returns null, so the guard below always assigns.
            global::proto.UnionListData newObj = obj.PairUnion;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::proto.UnionListData value = global::proto.FadeSerializer.Read(newObj, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            if(value!=null) obj.PairUnion = value;
            break;
          }
          case 26:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Fighters, candidates and fight logs follow the same consecutive-run pattern as field
            // 12, each using the Read overload of its element type and adding to an existing list
            // when obj has one.
            List<global::proto.UnionFighter> lst = obj.Fighters;
            if (lst==null) lst = new List<global::proto.UnionFighter>();
            int fieldNumber = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::proto.UnionFighter item = global::proto.FadeSerializer.Read((global::proto.UnionFighter) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              lst.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 27:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            List<global::proto.UnionCandidate> lst = obj.UnionCandidate;
            if (lst==null) lst = new List<global::proto.UnionCandidate>();
            int fieldNumber = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::proto.UnionCandidate item = global::proto.FadeSerializer.Read((global::proto.UnionCandidate) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              lst.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 28:
          {
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            List<global::proto.UnionFightLog> lst = obj.FightLog;
            if (lst==null) lst = new List<global::proto.UnionFightLog>();
            int fieldNumber = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              global::proto.UnionFightLog item = global::proto.FadeSerializer.Read((global::proto.UnionFightLog) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              lst.Add(item);
            } while (source.TryReadFieldHeader(fieldNumber));
            break;
          }
          case 29:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Combat1 is a separate member from Combat, read from field 29 with its own Specified
            // flag.
            int combat1 = source.ReadInt32();
            obj.Combat1 = combat1;
            obj.Combat1Specified = true;
            break;
          case 30:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int autoQueue = source.ReadInt32();
            obj.AutoQueue = autoQueue;
            obj.AutoQueueSpecified = true;
            break;
          case 31:
            if (obj==null) { obj = new global::proto.UnionListData(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int memberNum1 = source.ReadInt32();
            obj.MemberNum1 = memberNum1;
            obj.MemberNum1Specified = true;
            break;
        }
      }
      // With an empty payload no case ran, so the object is created and registered here, and the
      // method never returns null.
      if(obj == null) {
        obj = new global::proto.UnionListData();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Encodes a UnionOccupationData as fields 1 to 5, then extension data. CopydId and State are
    /// always written, even when zero or UnionFEmpty; the two strings are written only when
    /// non-null, and OccupyTime only when its Specified flag is set.
    /// </summary>
    private static void Write(global::proto.UnionOccupationData obj, global::ProtoBuf.ProtoWriter dest) {
      // As with UnionListData, only the exact type is accepted; a derived instance makes
      // ThrowUnexpectedSubtype throw.
      if(obj.GetType()!=typeof(global::proto.UnionOccupationData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::proto.UnionOccupationData), obj.GetType());
      global::proto.UnionOccupationData ser = obj;
      int copydId = ser.CopydId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(copydId, dest);
      {
        string s = ser.UnionId;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      {
        string s = ser.UnionName;
        if (s!=null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(s, dest);
        }
      }
      {
        // State has no Specified check here, unlike field 14 of UnionListData, so the field-4
        // header is written every time, and an out-of-range value reaches ThrowEnumException after
        // that header.
        var val = ser.State;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        switch (val)
        {
          case global::proto.UnionFState.UnionFEmpty:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 0, dest);
            break;
          case global::proto.UnionFState.UnionFQueue:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 1, dest);
            break;
          case global::proto.UnionFState.UnionFPrepare:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 2, dest);
            break;
          case global::proto.UnionFState.UnionFFighting:
            global::ProtoBuf.ProtoWriter.WriteInt32((int) 3, dest);
            break;
          default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
            break;
        }
      }
      // OccupyTime is the only optional field of this message; when its flag is false, field 5 is
      // left out entirely.
      if (ser.OccupyTimeSpecified) {
        int occupyTime = ser.OccupyTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(occupyTime, dest);
      }
      // Extension data comes last, after field 5, so unknown fields read into this object are
      // written out again.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);
    }
  }
}
