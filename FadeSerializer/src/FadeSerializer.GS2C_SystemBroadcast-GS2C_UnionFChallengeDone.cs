/*
 * Serializes and deserializes several server-to-client messages in protocol buffer wire format, as
 * part of the FadeSerializer type model. Each Write emits ErrorCode as field 1 every time, then
 * each optional scalar only when its matching Specified flag is set, then each list as one field
 * header per element, and finally any stored extension data. Each Read loops over field headers
 * until the current message ends and creates the instance on the first field it meets. It sets the
 * Specified flag for every optional field it reads and keeps unknown fields as extension data.
 * Nested messages (LocalText, Hero, UnionFighter, UnionFightLog) are handed to other Read/Write
 * overloads of this class, and each of those calls is wrapped in a StartSubItem/EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
//Suppress warnings about obsolete properties being used.
#pragma warning disable 612, 618 

namespace proto {
	public sealed partial class FadeSerializer : TypeModel {
		/// <summary>
		/// Reads a GS2C_SystemBroadcast into the given instance, or into a new one when instance is
		/// null; its only known field is the nested LocalText message under field 1.
		/// </summary>
		private static GS2C_SystemBroadcast Read(GS2C_SystemBroadcast instance, ProtoReader source){
			int field;
			// ReadFieldHeader returns 0 when the current message or sub-item has no more bytes,
			// and that ends the loop.
			while ((field = source.ReadFieldHeader()) > 0) {
				SubItemToken token;
				switch (field) {

				case 1:
				// The instance is created only when the first field arrives, and NoteObject
				// registers the new object with the reader before any nested data is read into it.
				if (instance == null) {
					instance = new GS2C_SystemBroadcast();
					ProtoReader.NoteObject(instance, source);
				}
				// The existing Text is passed down so the nested message is merged into it rather
				// than replacing it; when Text is null, a typed null selects the LocalText
				// overload, which then allocates.
				var tmp3 = instance.Text;
				token = ProtoReader.StartSubItem(source);
				var tmp2 = tmp3;
				var tmp1 = (null == tmp2)?Read((LocalText) null, source):Read(tmp2, source);
				// EndSubItem must pair with the StartSubItem above; it returns the reader to the
				// outer message once the length-prefixed LocalText bytes are consumed.
				ProtoReader.EndSubItem(token, source);
				var tmp0 = tmp1;
				// Text is only assigned when the nested read produced an object, so a null result
				// leaves any existing Text in place.
				if (null != tmp0)
				instance.Text = tmp0;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_SystemBroadcast();
					ProtoReader.NoteObject(instance, source);
				}
				// Field numbers this message does not know are kept on the instance, so a later
				// Write can emit them again through ProtoWriter.AppendExtensionData.
				source.AppendExtensionData(instance);
				continue;
				}
			}

			// An empty payload with no fields still returns a non-null, registered instance
			// instead of null.
			if(instance == null) {
				GS2C_SystemBroadcast tmp5 = new GS2C_SystemBroadcast();
				ProtoReader.NoteObject(tmp5, source);
				instance = tmp5;
			}

			return instance;
		}

		/// <summary>
		/// Writes a GS2C_UnionAssignTitle; only that exact type is accepted, so a derived instance
		/// makes ThrowUnexpectedSubtype throw before anything is written.
		/// </summary>
		private static void Write(GS2C_UnionAssignTitle instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionAssignTitle)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionAssignTitle), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			// ErrorCode is written without any presence check, so a value of 0 is still sent as
			// field 1.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);
			// Extension data goes after the known fields, so unknown fields captured by Read
			// follow them on the wire.
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		private static GS2C_UnionAssignTitle Read(GS2C_UnionAssignTitle instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionAssignTitle();
					ProtoReader.NoteObject(instance, source);
				}
				// ReadInt32 decodes a varint; for example, ErrorCode 5 arrives as the header byte
				// 0x08 (field 1 shifted left by 3, wire type 0) followed by 0x05.
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionAssignTitle();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionAssignTitle tmp5 = new GS2C_UnionAssignTitle();
				ProtoReader.NoteObject(tmp5, source);
				instance = tmp5;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionAutoQueue: ErrorCode first, then AutoQueue only when its flag is set.
		/// </summary>
		private static void Write(GS2C_UnionAutoQueue instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionAutoQueue)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionAutoQueue), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			// When AutoQueueSpecified is false, field 2 is left out even if AutoQueue holds a
			// non-zero value, and a reader then leaves its own flag false.
			if(instance.AutoQueueSpecified) {
				int tmp2 = (int) instance.AutoQueue;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp2, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		private static GS2C_UnionAutoQueue Read(GS2C_UnionAutoQueue instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionAutoQueue();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;

				case 2:
				if (instance == null) {
					instance = new GS2C_UnionAutoQueue();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp6 = source.ReadInt32();
				instance.AutoQueue = (int) tmp6;
				// Setting the flag records that field 2 was present, so writing this instance
				// again sends field 2 even when the value read was 0.
				instance.AutoQueueSpecified = true;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionAutoQueue();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionAutoQueue tmp8 = new GS2C_UnionAutoQueue();
				ProtoReader.NoteObject(tmp8, source);
				instance = tmp8;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionCopyKickHero, whose six optional fields (2 to 7) are each gated by
		/// their own Specified flag.
		/// </summary>
		private static void Write(GS2C_UnionCopyKickHero instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionCopyKickHero)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionCopyKickHero), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			if(instance.KickedHeroLogicIdSpecified) {
				int tmp2 = (int) instance.KickedHeroLogicId;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp2, dest);
			}

			// String fields need both the flag and a non-null value, so a set flag with a null
			// KickedHeroName writes nothing for field 3.
			if(instance.KickedHeroNameSpecified) {
				string tmp4 = instance.KickedHeroName;
				if (tmp4 != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(tmp4, dest);
				}
			}

			if(instance.KickedHeroStepSpecified) {
				int tmp6 = (int) instance.KickedHeroStep;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp6, dest);
			}

			if(instance.KickedPlayerNameSpecified) {
				string tmp8 = instance.KickedPlayerName;
				if (tmp8 != null)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					ProtoWriter.WriteString(tmp8, dest);
				}
			}

			if(instance.KickedPlayerVipSpecified) {
				int tmp10 = (int) instance.KickedPlayerVip;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp10, dest);
			}

			// The bool goes out as a varint under field 7, encoded as 0 or 1.
			if(instance.CancellCopySpecified) {
				bool tmp12 = (bool) instance.CancellCopy;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(tmp12, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		private static GS2C_UnionCopyKickHero Read(GS2C_UnionCopyKickHero instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;

				case 2:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp6 = source.ReadInt32();
				instance.KickedHeroLogicId = (int) tmp6;
				instance.KickedHeroLogicIdSpecified = true;
				continue;

				case 3:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				string tmp9 = source.ReadString();
				// KickedHeroName only changes when a string was read, but the flag is set in
				// either case.
				if (tmp9 != null) instance.KickedHeroName = tmp9;
				instance.KickedHeroNameSpecified = true;
				continue;

				case 4:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp12 = source.ReadInt32();
				instance.KickedHeroStep = (int) tmp12;
				instance.KickedHeroStepSpecified = true;
				continue;

				case 5:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				string tmp15 = source.ReadString();
				if (tmp15 != null) instance.KickedPlayerName = tmp15;
				instance.KickedPlayerNameSpecified = true;
				continue;

				case 6:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp18 = source.ReadInt32();
				instance.KickedPlayerVip = (int) tmp18;
				instance.KickedPlayerVipSpecified = true;
				continue;

				case 7:
				if (instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				// ReadBoolean decodes the field 7 varint that Write produced with WriteBoolean.
				bool tmp21 = source.ReadBoolean();
				instance.CancellCopy = (bool) tmp21;
				instance.CancellCopySpecified = true;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionCopyKickHero();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionCopyKickHero tmp23 = new GS2C_UnionCopyKickHero();
				ProtoReader.NoteObject(tmp23, source);
				instance = tmp23;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionCreate: ErrorCode, then UnionId as a length-delimited string when
		/// flagged and non-null.
		/// </summary>
		private static void Write(GS2C_UnionCreate instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionCreate)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionCreate), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			if(instance.UnionIdSpecified) {
				string tmp2 = instance.UnionId;
				if (tmp2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter.WriteString(tmp2, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		private static GS2C_UnionCreate Read(GS2C_UnionCreate instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionCreate();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;

				case 2:
				if (instance == null) {
					instance = new GS2C_UnionCreate();
					ProtoReader.NoteObject(instance, source);
				}
				// A zero-length string on the wire still sets UnionIdSpecified, so the field is
				// present after the read.
				string tmp6 = source.ReadString();
				if (tmp6 != null) instance.UnionId = tmp6;
				instance.UnionIdSpecified = true;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionCreate();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionCreate tmp8 = new GS2C_UnionCreate();
				ProtoReader.NoteObject(tmp8, source);
				instance = tmp8;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionFBuild: ErrorCode plus three optional varints (fields 2, 3 and 4), each
		/// behind its own flag.
		/// </summary>
		private static void Write(GS2C_UnionFBuild instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionFBuild)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionFBuild), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			if(instance.RewardContrSpecified) {
				int tmp2 = (int) instance.RewardContr;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp2, dest);
			}

			if(instance.TowerExpSpecified) {
				int tmp4 = (int) instance.TowerExp;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp4, dest);
			}

			if(instance.TowerLevSpecified) {
				int tmp6 = (int) instance.TowerLev;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp6, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Each case decodes one varint and sets the matching Specified flag; field numbers must
		/// stay the same as in the Write above for a round trip to work.
		/// </summary>
		private static GS2C_UnionFBuild Read(GS2C_UnionFBuild instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionFBuild();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;

				case 2:
				if (instance == null) {
					instance = new GS2C_UnionFBuild();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp6 = source.ReadInt32();
				instance.RewardContr = (int) tmp6;
				instance.RewardContrSpecified = true;
				continue;

				case 3:
				if (instance == null) {
					instance = new GS2C_UnionFBuild();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp9 = source.ReadInt32();
				instance.TowerExp = (int) tmp9;
				instance.TowerExpSpecified = true;
				continue;

				case 4:
				if (instance == null) {
					instance = new GS2C_UnionFBuild();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp12 = source.ReadInt32();
				instance.TowerLev = (int) tmp12;
				instance.TowerLevSpecified = true;
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionFBuild();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionFBuild tmp14 = new GS2C_UnionFBuild();
				ProtoReader.NoteObject(tmp14, source);
				instance = tmp14;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionFChallenge, which mixes flagged scalars with three lists (fields 4, 8
		/// and 9) that are written without any flag.
		/// </summary>
		private static void Write(GS2C_UnionFChallenge instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionFChallenge)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionFChallenge), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			if(instance.ChallengePidSpecified) {
				string tmp2 = instance.ChallengePid;
				if (tmp2 != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					ProtoWriter.WriteString(tmp2, dest);
				}
			}

			if(instance.ChallengeNameSpecified) {
				string tmp4 = instance.ChallengeName;
				if (tmp4 != null)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(tmp4, dest);
				}
			}
			// Each Hero gets its own field 4 header with wire type String, meaning
			// length-delimited; StartSubItem and EndSubItem surround the nested Write so the
			// message is framed by its length.
			List<Hero> tmp6 = instance.ChallengeHero;
			// A null list and an empty list both write nothing, so a reader cannot tell them
			// apart.
			if (tmp6 != null) {
				List<Hero>.Enumerator enumerator7 = tmp6.GetEnumerator();
				while (enumerator7.MoveNext()) {
					Hero tmp5 = enumerator7.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken token8 = ProtoWriter.StartSubItem(tmp5, dest);
					Write(tmp5, dest);
					ProtoWriter.EndSubItem(token8, dest);
				}
			}

			if(instance.TowersSpecified) {
				int tmp10 = (int) instance.Towers;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp10, dest);
			}

			if(instance.TowerLevSpecified) {
				int tmp12 = (int) instance.TowerLev;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp12, dest);
			}

			if(instance.AttacksSpecified) {
				int tmp14 = (int) instance.Attacks;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp14, dest);
			}
			// The strings are written one header per element under field 8, in list order.
			List<string> tmp16 = instance.UnionFAttacked;
			if (tmp16 != null) {
				List<string>.Enumerator enumerator17 = tmp16.GetEnumerator();
				while (enumerator17.MoveNext()) {
					string tmp15 = enumerator17.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
					ProtoWriter.WriteString(tmp15, dest);
				}
			}
			// AttackerHero uses the same Hero encoding as ChallengeHero but under field 9, so the
			// two lists stay separate on the wire.
			List<Hero> tmp19 = instance.AttackerHero;
			if (tmp19 != null) {
				List<Hero>.Enumerator enumerator20 = tmp19.GetEnumerator();
				while (enumerator20.MoveNext()) {
					Hero tmp18 = enumerator20.Current;
					ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
					SubItemToken token21 = ProtoWriter.StartSubItem(tmp18, dest);
					Write(tmp18, dest);
					ProtoWriter.EndSubItem(token21, dest);
				}
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads GS2C_UnionFChallenge; the list cases take in every consecutive element with the
		/// same field number before going back to the outer loop.
		/// </summary>
		private static GS2C_UnionFChallenge Read(GS2C_UnionFChallenge instance, ProtoReader source){
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				switch (field) {

				case 1:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp3 = source.ReadInt32();
				instance.ErrorCode = (int) tmp3;
				continue;

				case 2:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				string tmp6 = source.ReadString();
				if (tmp6 != null) instance.ChallengePid = tmp6;
				instance.ChallengePidSpecified = true;
				continue;

				case 3:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				string tmp9 = source.ReadString();
				if (tmp9 != null) instance.ChallengeName = tmp9;
				instance.ChallengeNameSpecified = true;
				continue;

				case 4:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				List<Hero> tmp11 = instance.ChallengeHero;
				if (tmp11 == null) {
					tmp11 = new List<Hero>();
				}
				// FieldNumber is saved so TryReadFieldHeader consumes the next header only when it
				// repeats this field; for example, headers 4, 4, 5 read two Heroes here and leave
				// field 5 for the outer switch.
				int tmp13 = source.FieldNumber;
				do {
					SubItemToken token10 = ProtoReader.StartSubItem(source);
					// A typed null is passed for each element, so every Hero in the list is a new
					// object rather than a merge into an earlier one.
					Hero tmp15 = Read((Hero) null, source);
					ProtoReader.EndSubItem(token10, source);
					tmp11.Add(tmp15);
				} while (source.TryReadFieldHeader(tmp13));
				continue;

				case 5:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp17 = source.ReadInt32();
				instance.Towers = (int) tmp17;
				instance.TowersSpecified = true;
				continue;

				case 6:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp20 = source.ReadInt32();
				instance.TowerLev = (int) tmp20;
				instance.TowerLevSpecified = true;
				continue;

				case 7:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				int tmp23 = source.ReadInt32();
				instance.Attacks = (int) tmp23;
				instance.AttacksSpecified = true;
				continue;

				case 8:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				List<string> tmp25 = instance.UnionFAttacked;
				if (tmp25 == null) tmp25 = new List<string>();
				// Same repeat-while-matching loop as field 4, reading plain strings with no
				// sub-item framing.
				int tmp30 = source.FieldNumber;
				do {
					string tmp31 = source.ReadString();
					tmp25.Add(tmp31);
				} while (source.TryReadFieldHeader(tmp30));
				continue;

				case 9:
				if (instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				List<Hero> tmp33 = instance.AttackerHero;
				if (tmp33 == null) {
					tmp33 = new List<Hero>();
				}
				// Field 9 repeats the Hero list pattern of field 4 for AttackerHero.
				int tmp35 = source.FieldNumber;
				do {
					SubItemToken token32 = ProtoReader.StartSubItem(source);
					Hero tmp37 = Read((Hero) null, source);
					ProtoReader.EndSubItem(token32, source);
					tmp33.Add(tmp37);
				} while (source.TryReadFieldHeader(tmp35));
				continue;
				default:
				if(instance == null) {
					instance = new GS2C_UnionFChallenge();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				continue;
				}
			}

			if(instance == null) {
				GS2C_UnionFChallenge tmp39 = new GS2C_UnionFChallenge();
				ProtoReader.NoteObject(tmp39, source);
				instance = tmp39;
			}

			return instance;
		}

		/// <summary>
		/// Writes GS2C_UnionFChallengeDone, whose Result field maps each enum member to an explicit
		/// wire number.
		/// </summary>
		private static void Write(GS2C_UnionFChallengeDone instance, ProtoWriter dest){
			if(instance.GetType() != typeof(GS2C_UnionFChallengeDone)) TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_UnionFChallengeDone), instance.GetType());

			int tmp0 = (int) instance.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp0, dest);

			if(instance.ResultSpecified) {
				EndCopyResult tmp2 = instance.Result;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				EndCopyResult tmp3 = tmp2;
				// ECOPY_RESULT_VICTORY is sent as 0 and EndCopyResultLose as 1; any other value
				// reaches ThrowEnumException after the field 2 header is already written.
				switch (tmp3) {
				default:
				ProtoWriter.ThrowEnumException(dest, (object) tmp3);
				break;
				case EndCopyResult.ECOPY_RESULT_VICTORY:
				ProtoWriter.WriteInt32((int) 0, dest);
				break;
				case EndCopyResult.EndCopyResultLose:
				ProtoWriter.WriteInt32((int) 1, dest);
				break;
				}
			}

			// Fields 3 to 5 are optional varints, each written only when its Specified flag is
			// true.
			if(instance.UFWinHonorSpecified) {
				int tmp5 = (int) instance.UFWinHonor;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp5, dest);
			}

			if(instance.UFWinContriSpecified) {
				int tmp7 = (int) instance.UFWinContri;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp7, dest);
			}

			if(instance.UFWinFeatSpecified) {
				int tmp9 = (int) instance.UFWinFeat;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp9, dest);
			}
			// Fighters (field 6) and OtherFighters (field 7) share the UnionFighter type but have
			// separate field numbers, and each list keeps its element order.
			List<UnionFighter> tmp11 = instance.Fighters;
			if (tmp11 != null) {
				List<UnionFighter>.Enumerator enumerator12 = tmp11.GetEnumerator();
				while (enumerator12.MoveNext()) {
					UnionFighter tmp10 = enumerator12.Current;
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					SubItemToken token13 = ProtoWriter.StartSubItem(tmp10, dest);
					Write(tmp10, dest);
					ProtoWriter.EndSubItem(token13, dest);
				}
			}
			List<UnionFighter> tmp15 = instance.OtherFighters;
			if (tmp15 != null) {
				List<UnionFighter>.Enumerator enumerator16 = tmp15.GetEnumerator();
				while (enumerator16.MoveNext()) {
					UnionFighter tmp14 = enumerator16.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					SubItemToken token17 = ProtoWriter.StartSubItem(tmp14, dest);
					Write(tmp14, dest);
					ProtoWriter.EndSubItem(token17, dest);
				}
			}
			// Each log entry is a length-delimited UnionFightLog sub-message under field 8.
			List<UnionFightLog> tmp19 = instance.Logs;
			if (tmp19 != null) {
				List<UnionFightLog>.Enumerator enumerator20 = tmp19.GetEnumerator();
				while (enumerator20.MoveNext()) {
					UnionFightLog tmp18 = enumerator20.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
					SubItemToken token21 = ProtoWriter.StartSubItem(tmp18, dest);
					Write(tmp18, dest);
					ProtoWriter.EndSubItem(token21, dest);
				}
			}

			// FScore and PairedFScroe follow the lists as fields 9 and 10; wire order does not
			// affect how Read assigns them, because it switches on field number.
			if(instance.FScoreSpecified) {
				int tmp23 = (int) instance.FScore;
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp23, dest);
			}

			if(instance.PairedFScroeSpecified) {
				int tmp25 = (int) instance.PairedFScroe;
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
				ProtoWriter.WriteInt32(tmp25, dest);
			}
			ProtoWriter.AppendExtensionData(instance, dest);
		}
	}
}
