/*
 * Converts several client-to-server message types to and from protobuf wire format, with one
 * static Read and one static Write overload per type on this partial TypeModel. Each Read loops
 * over field headers, creates its object on the first field, registers it with NoteObject, and
 * stores unknown field numbers as extension data. Each Write rejects subclasses, emits known
 * fields in field-number order, then appends that stored extension data, so unknown fields survive
 * a read-then-write round trip. Optional scalars use paired Specified flags that Read sets and
 * Write checks. Nested ExItem elements go through the ExItem overloads of Read and Write, bounded
 * by sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using proto;

namespace proto {
  public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a C2GS_ArenaChallenge from the reader's current message. obj may arrive
    /// null; it is then created on the first field seen, or after the loop if the message has no
    /// fields, so the result is never null. Fields 1 to 4 map to Pid, ChallengeOrLearn, Heroes and
    /// AttackedNum, and any other number is kept as extension data.
    /// </summary>
    private static global::proto.C2GS_ArenaChallenge Read(global::proto.C2GS_ArenaChallenge obj, global::ProtoBuf.ProtoReader source) {
      int fieldNumber;
      // ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop.
      // Fields may arrive in any order, and a scalar field that appears twice keeps the later
      // value.
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        // Each handled case sets this flag; when it stays false, the field goes to the
        // extension-data branch below the switch.
        bool recognized = false;
        int tmpByte;
        switch(fieldNumber)
        {
        case 1:
           recognized = true;
           // The object is created only when a field is actually seen, and NoteObject registers
           // the new instance with the reader before any of its contents are read.
           if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
           global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
           string tmpstr = source.ReadString();
           // A null string leaves Pid as it was, so a value already on a passed-in obj is kept.
           if(tmpstr != null) obj.Pid = tmpstr;
          break;
        case 2:
           recognized = true;
           if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
           global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
           bool tmpBoolean = source.ReadBoolean();
           obj.ChallengeOrLearn = tmpBoolean;
          break;
        case 3:
           recognized = true;
           if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
           global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
           System.Collections.Generic.List<string> tmpList;
           // Starts from the list obj already holds rather than a fresh one, so reading into an
           // existing object adds to its heroes instead of replacing them.
           tmpList = obj.Heroes;
           if(tmpList == null) tmpList = new System.Collections.Generic.List<string>();
           // Remembers the current field number so the do-while keeps reading strings only while
           // the next header repeats it. For example, headers 3, 3, 3, 4 give three strings here
           // and leave header 4 for the outer loop.
           tmpByte = source.FieldNumber;
           do {string tmp2 = source.ReadString();
tmpList.Add(tmp2);} while (source.TryReadFieldHeader(tmpByte));
          break;
        case 4:
           recognized = true;
           if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
           global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
           int tmpInt32 = source.ReadInt32();
           obj.AttackedNum = tmpInt32;
           // Marks AttackedNum as present, so a zero read from the wire can be told apart from a
           // field that never arrived.
           obj.AttackedNumSpecified = true;
          break;
        }
        // Unknown field numbers are not dropped. AppendExtensionData stores them on obj, and the
        // Write methods copy them back out.
        if(!recognized)
        {
          if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
           global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
          source.AppendExtensionData(obj);
        }
      }
      // An empty message still yields a fresh, noted instance instead of null.
      if(obj == null) { obj = new proto.C2GS_ArenaChallenge();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
      return obj;
    }

    
    /// <summary>
    /// Serializes C2GS_ArenaChallengeDone as fields 1 to 4, followed by any stored extension data.
    /// ChallengePid is omitted when null. Result and ChallengeOrLearn are always written, even when
    /// they hold their default values.
    /// </summary>
    private static void Write(proto.C2GS_ArenaChallengeDone obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype rather than being written as the base type.
        if(((object)obj).GetType() != typeof(proto.C2GS_ArenaChallengeDone)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ArenaChallengeDone), ((object)obj).GetType());
        string tmp4 = obj.ChallengePid;
        // Strings use the length-delimited wire type. For field 1 the header byte is (1 << 3) | 2
        // = 0x0A, followed by the length and the UTF-8 bytes.
        if((tmp4 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp4, dest);}
        global::proto.EndCopyResult tmp5 = obj.Result;
        // The header goes out before the switch, so an unmapped enum value throws after the header
        // is already in dest.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Maps enum members to explicit wire numbers instead of casting. ECOPY_RESULT_VICTORY
        // writes 0 and EndCopyResultLose writes 1, so Lose is encoded as header 0x10 then 0x01.
        // Any other value throws.
        switch(tmp5) {
case proto.EndCopyResult.ECOPY_RESULT_VICTORY:
global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
break;
case proto.EndCopyResult.EndCopyResultLose:
global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
break;

default:
global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp5);
break;
}
bool tmp6 = obj.ChallengeOrLearn;
        // Written unconditionally, so false is encoded as header 0x18 and value 0 rather than
        // omitted.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp6, dest);
System.Collections.Generic.List<string> tmp7 = obj.OwnHeroes;
        // A null list writes nothing, and so does an empty one. Each element gets its own field 4
        // header, so the strings are not packed into one length-delimited block.
        if(tmp7 != null)
        {
                // The enumerator is disposed in the finally block even if a write throws part way
                // through the list.
                System.Collections.Generic.List<string>.Enumerator enumerator = tmp7.GetEnumerator();try {while(enumerator.MoveNext()) { string tmp3 =  enumerator.Current;
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);}} } finally { enumerator.Dispose(); }}
// Writes the unknown fields captured by Read after the known ones, which keeps them across a
// read-then-write round trip.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a C2GS_ArenaChallengeDone using the same field numbers and enum table as the Write
    /// above. Any change on one side has to be matched on the other.
    /// </summary>
    private static global::proto.C2GS_ArenaChallengeDone Read(global::proto.C2GS_ArenaChallengeDone obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            int tmpByte;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.ChallengePid = tmpstr;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                // The enum arrives as a plain varint and is mapped back through the same 0 →
                // ECOPY_RESULT_VICTORY, 1 → EndCopyResultLose table the writer uses.
                int iOK = source.ReadInt32();
                global::proto.EndCopyResult tmpEnum; switch(iOK) { 
case (int)0:
tmpEnum = proto.EndCopyResult.ECOPY_RESULT_VICTORY;
break;
case (int)1:
tmpEnum = proto.EndCopyResult.EndCopyResultLose;
break;

default:
source.ThrowEnumException(typeof(global::proto.EndCopyResult), iOK);
// ThrowEnumException rejects any number outside the table, such as 2. This default assignment only
// satisfies the C# rule that tmpEnum be assigned on every path.
tmpEnum = default(global::proto.EndCopyResult);
break;
} 
obj.Result = tmpEnum;

                break;
                            case 3:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                bool tmpBoolean = source.ReadBoolean();
                obj.ChallengeOrLearn = tmpBoolean;
                break;
                            case 4:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                                System.Collections.Generic.List<string> tmpList;
                // Like Heroes above, the strings are added to the OwnHeroes list already on obj.
                tmpList = obj.OwnHeroes;
                if(tmpList == null) tmpList = new System.Collections.Generic.List<string>();
                // Saves field number 4 so that consecutive field 4 entries are gathered in one
                // pass of the do-while.
                tmpByte = source.FieldNumber;
                do { string tmp0;
tmp0 = source.ReadString();
tmpList.Add(tmp0); } while (source.TryReadFieldHeader(tmpByte));

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_ArenaChallengeDone();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes C2GS_ArenaChangeLineup. Field 1 repeats once per hero, while fields 2 and 3 go out
    /// only when their Specified flags are set, so an unset flag and a false value look different
    /// on the wire.
    /// </summary>
    private static void Write(proto.C2GS_ArenaChangeLineup obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_ArenaChangeLineup)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ArenaChangeLineup), ((object)obj).GetType());
        System.Collections.Generic.List<string> tmp8 = obj.NewHeroList;
        if(tmp8 != null)
        {
                System.Collections.Generic.List<string>.Enumerator enumerator = tmp8.GetEnumerator();try {while(enumerator.MoveNext()) { string tmp2 =  enumerator.Current;
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);}} } finally { enumerator.Dispose(); }}
// Skipped entirely when FreeOrPaidSpecified is false, whatever FreeOrPaid holds.
if (obj.FreeOrPaidSpecified)
        {bool tmp10 = obj.FreeOrPaid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp10, dest);
}
// LockHeroes follows the same rule: it is written only when LockHeroesSpecified is set.
if (obj.LockHeroesSpecified)
        {bool tmp11 = obj.LockHeroes;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp11, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 3. Getting a boolean field also sets its Specified flag, so a message
    /// produced by the Write above comes back with the same flags.
    /// </summary>
    private static global::proto.C2GS_ArenaChangeLineup Read(global::proto.C2GS_ArenaChangeLineup obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            int tmpByte;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChangeLineup();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                System.Collections.Generic.List<string> tmpList;
                tmpList = obj.NewHeroList;
                if(tmpList == null) tmpList = new System.Collections.Generic.List<string>();
                // Keeps reading hero ids while the next header is again field 1, and stops on any
                // other field number.
                tmpByte = source.FieldNumber;
                do { string tmp0;
tmp0 = source.ReadString();
tmpList.Add(tmp0); } while (source.TryReadFieldHeader(tmpByte));

                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChangeLineup();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                bool tmpBoolean = source.ReadBoolean();
                obj.FreeOrPaid = tmpBoolean;
                obj.FreeOrPaidSpecified = true;

                break;
                            case 3:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaChangeLineup();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                // Reuses the tmpBoolean declared in case 2. All switch sections share one scope in
                // C#, so declaring it again would not compile.
                tmpBoolean = source.ReadBoolean();
                obj.LockHeroes = tmpBoolean;
                obj.LockHeroesSpecified = true;

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_ArenaChangeLineup();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_ArenaChangeLineup();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    
    /// <summary>
    /// Writes Pid when it is non-null, and ChallengeOrLearn only when ChallengeOrLearnSpecified is
    /// set.
    /// </summary>
    private static void Write(proto.C2GS_ArenaCheck obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_ArenaCheck)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ArenaCheck), ((object)obj).GetType());
        string tmp14 = obj.Pid;
        if((tmp14 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp14, dest);}
if (obj.ChallengeOrLearnSpecified)
        {bool tmp15 = obj.ChallengeOrLearn;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp15, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads Pid and ChallengeOrLearn. Getting field 2 also sets ChallengeOrLearnSpecified, which
    /// is the condition Write checks.
    /// </summary>
    private static global::proto.C2GS_ArenaCheck Read(global::proto.C2GS_ArenaCheck obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaCheck();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.Pid = tmpstr;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ArenaCheck();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                bool tmpBoolean = source.ReadBoolean();
                obj.ChallengeOrLearn = tmpBoolean;
                // Without this flag, a value read here would not be written out again by Write.
                obj.ChallengeOrLearnSpecified = true;

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_ArenaCheck();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_ArenaCheck();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes Id if it is non-null, then BuyOrSell, Num and NPCId unconditionally, then one field 5
    /// entry per sell item.
    /// </summary>
    private static void Write(proto.C2GS_BuySellItem obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_BuySellItem)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_BuySellItem), ((object)obj).GetType());
        string tmp2 = obj.Id;
        if((tmp2 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);}
bool tmp18 = obj.BuyOrSell;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp18, dest);
int tmp19 = obj.Num;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // Num goes out as a standard int32 varint. A negative value is sign-extended to ten bytes,
        // while for example 3 takes a single byte.
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp19, dest);
int tmp20 = obj.NPCId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp20, dest);
System.Collections.Generic.List<string> tmp21 = obj.SellOverlayItems;
        if(tmp21 != null)
        {
                System.Collections.Generic.List<string>.Enumerator enumerator = tmp21.GetEnumerator();try {while(enumerator.MoveNext()) { string tmp22 =  enumerator.Current;
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp22, dest);}} } finally { enumerator.Dispose(); }}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 5 of C2GS_BuySellItem. Num and NPCId share tmpInt32, which is declared in
    /// case 3 and reassigned in case 4.
    /// </summary>
    private static global::proto.C2GS_BuySellItem Read(global::proto.C2GS_BuySellItem obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            int tmpByte;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.Id = tmpstr;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                bool tmpBoolean = source.ReadBoolean();
                obj.BuyOrSell = tmpBoolean;
                break;
                            case 3:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                int tmpInt32 = source.ReadInt32();
                obj.Num = tmpInt32;
                break;
                            case 4:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                tmpInt32 = source.ReadInt32();
                obj.NPCId = tmpInt32;
                break;
                            case 5:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                                System.Collections.Generic.List<string> tmpList;
                tmpList = obj.SellOverlayItems;
                if(tmpList == null) tmpList = new System.Collections.Generic.List<string>();
                // Gathers consecutive field 5 entries into the SellOverlayItems list already on
                // obj.
                tmpByte = source.FieldNumber;
                do { string tmp2;
tmp2 = source.ReadString();
tmpList.Add(tmp2); } while (source.TryReadFieldHeader(tmpByte));

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_BuySellItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_BuySellItem();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    
    /// <summary>
    /// Writes cExIdx every time, then each ExItem as its own length-delimited field 2 entry.
    /// </summary>
    private static void Write(proto.C2GS_CampaignEx obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_CampaignEx)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_CampaignEx), ((object)obj).GetType());
        int tmp4 = obj.cExIdx;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
System.Collections.Generic.List<proto.ExItem> tmp5 = obj.Items;
        if(tmp5 != null)
        {
                System.Collections.Generic.List<proto.ExItem>.Enumerator enumerator = tmp5.GetEnumerator();try {while(enumerator.MoveNext()) { proto.ExItem tmp2 =  enumerator.Current;
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-prefixed block, the ExItem overload of Write fills its body,
        // and EndSubItem completes the prefix. The token ties the two calls together, so they must
        // pair up around exactly one nested Write.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);Write(tmp2, dest);global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);}} } finally { enumerator.Dispose(); }}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads cExIdx and a repeated list of nested ExItem messages.
    /// </summary>
    private static global::proto.C2GS_CampaignEx Read(global::proto.C2GS_CampaignEx obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            int tmpByte;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_CampaignEx();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                int tmpInt32 = source.ReadInt32();
                obj.cExIdx = tmpInt32;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_CampaignEx();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                                System.Collections.Generic.List<proto.ExItem> tmpList;
                tmpList = obj.Items;
                if(tmpList == null) tmpList = new System.Collections.Generic.List<proto.ExItem>();
                tmpByte = source.FieldNumber;
                do { proto.ExItem tmp2;
// Each element is bounded by StartSubItem and EndSubItem, so the nested Read sees the end of its
// message at the element's length instead of consuming the fields that follow.
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
tmp2 = Read((proto.ExItem)null, source);
global::ProtoBuf.ProtoReader.EndSubItem(token, source);
// The do-while continues only while the next header is field 2 again, so each pass reads exactly
// one ExItem.
tmpList.Add(tmp2); } while (source.TryReadFieldHeader(tmpByte));

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_CampaignEx();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_CampaignEx();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    
    /// <summary>
    /// Writes HeroId and HeroChangeName, each only when non-null. A message with both null carries
    /// only extension data.
    /// </summary>
    private static void Write(proto.C2GS_ChangeHeroName obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_ChangeHeroName)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ChangeHeroName), ((object)obj).GetType());
        string tmp4 = obj.HeroId;
        if((tmp4 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp4, dest);}
string tmp5 = obj.HeroChangeName;
        if((tmp5 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp5, dest);}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A null string from the reader leaves the current property value in place, for either field.
    /// </summary>
    private static global::proto.C2GS_ChangeHeroName Read(global::proto.C2GS_ChangeHeroName obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ChangeHeroName();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.HeroId = tmpstr;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ChangeHeroName();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                // Reuses tmpstr from case 1, since all switch sections share one scope.
                tmpstr = source.ReadString();
                if(tmpstr != null) obj.HeroChangeName = tmpstr;
                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_ChangeHeroName();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_ChangeHeroName();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    /// <summary>
    /// Writes CurrPwd then NewPwd as length-delimited strings, omitting any that is null.
    /// </summary>
    private static void Write(proto.C2GS_ChangePwd obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_ChangePwd)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ChangePwd), ((object)obj).GetType());
        string tmp2 = obj.CurrPwd;
        if((tmp2 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);}
string tmp3 = obj.NewPwd;
        if((tmp3 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads CurrPwd from field 1 and NewPwd from field 2. Any other field number is stored as
    /// extension data.
    /// </summary>
    private static global::proto.C2GS_ChangePwd Read(global::proto.C2GS_ChangePwd obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ChangePwd();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.CurrPwd = tmpstr;
                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_ChangePwd();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                tmpstr = source.ReadString();
                if(tmpstr != null) obj.NewPwd = tmpstr;
                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_ChangePwd();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_ChangePwd();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

   
    /// <summary>
    /// Writes Channel every time and Lang only when LangSpecified is set, both through explicit
    /// enum-to-number tables. For example, Private with Korean set gives field 1 value 2 and field
    /// 3 value 3.
    /// </summary>
    private static void Write(proto.C2GS_Chat obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_Chat)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_Chat), ((object)obj).GetType());
        global::proto.ChatChannel tmp20 = obj.Channel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // World, Union and Private map to 0, 1 and 2. Any other Channel value throws after its
        // header has been written.
        switch(tmp20) {
case proto.ChatChannel.World:
global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
break;
case proto.ChatChannel.Union:
global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
break;
case proto.ChatChannel.Private:
global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
break;

default:
global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp20);
break;
}
string tmp21 = obj.Message;
        // Message is omitted when null, so an absent message and an empty string differ on the
        // wire.
        if((tmp21 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp21, dest);}
if (obj.LangSpecified)
        {global::proto.ChatLanguage tmp22 = obj.Lang;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // Chinese, English, Japanese and Korean map to 0 to 3. Because this switch sits inside the
        // LangSpecified check, an out-of-range Lang throws only when the flag is set.
        switch(tmp22) {
case proto.ChatLanguage.Chinese:
global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
break;
case proto.ChatLanguage.English:
global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
break;
case proto.ChatLanguage.Japanese:
global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
break;
case proto.ChatLanguage.Korean:
global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
break;

default:
global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp22);
break;
}
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads Channel, Message and Lang. Numbers outside 0 to 2 for Channel, or outside 0 to 3 for
    /// Lang, throw instead of being stored.
    /// </summary>
    private static global::proto.C2GS_Chat Read(global::proto.C2GS_Chat obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            bool recognized = false;
            switch(fieldNumber)
            {
                            case 1:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_Chat();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                int iOK = source.ReadInt32();
                global::proto.ChatChannel tmpEnum; switch(iOK) { 
case (int)0:
tmpEnum = proto.ChatChannel.World;
break;
case (int)1:
tmpEnum = proto.ChatChannel.Union;
break;
case (int)2:
tmpEnum = proto.ChatChannel.Private;
break;

default:
source.ThrowEnumException(typeof(global::proto.ChatChannel), iOK);
// Only there so tmpEnum is assigned on every path; ThrowEnumException has already rejected the
// number.
tmpEnum = default(global::proto.ChatChannel);
break;
} 
obj.Channel = tmpEnum;

                break;
                            case 2:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_Chat();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                string tmpstr = source.ReadString();
                if(tmpstr != null) obj.Message = tmpstr;
                break;
                            case 3:
                recognized = true;
                if(obj == null) { obj = new proto.C2GS_Chat();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                // iOK is reused from case 1, while the enum local needs the separate name
                // tmpEnum00 because tmpEnum is already declared in the shared switch scope.
                iOK = source.ReadInt32();
                global::proto.ChatLanguage tmpEnum00; switch(iOK) { 
case (int)0:
tmpEnum00 = proto.ChatLanguage.Chinese;
break;
case (int)1:
tmpEnum00 = proto.ChatLanguage.English;
break;
case (int)2:
tmpEnum00 = proto.ChatLanguage.Japanese;
break;
case (int)3:
tmpEnum00 = proto.ChatLanguage.Korean;
break;

default:
source.ThrowEnumException(typeof(global::proto.ChatLanguage), iOK);
tmpEnum00 = default(global::proto.ChatLanguage);
break;
} 
obj.Lang = tmpEnum00;
// Setting the flag here means Write will send Lang back out, even when it holds the default
// member.
obj.LangSpecified = true;

                break;
            }
            if(!recognized)
            {
                if(obj == null) { obj = new proto.C2GS_Chat();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                source.AppendExtensionData(obj);
            }
        }
        if(obj == null) { obj = new proto.C2GS_Chat();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
        return obj;
    }

    
    /// <summary>
    /// Writes C2GS_ComposeItem: MainItem if non-null, one field 2 entry per sub-item id, then
    /// HeroId. HeroId goes out only when HeroIdSpecified is set and the string is non-null; both
    /// checks must pass.
    /// </summary>
    private static void Write(proto.C2GS_ComposeItem obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(proto.C2GS_ComposeItem)) TypeModel.ThrowUnexpectedSubtype(typeof(proto.C2GS_ComposeItem), ((object)obj).GetType());
        string tmp10 = obj.MainItem;
        if((tmp10 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp10, dest);}
System.Collections.Generic.List<string> tmp11 = obj.SubItemID;
        // A null or empty SubItemID list writes nothing for field 2.
        if(tmp11 != null)
        {
                System.Collections.Generic.List<string>.Enumerator enumerator = tmp11.GetEnumerator();try {while(enumerator.MoveNext()) { string tmp9 =  enumerator.Current;
{global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp9, dest);}} } finally { enumerator.Dispose(); }}
if (obj.HeroIdSpecified)
        {string tmp12 = obj.HeroId;
        // Even with HeroIdSpecified set, a null HeroId writes nothing, so the flag alone does not
        // guarantee field 3 appears.
        if((tmp12 != null)) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmp12, dest);}
}
// Writes any extension data stored on obj after field 3.
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

  }
  
}
