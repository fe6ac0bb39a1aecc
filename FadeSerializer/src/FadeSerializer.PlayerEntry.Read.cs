/*
 * Decodes one PlayerEntry protobuf message from a ProtoReader into a PlayerEntry object, as one
 * long static Read overload on the partial FadeSerializer type model. A loop pulls field headers
 * from the reader and dispatches on the field number through a chain of if tests. Each branch
 * reads its value with the reader call that fits the field's wire form, and hands nested messages
 * to the Read overload for their element type between StartSubItem and EndSubItem. The reader's
 * position is the only state the branches share, so every branch must consume exactly its own
 * field before the loop asks for the next header. The caller passes either an object to merge into
 * or null, and must use the returned object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
	public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads one PlayerEntry message from the current position of source, field by field, until
		/// ReadFieldHeader returns zero at the end of the message or sub-item. When instance is
		/// null, a new PlayerEntry is created on the first field seen. When it is not null, fields
		/// are merged into it. The method never returns null: an empty message still yields a fresh
		/// PlayerEntry.
		/// </summary>
		private static PlayerEntry Read(PlayerEntry instance, global::ProtoBuf.ProtoReader source)
		{
			// Holds the number from the latest header. ReadFieldHeader yields zero when the
			// current message or sub-item has no bytes left. That lets this same loop serve a
			// top-level PlayerEntry and one nested inside a parent's StartSubItem bounds, with the
			// reader deciding where the end is.
			int fieldNumber;
			// Field numbers are checked one after another in ascending order. Each matched branch
			// ends with continue, so at most one branch handles a header. Falling through every
			// branch sends the field to extension data.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Field 1 is a varint enum. Its header on the wire is the single byte 8, from (1
				// << 3) | 0. The chain tests numbers in ascending order, so the place of a branch
				// sets how many comparisons a header costs: field 155 passes 154 failed tests
				// before it matches.
				if (fieldNumber == 1)
				{
					// Every branch creates the instance lazily at the moment its first field
					// arrives. NoteObject registers the new object with the reader straight after
					// construction and before any nested reads. This keeps the reader's object
					// bookkeeping in step with creation order. Keep the same create, note, assign
					// order if a branch is added.
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The raw number is read as a signed 32-bit value before any mapping, so the
					// switch below also sees negative numbers. For example, a wire value of -1,
					// sent as a ten-byte varint, reaches the default case just as 3 does.
					int value = source.ReadInt32();
					// Camp is decoded through an explicit switch, not a cast. Only 0, 1 and 2 are
					// accepted. Any other number stops deserialization with ThrowEnumException,
					// instead of storing an out-of-range enum value.
					proto.PlayerCamp camp = default(proto.PlayerCamp);
					switch (value)
					{
					case 0:
						camp = proto.PlayerCamp.NoSelected;
						break;
					case 1:
						camp = proto.PlayerCamp.West;
						break;
					case 2:
						camp = proto.PlayerCamp.East;
						break;
					default:
						// ThrowEnumException raises an exception here, so the default camp set
						// above is never stored for an unknown number. The break that follows only
						// completes the switch syntax.
						source.ThrowEnumException(typeof(proto.PlayerCamp), value);
						break;
					}
					instance.Camp = camp;
					// Without continue, control would run on to the extension-data fallback at the
					// bottom of the loop. That fallback would then treat the following bytes as
					// the value of a field that was already consumed, and the reader would fall
					// out of step with the stream.
					continue;
				}
				// Field 2 arrives with wire type 2, header byte 18 from (2 << 3) | 2, followed by
				// a length and the UTF-8 bytes that ReadString decodes and consumes together.
				if (fieldNumber == 2)
				{
					// Whichever branch sees the first field of the message creates the object. A
					// message that starts with field 2 never runs field 1's creation block, so
					// every copy of this block must stay the same.
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// A null string from the reader leaves PlayerName at its current value instead
					// of clearing it. For plain scalar fields, a later occurrence of the same
					// field number overwrites an earlier one.
					string text = source.ReadString();
					// This null check is the only guard on the value. Any text that is not null,
					// whatever its length, replaces the current PlayerName.
					if (text != null)
					{
						instance.PlayerName = text;
					}
					continue;
				}
				// Field 3 is the first repeated sub-message field. Its do/while shape is repeated
				// for every repeated message list below, so a change to how list elements are read
				// has to be copied into each of them.
				if (fieldNumber == 3)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// When instance already holds a Heroes list, the decoded heroes are appended
					// after the heroes already in it, not put in their place. Merging a message
					// with three heroes into an object that already has two leaves five.
					List<Hero> list = instance.Heroes;
					if (list == null)
					{
						list = new List<Hero>();
					}
					// Repeated sub-messages: the first element's header has already been read by
					// the outer loop, so the body runs once unconditionally. TryReadFieldHeader
					// then consumes the next header only if it repeats this same field number.
					// Otherwise it leaves the header for the outer while loop. Elements are
					// appended in wire order, and duplicates are kept.
					int field = source.FieldNumber;
					// field captures the number 3 before any nested read. The nested Read moves
					// the reader through the Hero's own headers, and after that FieldNumber no
					// longer names this list, so TryReadFieldHeader needs the saved copy.
					do
					{
						// Each element is a length-delimited nested message. The token from
						// StartSubItem must be passed to EndSubItem after the nested Read, so the
						// reader returns to the parent message's bounds. Passing null to the
						// nested Read makes it build a new Hero for every element.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// The (Hero)null cast picks the Hero overload of Read at compile time. A
						// bare null would be ambiguous among the many Read overloads this class
						// calls.
						Hero item = Read((Hero)null, source);
						ProtoReader.EndSubItem(token, source);
						// The item is added only after EndSubItem returns. An element whose bytes
						// do not end exactly at its length prefix raises from EndSubItem and is
						// never appended.
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 4 is a repeated string list. Unlike field 10 and the other int lists it
				// has no packed branch, because repeated strings are only sent one header per
				// value.
				if (fieldNumber == 4)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// FightHeroes follows the Heroes pattern but needs no sub-item. Each string
					// carries its own length prefix, and ReadString consumes that prefix and the
					// bytes in one call.
					List<string> list = instance.FightHeroes;
					if (list == null)
					{
						list = new List<string>();
					}
					int field = source.FieldNumber;
					do
					{
						// Repeated strings are never packed on the wire, so only the
						// one-header-per-value form is read here. Each value is added as returned
						// by ReadString, and empty strings are kept as elements.
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 5 shows the plainest branch shape: create the object if needed, read one
				// value, assign it, and continue. Most single-int fields below follow this shape,
				// and from field 52 on they also set a Specified flag.
				if (fieldNumber == 5)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Gold takes whatever 32-bit value ReadInt32 returns, negative values
					// included. Nothing in this method bounds it or compares it with any other
					// field.
					instance.Gold = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 6)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// CopyCompleteAttr elements always start from null. Unlike the singular fields
					// 31 and 55, an element is never merged into an earlier one, and each
					// occurrence on the wire adds a new object.
					List<CopyCompleteAttr> list = instance.CopyList;
					if (list == null)
					{
						list = new List<CopyCompleteAttr>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						CopyCompleteAttr item = Read((CopyCompleteAttr)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 7 may arrive before or after field 8 in the stream. The chain order here
				// is only the order of tests, not an order the wire must follow.
				if (fieldNumber == 7)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// WizardList grows in wire order. Its element count is whatever number of
					// field 7 occurrences the message holds, and that count can be zero.
					List<WizardAttr> list = instance.WizardList;
					if (list == null)
					{
						list = new List<WizardAttr>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						WizardAttr item = Read((WizardAttr)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 8)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// CurrFightWizardIdx is stored as read. Nothing here checks it against the
					// size of WizardList, and since field 8 may come before field 7 such a check
					// could not be made at this point.
					instance.CurrFightWizardIdx = source.ReadInt32();
					continue;
				}
				// Repeats of field 9 do not have to be next to each other. If another field comes
				// between two runs of Mail headers, the outer loop enters this branch again and
				// the second run is appended after the first.
				if (fieldNumber == 9)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Mail elements keep wire order, so the first Mail header in the stream
					// becomes the first element added, whatever other fields come between later
					// Mail headers.
					List<Mail> list = instance.Mails;
					if (list == null)
					{
						list = new List<Mail>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						Mail item = Read((Mail)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 10 is the first repeated int field. Fields 19, 20, 45, 50, 90, 91, 97,
				// 108, 109, 110 and 121 repeat this two-encoding branch line for line, so a change
				// to how packed ints are read must be made in all twelve.
				if (fieldNumber == 10)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.FoundEnemies;
					if (list == null)
					{
						list = new List<int>();
					}
					// Repeated ints can arrive in two encodings, and both are accepted. If the
					// wire type is not String, each value carries its own header with the same
					// field number, and the do/while reads until the next header is a different
					// field. If the wire type is String, the values are packed into one
					// length-prefixed block. In that case they are read as varints until
					// HasSubValue reports the block is used up. For example, a packed block
					// holding 3, 7 and 9 adds three ints in one pass.
					if (source.WireType != WireType.String)
					{
						// In the unpacked form the first value's header is already consumed, so
						// ReadInt32 reads that value straight away. For example, the bytes 80, 3,
						// 80, 7 add 3 and then 7, where 80 is (10 << 3) | 0 and the do/while stops
						// at the first header that is not 80.
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						// The StartSubItem and EndSubItem pair bounds the packed block. EndSubItem
						// checks that the reader stopped exactly at the block's end. An empty
						// packed block adds nothing.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// For the packed example, the bytes are 82, 3, 3, 7, 9. The header 82 is
						// (10 << 3) | 2, the length 3 bounds the block, and HasSubValue turns
						// false after the third value byte. A negative int takes ten bytes inside
						// the block, so the length counts bytes, not values.
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				// Field 11 uses the same string rule as field 2: text that is not null replaces
				// the old Pid, whatever its length.
				if (fieldNumber == 11)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.Pid = text;
					}
					continue;
				}
				if (fieldNumber == 12)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.Honor = source.ReadInt32();
					continue;
				}
				// Fields 13 and 14 are plain ints like field 5. They differ from Camp in that no
				// enum switch stands between the wire value and the property.
				if (fieldNumber == 13)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// ControlMode is read as a plain int, not through an enum switch. Unlike Camp,
					// any number, such as 7 or -1, is stored without an exception.
					instance.ControlMode = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 14)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.NewbieIndex = source.ReadInt32();
					continue;
				}
				// PackageList elements are ItemAttr messages read one sub-item at a time. A
				// message with no field 15 never reaches this branch and leaves PackageList as it
				// was.
				if (fieldNumber == 15)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<ItemAttr> list = instance.PackageList;
					if (list == null)
					{
						list = new List<ItemAttr>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						ItemAttr item = Read((ItemAttr)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 16 is the first with a two-byte header: (16 << 3) | 0 = 128 needs a second
				// varint byte. Dispatch compares the decoded number, so the header's size makes no
				// difference here.
				if (fieldNumber == 16)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// ServerGMTTime is held in a 32-bit int, so whatever unit the sender uses, its
					// value is limited to the Int32 range. ReadInt32 does no conversion on it.
					instance.ServerGMTTime = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 17)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<DailyRecv> list = instance.DailyList;
					if (list == null)
					{
						list = new List<DailyRecv>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						DailyRecv item = Read((DailyRecv)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 18)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.CompleteTime = source.ReadInt32();
					continue;
				}
				// Field 19 follows the field 10 rules. A sender may even mix the two forms, since
				// a packed block and separate headers for field 19 each enter this branch again
				// and append to the same list.
				if (fieldNumber == 19)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// GuardCityNumberArray keeps the values in the order they arrive across all
					// occurrences of field 19, whether packed or not.
					List<int> list = instance.GuardCityNumberArray;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 20)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.SRankMaxHeroes;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				// TiLiConfig in field 21 and TiLi in field 22 are decoded independently. Nothing
				// here ties the list to the scalar, and either can be missing while the other is
				// present.
				if (fieldNumber == 21)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<TiLiData> list = instance.TiLiConfig;
					if (list == null)
					{
						list = new List<TiLiData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TiLiData item = Read((TiLiData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 22)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.TiLi = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 23)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.Vip = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 24)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// BuyItems elements are separate BuyItemsData objects. Two identical elements
					// on the wire give two equal entries, not one.
					List<BuyItemsData> list = instance.BuyItems;
					if (list == null)
					{
						list = new List<BuyItemsData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						BuyItemsData item = Read((BuyItemsData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 25)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<CopyFightData> list = instance.CopyFightNum;
					if (list == null)
					{
						list = new List<CopyFightData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						CopyFightData item = Read((CopyFightData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 26)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// ExCopyId and ExItemIdx in fields 26 and 27 are plain ints. A zero read here
					// cannot be told from a field that was never sent, which matters to any caller
					// that tests them.
					instance.ExCopyId = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 27)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ExItemIdx = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 28)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// ExItems uses the common sub-message list pattern. Each ExItemsData is
					// bounded by its own StartSubItem token, so a malformed element fails at its
					// own EndSubItem and not later in the parent.
					List<ExItemsData> list = instance.ExItems;
					if (list == null)
					{
						list = new List<ExItemsData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						ExItemsData item = Read((ExItemsData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 29)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ChestHonorCost = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 30)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ChestGoldCost = source.ReadInt32();
					continue;
				}
				// Field 31 is the first singular sub-message. Unlike the list branches it does not
				// loop with TryReadFieldHeader, so each occurrence of field 31 is handled by a
				// separate pass of the outer loop.
				if (fieldNumber == 31)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Singular sub-message: the existing ChestOpenNum is passed to Read, so a
					// second occurrence of field 31 merges into the same object instead of
					// replacing it. The property is overwritten only when Read returns a non-null
					// result.
					PriceData chestOpenNum = instance.ChestOpenNum;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Passing the current ChestOpenNum lets the PriceData overload merge into it,
					// in the same way this method merges into a PlayerEntry it is given. When
					// ChestOpenNum is null, the overload gets null and builds a new object itself.
					PriceData priceData = Read(chestOpenNum, source);
					ProtoReader.EndSubItem(token, source);
					if (priceData != null)
					{
						instance.ChestOpenNum = priceData;
					}
					continue;
				}
				if (fieldNumber == 32)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.RTime = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 33)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.BuyTiLiCount = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 34)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.TotalCombat = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 35)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// GrabTotal and GrabSucc, like GuardTotal and GuardSucc below, are read
					// independently. Nothing here keeps a success count at or below its total, so
					// a message with GrabSucc 5 and GrabTotal 3 loads exactly as given.
					instance.GrabTotal = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 36)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GrabSucc = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 37)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GuardTotal = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 38)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GuardSucc = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 39)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GrabConsumeHonor = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 40)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GrabShieldHonors = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 41)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GrabHeroRecoverTime = source.ReadInt32();
					continue;
				}
				// TrRefreshIdx in field 42 and the TrItems list in field 43 are separate fields.
				// The index is not checked against the list's size, and its value does not depend
				// on which of the two fields arrived first.
				if (fieldNumber == 42)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.TrRefreshIdx = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 43)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// TrItems receives TreasureItem elements. The same element type also fills
					// EliteItems, ProfiteerItems, UnionItems and dItems, and only the field number
					// decides which list an element joins.
					List<TreasureItem> list = instance.TrItems;
					if (list == null)
					{
						list = new List<TreasureItem>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TreasureItem item = Read((TreasureItem)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 44)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// TaskList collects Task messages in wire order. Task here is the message type
					// passed to its own Read overload, as the cast in the loop shows.
					List<Task> list = instance.TaskList;
					if (list == null)
					{
						list = new List<Task>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						Task item = Read((Task)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 45)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// TaskProgress is a separate int list. Its positions line up with TaskList
					// only if the sender keeps them that way, because the two lists are filled
					// independently.
					List<int> list = instance.TaskProgress;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 46)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Recharge and GuardChangeInterval in fields 46 and 47 are the last plain ints
					// before the Specified-flag fields begin at 52.
					instance.Recharge = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 47)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.GuardChangeInterval = source.ReadInt32();
					continue;
				}
				if (fieldNumber == 48)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// RefreshPrice, TrRefreshPrice, CopyResetPrice and the later price lists all
					// decode PriceData elements starting from null. So each element stands alone,
					// even though field 31 merges into its single PriceData.
					List<PriceData> list = instance.RefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 49)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<PriceData> list = instance.TrRefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// CopyRestLimit follows the field 10 packed-or-unpacked rule, with the same branch
				// code.
				if (fieldNumber == 50)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.CopyRestLimit;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 51)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<PriceData> list = instance.CopyResetPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				// Field 52's header is (52 << 3) | 0 = 416, two varint bytes. From here on, a
				// single int field costs one extra property write for its Specified flag.
				if (fieldNumber == 52)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// From field 52 onward, each scalar also sets its matching Specified flag.
					// This records that the value was present on the wire, even when it equals the
					// type's default. For example, a wire value of 0 for FirstRecharge still gives
					// FirstRechargeSpecified set to true. The fields from 1 to 51 have no such
					// flag, so a zero there cannot be told apart from an absent field.
					instance.FirstRecharge = source.ReadInt32();
					instance.FirstRechargeSpecified = true;
					continue;
				}
				if (fieldNumber == 53)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaCoin = source.ReadInt32();
					instance.ArenaCoinSpecified = true;
					continue;
				}
				if (fieldNumber == 54)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaScore = source.ReadInt32();
					instance.ArenaScoreSpecified = true;
					continue;
				}
				// Field 55 carries ArenaDataType, the second singular sub-message in this message.
				// Like field 31, it is read once per occurrence and is not looped.
				if (fieldNumber == 55)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Same merge rule as ChestOpenNum: a repeated field 55 merges into the current
					// ArenaData, and a null result leaves the property unchanged.
					ArenaDataType arenaData = instance.ArenaData;
					SubItemToken token = ProtoReader.StartSubItem(source);
					ArenaDataType readData = Read(arenaData, source);
					ProtoReader.EndSubItem(token, source);
					if (readData != null)
					{
						instance.ArenaData = readData;
					}
					continue;
				}
				if (fieldNumber == 56)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The Arena fields from 53 to 65 are each independent scalars. None of them is
					// checked against another, such as ArenaCoin against ArenaScore.
					instance.ArenaChangeLineupGold = source.ReadInt32();
					instance.ArenaChangeLineupGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 57)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaMaxAttackNumADay = source.ReadInt32();
					instance.ArenaMaxAttackNumADaySpecified = true;
					continue;
				}
				if (fieldNumber == 58)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaAttackConsumeHonor = source.ReadInt32();
					instance.ArenaAttackConsumeHonorSpecified = true;
					continue;
				}
				if (fieldNumber == 59)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaAttackConsumeGold = source.ReadInt32();
					instance.ArenaAttackConsumeGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 60)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.EliteRefreshIdx = source.ReadInt32();
					instance.EliteRefreshIdxSpecified = true;
					continue;
				}
				if (fieldNumber == 61)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// A TreasureItem under field 61 always lands in EliteItems and never reaches
					// TrItems, because the list is chosen only by the header's number.
					List<TreasureItem> list = instance.EliteItems;
					if (list == null)
					{
						list = new List<TreasureItem>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TreasureItem item = Read((TreasureItem)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 62)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// EliteRefreshPrice uses the same PriceData list code as RefreshPrice and
					// TrRefreshPrice. Only the property read on this line differs.
					List<PriceData> list = instance.EliteRefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 63)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaLearnOtherConsumeHonor = source.ReadInt32();
					instance.ArenaLearnOtherConsumeHonorSpecified = true;
					continue;
				}
				if (fieldNumber == 64)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaAGroupGainArenaCoin = source.ReadInt32();
					instance.ArenaAGroupGainArenaCoinSpecified = true;
					continue;
				}
				if (fieldNumber == 65)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ArenaBGroupGainArenaCoin = source.ReadInt32();
					instance.ArenaBGroupGainArenaCoinSpecified = true;
					continue;
				}
				if (fieldNumber == 66)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ProRefreshIdx = source.ReadInt32();
					instance.ProRefreshIdxSpecified = true;
					continue;
				}
				if (fieldNumber == 67)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// ProfiteerItems is another TreasureItem list with independent elements.
					// ProRefreshIdx in field 66 is not checked against its size.
					List<TreasureItem> list = instance.ProfiteerItems;
					if (list == null)
					{
						list = new List<TreasureItem>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TreasureItem item = Read((TreasureItem)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 68)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<PriceData> list = instance.ProfiteerRefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 69)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionRefreshIdx = source.ReadInt32();
					instance.UnionRefreshIdxSpecified = true;
					continue;
				}
				if (fieldNumber == 70)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UnionItems receives the elements of field 70 in wire order and follows the
					// same list pattern as EliteItems and ProfiteerItems.
					List<TreasureItem> list = instance.UnionItems;
					if (list == null)
					{
						list = new List<TreasureItem>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TreasureItem item = Read((TreasureItem)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 71)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<PriceData> list = instance.UnionRefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 72)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Feat is a plain int with a Specified flag, like the fields 52 to 72 before
					// it.
					instance.Feat = source.ReadInt32();
					instance.FeatSpecified = true;
					continue;
				}
				if (fieldNumber == 73)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The Specified flag is set even when ReadString returns null. So
					// UnionIdSpecified only means the field appeared on the wire, not that UnionId
					// changed.
					string text = source.ReadString();
					if (text != null)
					{
						instance.UnionId = text;
					}
					instance.UnionIdSpecified = true;
					continue;
				}
				if (fieldNumber == 74)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The Union scalars from 74 to 86 each set their own Specified flag. A message
					// may carry any subset of them, and only the flags of the fields present
					// become true.
					instance.UnionMaxCopyPerDay = source.ReadInt32();
					instance.UnionMaxCopyPerDaySpecified = true;
					continue;
				}
				if (fieldNumber == 75)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionCreatorMinCopyIdx = source.ReadInt32();
					instance.UnionCreatorMinCopyIdxSpecified = true;
					continue;
				}
				if (fieldNumber == 76)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionCreateGold = source.ReadInt32();
					instance.UnionCreateGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 77)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionMaxMemberNum = source.ReadInt32();
					instance.UnionMaxMemberNumSpecified = true;
					continue;
				}
				if (fieldNumber == 78)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionJoinTime = source.ReadInt32();
					instance.UnionJoinTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 79)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionContribution = source.ReadInt32();
					instance.UnionContributionSpecified = true;
					continue;
				}
				if (fieldNumber == 80)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionCopyKickHeroHonor = source.ReadInt32();
					instance.UnionCopyKickHeroHonorSpecified = true;
					continue;
				}
				if (fieldNumber == 81)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.WorldChannelFinishedCopyNum = source.ReadInt32();
					instance.WorldChannelFinishedCopyNumSpecified = true;
					continue;
				}
				if (fieldNumber == 82)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionTitleFlag = source.ReadInt32();
					instance.UnionTitleFlagSpecified = true;
					continue;
				}
				if (fieldNumber == 83)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// This field is read with ReadSingle, so it is expected as a 32-bit float on
					// the wire. An int-encoded value here will not decode as intended.
					instance.UnionCopyHeroLevelRewardRate = source.ReadSingle();
					instance.UnionCopyHeroLevelRewardRateSpecified = true;
					continue;
				}
				if (fieldNumber == 84)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionCopyHelpMoreTimesGold = source.ReadInt32();
					instance.UnionCopyHelpMoreTimesGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 85)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionHeroHelpMaxNum = source.ReadInt32();
					instance.UnionHeroHelpMaxNumSpecified = true;
					continue;
				}
				if (fieldNumber == 86)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionCopyHelpRewardContribution = source.ReadInt32();
					instance.UnionCopyHelpRewardContributionSpecified = true;
					continue;
				}
				if (fieldNumber == 87)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UnionCopy collects UnionCopyData messages, each bounded by its own sub-item
					// token.
					List<UnionCopyData> list = instance.UnionCopy;
					if (list == null)
					{
						list = new List<UnionCopyData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						UnionCopyData item = Read((UnionCopyData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 88)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.ChangeHeroNameGold = source.ReadInt32();
					instance.ChangeHeroNameGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 89)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// MaxHeroLevel is stored as read. This method applies no rule that ties it to
					// any hero data read from fields 3 or 4.
					instance.MaxHeroLevel = source.ReadInt32();
					instance.MaxHeroLevelSpecified = true;
					continue;
				}
				if (fieldNumber == 90)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// AwakeSkillMedal and AwakeSkillGold are separate fields 90 and 91. Their
					// values are not paired here, so equal lengths in the two lists depend only on
					// the sender.
					List<int> list = instance.AwakeSkillMedal;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 91)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.AwakeSkillGold;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 92)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// SkillLevel is the element type for HonorChestGive, GoldChestGive,
					// RpcodeReward and DoubleCopies. Each list is chosen by its field number
					// alone.
					List<SkillLevel> list = instance.HonorChestGive;
					if (list == null)
					{
						list = new List<SkillLevel>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						SkillLevel item = Read((SkillLevel)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 93)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<SkillLevel> list = instance.GoldChestGive;
					if (list == null)
					{
						list = new List<SkillLevel>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						SkillLevel item = Read((SkillLevel)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 94)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionMinJoinTotalCombat = source.ReadInt32();
					instance.UnionMinJoinTotalCombatSpecified = true;
					continue;
				}
				if (fieldNumber == 95)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionMinHelpHeroCombat = source.ReadInt32();
					instance.UnionMinHelpHeroCombatSpecified = true;
					continue;
				}
				if (fieldNumber == 96)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DailyRecharge = source.ReadInt32();
					instance.DailyRechargeSpecified = true;
					continue;
				}
				if (fieldNumber == 97)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// DailyRechargeGiveNum in field 97 is an int list separate from the
					// DailyRecharge scalar in field 96. The two are not related by this method.
					List<int> list = instance.DailyRechargeGiveNum;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 98)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Fields 98 to 100 are strings with Specified flags. Each header is a two-byte
					// varint, for example (98 << 3) | 2 = 786.
					string text = source.ReadString();
					if (text != null)
					{
						instance.Pcode = text;
					}
					instance.PcodeSpecified = true;
					continue;
				}
				if (fieldNumber == 99)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.Rpcode = text;
					}
					instance.RpcodeSpecified = true;
					continue;
				}
				if (fieldNumber == 100)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					string text = source.ReadString();
					if (text != null)
					{
						instance.RpcodeName = text;
					}
					instance.RpcodeNameSpecified = true;
					continue;
				}
				if (fieldNumber == 101)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// RpcodeVip is a plain int with a flag, read between the Rpcode strings and
					// the RpcodeReward list. Its place on the wire is free, like every other
					// field's.
					instance.RpcodeVip = source.ReadInt32();
					instance.RpcodeVipSpecified = true;
					continue;
				}
				if (fieldNumber == 102)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<SkillLevel> list = instance.RpcodeReward;
					if (list == null)
					{
						list = new List<SkillLevel>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						SkillLevel item = Read((SkillLevel)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 103)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// GuardNPCParam is a repeated string, so like FightHeroes it takes only the
					// one-header-per-value form. Strings and packed blocks share wire type 2, so
					// every block under field 103 is read as one string value.
					List<string> list = instance.GuardNPCParam;
					if (list == null)
					{
						list = new List<string>();
					}
					int field = source.FieldNumber;
					do
					{
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 104)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The UnionFight scalars from 104 to 107 follow the int-with-flag pattern.
					// Field 108 then switches back to a repeated int list.
					instance.UnionFightStartAct = source.ReadInt32();
					instance.UnionFightStartActSpecified = true;
					continue;
				}
				if (fieldNumber == 105)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightCancelAct = source.ReadInt32();
					instance.UnionFightCancelActSpecified = true;
					continue;
				}
				if (fieldNumber == 106)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightTowerMaxLevel = source.ReadInt32();
					instance.UnionFightTowerMaxLevelSpecified = true;
					continue;
				}
				if (fieldNumber == 107)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightTowerLevelUpExp = source.ReadInt32();
					instance.UnionFightTowerLevelUpExpSpecified = true;
					continue;
				}
				if (fieldNumber == 108)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UnionFightTowerEquExp, UnionFightTowerRewardContr and UnionFightMemberNum in
					// fields 108 to 110 each accept packed or unpacked ints. They are filled
					// independently of one another.
					List<int> list = instance.UnionFightTowerEquExp;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 109)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.UnionFightTowerRewardContr;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 110)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					List<int> list = instance.UnionFightMemberNum;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 111)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightTowerBuildMaxNum = source.ReadInt32();
					instance.UnionFightTowerBuildMaxNumSpecified = true;
					continue;
				}
				if (fieldNumber == 112)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionTowerNum = source.ReadInt32();
					instance.UnionTowerNumSpecified = true;
					continue;
				}
				if (fieldNumber == 113)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UFWinHonor, UFWinContri and UFWinFeat in fields 113 to 115 are plain ints
					// with flags, stored as read.
					instance.UFWinHonor = source.ReadInt32();
					instance.UFWinHonorSpecified = true;
					continue;
				}
				if (fieldNumber == 114)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UFWinContri = source.ReadInt32();
					instance.UFWinContriSpecified = true;
					continue;
				}
				if (fieldNumber == 115)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UFWinFeat = source.ReadInt32();
					instance.UFWinFeatSpecified = true;
					continue;
				}
				if (fieldNumber == 116)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightChallengeNum = source.ReadInt32();
					instance.UnionFightChallengeNumSpecified = true;
					continue;
				}
				if (fieldNumber == 117)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionFightTowerNum = source.ReadInt32();
					instance.UnionFightTowerNumSpecified = true;
					continue;
				}
				if (fieldNumber == 118)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UnionFAttacked is another repeated string with no packed branch. Empty
					// strings on the wire become empty elements and are not skipped.
					List<string> list = instance.UnionFAttacked;
					if (list == null)
					{
						list = new List<string>();
					}
					int field = source.FieldNumber;
					do
					{
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 119)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionOccupationPoints = source.ReadInt32();
					instance.UnionOccupationPointsSpecified = true;
					continue;
				}
				if (fieldNumber == 120)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// CitiesOccupationUnions collects UnionOccupationData messages in wire order,
					// with each element independent of the others.
					List<UnionOccupationData> list = instance.CitiesOccupationUnions;
					if (list == null)
					{
						list = new List<UnionOccupationData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						UnionOccupationData item = Read((UnionOccupationData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 121)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// UnionOccupationMaintainAct is the last repeated int list in the message and
					// keeps the field 10 two-encoding code unchanged.
					List<int> list = instance.UnionOccupationMaintainAct;
					if (list == null)
					{
						list = new List<int>();
					}
					if (source.WireType != WireType.String)
					{
						int field = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(field));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (fieldNumber == 122)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Field 122 is read as a signed varint, like field 1, before the enum switch
					// checks it.
					int value = source.ReadInt32();
					// As with Camp, only 0 to 3 map to UnionFState values. An unknown number
					// throws through ThrowEnumException. UnionStateSpecified is set only after a
					// successful mapping.
					proto.UnionFState state = default(proto.UnionFState);
					switch (value)
					{
					case 0:
						state = proto.UnionFState.UnionFEmpty;
						break;
					case 1:
						state = proto.UnionFState.UnionFQueue;
						break;
					case 2:
						state = proto.UnionFState.UnionFPrepare;
						break;
					case 3:
						state = proto.UnionFState.UnionFFighting;
						break;
					default:
						// For example, a wire value of 4 or -1 reaches this case.
						source.ThrowEnumException(typeof(proto.UnionFState), value);
						break;
					}
					instance.UnionState = state;
					instance.UnionStateSpecified = true;
					continue;
				}
				if (fieldNumber == 123)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// MinArenaLockHeroesCombat and MobilityExMinTotalCombat are plain ints with
					// flags. No check compares them with TotalCombat from field 34.
					instance.MinArenaLockHeroesCombat = source.ReadInt32();
					instance.MinArenaLockHeroesCombatSpecified = true;
					continue;
				}
				if (fieldNumber == 124)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.MobilityExMinTotalCombat = source.ReadInt32();
					instance.MobilityExMinTotalCombatSpecified = true;
					continue;
				}
				if (fieldNumber == 125)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionOccupyingLostTime = source.ReadInt32();
					instance.UnionOccupyingLostTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 126)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// A float field, read with ReadSingle just as field 83 is.
					float unionOccupyingHonor = source.ReadSingle();
					instance.UnionOccupyingHonor = unionOccupyingHonor;
					instance.UnionOccupyingHonorSpecified = true;
					continue;
				}
				if (fieldNumber == 127)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// RaidsNum and BuyRaidsNumGold are independent ints with flags and are stored
					// as read.
					instance.RaidsNum = source.ReadInt32();
					instance.RaidsNumSpecified = true;
					continue;
				}
				if (fieldNumber == 128)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.BuyRaidsNumGold = source.ReadInt32();
					instance.BuyRaidsNumGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 129)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Username and Pwd follow the same string rule as field 73. A null read leaves
					// the old value in place, but the Specified flag is still set.
					string text = source.ReadString();
					if (text != null)
					{
						instance.Username = text;
					}
					instance.UsernameSpecified = true;
					continue;
				}
				if (fieldNumber == 130)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Pwd is kept as plain text on the object, exactly as ReadString returns it.
					// This method transforms no string field.
					string text = source.ReadString();
					if (text != null)
					{
						instance.Pwd = text;
					}
					instance.PwdSpecified = true;
					continue;
				}
				if (fieldNumber == 131)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The Duel scalars from 131 to 138 each take one varint and set their own
					// flag. None of them depends on another being present.
					instance.DuelEnterGold = source.ReadInt32();
					instance.DuelEnterGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 132)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelEnterStayTime = source.ReadInt32();
					instance.DuelEnterStayTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 133)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelGainCoinPerMinute = source.ReadInt32();
					instance.DuelGainCoinPerMinuteSpecified = true;
					continue;
				}
				if (fieldNumber == 134)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelChallengeNum = source.ReadInt32();
					instance.DuelChallengeNumSpecified = true;
					continue;
				}
				if (fieldNumber == 135)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelChallengeMoreGold = source.ReadInt32();
					instance.DuelChallengeMoreGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 136)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelChallengeCoin = source.ReadInt32();
					instance.DuelChallengeCoinSpecified = true;
					continue;
				}
				if (fieldNumber == 137)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelResetCDTime = source.ReadInt32();
					instance.DuelResetCDTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 138)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelResetCDGold = source.ReadInt32();
					instance.DuelResetCDGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 139)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The only boolean in this message. ReadBoolean takes the varint as it comes,
					// and dEnteredSpecified is set whether the value is true or false.
					bool flag = source.ReadBoolean();
					instance.dEntered = flag;
					instance.dEnteredSpecified = true;
					continue;
				}
				if (fieldNumber == 140)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// The fields from 140 on with names starting with d are plain ints or lists.
					// Their names are used as they stand.
					instance.dEnterTime = source.ReadInt32();
					instance.dEnterTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 141)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.dCoin = source.ReadInt32();
					instance.dCoinSpecified = true;
					continue;
				}
				if (fieldNumber == 142)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.dChallengeNum = source.ReadInt32();
					instance.dChallengeNumSpecified = true;
					continue;
				}
				if (fieldNumber == 143)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// dItems is the fifth TreasureItem list. Like the others, it starts each
					// element from null and appends in wire order.
					List<TreasureItem> list = instance.dItems;
					if (list == null)
					{
						list = new List<TreasureItem>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						TreasureItem item = Read((TreasureItem)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 144)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.dRefreshIdx = source.ReadInt32();
					instance.dRefreshIdxSpecified = true;
					continue;
				}
				if (fieldNumber == 145)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// dRefreshPrice shares the PriceData list code with the other refresh price
					// lists.
					List<PriceData> list = instance.dRefreshPrice;
					if (list == null)
					{
						list = new List<PriceData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						PriceData item = Read((PriceData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 146)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// MailMask is stored as a signed int, so a sender's value of 0x80000000
					// arrives as -2147483648.
					instance.MailMask = source.ReadInt32();
					instance.MailMaskSpecified = true;
					continue;
				}
				if (fieldNumber == 147)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.dResetCDNum = source.ReadInt32();
					instance.dResetCDNumSpecified = true;
					continue;
				}
				if (fieldNumber == 148)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.dCDTime = source.ReadInt32();
					instance.dCDTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 149)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.UnionNewbieTime = source.ReadInt32();
					instance.UnionNewbieTimeSpecified = true;
					continue;
				}
				if (fieldNumber == 150)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// DoubleCopies holds SkillLevel elements, the same type as the chest and
					// reward lists, decoded one sub-item at a time.
					List<SkillLevel> list = instance.DoubleCopies;
					if (list == null)
					{
						list = new List<SkillLevel>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						SkillLevel item = Read((SkillLevel)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 151)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Combat4H, DuelOutGold and DuelFormationLive in fields 151 to 153 are plain
					// ints with flags.
					instance.Combat4H = source.ReadInt32();
					instance.Combat4HSpecified = true;
					continue;
				}
				if (fieldNumber == 152)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelOutGold = source.ReadInt32();
					instance.DuelOutGoldSpecified = true;
					continue;
				}
				if (fieldNumber == 153)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					instance.DuelFormationLive = source.ReadInt32();
					instance.DuelFormationLiveSpecified = true;
					continue;
				}
				if (fieldNumber == 154)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// CampaignExItems collects CampaignExData messages and is the last repeated
					// field this method knows by number.
					List<CampaignExData> list = instance.CampaignExItems;
					if (list == null)
					{
						list = new List<CampaignExData>();
					}
					int field = source.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(source);
						CampaignExData item = Read((CampaignExData)null, source);
						ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(field));
					continue;
				}
				if (fieldNumber == 155)
				{
					if (instance == null)
					{
						PlayerEntry created = new PlayerEntry();
						ProtoReader.NoteObject(created, source);
						instance = created;
					}
					// Field 155 is the highest number handled here. Its header is (155 << 3) | 0 =
					// 1240, a two-byte varint, and any higher number falls through to the
					// extension path below.
					instance.cExIdx = source.ReadInt32();
					instance.cExIdxSpecified = true;
					continue;
				}
				// This creation block runs for unknown fields too. A message whose only field is,
				// say, number 200 still gets an object to hold that field.
				if (instance == null)
				{
					PlayerEntry created = new PlayerEntry();
					ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Any field number not handled above, including numbers above 155 and gaps, is
				// kept as extension data on the instance rather than skipped. It can then
				// round-trip when the entry is written again. This is why the lazy creation just
				// above must run even for unknown fields: there has to be an object to attach the
				// data to.
				source.AppendExtensionData(instance);
			}
			// Reached when the message held no fields at all, so no branch created the object. A
			// fresh, registered PlayerEntry is returned instead of null, so callers always get a
			// value.
			if (instance == null)
			{
				PlayerEntry created = new PlayerEntry();
				ProtoReader.NoteObject(created, source);
				instance = created;
			}
			// The returned object is the caller's instance when one was passed in, or else the
			// object created for the first field or for the empty message. Callers must use this
			// value and not assume that a null argument was filled.
			return instance;
		}
	}
}
