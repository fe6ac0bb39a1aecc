/*
 * Converts several server-to-client game messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field headers and dispatches on
 * the field number. It creates the target object on the first field it sees, or merges into a
 * caller-supplied one. Unknown fields are kept as extension data. Each Write emits fields in
 * ascending field-number order and appends extension data last. Nested messages and repeated
 * elements are framed by paired StartSubItem/EndSubItem calls around a recursive Read or Write
 * overload, which is chosen by the static argument type.
 */
using System;
using System.Collections.Generic;
namespace proto {
	public sealed partial class FadeSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Fills object_p when the caller passes one, otherwise builds a new GS2C_EndCopy. Only
		/// fields present in the stream are assigned, and most of them also set their matching
		/// Specified flag. The result is never null, because every path that leaves the loop
		/// without an object creates one first.
		/// </summary>
		private static GS2C_EndCopy Read(GS2C_EndCopy object_p, ProtoBuf.ProtoReader reader_p) {
			// Holds the decoded enum for field 2; it starts at value 0 and is overwritten each
			// time field 2 is read, so a repeated field 2 keeps the last value.
			EndCopyResult primaryKey2_l = ((EndCopyResult)(0));
			int uKey_p = 0;
			// ReadFieldHeader yields the next field number and 0 at the end of the message or of
			// the enclosing sub-item, which ends the loop.
			while ((uKey_p = reader_p.ReadFieldHeader()) > 0) {
				if (uKey_p == 1) {
					// The object is created lazily inside every field branch so it exists
					// whichever field arrives first. NoteObject registers the new instance with
					// the reader before any of its fields are filled.
					if (object_p == null) {
						GS2C_EndCopy newobj_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj_l, reader_p);
						object_p = newobj_l;
					}
					// ErrorCode has no Specified flag here, so an absent field 1 leaves whatever
					// value the object already had.
					int data2_l = reader_p.ReadInt32();
					object_p.ErrorCode = data2_l;
					continue;
				}
				if (uKey_p == 2) {
					if (object_p == null) {
						GS2C_EndCopy newobj2_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj2_l, reader_p);
						object_p = newobj2_l;
					}
					int primaryKey3_l = reader_p.ReadInt32();
					// Only wire values 0 and 1 map to EndCopyResult; for example, a value of 2 is
					// passed to ThrowEnumException instead of being cast blindly.
					switch (primaryKey3_l) {
						case 0: primaryKey2_l = ((EndCopyResult)(0)); break;
						case 1: primaryKey2_l = ((EndCopyResult)(1)); break;
						default: reader_p.ThrowEnumException(typeof(EndCopyResult), primaryKey3_l); break;
					}
					object_p.Result = primaryKey2_l;
					// The Specified flag records that the field was on the wire, so a Result of 0
					// that was sent differs from a Result that was never sent.
					object_p.ResultSpecified = true;
					continue;
				}
				if (uKey_p == 3) {
					if (object_p == null) {
						GS2C_EndCopy newobj3_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj3_l, reader_p);
						object_p = newobj3_l;
					}
					int data4_l = reader_p.ReadInt32();
					object_p.Gold = data4_l;
					object_p.GoldSpecified = true;
					continue;
				}
				if (uKey_p == 4) {
					if (object_p == null) {
						GS2C_EndCopy newobj4_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj4_l, reader_p);
						object_p = newobj4_l;
					}
					// Elements are added to the object's existing HeroesInfo list when it is
					// non-null, so reading into a populated object appends rather than replaces.
					List<GS2C_EndCopy.HeroUpdateInfo> newList_l = object_p.HeroesInfo;
					if (newList_l == null) {
						newList_l = new List<GS2C_EndCopy.HeroUpdateInfo>();
					}
					// The field number is captured once so that TryReadFieldHeader, after each
					// nested element, continues only while the next header is this same field.
					int dataFieldNumber_l = reader_p.FieldNumber;
					do {
						List<GS2C_EndCopy.HeroUpdateInfo> list_l = newList_l;
						// StartSubItem reads the element's length prefix and limits the nested
						// Read to those bytes, so that nested ReadFieldHeader returns 0 at the
						// element's end. EndSubItem must get the same token back to close the
						// frame.
						ProtoBuf.SubItemToken tk_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
						// Passing null makes the nested Read create a fresh HeroUpdateInfo for
						// every element instead of merging into a previous one.
						GS2C_EndCopy.HeroUpdateInfo item_l = Read((GS2C_EndCopy.HeroUpdateInfo)null, reader_p);
						ProtoBuf.ProtoReader.EndSubItem(tk_l, reader_p);
						list_l.Add(item_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber_l));
					continue;
				}
				if (uKey_p == 5) {
					if (object_p == null) {
						GS2C_EndCopy newobj5_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj5_l, reader_p);
						object_p = newobj5_l;
					}
					string data5_l = reader_p.ReadString();
					// A null string leaves the previous value in place, but the Specified flag is
					// still set because the field was present.
					if (data5_l != null) object_p.FightCopyRecord = (string)(data5_l);
					object_p.FightCopyRecordSpecified = true;
					continue;
				}
				if (uKey_p == 6) {
					if (object_p == null) {
						GS2C_EndCopy newobj6_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj6_l, reader_p);
						object_p = newobj6_l;
					}
					int data6_l = reader_p.ReadInt32();
					object_p.MinSpendTime = data6_l;
					object_p.MinSpendTimeSpecified = true;
					continue;
				}
				if (uKey_p == 7) {
					if (object_p == null) {
						GS2C_EndCopy newobj7_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj7_l, reader_p);
						object_p = newobj7_l;
					}
					int data7_l = reader_p.ReadInt32();
					object_p.SpendTimeRank = data7_l;
					object_p.SpendTimeRankSpecified = true;
					continue;
				}
				if (uKey_p == 8) {
					if (object_p == null) {
						GS2C_EndCopy newobj8_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj8_l, reader_p);
						object_p = newobj8_l;
					}
					int data8_l = reader_p.ReadInt32();
					object_p.Honor = data8_l;
					object_p.HonorSpecified = true;
					continue;
				}
				if (uKey_p == 9) {
					if (object_p == null) {
						GS2C_EndCopy newobj9_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj9_l, reader_p);
						object_p = newobj9_l;
					}
					int data9_l = reader_p.ReadInt32();
					object_p.HonorRank = data9_l;
					object_p.HonorRankSpecified = true;
					continue;
				}
				if (uKey_p == 10) {
					if (object_p == null) {
						GS2C_EndCopy newobj10_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj10_l, reader_p);
						object_p = newobj10_l;
					}
					bool data10_l = reader_p.ReadBoolean();
					object_p.FirstEndCopy = data10_l;
					object_p.FirstEndCopySpecified = true;
					continue;
				}
				if (uKey_p == 11) {
					if (object_p == null) {
						GS2C_EndCopy newobj11_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj11_l, reader_p);
						object_p = newobj11_l;
					}
					int data11_l = reader_p.ReadInt32();
					object_p.LostTowerNum = data11_l;
					object_p.LostTowerNumSpecified = true;
					continue;
				}
				if (uKey_p == 12) {
					if (object_p == null) {
						GS2C_EndCopy newobj12_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj12_l, reader_p);
						object_p = newobj12_l;
					}
					// Field 12 is read as a 32-bit float, unlike the Int32 reads used for the
					// other scalar fields in this message.
					float data12_l = reader_p.ReadSingle();
					object_p.CastleHPPercent = data12_l;
					object_p.CastleHPPercentSpecified = true;
					continue;
				}
				if (uKey_p == 13) {
					if (object_p == null) {
						GS2C_EndCopy newobj13_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj13_l, reader_p);
						object_p = newobj13_l;
					}
					int data13_l = reader_p.ReadInt32();
					object_p.HeroDeadNum = data13_l;
					object_p.HeroDeadNumSpecified = true;
					continue;
				}
				if (uKey_p == 14) {
					if (object_p == null) {
						GS2C_EndCopy newobj14_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj14_l, reader_p);
						object_p = newobj14_l;
					}
					int data14_l = reader_p.ReadInt32();
					object_p.FinalScore = data14_l;
					object_p.FinalScoreSpecified = true;
					continue;
				}
				if (uKey_p == 15) {
					if (object_p == null) {
						GS2C_EndCopy newobj15_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj15_l, reader_p);
						object_p = newobj15_l;
					}
					// Same repeated-message pattern as field 4: each SkillLevel is framed as its
					// own sub-item and appended to any existing ComeoutItems list.
					List<SkillLevel> newList2_l = object_p.ComeoutItems;
					if (newList2_l == null) {
						newList2_l = new List<SkillLevel>();
					}
					int dataFieldNumber2_l = reader_p.FieldNumber;
					do {
						List<SkillLevel> list2_l = newList2_l;
						ProtoBuf.SubItemToken tk2_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
						SkillLevel item2_l = Read((SkillLevel)null, reader_p);
						ProtoBuf.ProtoReader.EndSubItem(tk2_l, reader_p);
						list2_l.Add(item2_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber2_l));
					continue;
				}
				if (uKey_p == 16) {
					if (object_p == null) {
						GS2C_EndCopy newobj16_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj16_l, reader_p);
						object_p = newobj16_l;
					}
					int data15_l = reader_p.ReadInt32();
					object_p.CopyId = data15_l;
					object_p.CopyIdSpecified = true;
					continue;
				}
				if (uKey_p == 17) {
					if (object_p == null) {
						GS2C_EndCopy newobj17_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj17_l, reader_p);
						object_p = newobj17_l;
					}
					int data16_l = reader_p.ReadInt32();
					object_p.SpendTime = data16_l;
					object_p.SpendTimeSpecified = true;
					continue;
				}
				if (uKey_p == 18) {
					if (object_p == null) {
						GS2C_EndCopy newobj18_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj18_l, reader_p);
						object_p = newobj18_l;
					}
					int data17_l = reader_p.ReadInt32();
					object_p.ExtraGold = data17_l;
					object_p.ExtraGoldSpecified = true;
					continue;
				}
				if (uKey_p == 19) {
					if (object_p == null) {
						GS2C_EndCopy newobj19_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj19_l, reader_p);
						object_p = newobj19_l;
					}
					int data18_l = reader_p.ReadInt32();
					object_p.ExtraHonor = data18_l;
					object_p.ExtraHonorSpecified = true;
					continue;
				}
				if (uKey_p == 20) {
					if (object_p == null) {
						GS2C_EndCopy newobj20_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj20_l, reader_p);
						object_p = newobj20_l;
					}
					int data19_l = reader_p.ReadInt32();
					object_p.NewHeroLogicId = data19_l;
					object_p.NewHeroLogicIdSpecified = true;
					continue;
				}
				if (uKey_p == 21) {
					if (object_p == null) {
						GS2C_EndCopy newobj21_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj21_l, reader_p);
						object_p = newobj21_l;
					}
					int data20_l = reader_p.ReadInt32();
					object_p.UnionContribution = data20_l;
					object_p.UnionContributionSpecified = true;
					continue;
				}
				if (uKey_p == 22) {
					if (object_p == null) {
						GS2C_EndCopy newobj22_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj22_l, reader_p);
						object_p = newobj22_l;
					}
					int data21_l = reader_p.ReadInt32();
					object_p.ExtraUnionContribution = data21_l;
					object_p.ExtraUnionContributionSpecified = true;
					continue;
				}
				if (uKey_p == 23) {
					if (object_p == null) {
						GS2C_EndCopy newobj23_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj23_l, reader_p);
						object_p = newobj23_l;
					}
					// Field 23 repeats the same pattern with GS2C_UpdateItemAttr elements, each
					// read into a new instance by passing null.
					List<GS2C_UpdateItemAttr> newList3_l = object_p.Items;
					if (newList3_l == null) {
						newList3_l = new List<GS2C_UpdateItemAttr>();
					}
					int dataFieldNumber3_l = reader_p.FieldNumber;
					do {
						List<GS2C_UpdateItemAttr> list3_l = newList3_l;
						ProtoBuf.SubItemToken tk3_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
						GS2C_UpdateItemAttr item3_l = Read((GS2C_UpdateItemAttr)null, reader_p);
						ProtoBuf.ProtoReader.EndSubItem(tk3_l, reader_p);
						list3_l.Add(item3_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber3_l));
					continue;
				}
				if (uKey_p == 24) {
					if (object_p == null) {
						GS2C_EndCopy newobj24_l = new GS2C_EndCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj24_l, reader_p);
						object_p = newobj24_l;
					}
					int data22_l = reader_p.ReadInt32();
					object_p.Ratio = data22_l;
					object_p.RatioSpecified = true;
					continue;
				}
				// A field number with no branch above still forces the object into existence, so
				// its raw bytes have somewhere to be stored.
				if (object_p == null) {
					GS2C_EndCopy newobj25_l = new GS2C_EndCopy();
					ProtoBuf.ProtoReader.NoteObject(newobj25_l, reader_p);
					object_p = newobj25_l;
				}
				// Unrecognised fields are kept on the object as extension data, and the Write
				// methods re-emit such data after their known fields.
				reader_p.AppendExtensionData(object_p);
			}
			// Reached when the stream held no fields at all; an empty but non-null object is
			// returned so callers never see null from this reader.
			if (object_p == null) {
				GS2C_EndCopy newobj26_l = new GS2C_EndCopy();
				ProtoBuf.ProtoReader.NoteObject(newobj26_l, reader_p);
				object_p = newobj26_l;
			}
			return object_p;
		}
		/// <summary>
		/// Rejects any runtime type other than exactly HeroUpdateInfo, so a derived instance is
		/// refused rather than written with missing fields. HeroId is skipped when null. Exp and
		/// FormerLevel have no presence check and are always written, even when 0, so three fields
		/// plus extension data is the most this can emit.
		/// </summary>
		private static void Write(GS2C_EndCopy.HeroUpdateInfo object_p, ProtoBuf.ProtoWriter writer_p) {
			if (object_p.GetType() != typeof(GS2C_EndCopy.HeroUpdateInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EndCopy.HeroUpdateInfo), object_p.GetType());
			string data_l = (string)(object_p.HeroId);
			if (data_l != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer_p);
				ProtoBuf.ProtoWriter.WriteString(data_l, writer_p);
			}
			int data2_l = (int)(object_p.Exp);
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer_p);
			ProtoBuf.ProtoWriter.WriteInt32(data2_l, writer_p);
			int data3_l = (int)(object_p.FormerLevel);
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer_p);
			ProtoBuf.ProtoWriter.WriteInt32(data3_l, writer_p);
			ProtoBuf.ProtoWriter.AppendExtensionData(object_p, writer_p);
		}
		/// <summary>
		/// Mirrors the HeroUpdateInfo Write: fields 1 to 3 are assigned when present, and anything
		/// else is kept as extension data. There are no Specified flags, so fields that are absent
		/// keep the values the object was constructed or passed in with.
		/// </summary>
		private static GS2C_EndCopy.HeroUpdateInfo Read(GS2C_EndCopy.HeroUpdateInfo object_p, ProtoBuf.ProtoReader reader_p) {
			int uKey_p = 0;
			// Inside a list element, the enclosing StartSubItem bounds this loop, so it stops at
			// the element's end and not at the end of the whole message.
			while ((uKey_p = reader_p.ReadFieldHeader()) > 0) {
				if (uKey_p == 1) {
					if (object_p == null) {
						GS2C_EndCopy.HeroUpdateInfo newobj_l = new GS2C_EndCopy.HeroUpdateInfo();
						ProtoBuf.ProtoReader.NoteObject(newobj_l, reader_p);
						object_p = newobj_l;
					}
					string data_l = reader_p.ReadString();
					// A null string from the reader does not overwrite an existing HeroId.
					if (data_l != null) object_p.HeroId = (string)(data_l);
					continue;
				}
				if (uKey_p == 2) {
					if (object_p == null) {
						GS2C_EndCopy.HeroUpdateInfo newobj2_l = new GS2C_EndCopy.HeroUpdateInfo();
						ProtoBuf.ProtoReader.NoteObject(newobj2_l, reader_p);
						object_p = newobj2_l;
					}
					int data2_l = reader_p.ReadInt32();
					object_p.Exp = data2_l;
					continue;
				}
				if (uKey_p == 3) {
					if (object_p == null) {
						GS2C_EndCopy.HeroUpdateInfo newobj3_l = new GS2C_EndCopy.HeroUpdateInfo();
						ProtoBuf.ProtoReader.NoteObject(newobj3_l, reader_p);
						object_p = newobj3_l;
					}
					int data3_l = reader_p.ReadInt32();
					object_p.FormerLevel = data3_l;
					continue;
				}
				// Unknown field numbers still create the object before their bytes are stored as
				// extension data.
				if (object_p == null) {
					GS2C_EndCopy.HeroUpdateInfo newobj4_l = new GS2C_EndCopy.HeroUpdateInfo();
					ProtoBuf.ProtoReader.NoteObject(newobj4_l, reader_p);
					object_p = newobj4_l;
				}
				reader_p.AppendExtensionData(object_p);
			}
			// An empty element, with zero bytes inside its length prefix, still produces a
			// non-null HeroUpdateInfo to add to the list.
			if (object_p == null) {
				GS2C_EndCopy.HeroUpdateInfo newobj5_l = new GS2C_EndCopy.HeroUpdateInfo();
				ProtoBuf.ProtoReader.NoteObject(newobj5_l, reader_p);
				object_p = newobj5_l;
			}
			return object_p;
		}
		/// <summary>
		/// ErrorCode is written unconditionally as field 1. Fields 2 to 5 are written only when
		/// their Specified flag is true, which matches the flags set by the GS2C_EndDuel Read below
		/// so a decoded message writes back the same fields.
		/// </summary>
		private static void Write(GS2C_EndDuel object_p, ProtoBuf.ProtoWriter writer_p) {
			if (object_p.GetType() != typeof(GS2C_EndDuel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EndDuel), object_p.GetType());
			int data_l = (int)(object_p.ErrorCode);
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer_p);
			ProtoBuf.ProtoWriter.WriteInt32(data_l, writer_p);
			// The field header is written before the enum switch, so an out-of-range Result
			// reaches ThrowEnumException after the header has already gone into the writer.
			if (object_p.ResultSpecified) {
				EndCopyResult dataEnum_l = (EndCopyResult)(object_p.Result);
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer_p);
				// Only EndCopyResult values 0 and 1 are accepted, the same set that the reader
				// allows.
				switch (dataEnum_l) {
					case ((EndCopyResult)(0)): ProtoBuf.ProtoWriter.WriteInt32((int)(0), writer_p); break;
					case ((EndCopyResult)(1)): ProtoBuf.ProtoWriter.WriteInt32((int)(1), writer_p); break;
					default: ProtoBuf.ProtoWriter.ThrowEnumException(writer_p, dataEnum_l); break;
				}
			}
			if (object_p.GrabDuelCoinSpecified) {
				int data2_l = (int)(object_p.GrabDuelCoin);
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer_p);
				ProtoBuf.ProtoWriter.WriteInt32(data2_l, writer_p);
			}
			if (object_p.KickedPlayerVipSpecified) {
				int data3_l = (int)(object_p.KickedPlayerVip);
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer_p);
				ProtoBuf.ProtoWriter.WriteInt32(data3_l, writer_p);
			}
			// Field 5 needs both the Specified flag and a non-null name; if
			// KickedPlayerNameSpecified is true but the name is null, nothing is written.
			if (object_p.KickedPlayerNameSpecified) {
				string data4_l = (string)(object_p.KickedPlayerName);
				if (data4_l != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer_p);
					ProtoBuf.ProtoWriter.WriteString(data4_l, writer_p);
				}
			}
			// Extension data captured by Read is emitted after all known fields, keeping unknown
			// fields when a message is decoded and then re-encoded.
			ProtoBuf.ProtoWriter.AppendExtensionData(object_p, writer_p);
		}
		/// <summary>
		/// Uses the same lazy-creation loop as the GS2C_EndCopy Read. Field 2 goes through the same
		/// two-value EndCopyResult check, and fields 2 to 5 set Specified flags that the matching
		/// Write tests.
		/// </summary>
		private static GS2C_EndDuel Read(GS2C_EndDuel object_p, ProtoBuf.ProtoReader reader_p) {
			EndCopyResult primaryKey2_l = ((EndCopyResult)(0));
			int uKey_p = 0;
			while ((uKey_p = reader_p.ReadFieldHeader()) > 0) {
				if (uKey_p == 1) {
					if (object_p == null) {
						GS2C_EndDuel newobj_l = new GS2C_EndDuel();
						ProtoBuf.ProtoReader.NoteObject(newobj_l, reader_p);
						object_p = newobj_l;
					}
					int data2_l = reader_p.ReadInt32();
					object_p.ErrorCode = data2_l;
					continue;
				}
				if (uKey_p == 2) {
					if (object_p == null) {
						GS2C_EndDuel newobj2_l = new GS2C_EndDuel();
						ProtoBuf.ProtoReader.NoteObject(newobj2_l, reader_p);
						object_p = newobj2_l;
					}
					// As in GS2C_EndCopy, wire values other than 0 and 1 are sent to
					// ThrowEnumException.
					int primaryKey3_l = reader_p.ReadInt32();
					switch (primaryKey3_l) {
						case 0: primaryKey2_l = ((EndCopyResult)(0)); break;
						case 1: primaryKey2_l = ((EndCopyResult)(1)); break;
						default: reader_p.ThrowEnumException(typeof(EndCopyResult), primaryKey3_l); break;
					}
					object_p.Result = primaryKey2_l;
					object_p.ResultSpecified = true;
					continue;
				}
				if (uKey_p == 3) {
					if (object_p == null) {
						GS2C_EndDuel newobj3_l = new GS2C_EndDuel();
						ProtoBuf.ProtoReader.NoteObject(newobj3_l, reader_p);
						object_p = newobj3_l;
					}
					int data4_l = reader_p.ReadInt32();
					object_p.GrabDuelCoin = data4_l;
					object_p.GrabDuelCoinSpecified = true;
					continue;
				}
				if (uKey_p == 4) {
					if (object_p == null) {
						GS2C_EndDuel newobj4_l = new GS2C_EndDuel();
						ProtoBuf.ProtoReader.NoteObject(newobj4_l, reader_p);
						object_p = newobj4_l;
					}
					int data5_l = reader_p.ReadInt32();
					object_p.KickedPlayerVip = data5_l;
					object_p.KickedPlayerVipSpecified = true;
					continue;
				}
				if (uKey_p == 5) {
					if (object_p == null) {
						GS2C_EndDuel newobj5_l = new GS2C_EndDuel();
						ProtoBuf.ProtoReader.NoteObject(newobj5_l, reader_p);
						object_p = newobj5_l;
					}
					string data6_l = reader_p.ReadString();
					// A null string keeps the old name, but the field is still marked as
					// specified.
					if (data6_l != null) object_p.KickedPlayerName = (string)(data6_l);
					object_p.KickedPlayerNameSpecified = true;
					continue;
				}
				if (object_p == null) {
					GS2C_EndDuel newobj6_l = new GS2C_EndDuel();
					ProtoBuf.ProtoReader.NoteObject(newobj6_l, reader_p);
					object_p = newobj6_l;
				}
				reader_p.AppendExtensionData(object_p);
			}
			// A message with no fields decodes to a new, empty GS2C_EndDuel rather than null.
			if (object_p == null) {
				GS2C_EndDuel newobj7_l = new GS2C_EndDuel();
				ProtoBuf.ProtoReader.NoteObject(newobj7_l, reader_p);
				object_p = newobj7_l;
			}
			return object_p;
		}
		/// <summary>
		/// Fields 1, 4, 5, 6, 7 and 10 have no Specified flag: the sub-messages are written when
		/// non-null, and the lists are written when the list itself is non-null. The remaining
		/// optional scalars and strings depend on their flags. Sub-messages use the
		/// length-delimited String wire type.
		/// </summary>
		private static void Write(GS2C_EnterCopy object_p, ProtoBuf.ProtoWriter writer_p) {
			if (object_p.GetType() != typeof(GS2C_EnterCopy)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EnterCopy), object_p.GetType());
			int data_l = (int)(object_p.ErrorCode);
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer_p);
			ProtoBuf.ProtoWriter.WriteInt32(data_l, writer_p);
			if (object_p.CopyIDSpecified) {
				int data2_l = (int)(object_p.CopyID);
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer_p);
				ProtoBuf.ProtoWriter.WriteInt32(data2_l, writer_p);
			}
			if (object_p.FightCopyRecordSpecified) {
				string data3_l = (string)(object_p.FightCopyRecord);
				if (data3_l != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer_p);
					ProtoBuf.ProtoWriter.WriteString(data3_l, writer_p);
				}
			}
			CastleAttr data4_l = (CastleAttr)(object_p.HeroCastle);
			// One token variable serves every sub-item in this method, because each StartSubItem
			// is closed by its EndSubItem before the next one begins.
			ProtoBuf.SubItemToken token_l;
			if (data4_l != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer_p);
				token_l = ProtoBuf.ProtoWriter.StartSubItem(data4_l, writer_p);
				// Calls the CastleAttr overload of Write, chosen from data4_l's static type, to
				// fill the framed sub-item.
				Write(data4_l, writer_p);
				ProtoBuf.ProtoWriter.EndSubItem(token_l, writer_p);
			}
			CastleAttr data5_l = (CastleAttr)(object_p.EnemyCastle);
			if (data5_l != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer_p);
				token_l = ProtoBuf.ProtoWriter.StartSubItem(data5_l, writer_p);
				Write(data5_l, writer_p);
				ProtoBuf.ProtoWriter.EndSubItem(token_l, writer_p);
			}
			// Each string element gets its own field-6 header, since the strings are written as
			// individual entries and not as a packed block; an empty list writes nothing.
			var list_l = object_p.Heroes;
			if (list_l != null) {
				foreach (string item_l in list_l) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer_p);
					ProtoBuf.ProtoWriter.WriteString(item_l, writer_p);
				}
			}
			var list2_l = object_p.Attackers;
			if (list2_l != null) {
				// Each EnemyWave is framed as its own length-delimited sub-item under field 7,
				// which matches the element-by-element loop in the reader.
				foreach (EnemyWave item2_l in list2_l) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer_p);
					token_l = ProtoBuf.ProtoWriter.StartSubItem(item2_l, writer_p);
					Write(item2_l, writer_p);
					ProtoBuf.ProtoWriter.EndSubItem(token_l, writer_p);
				}
			}
			if (object_p.StartTimeSpecified) {
				int data6_l = (int)(object_p.StartTime);
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer_p);
				ProtoBuf.ProtoWriter.WriteInt32(data6_l, writer_p);
			}
			if (object_p.RevivePriceSpecified) {
				// The RevivePrice string is written only when it is both flagged as specified and
				// non-null.
				string data7_l = (string)(object_p.RevivePrice);
				if (data7_l != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer_p);
					ProtoBuf.ProtoWriter.WriteString(data7_l, writer_p);
				}
			}
			var list3_l = object_p.FightHeroes;
			if (list3_l != null) {
				foreach (string item3_l in list3_l) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer_p);
					ProtoBuf.ProtoWriter.WriteString(item3_l, writer_p);
				}
			}
			if (object_p.RewardRatioSpecified) {
				int data8_l = (int)(object_p.RewardRatio);
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer_p);
				ProtoBuf.ProtoWriter.WriteInt32(data8_l, writer_p);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(object_p, writer_p);
		}
		/// <summary>
		/// Decodes GS2C_EnterCopy by merging into object_p when one is given. Nested castles are
		/// read into the existing instances, lists get new elements added, and unknown fields
		/// become extension data. The method returns a new empty object if no field was present.
		/// </summary>
		private static GS2C_EnterCopy Read(GS2C_EnterCopy object_p, ProtoBuf.ProtoReader reader_p) {
			int uKey_p = 0;
			while ((uKey_p = reader_p.ReadFieldHeader()) > 0) {
				if (uKey_p == 1) {
					if (object_p == null) {
						GS2C_EnterCopy newobj_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj_l, reader_p);
						object_p = newobj_l;
					}
					int data2_l = reader_p.ReadInt32();
					object_p.ErrorCode = data2_l;
					continue;
				}
				if (uKey_p == 2) {
					if (object_p == null) {
						GS2C_EnterCopy newobj2_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj2_l, reader_p);
						object_p = newobj2_l;
					}
					int data3_l = reader_p.ReadInt32();
					object_p.CopyID = data3_l;
					object_p.CopyIDSpecified = true;
					continue;
				}
				if (uKey_p == 3) {
					if (object_p == null) {
						GS2C_EnterCopy newobj3_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj3_l, reader_p);
						object_p = newobj3_l;
					}
					string data4_l = reader_p.ReadString();
					if (data4_l != null) object_p.FightCopyRecord = (string)(data4_l);
					object_p.FightCopyRecordSpecified = true;
					continue;
				}
				if (uKey_p == 4) {
					if (object_p == null) {
						GS2C_EnterCopy newobj4_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj4_l, reader_p);
						object_p = newobj4_l;
					}
					// The current HeroCastle is passed to the nested Read, so the sub-message's
					// fields are merged into it; a repeated field 4 therefore accumulates into one
					// object.
					CastleAttr dataSubObj_l = (CastleAttr)(object_p.HeroCastle);
					ProtoBuf.SubItemToken token_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
					CastleAttr data5_l = (CastleAttr)(Read(dataSubObj_l, reader_p));
					ProtoBuf.ProtoReader.EndSubItem(token_l, reader_p);
					// The property is replaced only when the nested Read returned a non-null
					// instance.
					if (data5_l != null) object_p.HeroCastle = data5_l;
					continue;
				}
				if (uKey_p == 5) {
					if (object_p == null) {
						GS2C_EnterCopy newobj5_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj5_l, reader_p);
						object_p = newobj5_l;
					}
					// Field 5 uses the same merge-into-existing approach for EnemyCastle, with its
					// own token so the frame is closed correctly.
					CastleAttr dataSubObj2_l = (CastleAttr)(object_p.EnemyCastle);
					ProtoBuf.SubItemToken token2_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
					CastleAttr data6_l = (CastleAttr)(Read(dataSubObj2_l, reader_p));
					ProtoBuf.ProtoReader.EndSubItem(token2_l, reader_p);
					if (data6_l != null) object_p.EnemyCastle = data6_l;
					continue;
				}
				if (uKey_p == 6) {
					if (object_p == null) {
						GS2C_EnterCopy newobj6_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj6_l, reader_p);
						object_p = newobj6_l;
					}
					// Strings are added to any existing Heroes list, and each adjacent field-6
					// header supplies one more element.
					List<string> newList_l = object_p.Heroes;
					if (newList_l == null) {
						newList_l = new List<string>();
					}
					int dataFieldNumber_l = reader_p.FieldNumber;
					do {
						List<string> list_l = newList_l;
						string data7_l = reader_p.ReadString();
						list_l.Add(data7_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber_l));
					continue;
				}
				if (uKey_p == 7) {
					if (object_p == null) {
						GS2C_EnterCopy newobj7_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj7_l, reader_p);
						object_p = newobj7_l;
					}
					List<EnemyWave> newList2_l = object_p.Attackers;
					if (newList2_l == null) {
						newList2_l = new List<EnemyWave>();
					}
					int dataFieldNumber2_l = reader_p.FieldNumber;
					do {
						List<EnemyWave> list2_l = newList2_l;
						ProtoBuf.SubItemToken tk_l = ProtoBuf.ProtoReader.StartSubItem(reader_p);
						// Passing null gives every wave its own new EnemyWave instance instead of
						// merging waves together.
						EnemyWave item_l = Read((EnemyWave)null, reader_p);
						ProtoBuf.ProtoReader.EndSubItem(tk_l, reader_p);
						list2_l.Add(item_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber2_l));
					continue;
				}
				if (uKey_p == 8) {
					if (object_p == null) {
						GS2C_EnterCopy newobj8_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj8_l, reader_p);
						object_p = newobj8_l;
					}
					int data8_l = reader_p.ReadInt32();
					object_p.StartTime = data8_l;
					object_p.StartTimeSpecified = true;
					continue;
				}
				if (uKey_p == 9) {
					if (object_p == null) {
						GS2C_EnterCopy newobj9_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj9_l, reader_p);
						object_p = newobj9_l;
					}
					string data9_l = reader_p.ReadString();
					if (data9_l != null) object_p.RevivePrice = (string)(data9_l);
					object_p.RevivePriceSpecified = true;
					continue;
				}
				if (uKey_p == 10) {
					if (object_p == null) {
						GS2C_EnterCopy newobj10_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj10_l, reader_p);
						object_p = newobj10_l;
					}
					// FightHeroes follows the same repeated-string pattern as Heroes, keyed on
					// field 10.
					List<string> newList3_l = object_p.FightHeroes;
					if (newList3_l == null) {
						newList3_l = new List<string>();
					}
					int dataFieldNumber3_l = reader_p.FieldNumber;
					do {
						List<string> list3_l = newList3_l;
						string data10_l = reader_p.ReadString();
						list3_l.Add(data10_l);
					} while (reader_p.TryReadFieldHeader(dataFieldNumber3_l));
					continue;
				}
				if (uKey_p == 11) {
					if (object_p == null) {
						GS2C_EnterCopy newobj11_l = new GS2C_EnterCopy();
						ProtoBuf.ProtoReader.NoteObject(newobj11_l, reader_p);
						object_p = newobj11_l;
					}
					int data11_l = reader_p.ReadInt32();
					object_p.RewardRatio = data11_l;
					object_p.RewardRatioSpecified = true;
					continue;
				}
				// A field number with no branch still creates the object before its bytes are kept
				// as extension data.
				if (object_p == null) {
					GS2C_EnterCopy newobj12_l = new GS2C_EnterCopy();
					ProtoBuf.ProtoReader.NoteObject(newobj12_l, reader_p);
					object_p = newobj12_l;
				}
				reader_p.AppendExtensionData(object_p);
			}
			// A stream with no fields yields an empty GS2C_EnterCopy, which keeps the non-null
			// contract that every Read here follows.
			if (object_p == null) {
				GS2C_EnterCopy newobj13_l = new GS2C_EnterCopy();
				ProtoBuf.ProtoReader.NoteObject(newobj13_l, reader_p);
				object_p = newobj13_l;
			}
			return object_p;
		}
		/// <summary>
		/// Writes ErrorCode as field 1, then the nested GS2C_ListDuel as a length-delimited field 2
		/// only when List is non-null, then any extension data. The exact-type check at the start
		/// rejects any subclass before anything is written.
		/// </summary>
		private static void Write(GS2C_EnterDuel object_p, ProtoBuf.ProtoWriter writer_p) {
			if (object_p.GetType() != typeof(GS2C_EnterDuel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_EnterDuel), object_p.GetType());
			int data_l = (int)(object_p.ErrorCode);
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer_p);
			ProtoBuf.ProtoWriter.WriteInt32(data_l, writer_p);
			GS2C_ListDuel data2_l = (GS2C_ListDuel)(object_p.List);
			if (data2_l != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer_p);
				ProtoBuf.SubItemToken token_l = ProtoBuf.ProtoWriter.StartSubItem(data2_l, writer_p);
				Write(data2_l, writer_p);
				ProtoBuf.ProtoWriter.EndSubItem(token_l, writer_p);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(object_p, writer_p);
		}
	}
}
