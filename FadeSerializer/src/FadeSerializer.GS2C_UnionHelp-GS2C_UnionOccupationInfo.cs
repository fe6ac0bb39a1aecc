/*
 * Converts a set of protobuf messages to and from the protobuf wire format, with one static Write
 * and one static Read overload per message type on the partial FadeSerializer type model.
 * GS2C_UnionHelp has only a Read overload here. Each Write first rejects subclasses, then emits
 * fields in ascending field-number order, skips null references and unset optional values, and
 * ends by re-emitting any stored extension data. Each Read loops over field headers until its
 * message or sub-item ends, creates the instance on the first field it sees, and sends unknown
 * fields to extension data. Nested messages and list elements are handled by calling the matching
 * overload of Write or Read inside a length-delimited sub-item, so the overloads call one another
 * by static type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace proto
{
    public sealed partial class FadeSerializer : TypeModel
    {
        /// <summary>
        /// Decodes a GS2C_UnionHelp from the reader, filling the passed instance or creating one
        /// when it is null; the returned object is never null.
        /// </summary>
        private static GS2C_UnionHelp Read(GS2C_UnionHelp instance, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, so
            // the loop reads exactly one message; field numbers can come in any order and a
            // repeated number simply overwrites the earlier value.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                if (field == 1)
                {
                    // The object is created only when the first field arrives, so a
                    // caller-supplied instance is filled in place rather than replaced.
                    if (instance == null)
                    {
                        GS2C_UnionHelp gS2C_UnionHelp = new GS2C_UnionHelp();
                        // NoteObject registers the new object with the reader before any field is
                        // stored, so the reader's reference tracking can resolve it; every
                        // creation branch below follows the same create, note, assign order.
                        ProtoReader.NoteObject(gS2C_UnionHelp, reader);
                        instance = gS2C_UnionHelp;
                    }
                    // Field 1 is decoded as a varint int32 and stored with no flag, so a zero on
                    // the wire and a missing field look the same afterwards.
                    number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelp gS2C_UnionHelp2 = new GS2C_UnionHelp();
                        ProtoReader.NoteObject(gS2C_UnionHelp2, reader);
                        instance = gS2C_UnionHelp2;
                    }
                    number = reader.ReadInt32();
                    instance.RewardHonor = number;
                    // Field 2 sets RewardHonorSpecified, which is how callers can tell a received
                    // 0 apart from a field the sender left out.
                    instance.RewardHonorSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelp obj = new GS2C_UnionHelp();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    // Any field number other than 1 or 2 is kept as extension data on the instance
                    // instead of being dropped, so it can be re-emitted when the object is written
                    // again.
                    reader.AppendExtensionData(instance);
                }
            }
            // Reached when the input held no fields at all, for example a zero-length sub-item; an
            // empty object is still created and noted so the caller gets a non-null result.
            if (instance == null)
            {
                GS2C_UnionHelp gS2C_UnionHelp3 = new GS2C_UnionHelp();
                ProtoReader.NoteObject(gS2C_UnionHelp3, reader);
                instance = gS2C_UnionHelp3;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionHelpList: ErrorCode as field 1, each Copies element as field 2, and
        /// HelpListType as field 3 only when flagged.
        /// </summary>
        private static void Write(GS2C_UnionHelpList instance, ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a subclass makes
            // ThrowUnexpectedSubtype throw before anything is written.
            if (instance.GetType() != typeof(GS2C_UnionHelpList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionHelpList), instance.GetType());
            }
            // ErrorCode is written unconditionally, so even 0 costs two bytes: the tag (1 << 3 |
            // 0) = 0x08 and the varint 0x00.
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            List<UnionCopyData> copies = instance.Copies;
            if (copies != null)
            {
                List<UnionCopyData> list = copies;
                // Elements are written one by one, each with its own field-2 header (tag 0x12),
                // not as a single packed block; an empty or null list writes nothing.
                foreach (UnionCopyData item in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the element so the writer can emit its
                    // length prefix; the nested call to the UnionCopyData overload of Write must
                    // stay between them.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // HelpListType goes out only when HelpListTypeSpecified is true, so setting the value
            // without the flag leaves it off the wire.
            if (instance.HelpListTypeSpecified)
            {
                int helpListType = instance.HelpListType;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(helpListType, writer);
            }
            // Extension data gathered by Read is appended after the known fields, so fields this
            // code does not recognise survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionHelpList; field 2 is a run of length-delimited UnionCopyData
        /// elements, the other two known fields are int32 values.
        /// </summary>
        private static GS2C_UnionHelpList Read(GS2C_UnionHelpList instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelpList gS2C_UnionHelpList = new GS2C_UnionHelpList();
                        ProtoReader.NoteObject(gS2C_UnionHelpList, reader);
                        instance = gS2C_UnionHelpList;
                    }
                    number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelpList gS2C_UnionHelpList2 = new GS2C_UnionHelpList();
                        ProtoReader.NoteObject(gS2C_UnionHelpList2, reader);
                        instance = gS2C_UnionHelpList2;
                    }
                    // The element list is taken from the instance's Copies property, with a local
                    // list created when that property is null.
                    List<UnionCopyData> list = instance.Copies;
                    if (list == null)
                    {
                        list = new List<UnionCopyData>();
                    }
                    // The current field number (2) is remembered so the loop below can keep
                    // consuming further headers with the same number.
                    number = reader.FieldNumber;
                    // The do-while reads the element whose header was just consumed, then
                    // TryReadFieldHeader consumes the next header only if it repeats the same
                    // field number; any other header is left for the outer loop to read.
                    do
                    {
                        List<UnionCopyData> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null instance is passed so each element becomes a fresh UnionCopyData
                        // rather than merging into an earlier one.
                        UnionCopyData item = Read((UnionCopyData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        obj.Add(item);
                    }
                    while (reader.TryReadFieldHeader(number));
                }
                else if (field == 3)
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelpList gS2C_UnionHelpList3 = new GS2C_UnionHelpList();
                        ProtoReader.NoteObject(gS2C_UnionHelpList3, reader);
                        instance = gS2C_UnionHelpList3;
                    }
                    number = reader.ReadInt32();
                    instance.HelpListType = number;
                    instance.HelpListTypeSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionHelpList obj2 = new GS2C_UnionHelpList();
                        ProtoReader.NoteObject(obj2, reader);
                        instance = obj2;
                    }
                    reader.AppendExtensionData(instance);
                }
            }
            if (instance == null)
            {
                GS2C_UnionHelpList gS2C_UnionHelpList4 = new GS2C_UnionHelpList();
                ProtoReader.NoteObject(gS2C_UnionHelpList4, reader);
                instance = gS2C_UnionHelpList4;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionInfo, which nests other messages: UnionData (field 2), Member list
        /// (field 3), Chats list (field 4) and HelpList (field 5), plus ErrorCode and an optional
        /// UnionTitleFlag.
        /// </summary>
        private static void Write(GS2C_UnionInfo instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionInfo), instance.GetType());
            }
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            // A single nested UnionListData is written as field 2 only when it is non-null; its
            // body comes from the UnionListData overload of Write inside a length-prefixed
            // sub-item.
            UnionListData unionData = instance.UnionData;
            if (unionData != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(unionData, writer);
                Write(unionData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Each member is written as its own field-3 sub-item through the MemberData overload
            // of Write defined below.
            List<GS2C_UnionInfo.MemberData> member = instance.Member;
            if (member != null)
            {
                List<GS2C_UnionInfo.MemberData> list = member;
                foreach (GS2C_UnionInfo.MemberData item in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Chat entries follow the same per-element pattern under field 4, delegating to the
            // GS2C_Chat overload of Write.
            List<GS2C_Chat> chats = instance.Chats;
            if (chats != null)
            {
                List<GS2C_Chat> list2 = chats;
                foreach (GS2C_Chat chat in list2)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(chat, writer);
                    Write(chat, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // HelpList is encoded with the GS2C_UnionHelpList overload above, so its ErrorCode,
            // Copies and HelpListType end up nested inside field 5.
            GS2C_UnionHelpList helpList = instance.HelpList;
            if (helpList != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(helpList, writer);
                Write(helpList, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // UnionTitleFlag is emitted only when its Specified flag is set, matching how Read
            // sets the flag when field 6 arrives.
            if (instance.UnionTitleFlagSpecified)
            {
                int unionTitleFlag = instance.UnionTitleFlag;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(unionTitleFlag, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionInfo; nested single messages are merged into any value already on
        /// the instance, while list fields append new elements.
        /// </summary>
        private static GS2C_UnionInfo Read(GS2C_UnionInfo instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo, reader);
                        instance = gS2C_UnionInfo;
                    }
                    number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo2 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo2, reader);
                        instance = gS2C_UnionInfo2;
                    }
                    // The current UnionData is handed to Read, so a second field 2 in the same
                    // input adds to the existing object instead of starting a new one.
                    UnionListData unionData = instance.UnionData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    UnionListData unionListData = Read(unionData, reader);
                    ProtoReader.EndSubItem(token, reader);
                    UnionListData unionData2 = unionListData;
                    // Read always returns an object, so this check in practice always assigns; the
                    // result becomes the instance's UnionData.
                    if (unionData2 != null)
                    {
                        instance.UnionData = unionData2;
                    }
                }
                else if (field == 3)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo3 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo3, reader);
                        instance = gS2C_UnionInfo3;
                    }
                    // Field 3 elements are read as MemberData sub-items, starting from the list
                    // held in Member or from a new local list when that is null.
                    List<GS2C_UnionInfo.MemberData> list = instance.Member;
                    if (list == null)
                    {
                        list = new List<GS2C_UnionInfo.MemberData>();
                    }
                    number = reader.FieldNumber;
                    do
                    {
                        // Each iteration decodes one MemberData within its sub-item bounds, then
                        // the loop continues while the next header is still field 3.
                        List<GS2C_UnionInfo.MemberData> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        GS2C_UnionInfo.MemberData item = Read((GS2C_UnionInfo.MemberData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        obj.Add(item);
                    }
                    while (reader.TryReadFieldHeader(number));
                }
                else if (field == 4)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo4 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo4, reader);
                        instance = gS2C_UnionInfo4;
                    }
                    // Field 4 follows the same run-reading pattern for GS2C_Chat elements.
                    List<GS2C_Chat> list2 = instance.Chats;
                    if (list2 == null)
                    {
                        list2 = new List<GS2C_Chat>();
                    }
                    number = reader.FieldNumber;
                    do
                    {
                        List<GS2C_Chat> obj2 = list2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        GS2C_Chat chat = Read((GS2C_Chat)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        obj2.Add(chat);
                    }
                    while (reader.TryReadFieldHeader(number));
                }
                else if (field == 5)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo5 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo5, reader);
                        instance = gS2C_UnionInfo5;
                    }
                    // HelpList is merged the same way as UnionData: the existing value is passed
                    // to the GS2C_UnionHelpList overload of Read and the result stored back.
                    GS2C_UnionHelpList helpList = instance.HelpList;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    GS2C_UnionHelpList gS2C_UnionHelpList = Read(helpList, reader);
                    ProtoReader.EndSubItem(token, reader);
                    GS2C_UnionHelpList helpList2 = gS2C_UnionHelpList;
                    if (helpList2 != null)
                    {
                        instance.HelpList = helpList2;
                    }
                }
                else if (field == 6)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo gS2C_UnionInfo6 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(gS2C_UnionInfo6, reader);
                        instance = gS2C_UnionInfo6;
                    }
                    // Field 6 stores the value and sets UnionTitleFlagSpecified so a later Write
                    // will emit it again.
                    number = reader.ReadInt32();
                    instance.UnionTitleFlag = number;
                    instance.UnionTitleFlagSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo obj3 = new GS2C_UnionInfo();
                        ProtoReader.NoteObject(obj3, reader);
                        instance = obj3;
                    }
                    reader.AppendExtensionData(instance);
                }
            }
            if (instance == null)
            {
                GS2C_UnionInfo gS2C_UnionInfo7 = new GS2C_UnionInfo();
                ProtoReader.NoteObject(gS2C_UnionInfo7, reader);
                instance = gS2C_UnionInfo7;
            }
            return instance;
        }

        /// <summary>
        /// Encodes one member record: string fields Pid (1) and Name (3) only when non-null, int
        /// fields Vip (2), JoinTime (4) and Combat (5) always, and UnionAct (6) as repeated
        /// varints.
        /// </summary>
        private static void Write(GS2C_UnionInfo.MemberData instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionInfo.MemberData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionInfo.MemberData), instance.GetType());
            }
            // A null Pid writes nothing, while an empty string still writes a header and a zero
            // length.
            string pid = instance.Pid;
            if (pid != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(pid, writer);
            }
            // Vip, JoinTime and Combat have no Specified flag, so they are written even when 0.
            int vip = instance.Vip;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vip, writer);
            string name = instance.Name;
            if (name != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            int joinTime = instance.JoinTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(joinTime, writer);
            int combat = instance.Combat;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(combat, writer);
            // UnionAct is written unpacked: for values 3 and 5 the output is 0x30 0x03 0x30 0x05,
            // each value preceded by its own field-6 varint tag (6 << 3 = 48 = 0x30).
            List<int> unionAct = instance.UnionAct;
            if (unionAct != null)
            {
                List<int> list = unionAct;
                foreach (int item in list)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a MemberData using a nested chain of field-number tests; the innermost branch
        /// handles unknown fields and the branches outward handle fields 6 down to 1.
        /// </summary>
        private static GS2C_UnionInfo.MemberData Read(GS2C_UnionInfo.MemberData instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                string text;
                if (field != 1)
                {
                    int number;
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (field != 4)
                            {
                                if (field != 5)
                                {
                                    if (field != 6)
                                    {
                                        // Unknown field numbers reach this branch and are kept as
                                        // extension data.
                                        if (instance == null)
                                        {
                                            GS2C_UnionInfo.MemberData memberData = new GS2C_UnionInfo.MemberData();
                                            ProtoReader.NoteObject(memberData, reader);
                                            instance = memberData;
                                        }
                                        reader.AppendExtensionData(instance);
                                        // The continue skips the remaining code of this iteration
                                        // and goes straight back to reading the next header.
                                        continue;
                                    }
                                    if (instance == null)
                                    {
                                        GS2C_UnionInfo.MemberData memberData2 = new GS2C_UnionInfo.MemberData();
                                        ProtoReader.NoteObject(memberData2, reader);
                                        instance = memberData2;
                                    }
                                    List<int> list = instance.UnionAct;
                                    if (list == null)
                                    {
                                        list = new List<int>();
                                    }
                                    // Field 6 is accepted in either encoding: varint wire type
                                    // means unpacked values, and string (length-delimited) wire
                                    // type means a packed block.
                                    if (reader.WireType != WireType.String)
                                    {
                                        // Unpacked form: each value has its own header, so runs of
                                        // field 6 are consumed with TryReadFieldHeader like the
                                        // message lists above.
                                        number = reader.FieldNumber;
                                        do
                                        {
                                            list.Add(reader.ReadInt32());
                                        }
                                        while (reader.TryReadFieldHeader(number));
                                    }
                                    else
                                    {
                                        // Packed form: one header, a length, then bare varints,
                                        // for example 0x32 0x02 0x03 0x05 holds values 3 and 5;
                                        // HasSubValue is true while bytes remain inside that
                                        // length.
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                        {
                                            list.Add(reader.ReadInt32());
                                        }
                                        ProtoReader.EndSubItem(token, reader);
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        GS2C_UnionInfo.MemberData memberData3 = new GS2C_UnionInfo.MemberData();
                                        ProtoReader.NoteObject(memberData3, reader);
                                        instance = memberData3;
                                    }
                                    // Combat, JoinTime and Vip are each read as a varint int32 and
                                    // stored directly, with no Specified flag to record that they
                                    // arrived.
                                    number = reader.ReadInt32();
                                    instance.Combat = number;
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    GS2C_UnionInfo.MemberData memberData4 = new GS2C_UnionInfo.MemberData();
                                    ProtoReader.NoteObject(memberData4, reader);
                                    instance = memberData4;
                                }
                                number = reader.ReadInt32();
                                instance.JoinTime = number;
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                GS2C_UnionInfo.MemberData memberData5 = new GS2C_UnionInfo.MemberData();
                                ProtoReader.NoteObject(memberData5, reader);
                                instance = memberData5;
                            }
                            // Name is replaced only when ReadString yields a non-null value;
                            // otherwise the previous Name on the instance is kept.
                            text = reader.ReadString();
                            if (text != null)
                            {
                                instance.Name = text;
                            }
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            GS2C_UnionInfo.MemberData memberData6 = new GS2C_UnionInfo.MemberData();
                            ProtoReader.NoteObject(memberData6, reader);
                            instance = memberData6;
                        }
                        number = reader.ReadInt32();
                        instance.Vip = number;
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionInfo.MemberData memberData7 = new GS2C_UnionInfo.MemberData();
                        ProtoReader.NoteObject(memberData7, reader);
                        instance = memberData7;
                    }
                    // Pid follows the same rule as Name: a non-null string overwrites the current
                    // value.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        instance.Pid = text;
                    }
                }
            }
            if (instance == null)
            {
                GS2C_UnionInfo.MemberData memberData8 = new GS2C_UnionInfo.MemberData();
                ProtoReader.NoteObject(memberData8, reader);
                instance = memberData8;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionInviteJoin: ErrorCode always, and MailId as field 2 only when
        /// MailIdSpecified is true and the string is non-null.
        /// </summary>
        private static void Write(GS2C_UnionInviteJoin instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionInviteJoin))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionInviteJoin), instance.GetType());
            }
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            // Both conditions must hold; with the flag set but MailId null, nothing is written for
            // field 2.
            if (instance.MailIdSpecified)
            {
                string mailId = instance.MailId;
                if (mailId != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(mailId, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionInviteJoin from an int32 field 1 and a string field 2, keeping all
        /// other fields as extension data.
        /// </summary>
        private static GS2C_UnionInviteJoin Read(GS2C_UnionInviteJoin instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInviteJoin gS2C_UnionInviteJoin = new GS2C_UnionInviteJoin();
                        ProtoReader.NoteObject(gS2C_UnionInviteJoin, reader);
                        instance = gS2C_UnionInviteJoin;
                    }
                    int number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionInviteJoin gS2C_UnionInviteJoin2 = new GS2C_UnionInviteJoin();
                        ProtoReader.NoteObject(gS2C_UnionInviteJoin2, reader);
                        instance = gS2C_UnionInviteJoin2;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.MailId = text;
                    }
                    // The flag is set once field 2 has been seen, even if the string read was
                    // null, so it records the field's presence rather than the value.
                    instance.MailIdSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionInviteJoin obj = new GS2C_UnionInviteJoin();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    reader.AppendExtensionData(instance);
                }
            }
            if (instance == null)
            {
                GS2C_UnionInviteJoin gS2C_UnionInviteJoin3 = new GS2C_UnionInviteJoin();
                ProtoReader.NoteObject(gS2C_UnionInviteJoin3, reader);
                instance = gS2C_UnionInviteJoin3;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionJoin with the same layout as GS2C_UnionInviteJoin, using
        /// RequestMailId and its flag for field 2.
        /// </summary>
        private static void Write(GS2C_UnionJoin instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionJoin))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionJoin), instance.GetType());
            }
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            // RequestMailId is written only when RequestMailIdSpecified is true and the value is
            // non-null.
            if (instance.RequestMailIdSpecified)
            {
                string requestMailId = instance.RequestMailId;
                if (requestMailId != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(requestMailId, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionJoin; field 1 is an int32, field 2 a string that also sets
        /// RequestMailIdSpecified.
        /// </summary>
        private static GS2C_UnionJoin Read(GS2C_UnionJoin instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionJoin gS2C_UnionJoin = new GS2C_UnionJoin();
                        ProtoReader.NoteObject(gS2C_UnionJoin, reader);
                        instance = gS2C_UnionJoin;
                    }
                    int number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionJoin gS2C_UnionJoin2 = new GS2C_UnionJoin();
                        ProtoReader.NoteObject(gS2C_UnionJoin2, reader);
                        instance = gS2C_UnionJoin2;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.RequestMailId = text;
                    }
                    // As with MailId, presence of field 2 sets the flag regardless of the string
                    // read.
                    instance.RequestMailIdSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionJoin obj = new GS2C_UnionJoin();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    reader.AppendExtensionData(instance);
                }
            }
            if (instance == null)
            {
                GS2C_UnionJoin gS2C_UnionJoin3 = new GS2C_UnionJoin();
                ProtoReader.NoteObject(gS2C_UnionJoin3, reader);
                instance = gS2C_UnionJoin3;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionList as ErrorCode plus one length-delimited field-2 sub-item per
        /// UnionListData in DataList.
        /// </summary>
        private static void Write(GS2C_UnionList instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionList))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionList), instance.GetType());
            }
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            List<UnionListData> dataList = instance.DataList;
            if (dataList != null)
            {
                List<UnionListData> list = dataList;
                // Each element is written through the UnionListData overload of Write, the same
                // one used for single nested UnionListData fields elsewhere here.
                foreach (UnionListData item in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionList; field 2 elements are read in runs and each becomes a new
        /// UnionListData.
        /// </summary>
        private static GS2C_UnionList Read(GS2C_UnionList instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionList gS2C_UnionList = new GS2C_UnionList();
                        ProtoReader.NoteObject(gS2C_UnionList, reader);
                        instance = gS2C_UnionList;
                    }
                    number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionList gS2C_UnionList2 = new GS2C_UnionList();
                        ProtoReader.NoteObject(gS2C_UnionList2, reader);
                        instance = gS2C_UnionList2;
                    }
                    // Elements go into the list held in DataList, or into a new local list when
                    // that property is null.
                    List<UnionListData> list = instance.DataList;
                    if (list == null)
                    {
                        list = new List<UnionListData>();
                    }
                    // The field number (2) is kept so consecutive field-2 headers are consumed by
                    // the do-while below.
                    number = reader.FieldNumber;
                    do
                    {
                        List<UnionListData> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        UnionListData item = Read((UnionListData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        obj.Add(item);
                    }
                    while (reader.TryReadFieldHeader(number));
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionList obj2 = new GS2C_UnionList();
                        ProtoReader.NoteObject(obj2, reader);
                        instance = obj2;
                    }
                    reader.AppendExtensionData(instance);
                }
            }
            if (instance == null)
            {
                GS2C_UnionList gS2C_UnionList3 = new GS2C_UnionList();
                ProtoReader.NoteObject(gS2C_UnionList3, reader);
                instance = gS2C_UnionList3;
            }
            return instance;
        }

        /// <summary>
        /// Encodes a GS2C_UnionOccupationInfo: ErrorCode always, three optional int32 fields gated
        /// by Specified flags (2, 3, 6), and two nested UnionListData messages (4, 5).
        /// </summary>
        private static void Write(GS2C_UnionOccupationInfo instance, ProtoWriter writer)
        {
            if (instance.GetType() != typeof(GS2C_UnionOccupationInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionOccupationInfo), instance.GetType());
            }
            int errorCode = instance.ErrorCode;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(errorCode, writer);
            // CopyCityId and MaintainAct are each written only when their own Specified flag is
            // true.
            if (instance.CopyCityIdSpecified)
            {
                int copyCityId = instance.CopyCityId;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(copyCityId, writer);
            }
            if (instance.MaintainActSpecified)
            {
                int maintainAct = instance.MaintainAct;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(maintainAct, writer);
            }
            // OwnUnionData and OccupiedUnionData share the UnionListData type and are told apart
            // only by field numbers 4 and 5, so those numbers must match between Write and Read.
            UnionListData ownUnionData = instance.OwnUnionData;
            if (ownUnionData != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(ownUnionData, writer);
                Write(ownUnionData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            UnionListData occupiedUnionData = instance.OccupiedUnionData;
            if (occupiedUnionData != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(occupiedUnionData, writer);
                Write(occupiedUnionData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // OccupiedTime is written last among the known fields, as field 6, and only when
            // OccupiedTimeSpecified is set.
            if (instance.OccupiedTimeSpecified)
            {
                int occupiedTime = instance.OccupiedTime;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(occupiedTime, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }

        /// <summary>
        /// Decodes a GS2C_UnionOccupationInfo; optional ints set their Specified flags on arrival
        /// and nested messages merge into any existing values.
        /// </summary>
        private static GS2C_UnionOccupationInfo Read(GS2C_UnionOccupationInfo instance, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                if (field == 1)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo, reader);
                        instance = gS2C_UnionOccupationInfo;
                    }
                    number = reader.ReadInt32();
                    instance.ErrorCode = number;
                }
                else if (field == 2)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo2 = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo2, reader);
                        instance = gS2C_UnionOccupationInfo2;
                    }
                    number = reader.ReadInt32();
                    instance.CopyCityId = number;
                    // Setting CopyCityIdSpecified here lets a later Write emit field 2 again, so a
                    // decoded object re-encodes with the same optional fields present.
                    instance.CopyCityIdSpecified = true;
                }
                else if (field == 3)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo3 = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo3, reader);
                        instance = gS2C_UnionOccupationInfo3;
                    }
                    number = reader.ReadInt32();
                    instance.MaintainAct = number;
                    instance.MaintainActSpecified = true;
                }
                else if (field == 4)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo4 = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo4, reader);
                        instance = gS2C_UnionOccupationInfo4;
                    }
                    // The existing OwnUnionData, if any, is passed to Read so repeated field-4
                    // entries merge into one object.
                    UnionListData ownUnionData = instance.OwnUnionData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    UnionListData unionListData = Read(ownUnionData, reader);
                    ProtoReader.EndSubItem(token, reader);
                    UnionListData ownUnionData2 = unionListData;
                    if (ownUnionData2 != null)
                    {
                        instance.OwnUnionData = ownUnionData2;
                    }
                }
                else if (field == 5)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo5 = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo5, reader);
                        instance = gS2C_UnionOccupationInfo5;
                    }
                    // OccupiedUnionData is merged from field 5 the same way, kept separate from
                    // OwnUnionData by field number only.
                    UnionListData occupiedUnionData = instance.OccupiedUnionData;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    UnionListData unionListData2 = Read(occupiedUnionData, reader);
                    ProtoReader.EndSubItem(token, reader);
                    UnionListData occupiedUnionData2 = unionListData2;
                    if (occupiedUnionData2 != null)
                    {
                        instance.OccupiedUnionData = occupiedUnionData2;
                    }
                }
                else if (field == 6)
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo6 = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(gS2C_UnionOccupationInfo6, reader);
                        instance = gS2C_UnionOccupationInfo6;
                    }
                    // OccupiedTime is stored together with its flag, matching the Specified check
                    // in Write.
                    number = reader.ReadInt32();
                    instance.OccupiedTime = number;
                    instance.OccupiedTimeSpecified = true;
                }
                else
                {
                    if (instance == null)
                    {
                        GS2C_UnionOccupationInfo obj = new GS2C_UnionOccupationInfo();
                        ProtoReader.NoteObject(obj, reader);
                        instance = obj;
                    }
                    // Field numbers outside 1 to 6 are kept as extension data for a later Write.
                    reader.AppendExtensionData(instance);
                }
            }
            // With no fields read, an empty noted instance is still returned, so callers never
            // receive null from this overload.
            if (instance == null)
            {
                GS2C_UnionOccupationInfo gS2C_UnionOccupationInfo7 = new GS2C_UnionOccupationInfo();
                ProtoReader.NoteObject(gS2C_UnionOccupationInfo7, reader);
                instance = gS2C_UnionOccupationInfo7;
            }
            return instance;
        }
    }
}
