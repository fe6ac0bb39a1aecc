/*
 * Converts game data messages and enumerations to and from the protocol buffer wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside a TypeModel. Each message Read loops over
 * field headers and creates its target lazily, registering it with the reader. Unknown fields are
 * kept as extension data. Each message Write rejects subclasses, emits every field with its number
 * and wire type, then appends that extension data. Each enumeration pair maps named members to
 * fixed integers and throws on anything else. DailyRecv nests SkillLevel messages as
 * length-prefixed sub-items by calling the SkillLevel overloads of Read and Write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using proto;
namespace proto { 
public sealed partial class FadeSerializer : TypeModel {
	/// <summary>
	/// Fills a CharAttr from fields 1 to 26 of the current message. When instance is null, a new
	/// object is created on the first field seen, or at the end if the message has no fields, so
	/// the result is never null.
	/// </summary>
	private static CharAttr Read(CharAttr instance, ProtoReader source)
	{
		// Holds the decoded attack type across loop iterations; only field 6 sets it, and it
		// starts as the enum's default.
		AttackTypeEnum attackType = default(AttackTypeEnum);
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Each case ends with continue, so only unmatched field numbers fall through to the
		// extension path below.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				// Each case repeats this lazy creation so the object exists before any assignment.
				// NoteObject registers it with the reader so later references in the stream can
				// resolve to this same object.
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				value = source.ReadInt32();
				instance.LogicID = value;
				continue;
			case 2:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				// The attributes from field 2 onward, except field 6, are read as 32-bit floats. A
				// repeated field number overwrites the earlier value, so the last occurrence wins.
				instance.HP = source.ReadSingle();
				continue;
			case 3:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AP = source.ReadSingle();
				continue;
			case 4:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackMin = source.ReadSingle();
				continue;
			case 5:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackMax = source.ReadSingle();
				continue;
			case 6:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				value = source.ReadInt32();
				// Maps the wire integer to a member: 2 gives ATTACK_PUNCTURE, while 4 or -1 goes
				// to ThrowEnumException, which aborts the read before AttackType is assigned.
				if (value == 0)
				{
					attackType = AttackTypeEnum.ATTACK_COMMON;
				}
				else if (value == 1)
				{
					attackType = AttackTypeEnum.ATTACK_SKILL;
				}
				else if (value == 2)
				{
					attackType = AttackTypeEnum.ATTACK_PUNCTURE;
				}
				else if (value == 3)
				{
					attackType = AttackTypeEnum.ATTACK_ANTI;
				}
				else
				{
					source.ThrowEnumException(typeof(AttackTypeEnum), value);
				}
				instance.AttackType = attackType;
				continue;
			case 7:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackRange = source.ReadSingle();
				continue;
			case 8:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackRate = source.ReadSingle();
				continue;
			case 9:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.Dodge = source.ReadSingle();
				continue;
			case 10:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.Defence = source.ReadSingle();
				continue;
			case 11:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.SkillDefence = source.ReadSingle();
				continue;
			case 12:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.PunctureDefence = source.ReadSingle();
				continue;
			case 13:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackInterval = source.ReadSingle();
				continue;
			case 14:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.MoveSpeed = source.ReadSingle();
				continue;
			case 15:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.HPRegen = source.ReadSingle();
				continue;
			case 16:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.APRegen = source.ReadSingle();
				continue;
			case 17:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.AttackRegion = source.ReadSingle();
				continue;
			case 18:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.CritRate = source.ReadSingle();
				continue;
			case 19:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.CritHit = source.ReadSingle();
				continue;
			case 20:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.ReduceAttack = source.ReadSingle();
				continue;
			case 21:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.ReduceSkill = source.ReadSingle();
				continue;
			case 22:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.SkillCritRate = source.ReadSingle();
				// Fields 22 to 26 also set their Specified flag, so a caller can tell a value sent
				// on the wire from an untouched default even when the value is 0.
				instance.SkillCritRateSpecified = true;
				continue;
			case 23:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.SkillCritHit = source.ReadSingle();
				instance.SkillCritHitSpecified = true;
				continue;
			case 24:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.ReduceCritHit = source.ReadSingle();
				instance.ReduceCritHitSpecified = true;
				continue;
			case 25:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.ReduceSkillCritHit = source.ReadSingle();
				instance.ReduceSkillCritHitSpecified = true;
				continue;
			case 26:
				if (instance == null)
				{
					CharAttr charAttr = new CharAttr();
					ProtoReader.NoteObject(charAttr, source);
					instance = charAttr;
				}
				instance.CommonDef = source.ReadSingle();
				instance.CommonDefSpecified = true;
				continue;
			}
			// Reached only for field numbers with no case above, such as 27; the object is created
			// if needed so the unknown field has somewhere to be kept.
			if (instance == null)
			{
				CharAttr charAttr = new CharAttr();
				ProtoReader.NoteObject(charAttr, source);
				instance = charAttr;
			}
			// Stores the unrecognised field in the object's extension data instead of discarding
			// it, so a writer that appends extension data can re-emit it.
			source.AppendExtensionData(instance);
		}
		// A message with no fields at all still yields a new, registered CharAttr with default
		// values.
		if (instance == null)
		{
			CharAttr charAttr = new CharAttr();
			ProtoReader.NoteObject(charAttr, source);
			instance = charAttr;
		}
		return instance;
	}
	/// <summary>
	/// Writes the enum as a field 1 varint: World 0, Union 1, Private 2. Any other value, such as
	/// an undefined cast integer, throws through ThrowEnumException after the header has already
	/// been written.
	/// </summary>
	private static void Write(ChatChannel value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == ChatChannel.World)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == ChatChannel.Union)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (value == ChatChannel.Private)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Reads only the integer and no field header, so the reader must already be positioned at the
	/// value. 0, 1 and 2 map to World, Union and Private, and any other number throws.
	/// </summary>
	private static ChatChannel Read(ChatChannel value, ProtoReader source)
	{
		ChatChannel result = default(ChatChannel);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = ChatChannel.World;
			break;
		case 1:
			result = ChatChannel.Union;
			break;
		case 2:
			result = ChatChannel.Private;
			break;
		default:
			source.ThrowEnumException(typeof(ChatChannel), number);
			break;
		}
		return result;
	}
	/// <summary>
	/// Same scheme as the ChatChannel writer with four members, Chinese 0 through Korean 3. These
	/// numbers must match the reader below, or values will round-trip to the wrong language.
	/// </summary>
	private static void Write(ChatLanguage value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == ChatLanguage.Chinese)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == ChatLanguage.English)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (value == ChatLanguage.Japanese)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if (value == ChatLanguage.Korean)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Inverse of the writer above: a wire value of 1 yields English, and 4 or any negative number
	/// throws.
	/// </summary>
	private static ChatLanguage Read(ChatLanguage value, ProtoReader source)
	{
		ChatLanguage result = default(ChatLanguage);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = ChatLanguage.Chinese;
			break;
		case 1:
			result = ChatLanguage.English;
			break;
		case 2:
			result = ChatLanguage.Japanese;
			break;
		case 3:
			result = ChatLanguage.Korean;
			break;
		default:
			source.ThrowEnumException(typeof(ChatLanguage), number);
			break;
		}
		return result;
	}
	/// <summary>
	/// result_success is written as 0 and result_failure as 1. The same mapping is repeated inline
	/// in the CopyCompleteAttr writer and reader, so a change here must be made there too.
	/// </summary>
	private static void Write(CopyComplete value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == CopyComplete.result_success)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == CopyComplete.result_failure)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Reads the bare integer: 0 and 1 map to the two results, and anything else throws.
	/// </summary>
	private static CopyComplete Read(CopyComplete value, ProtoReader source)
	{
		CopyComplete result = default(CopyComplete);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = CopyComplete.result_success;
			break;
		case 1:
			result = CopyComplete.result_failure;
			break;
		default:
			source.ThrowEnumException(typeof(CopyComplete), number);
			break;
		}
		return result;
	}
	/// <summary>
	/// Writes a CopyCompleteAttr in ascending field order. Fields 1, 2, 3, 5 and 6 are always
	/// written, even when zero, while field 7 depends on its Specified flag.
	/// </summary>
	private static void Write(CopyCompleteAttr obj, ProtoWriter dest)
	{
		// Only the exact type is accepted; an instance of a subclass throws before anything is
		// written.
		if (obj.GetType() != typeof(CopyCompleteAttr))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CopyCompleteAttr), obj.GetType());
		}
		int id = obj.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(id, dest);
		CopyComplete completeStyle = obj.CompleteStyle;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		CopyComplete copyComplete = completeStyle;
		// CompleteStyle is encoded inline with the same 0/1 mapping as the CopyComplete writer,
		// and an undefined value throws.
		if (copyComplete == CopyComplete.result_success)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (copyComplete == CopyComplete.result_failure)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, copyComplete);
		}
		int score = obj.Score;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(score, dest);
		List<string> guardHeroes = obj.GuardHeroes;
		// A null list writes nothing. Otherwise each string gets its own field 4 header, so three
		// heroes produce three length-delimited entries rather than one block.
		if (guardHeroes != null)
		{
			List<string>.Enumerator enumerator = guardHeroes.GetEnumerator();
			while (enumerator.MoveNext())
			{
				string current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(current, dest);
			}
		}
		int guardTime = obj.GuardTime;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(guardTime, dest);
		int grabETime = obj.GrabETime;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(grabETime, dest);
		// Field 7 is emitted only when GuardTimeFeatSpecified is true, so a GuardTimeFeat of 0 is
		// still sent if flagged, and a nonzero value is dropped if not.
		if (obj.GuardTimeFeatSpecified)
		{
			int guardTimeFeat = obj.GuardTimeFeat;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(guardTimeFeat, dest);
		}
		// Extension data captured by the reader is appended after the known fields.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Mirror of the writer: reads fields 1 to 7 into a lazily created CopyCompleteAttr and keeps
	/// unknown fields as extension data.
	/// </summary>
	private static CopyCompleteAttr Read(CopyCompleteAttr instance, ProtoReader source)
	{
		// Carries the decoded CompleteStyle, which is assigned to the instance only after a valid
		// 0 or 1 has been read.
		CopyComplete completeStyle = default(CopyComplete);
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			int value;
			List<string> guardHeroes;
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				instance.Id = source.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				value = source.ReadInt32();
				if (value == 0)
				{
					completeStyle = CopyComplete.result_success;
				}
				else if (value == 1)
				{
					completeStyle = CopyComplete.result_failure;
				}
				else
				{
					source.ThrowEnumException(typeof(CopyComplete), value);
				}
				instance.CompleteStyle = completeStyle;
				continue;
			case 3:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				instance.Score = source.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				// Starts from the instance's existing list, or a fresh one when that is null, and
				// appends to it rather than clearing it.
				guardHeroes = instance.GuardHeroes;
				if (guardHeroes == null)
				{
					guardHeroes = new List<string>();
				}
				// Saves the current field number so the do/while keeps consuming consecutive field
				// 4 entries. TryReadFieldHeader advances only when the next header has that same
				// number; otherwise the outer loop reads the header.
				value = source.FieldNumber;
				do
				{
					// Each entry is a length-delimited string read in full before the next header
					// is checked.
					guardHeroes.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(value));
				continue;
			case 5:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				instance.GuardTime = source.ReadInt32();
				continue;
			case 6:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				instance.GrabETime = source.ReadInt32();
				continue;
			case 7:
				if (instance == null)
				{
					CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
					ProtoReader.NoteObject(copyCompleteAttr, source);
					instance = copyCompleteAttr;
				}
				instance.GuardTimeFeat = source.ReadInt32();
				// Marks field 7 as present so a later Write emits it again.
				instance.GuardTimeFeatSpecified = true;
				continue;
			}
			if (instance == null)
			{
				CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
				ProtoReader.NoteObject(copyCompleteAttr, source);
				instance = copyCompleteAttr;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			CopyCompleteAttr copyCompleteAttr = new CopyCompleteAttr();
			ProtoReader.NoteObject(copyCompleteAttr, source);
			instance = copyCompleteAttr;
		}
		return instance;
	}
	/// <summary>
	/// Writes the three integer fields unconditionally, so zero counts still appear on the wire,
	/// followed by any extension data.
	/// </summary>
	private static void Write(CopyFightData obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(CopyFightData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CopyFightData), obj.GetType());
		}
		int copyId = obj.CopyId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(copyId, dest);
		int fightNum = obj.FightNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(fightNum, dest);
		int resetNum = obj.ResetNum;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(resetNum, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads CopyId, FightNum and ResetNum from fields 1 to 3. Any other field number is kept as
	/// extension data, and an empty message returns a default object.
	/// </summary>
	private static CopyFightData Read(CopyFightData instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					CopyFightData copyFightData = new CopyFightData();
					ProtoReader.NoteObject(copyFightData, source);
					instance = copyFightData;
				}
				instance.CopyId = source.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					CopyFightData copyFightData = new CopyFightData();
					ProtoReader.NoteObject(copyFightData, source);
					instance = copyFightData;
				}
				instance.FightNum = source.ReadInt32();
				continue;
			case 3:
				if (instance == null)
				{
					CopyFightData copyFightData = new CopyFightData();
					ProtoReader.NoteObject(copyFightData, source);
					instance = copyFightData;
				}
				instance.ResetNum = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				CopyFightData copyFightData = new CopyFightData();
				ProtoReader.NoteObject(copyFightData, source);
				instance = copyFightData;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			CopyFightData copyFightData = new CopyFightData();
			ProtoReader.NoteObject(copyFightData, source);
			instance = copyFightData;
		}
		return instance;
	}
	/// <summary>
	/// Writes the five named copy types as 0 to 4 and copy_unknown as -1. As a protobuf int32
	/// varint, -1 is sign-extended and takes ten bytes rather than one.
	/// </summary>
	private static void Write(CopyType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == CopyType.copy_plot)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == CopyType.copy_daily)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if (value == CopyType.copy_verify)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if (value == CopyType.copy_karma)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if (value == CopyType.copy_union)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if (value == CopyType.copy_unknown)
		{
			ProtoWriter.WriteInt32(-1, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Accepts 0 to 4 and -1; any other number, such as 5 or -2, throws instead of falling back to
	/// copy_unknown.
	/// </summary>
	private static CopyType Read(CopyType value, ProtoReader source)
	{
		CopyType result = default(CopyType);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = CopyType.copy_plot;
			break;
		case 1:
			result = CopyType.copy_daily;
			break;
		case 2:
			result = CopyType.copy_verify;
			break;
		case 3:
			result = CopyType.copy_karma;
			break;
		case 4:
			result = CopyType.copy_union;
			break;
		case -1:
			result = CopyType.copy_unknown;
			break;
		default:
			source.ThrowEnumException(typeof(CopyType), number);
			break;
		}
		return result;
	}
	/// <summary>
	/// Writes Idx, RecvTime and Repeat as varints, then each SkillLevel in Items as a nested
	/// message under field 4.
	/// </summary>
	private static void Write(DailyRecv obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(DailyRecv))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DailyRecv), obj.GetType());
		}
		int idx = obj.Idx;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(idx, dest);
		int recvTime = obj.RecvTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(recvTime, dest);
		bool repeat = obj.Repeat;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(repeat, dest);
		List<SkillLevel> items = obj.Items;
		if (items != null)
		{
			List<SkillLevel>.Enumerator enumerator = items.GetEnumerator();
			while (enumerator.MoveNext())
			{
				SkillLevel current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				// StartSubItem and EndSubItem must bracket the nested Write so the writer can
				// length-prefix the SkillLevel's bytes; the token ties each end to its matching
				// start.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads DailyRecv fields 1 to 4 and hands each field 4 entry to the SkillLevel reader inside
	/// its own sub-item.
	/// </summary>
	private static DailyRecv Read(DailyRecv instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					DailyRecv dailyRecv = new DailyRecv();
					ProtoReader.NoteObject(dailyRecv, source);
					instance = dailyRecv;
				}
				instance.Idx = source.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					DailyRecv dailyRecv = new DailyRecv();
					ProtoReader.NoteObject(dailyRecv, source);
					instance = dailyRecv;
				}
				instance.RecvTime = source.ReadInt32();
				continue;
			case 3:
				if (instance == null)
				{
					DailyRecv dailyRecv = new DailyRecv();
					ProtoReader.NoteObject(dailyRecv, source);
					instance = dailyRecv;
				}
				instance.Repeat = source.ReadBoolean();
				continue;
			case 4:
				if (instance == null)
				{
					DailyRecv dailyRecv = new DailyRecv();
					ProtoReader.NoteObject(dailyRecv, source);
					instance = dailyRecv;
				}
				List<SkillLevel> items = instance.Items;
				if (items == null)
				{
					items = new List<SkillLevel>();
				}
				// Reuses field to hold the repeated field number for the do/while. The outer while
				// reassigns field from ReadFieldHeader on its next pass, so nothing is lost.
				field = source.FieldNumber;
				do
				{
					List<SkillLevel> list = items;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The null cast selects the SkillLevel overload of Read and makes it create a
					// new item for each entry.
					SkillLevel item = Read((SkillLevel)null, source);
					// EndSubItem returns the reader to the enclosing DailyRecv message once the
					// nested item's fields are consumed.
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				continue;
			}
			if (instance == null)
			{
				DailyRecv dailyRecv = new DailyRecv();
				ProtoReader.NoteObject(dailyRecv, source);
				instance = dailyRecv;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			DailyRecv dailyRecv = new DailyRecv();
			ProtoReader.NoteObject(dailyRecv, source);
			instance = dailyRecv;
		}
		return instance;
	}
	/// <summary>
	/// Field 1 is written only when Id is non-null. Fields 3 and 4 are always written, and no field
	/// 2 is produced.
	/// </summary>
	private static void Write(EndCopyHero obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(EndCopyHero))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EndCopyHero), obj.GetType());
		}
		string id = obj.Id;
		if (!(id == null))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		int fightExp = obj.FightExp;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(fightExp, dest);
		int fightGold = obj.FightGold;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(fightGold, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads EndCopyHero fields 1, 3 and 4; a field 2 on the wire has no case and so lands in
	/// extension data.
	/// </summary>
	private static EndCopyHero Read(EndCopyHero instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					EndCopyHero endCopyHero = new EndCopyHero();
					ProtoReader.NoteObject(endCopyHero, source);
					instance = endCopyHero;
				}
				{
					string id;
					// Id is assigned only when the string read is non-null; otherwise any existing
					// Id is left as it was.
					if ((id = source.ReadString()) != null)
					{
						instance.Id = id;
					}
					continue;
				}
			case 3:
				if (instance == null)
				{
					EndCopyHero endCopyHero = new EndCopyHero();
					ProtoReader.NoteObject(endCopyHero, source);
					instance = endCopyHero;
				}
				instance.FightExp = source.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					EndCopyHero endCopyHero = new EndCopyHero();
					ProtoReader.NoteObject(endCopyHero, source);
					instance = endCopyHero;
				}
				instance.FightGold = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				EndCopyHero endCopyHero = new EndCopyHero();
				ProtoReader.NoteObject(endCopyHero, source);
				instance = endCopyHero;
			}
			source.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			EndCopyHero endCopyHero = new EndCopyHero();
			ProtoReader.NoteObject(endCopyHero, source);
			instance = endCopyHero;
		}
		return instance;
	}
	/// <summary>
	/// ECOPY_RESULT_VICTORY is written as 0 and EndCopyResultLose as 1; any other value throws
	/// after the field 1 header is written.
	/// </summary>
	private static void Write(EndCopyResult value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if (value == EndCopyResult.ECOPY_RESULT_VICTORY)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if (value == EndCopyResult.EndCopyResultLose)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Reads the bare integer: 0 gives ECOPY_RESULT_VICTORY, 1 gives EndCopyResultLose, and any
	/// other number throws.
	/// </summary>
	private static EndCopyResult Read(EndCopyResult value, ProtoReader source)
	{
		EndCopyResult result = default(EndCopyResult);
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			result = EndCopyResult.ECOPY_RESULT_VICTORY;
			break;
		case 1:
			result = EndCopyResult.EndCopyResultLose;
			break;
		default:
			source.ThrowEnumException(typeof(EndCopyResult), number);
			break;
		}
		return result;
	}
}
}
