/*
 * Writes one PlayerEntry record into a protobuf-net ProtoWriter. The single Write overload first
 * rejects subclasses, then walks field numbers 1 through 155 in ascending order, reading each
 * property once and writing a field header followed by its value. Enum and int fields below 52 are
 * always written. Later scalars go out only when their Specified flag is true. Strings, lists and
 * single sub-records are skipped when null. Nested records such as Hero, PriceData and
 * TreasureItem are written by calling their own Write overload between StartSubItem and EndSubItem
 * on the same writer, so everything lands in one stream in call order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace proto
{
	/// <summary>
	/// Hand-written protobuf-net serializer: each Write overload emits one record type field by
	/// field. Field numbers and wire types here are the wire contract, so a number must never be
	/// reused or changed once data exists.
	/// </summary>
	public sealed partial class FadeSerializer : TypeModel
	{
		/// <summary>
		/// Fields go out in ascending field-number order. Protobuf readers accept any order, but
		/// keeping the ascending order makes the output predictable for comparisons. Nested records
		/// call the matching Write overload inside a length-prefixed sub-item.
		/// </summary>
		private static void Write(PlayerEntry obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only exact PlayerEntry instances are accepted. A subclass throws here instead of
			// being silently written as its base type and losing its extra members.
			if (obj.GetType() != typeof(PlayerEntry))
			{
				// ThrowUnexpectedSubtype throws, and the check runs before any byte of this record
				// is written. When this record is the top-level object, the writer is left
				// untouched. When it is nested inside another record, the caller's field header
				// and open sub-item are already in the stream at this point.
				TypeModel.ThrowUnexpectedSubtype(typeof(PlayerEntry), obj.GetType());
			}
			// Camp is read into a local once, so the getter runs a single time and the same value
			// is both tested and written. Every field below follows this read-once pattern. A
			// getter with side effects therefore fires exactly once per Write call, or not at all
			// when its field is skipped.
			PlayerCamp camp = obj.Camp;
			// The header is written before the value is checked. An unknown Camp value throws
			// after the header is already in the stream, so the output is unusable and must be
			// discarded.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			// Wire values are fixed numbers (CAMP_NONE=0, CAMP_RED=1, CAMP_BLUE=2), not the enum's
			// underlying values. Reordering the C# enum does not change the stream, but a new
			// member throws until a branch is added here.
			if (camp != PlayerCamp.NoSelected)
			{
				// Trace for camp == West: the first test passes because West is not NoSelected,
				// this test fails, and the else branch writes 1. The header for field 1 is tag 8,
				// which is 1<<3|0, so the whole field is the two bytes 8 and 1.
				if (camp != PlayerCamp.West)
				{
					if (camp != PlayerCamp.East)
					{
						// This branch is reached only when camp matches none of the three members
						// tested above, for example a value cast from an arbitrary integer.
						// ThrowEnumException throws, so no value byte follows the field-1 header
						// that was already written.
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, camp);
					}
					else
					{
						// East goes out as 2. The pairing between C# members and wire numbers
						// exists only in these branches, so any code that decodes field 1 must use
						// the same mapping.
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					}
				}
				else
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
			}
			else
			{
				// CAMP_NONE is still written explicitly as 0. Every plain scalar in this method is
				// written even when it holds its default.
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			}
			// PlayerName is field 2 with String wire type, so its tag is 18, which is 2<<3|2. For
			// example, writing "abc" costs five bytes: the tag, a length varint of 3, and the
			// three UTF-8 bytes.
			string playerName = obj.PlayerName;
			// A null string is omitted entirely, while an empty string is written as a zero-length
			// field. A reader therefore sees null and empty as different states.
			if (playerName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				// WriteString puts the UTF-8 byte count in front of the text as a varint. The
				// prefix counts bytes, not chars, so text outside ASCII produces a prefix larger
				// than its character count.
				global::ProtoBuf.ProtoWriter.WriteString(playerName, dest);
			}
			// Each Hero becomes its own field-3 entry, and a reader sees the entries in list
			// order. If the same Hero appears twice in the list, it is written twice. Nothing here
			// removes duplicates or sorts the list.
			List<Hero> heroes = obj.Heroes;
			// A null list and an empty list both produce no bytes, so a reader cannot tell them
			// apart. Repeated fields are not packed: every element carries its own field header.
			if (heroes != null)
			{
				// List<T>.Enumerator is a struct, and the using block disposes it whether the loop
				// ends normally or throws. If the list is changed while it is being written,
				// MoveNext throws InvalidOperationException, so the record must not be modified
				// during a write.
				using (List<Hero>.Enumerator enumerator = heroes.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						// Current is read once per step, and that same reference is passed to both
						// StartSubItem and the nested Write. The token returned for an element
						// therefore belongs to that element only.
						Hero hero = enumerator.Current;
						// The tag is computed as (field << 3) | wireType. For field 3 as String,
						// that is 3<<3|2 = 26, which fits in one byte. Fields 16 and above need a
						// two-byte tag; for example, field 16 as Variant is 128.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						// StartSubItem and EndSubItem must stay paired on every path. EndSubItem
						// fixes up the length prefix, so an exception inside the nested Write
						// leaves the writer mid-record and the stream unusable.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(hero, dest);
						// The nested Write runs its own exact-type check, so a subclass element
						// anywhere in the list aborts the whole save.
						FadeSerializer.Write(hero, dest);
						// Each iteration opens and closes its own sub-item. The Hero entries
						// therefore sit side by side in the stream, each with its own length
						// prefix, rather than nested inside one another.
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// FightHeroes is the repeated string field 4, with one-byte tag 34. An empty string
			// element still produces the tag and a zero length, so it costs two bytes in all and
			// keeps its position in the sequence.
			List<string> fightHeroes = obj.FightHeroes;
			if (fightHeroes != null)
			{
				using (List<string>.Enumerator enumerator2 = fightHeroes.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						string text = enumerator2.Current;
						// Each string element is written as-is. This loop has no null check of its
						// own, so a null entry reaches WriteString directly.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(text, dest);
					}
				}
			}
			// Gold is written even when it is 0. A value of 0 costs two bytes: tag 40, which is
			// 5<<3|0, followed by 0. A value of 300 is larger than 127 and needs a two-byte
			// varint, so the field then costs three bytes.
			int gold = obj.Gold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			// WriteInt32 encodes as a plain varint, not zigzag. A value of 5 takes 1 byte, but -1
			// is sign-extended and takes 10 bytes. Negative values are valid but large on the
			// wire.
			global::ProtoBuf.ProtoWriter.WriteInt32(gold, dest);
			// CopyList and the other record lists below all follow the Hero pattern. Each list is
			// skipped when null, produces one length-prefixed entry per element, and keeps the
			// list order.
			List<CopyCompleteAttr> copyList = obj.CopyList;
			if (copyList != null)
			{
				using (List<CopyCompleteAttr>.Enumerator enumerator3 = copyList.GetEnumerator())
				{
					while (enumerator3.MoveNext())
					{
						CopyCompleteAttr obj2 = enumerator3.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
						// The compiler picks this Write overload from the static element type
						// CopyCompleteAttr, not from the runtime type of obj2.
						FadeSerializer.Write(obj2, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// WizardList is field 7 with tag 58. All of its entries come after every CopyList
			// entry, because each list is written completely before the next field starts.
			List<WizardAttr> wizardList = obj.WizardList;
			if (wizardList != null)
			{
				using (List<WizardAttr>.Enumerator enumerator4 = wizardList.GetEnumerator())
				{
					while (enumerator4.MoveNext())
					{
						WizardAttr obj3 = enumerator4.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj3, dest);
						FadeSerializer.Write(obj3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// CurrFightWizardIdx goes out as a plain unconditional varint. Its value is written as
			// is, without regard to how many WizardList entries were written just before it.
			int currFightWizardIdx = obj.CurrFightWizardIdx;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(currFightWizardIdx, dest);
			// Mails is field 9, and every mail entry starts with tag 74, which is 9<<3|2, followed
			// by the length of that mail's nested bytes.
			List<Mail> mails = obj.Mails;
			if (mails != null)
			{
				using (List<Mail>.Enumerator enumerator5 = mails.GetEnumerator())
				{
					while (enumerator5.MoveNext())
					{
						Mail mail = enumerator5.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(mail, dest);
						FadeSerializer.Write(mail, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Worked example: for FoundEnemies holding 4, 5 and 6, the output is 80,4,80,5,80,6.
			// Tag 80 is 10<<3|0, and each small value fits in one varint byte, so the three
			// elements take six bytes.
			List<int> foundEnemies = obj.FoundEnemies;
			if (foundEnemies != null)
			{
				using (List<int>.Enumerator enumerator6 = foundEnemies.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						// Each int element gets its own header. Ten elements cost ten tags plus
						// ten varints, rather than the single length-prefixed block a packed
						// encoding would use.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// Pid is field 11 with tag 90. As with PlayerName, null omits the field, while an
			// empty string writes the tag followed by a zero length.
			string pid = obj.Pid;
			if (pid != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(pid, dest);
			}
			// Fields 12 through 14 are unconditional varints with one-byte tags. A tag fits in one
			// byte as long as field<<3|wireType stays below 128, which holds for every field
			// number up to 15.
			int honor = obj.Honor;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(honor, dest);
			int controlMode = obj.ControlMode;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(controlMode, dest);
			int newbieIndex = obj.NewbieIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(newbieIndex, dest);
			// PackageList is field 15 with String tag 122, the last one-byte tag in this record.
			// Every header from field 16 onward needs two bytes.
			List<ItemAttr> packageList = obj.PackageList;
			if (packageList != null)
			{
				using (List<ItemAttr>.Enumerator enumerator7 = packageList.GetEnumerator())
				{
					while (enumerator7.MoveNext())
					{
						ItemAttr obj4 = enumerator7.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj4, dest);
						FadeSerializer.Write(obj4, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Field 16 as Variant has tag 128, a two-byte varint. This record has 27 unconditional
			// varint fields between 1 and 47. An entry whose values are all zero and whose
			// strings, lists and sub-records are null therefore still takes 75 bytes before any
			// Specified field or extension data. That is six fields below 16 at two bytes each,
			// plus 21 fields at three bytes each.
			int serverGMTTime = obj.ServerGMTTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverGMTTime, dest);
			// DailyList is field 17. Its tag is 138, written as the two varint bytes 0x8A and
			// 0x01, ahead of each entry's length prefix.
			List<DailyRecv> dailyList = obj.DailyList;
			if (dailyList != null)
			{
				using (List<DailyRecv>.Enumerator enumerator8 = dailyList.GetEnumerator())
				{
					while (enumerator8.MoveNext())
					{
						DailyRecv dailyRecv = enumerator8.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(dailyRecv, dest);
						FadeSerializer.Write(dailyRecv, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// CompleteTime is an int written through WriteInt32. Its range is that of int, and a
			// negative value takes the long sign-extended form.
			int completeTime = obj.CompleteTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(completeTime, dest);
			// GuardCityNumberArray is an unpacked int list on field 19. The tag 152 takes two
			// bytes, so each element costs at least three bytes, and thirty elements cost at least
			// ninety.
			List<int> guardCityNumberArray = obj.GuardCityNumberArray;
			if (guardCityNumberArray != null)
			{
				using (List<int>.Enumerator enumerator6 = guardCityNumberArray.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// SRankMaxHeroes on field 20 uses the same unpacked layout, with tag 160 in front of
			// every element.
			List<int> sRankMaxHeroes = obj.SRankMaxHeroes;
			if (sRankMaxHeroes != null)
			{
				using (List<int>.Enumerator enumerator6 = sRankMaxHeroes.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// TiLiConfig entries go out as field-21 sub-records, each preceded by its own header
			// and length.
			List<TiLiData> tiLiConfig = obj.TiLiConfig;
			if (tiLiConfig != null)
			{
				using (List<TiLiData>.Enumerator enumerator9 = tiLiConfig.GetEnumerator())
				{
					while (enumerator9.MoveNext())
					{
						TiLiData tiLiData = enumerator9.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tiLiData, dest);
						FadeSerializer.Write(tiLiData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// TiLi and Vip, fields 22 and 23, are unconditional, so a zero value still costs three
			// bytes each.
			int tiLi = obj.TiLi;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tiLi, dest);
			int vip = obj.Vip;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(vip, dest);
			// BuyItems on field 24 and CopyFightNum on field 25 are separate record lists. A
			// reader receives them as two independent sequences.
			List<BuyItemsData> buyItems = obj.BuyItems;
			if (buyItems != null)
			{
				using (List<BuyItemsData>.Enumerator enumerator10 = buyItems.GetEnumerator())
				{
					while (enumerator10.MoveNext())
					{
						BuyItemsData buyItemsData = enumerator10.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(buyItemsData, dest);
						FadeSerializer.Write(buyItemsData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			List<CopyFightData> copyFightNum = obj.CopyFightNum;
			if (copyFightNum != null)
			{
				using (List<CopyFightData>.Enumerator enumerator11 = copyFightNum.GetEnumerator())
				{
					while (enumerator11.MoveNext())
					{
						CopyFightData copyFightData = enumerator11.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(copyFightData, dest);
						FadeSerializer.Write(copyFightData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// ExCopyId and ExItemIdx, fields 26 and 27, are written unconditionally and
			// independently of the ExItems list that follows.
			int exCopyId = obj.ExCopyId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(exCopyId, dest);
			int exItemIdx = obj.ExItemIdx;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(exItemIdx, dest);
			// ExItems is field 28. Each element's bytes are bounded by its own length prefix, so a
			// reader can skip an entry without decoding it.
			List<ExItemsData> exItems = obj.ExItems;
			if (exItems != null)
			{
				using (List<ExItemsData>.Enumerator enumerator12 = exItems.GetEnumerator())
				{
					while (enumerator12.MoveNext())
					{
						ExItemsData exItemsData = enumerator12.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(exItemsData, dest);
						FadeSerializer.Write(exItemsData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// ChestHonorCost and ChestGoldCost, fields 29 and 30, are unconditional varints.
			int chestHonorCost = obj.ChestHonorCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(chestHonorCost, dest);
			int chestGoldCost = obj.ChestGoldCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(chestGoldCost, dest);
			// ChestOpenNum is a single optional sub-record: it is omitted when null. The same
			// PriceData type is also used for the repeated fields 48, 49, 51, 62, 68, 71 and 145.
			PriceData chestOpenNum = obj.ChestOpenNum;
			// A non-null ChestOpenNum produces exactly one field-31 entry. If the nested Write
			// emits no bytes, the entry is still the tag plus a zero length, so on the wire a
			// present but empty sub-record differs from null.
			if (chestOpenNum != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(chestOpenNum, dest);
				FadeSerializer.Write(chestOpenNum, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// Fields 32 through 42 are a run of unconditional varints. Because of the two-byte
			// tag, each one costs at least three bytes even when its value is zero.
			int rTime = obj.RTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rTime, dest);
			int buyTiLiCount = obj.BuyTiLiCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(buyTiLiCount, dest);
			int totalCombat = obj.TotalCombat;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(totalCombat, dest);
			int grabTotal = obj.GrabTotal;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(grabTotal, dest);
			int grabSucc = obj.GrabSucc;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(grabSucc, dest);
			int guardTotal = obj.GuardTotal;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(guardTotal, dest);
			int guardSucc = obj.GuardSucc;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(guardSucc, dest);
			int grabConsumeHonor = obj.GrabConsumeHonor;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(grabConsumeHonor, dest);
			int grabShieldHonors = obj.GrabShieldHonors;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(grabShieldHonors, dest);
			int grabHeroRecoverTime = obj.GrabHeroRecoverTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(grabHeroRecoverTime, dest);
			int trRefreshIdx = obj.TrRefreshIdx;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(trRefreshIdx, dest);
			// TrItems is field 43. The same TreasureItem type is written again for fields 61, 67,
			// 70 and 143, each on its own field number, so the lists stay distinct on the wire.
			List<TreasureItem> trItems = obj.TrItems;
			if (trItems != null)
			{
				using (List<TreasureItem>.Enumerator enumerator13 = trItems.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						TreasureItem treasureItem = enumerator13.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(treasureItem, dest);
						FadeSerializer.Write(treasureItem, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Task here is the element type that has its own Write overload. It is not
			// System.Threading.Tasks.Task, whose namespace is not imported in this file.
			List<Task> taskList = obj.TaskList;
			if (taskList != null)
			{
				using (List<Task>.Enumerator enumerator14 = taskList.GetEnumerator())
				{
					while (enumerator14.MoveNext())
					{
						Task task = enumerator14.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(task, dest);
						FadeSerializer.Write(task, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// TaskProgress is its own repeated field 45, not paired element by element with
			// TaskList. A reader receives two separate sequences, and their lengths may differ.
			List<int> taskProgress = obj.TaskProgress;
			if (taskProgress != null)
			{
				using (List<int>.Enumerator enumerator6 = taskProgress.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// Recharge and GuardChangeInterval, fields 46 and 47, are the last scalars in this
			// record that are written without a Specified flag.
			int recharge = obj.Recharge;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(recharge, dest);
			int guardChangeInterval = obj.GuardChangeInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(guardChangeInterval, dest);
			// RefreshPrice entries are PriceData sub-records on field 48, tag 386, written as two
			// varint bytes.
			List<PriceData> refreshPrice = obj.RefreshPrice;
			if (refreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = refreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData, dest);
						FadeSerializer.Write(priceData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// TrRefreshPrice uses field 49. The PriceData layout is identical to field 48; only
			// the field number tells the two lists apart.
			List<PriceData> trRefreshPrice = obj.TrRefreshPrice;
			if (trRefreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = trRefreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData2 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData2, dest);
						FadeSerializer.Write(priceData2, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// CopyRestLimit is an unpacked int list on field 50.
			List<int> copyRestLimit = obj.CopyRestLimit;
			if (copyRestLimit != null)
			{
				using (List<int>.Enumerator enumerator6 = copyRestLimit.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// CopyResetPrice is field 51, the last list before the Specified-gated section begins.
			List<PriceData> copyResetPrice = obj.CopyResetPrice;
			if (copyResetPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = copyResetPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData3 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData3, dest);
						FadeSerializer.Write(priceData3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// From here on, most scalars are gated by a matching *Specified flag. When the flag is
			// false the field is omitted, and a reader falls back to its default. This is the only
			// way the stream distinguishes an unset value from 0.
			if (obj.FirstRechargeSpecified)
			{
				// FirstRecharge is read only when the flag is true. With the flag true and the
				// value 0, the output is tag 416 as two bytes plus one zero byte, three bytes in
				// all. With the flag false, the field costs nothing.
				int firstRecharge = obj.FirstRecharge;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(firstRecharge, dest);
			}
			// ArenaCoin and ArenaScore each check their own flag, so either can be present without
			// the other.
			if (obj.ArenaCoinSpecified)
			{
				int arenaCoin = obj.ArenaCoin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaCoin, dest);
			}
			if (obj.ArenaScoreSpecified)
			{
				int arenaScore = obj.ArenaScore;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaScore, dest);
			}
			// ArenaData on field 55 has no Specified flag. Only a null reference suppresses it, as
			// with ChestOpenNum.
			ArenaDataType arenaData = obj.ArenaData;
			if (arenaData != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(arenaData, dest);
				FadeSerializer.Write(arenaData, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			// Fields 56 through 59 each check their own flag. An arena cost or limit that is set
			// to 0 is written when its flag is true.
			if (obj.ArenaChangeLineupGoldSpecified)
			{
				int arenaChangeLineupGold = obj.ArenaChangeLineupGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaChangeLineupGold, dest);
			}
			if (obj.ArenaMaxAttackNumADaySpecified)
			{
				int arenaMaxAttackNumADay = obj.ArenaMaxAttackNumADay;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaMaxAttackNumADay, dest);
			}
			if (obj.ArenaAttackConsumeHonorSpecified)
			{
				int arenaAttackConsumeHonor = obj.ArenaAttackConsumeHonor;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaAttackConsumeHonor, dest);
			}
			if (obj.ArenaAttackConsumeGoldSpecified)
			{
				int arenaAttackConsumeGold = obj.ArenaAttackConsumeGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaAttackConsumeGold, dest);
			}
			// EliteRefreshIdx on field 60 is independent of the EliteItems list that follows it.
			if (obj.EliteRefreshIdxSpecified)
			{
				int eliteRefreshIdx = obj.EliteRefreshIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(eliteRefreshIdx, dest);
			}
			// EliteItems on field 61 is a TreasureItem list, written with the same pattern as
			// TrItems.
			List<TreasureItem> eliteItems = obj.EliteItems;
			if (eliteItems != null)
			{
				using (List<TreasureItem>.Enumerator enumerator13 = eliteItems.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						TreasureItem treasureItem2 = enumerator13.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(treasureItem2, dest);
						FadeSerializer.Write(treasureItem2, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// EliteRefreshPrice writes PriceData entries on field 62.
			List<PriceData> eliteRefreshPrice = obj.EliteRefreshPrice;
			if (eliteRefreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = eliteRefreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData4 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData4, dest);
						FadeSerializer.Write(priceData4, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Fields 63 through 65 are flag-gated varints.
			if (obj.ArenaLearnOtherConsumeHonorSpecified)
			{
				int arenaLearnOtherConsumeHonor = obj.ArenaLearnOtherConsumeHonor;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaLearnOtherConsumeHonor, dest);
			}
			if (obj.ArenaAGroupGainArenaCoinSpecified)
			{
				int arenaAGroupGainArenaCoin = obj.ArenaAGroupGainArenaCoin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaAGroupGainArenaCoin, dest);
			}
			if (obj.ArenaBGroupGainArenaCoinSpecified)
			{
				int arenaBGroupGainArenaCoin = obj.ArenaBGroupGainArenaCoin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(arenaBGroupGainArenaCoin, dest);
			}
			// ProRefreshIdx on field 66 precedes ProfiteerItems on field 67, keeping the fields in
			// ascending order.
			if (obj.ProRefreshIdxSpecified)
			{
				int proRefreshIdx = obj.ProRefreshIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(proRefreshIdx, dest);
			}
			// ProfiteerItems uses TreasureItem again, on field 67.
			List<TreasureItem> profiteerItems = obj.ProfiteerItems;
			if (profiteerItems != null)
			{
				using (List<TreasureItem>.Enumerator enumerator13 = profiteerItems.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						TreasureItem treasureItem3 = enumerator13.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(treasureItem3, dest);
						FadeSerializer.Write(treasureItem3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			List<PriceData> profiteerRefreshPrice = obj.ProfiteerRefreshPrice;
			if (profiteerRefreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = profiteerRefreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData5 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData5, dest);
						FadeSerializer.Write(priceData5, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// UnionRefreshIdx, UnionItems and UnionRefreshPrice occupy fields 69 through 71, in
			// that order.
			if (obj.UnionRefreshIdxSpecified)
			{
				int unionRefreshIdx = obj.UnionRefreshIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(69, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionRefreshIdx, dest);
			}
			List<TreasureItem> unionItems = obj.UnionItems;
			if (unionItems != null)
			{
				using (List<TreasureItem>.Enumerator enumerator13 = unionItems.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						TreasureItem treasureItem4 = enumerator13.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(treasureItem4, dest);
						FadeSerializer.Write(treasureItem4, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			List<PriceData> unionRefreshPrice = obj.UnionRefreshPrice;
			if (unionRefreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = unionRefreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData6 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData6, dest);
						FadeSerializer.Write(priceData6, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Feat is field 72, a flag-gated varint.
			if (obj.FeatSpecified)
			{
				int feat = obj.Feat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(feat, dest);
			}
			// An optional string needs both a true Specified flag and a non-null value. If the
			// flag is set but the value is null, nothing is written.
			if (obj.UnionIdSpecified)
			{
				string unionId = obj.UnionId;
				// With UnionIdSpecified true and UnionId set to the empty string, the field is
				// still written as the tag plus a zero length. Only null suppresses it once the
				// flag is set.
				if (unionId != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(unionId, dest);
				}
			}
			// Fields 74 through 82 are flag-gated varints. Each flag is tested independently, so
			// any subset of them can appear in the stream.
			if (obj.UnionMaxCopyPerDaySpecified)
			{
				int unionMaxCopyPerDay = obj.UnionMaxCopyPerDay;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionMaxCopyPerDay, dest);
			}
			if (obj.UnionCreatorMinCopyIdxSpecified)
			{
				int unionCreatorMinCopyIdx = obj.UnionCreatorMinCopyIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionCreatorMinCopyIdx, dest);
			}
			if (obj.UnionCreateGoldSpecified)
			{
				int unionCreateGold = obj.UnionCreateGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionCreateGold, dest);
			}
			if (obj.UnionMaxMemberNumSpecified)
			{
				int unionMaxMemberNum = obj.UnionMaxMemberNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionMaxMemberNum, dest);
			}
			if (obj.UnionJoinTimeSpecified)
			{
				int unionJoinTime = obj.UnionJoinTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionJoinTime, dest);
			}
			if (obj.UnionContributionSpecified)
			{
				int unionContribution = obj.UnionContribution;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(79, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionContribution, dest);
			}
			if (obj.UnionCopyKickHeroHonorSpecified)
			{
				int unionCopyKickHeroHonor = obj.UnionCopyKickHeroHonor;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionCopyKickHeroHonor, dest);
			}
			if (obj.WorldChannelFinishedCopyNumSpecified)
			{
				int worldChannelFinishedCopyNum = obj.WorldChannelFinishedCopyNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(81, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(worldChannelFinishedCopyNum, dest);
			}
			if (obj.UnionTitleFlagSpecified)
			{
				int unionTitleFlag = obj.UnionTitleFlag;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(82, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionTitleFlag, dest);
			}
			if (obj.UnionCopyHeroLevelRewardRateSpecified)
			{
				// The header tag is 669, which is 83<<3|5 with 5 as Fixed32, and it takes two
				// varint bytes. This field therefore costs six bytes whenever its flag is true,
				// whatever the value.
				float unionCopyHeroLevelRewardRate = obj.UnionCopyHeroLevelRewardRate;
				// A float uses Fixed32 wire type: always 4 bytes, IEEE 754 single precision. Its
				// header must say Fixed32, or a reader would misparse every following field.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(83, global::ProtoBuf.WireType.Fixed32, dest);
				global::ProtoBuf.ProtoWriter.WriteSingle(unionCopyHeroLevelRewardRate, dest);
			}
			if (obj.UnionCopyHelpMoreTimesGoldSpecified)
			{
				int unionCopyHelpMoreTimesGold = obj.UnionCopyHelpMoreTimesGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(84, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionCopyHelpMoreTimesGold, dest);
			}
			if (obj.UnionHeroHelpMaxNumSpecified)
			{
				int unionHeroHelpMaxNum = obj.UnionHeroHelpMaxNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(85, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionHeroHelpMaxNum, dest);
			}
			if (obj.UnionCopyHelpRewardContributionSpecified)
			{
				int unionCopyHelpRewardContribution = obj.UnionCopyHelpRewardContribution;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(86, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionCopyHelpRewardContribution, dest);
			}
			// UnionCopy is a list of UnionCopyData sub-records on field 87.
			List<UnionCopyData> unionCopy = obj.UnionCopy;
			if (unionCopy != null)
			{
				using (List<UnionCopyData>.Enumerator enumerator16 = unionCopy.GetEnumerator())
				{
					while (enumerator16.MoveNext())
					{
						UnionCopyData unionCopyData = enumerator16.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(87, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unionCopyData, dest);
						FadeSerializer.Write(unionCopyData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// ChangeHeroNameGold and MaxHeroLevel, fields 88 and 89, are flag-gated varints.
			if (obj.ChangeHeroNameGoldSpecified)
			{
				int changeHeroNameGold = obj.ChangeHeroNameGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(88, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(changeHeroNameGold, dest);
			}
			if (obj.MaxHeroLevelSpecified)
			{
				int maxHeroLevel = obj.MaxHeroLevel;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(89, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(maxHeroLevel, dest);
			}
			// AwakeSkillMedal on field 90 and AwakeSkillGold on field 91 are two separate unpacked
			// int lists. The writer does not relate their lengths to each other.
			List<int> awakeSkillMedal = obj.AwakeSkillMedal;
			if (awakeSkillMedal != null)
			{
				using (List<int>.Enumerator enumerator6 = awakeSkillMedal.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(90, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			List<int> awakeSkillGold = obj.AwakeSkillGold;
			if (awakeSkillGold != null)
			{
				using (List<int>.Enumerator enumerator6 = awakeSkillGold.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(91, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// HonorChestGive is a SkillLevel list on field 92. The same type is also written for
			// fields 93, 102 and 150.
			List<SkillLevel> honorChestGive = obj.HonorChestGive;
			if (honorChestGive != null)
			{
				using (List<SkillLevel>.Enumerator enumerator17 = honorChestGive.GetEnumerator())
				{
					while (enumerator17.MoveNext())
					{
						SkillLevel skillLevel = enumerator17.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(92, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(skillLevel, dest);
						FadeSerializer.Write(skillLevel, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			List<SkillLevel> goldChestGive = obj.GoldChestGive;
			if (goldChestGive != null)
			{
				using (List<SkillLevel>.Enumerator enumerator17 = goldChestGive.GetEnumerator())
				{
					while (enumerator17.MoveNext())
					{
						SkillLevel skillLevel2 = enumerator17.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(93, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(skillLevel2, dest);
						FadeSerializer.Write(skillLevel2, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Fields 94 and 95 are flag-gated varints.
			if (obj.UnionMinJoinTotalCombatSpecified)
			{
				int unionMinJoinTotalCombat = obj.UnionMinJoinTotalCombat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(94, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionMinJoinTotalCombat, dest);
			}
			if (obj.UnionMinHelpHeroCombatSpecified)
			{
				int unionMinHelpHeroCombat = obj.UnionMinHelpHeroCombat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(95, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionMinHelpHeroCombat, dest);
			}
			// DailyRecharge on field 96 is flag-gated. The DailyRechargeGiveNum list after it is
			// written whenever it is non-null, regardless of that flag.
			if (obj.DailyRechargeSpecified)
			{
				int dailyRecharge = obj.DailyRecharge;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(96, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dailyRecharge, dest);
			}
			List<int> dailyRechargeGiveNum = obj.DailyRechargeGiveNum;
			if (dailyRechargeGiveNum != null)
			{
				using (List<int>.Enumerator enumerator6 = dailyRechargeGiveNum.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(97, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// Pcode, Rpcode and RpcodeName, fields 98 to 100, each need their own flag to be true
			// and their value to be non-null. Field 100 has tag 802, written as two bytes.
			if (obj.PcodeSpecified)
			{
				string pcode = obj.Pcode;
				if (pcode != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(98, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(pcode, dest);
				}
			}
			if (obj.RpcodeSpecified)
			{
				string rpcode = obj.Rpcode;
				if (rpcode != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(99, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(rpcode, dest);
				}
			}
			if (obj.RpcodeNameSpecified)
			{
				string rpcodeName = obj.RpcodeName;
				if (rpcodeName != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(rpcodeName, dest);
				}
			}
			// RpcodeVip is a flag-gated varint, written separately from the string fields before
			// it.
			if (obj.RpcodeVipSpecified)
			{
				int rpcodeVip = obj.RpcodeVip;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(rpcodeVip, dest);
			}
			// RpcodeReward writes SkillLevel entries on field 102.
			List<SkillLevel> rpcodeReward = obj.RpcodeReward;
			if (rpcodeReward != null)
			{
				using (List<SkillLevel>.Enumerator enumerator17 = rpcodeReward.GetEnumerator())
				{
					while (enumerator17.MoveNext())
					{
						SkillLevel skillLevel3 = enumerator17.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(skillLevel3, dest);
						FadeSerializer.Write(skillLevel3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// GuardNPCParam is a repeated string field 103, one header per element. The list has
			// no Specified flag, so only null suppresses it.
			List<string> guardNPCParam = obj.GuardNPCParam;
			if (guardNPCParam != null)
			{
				using (List<string>.Enumerator enumerator18 = guardNPCParam.GetEnumerator())
				{
					while (enumerator18.MoveNext())
					{
						string text2 = enumerator18.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(text2, dest);
					}
				}
			}
			// Fields 104 through 107 are flag-gated varints.
			if (obj.UnionFightStartActSpecified)
			{
				int unionFightStartAct = obj.UnionFightStartAct;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightStartAct, dest);
			}
			if (obj.UnionFightCancelActSpecified)
			{
				int unionFightCancelAct = obj.UnionFightCancelAct;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightCancelAct, dest);
			}
			if (obj.UnionFightTowerMaxLevelSpecified)
			{
				int unionFightTowerMaxLevel = obj.UnionFightTowerMaxLevel;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(106, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightTowerMaxLevel, dest);
			}
			if (obj.UnionFightTowerLevelUpExpSpecified)
			{
				int unionFightTowerLevelUpExp = obj.UnionFightTowerLevelUpExp;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(107, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightTowerLevelUpExp, dest);
			}
			// Fields 108 through 110 are three independent unpacked int lists.
			List<int> unionFightTowerEquExp = obj.UnionFightTowerEquExp;
			if (unionFightTowerEquExp != null)
			{
				using (List<int>.Enumerator enumerator6 = unionFightTowerEquExp.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(108, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			List<int> unionFightTowerRewardContr = obj.UnionFightTowerRewardContr;
			if (unionFightTowerRewardContr != null)
			{
				using (List<int>.Enumerator enumerator6 = unionFightTowerRewardContr.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(109, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			List<int> unionFightMemberNum = obj.UnionFightMemberNum;
			if (unionFightMemberNum != null)
			{
				using (List<int>.Enumerator enumerator6 = unionFightMemberNum.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(110, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// Fields 111 through 117 are flag-gated varints.
			if (obj.UnionFightTowerBuildMaxNumSpecified)
			{
				int unionFightTowerBuildMaxNum = obj.UnionFightTowerBuildMaxNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(111, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightTowerBuildMaxNum, dest);
			}
			if (obj.UnionTowerNumSpecified)
			{
				int unionTowerNum = obj.UnionTowerNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(112, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionTowerNum, dest);
			}
			if (obj.UFWinHonorSpecified)
			{
				int uFWinHonor = obj.UFWinHonor;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(113, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(uFWinHonor, dest);
			}
			if (obj.UFWinContriSpecified)
			{
				int uFWinContri = obj.UFWinContri;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(114, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(uFWinContri, dest);
			}
			if (obj.UFWinFeatSpecified)
			{
				int uFWinFeat = obj.UFWinFeat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(115, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(uFWinFeat, dest);
			}
			if (obj.UnionFightChallengeNumSpecified)
			{
				int unionFightChallengeNum = obj.UnionFightChallengeNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(116, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightChallengeNum, dest);
			}
			if (obj.UnionFightTowerNumSpecified)
			{
				int unionFightTowerNum = obj.UnionFightTowerNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(117, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionFightTowerNum, dest);
			}
			// UnionFAttacked is a repeated string field 118, written with the same layout as
			// GuardNPCParam.
			List<string> unionFAttacked = obj.UnionFAttacked;
			if (unionFAttacked != null)
			{
				using (List<string>.Enumerator enumerator18 = unionFAttacked.GetEnumerator())
				{
					while (enumerator18.MoveNext())
					{
						string text3 = enumerator18.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(118, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(text3, dest);
					}
				}
			}
			// UnionOccupationPoints on field 119 is a flag-gated varint.
			if (obj.UnionOccupationPointsSpecified)
			{
				int unionOccupationPoints = obj.UnionOccupationPoints;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(119, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionOccupationPoints, dest);
			}
			// CitiesOccupationUnions writes UnionOccupationData sub-records on field 120.
			List<UnionOccupationData> citiesOccupationUnions = obj.CitiesOccupationUnions;
			if (citiesOccupationUnions != null)
			{
				using (List<UnionOccupationData>.Enumerator enumerator19 = citiesOccupationUnions.GetEnumerator())
				{
					while (enumerator19.MoveNext())
					{
						UnionOccupationData unionOccupationData = enumerator19.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(120, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(unionOccupationData, dest);
						FadeSerializer.Write(unionOccupationData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// UnionOccupationMaintainAct is an unpacked int list on field 121.
			List<int> unionOccupationMaintainAct = obj.UnionOccupationMaintainAct;
			if (unionOccupationMaintainAct != null)
			{
				using (List<int>.Enumerator enumerator6 = unionOccupationMaintainAct.GetEnumerator())
				{
					while (enumerator6.MoveNext())
					{
						int num = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(121, global::ProtoBuf.WireType.Variant, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
					}
				}
			}
			// Unlike Camp, this enum is gated by a Specified flag. With the flag false, nothing is
			// written and no member check runs, so an unmapped value throws only when the flag is
			// true.
			if (obj.UnionStateSpecified)
			{
				UnionFState unionState = obj.UnionState;
				// As with Camp, the header precedes the value check, so an unknown UnionFState
				// throws mid-stream after the tag is written.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(122, global::ProtoBuf.WireType.Variant, dest);
				UnionFState unionFState = unionState;
				// The wire mapping is UFS_NO=0, UF_PARTICIPATE=1, UF_RESTING=2, UF_FINISHED=3. It
				// is independent of the C# enum's declared values.
				if (unionFState != UnionFState.UnionFEmpty)
				{
					// Trace for UnionFPrepare: the first two tests pass, the third fails, and the
					// value 2 is written after tag 976, which is 122<<3|0. The field totals three
					// bytes.
					if (unionFState != UnionFState.UnionFQueue)
					{
						if (unionFState != UnionFState.UnionFPrepare)
						{
							if (unionFState != UnionFState.UnionFFighting)
							{
								// This branch is reached only for a value outside the four mapped
								// members. It throws after the field-122 header has already been
								// written.
								global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, unionFState);
							}
							else
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
							}
						}
						else
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						}
					}
					else
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					}
				}
				else
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				}
			}
			// Fields 123 through 125 are flag-gated varints.
			if (obj.MinArenaLockHeroesCombatSpecified)
			{
				int minArenaLockHeroesCombat = obj.MinArenaLockHeroesCombat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(123, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(minArenaLockHeroesCombat, dest);
			}
			if (obj.MobilityExMinTotalCombatSpecified)
			{
				int mobilityExMinTotalCombat = obj.MobilityExMinTotalCombat;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(124, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(mobilityExMinTotalCombat, dest);
			}
			if (obj.UnionOccupyingLostTimeSpecified)
			{
				int unionOccupyingLostTime = obj.UnionOccupyingLostTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(125, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionOccupyingLostTime, dest);
			}
			if (obj.UnionOccupyingHonorSpecified)
			{
				// Field 126 has tag 1013, which is 126<<3|5, written in two bytes. Together with
				// the four value bytes, the field costs six bytes.
				float unionOccupyingHonor = obj.UnionOccupyingHonor;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(126, global::ProtoBuf.WireType.Fixed32, dest);
				// Field 126 is a float written as Fixed32, the same as field 83.
				global::ProtoBuf.ProtoWriter.WriteSingle(unionOccupyingHonor, dest);
			}
			// RaidsNum and BuyRaidsNumGold, fields 127 and 128, are flag-gated. Field 128 has tag
			// 1024, which is still a two-byte varint.
			if (obj.RaidsNumSpecified)
			{
				int raidsNum = obj.RaidsNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(127, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(raidsNum, dest);
			}
			if (obj.BuyRaidsNumGoldSpecified)
			{
				int buyRaidsNumGold = obj.BuyRaidsNumGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(128, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(buyRaidsNumGold, dest);
			}
			// Username on field 129 and Pwd on field 130 follow the same flag-and-null rule as
			// UnionId. Field 129 has tag 1034, written as two bytes, ahead of the length prefix.
			if (obj.UsernameSpecified)
			{
				string username = obj.Username;
				if (username != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(129, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(username, dest);
				}
			}
			if (obj.PwdSpecified)
			{
				string pwd = obj.Pwd;
				if (pwd != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(130, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(pwd, dest);
				}
			}
			// Fields 131 through 138 are flag-gated duel varints, each tested independently.
			if (obj.DuelEnterGoldSpecified)
			{
				int duelEnterGold = obj.DuelEnterGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(131, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelEnterGold, dest);
			}
			if (obj.DuelEnterStayTimeSpecified)
			{
				int duelEnterStayTime = obj.DuelEnterStayTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(132, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelEnterStayTime, dest);
			}
			if (obj.DuelGainCoinPerMinuteSpecified)
			{
				int duelGainCoinPerMinute = obj.DuelGainCoinPerMinute;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(133, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelGainCoinPerMinute, dest);
			}
			if (obj.DuelChallengeNumSpecified)
			{
				int duelChallengeNum = obj.DuelChallengeNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(134, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelChallengeNum, dest);
			}
			if (obj.DuelChallengeMoreGoldSpecified)
			{
				int duelChallengeMoreGold = obj.DuelChallengeMoreGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(135, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelChallengeMoreGold, dest);
			}
			if (obj.DuelChallengeCoinSpecified)
			{
				int duelChallengeCoin = obj.DuelChallengeCoin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(136, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelChallengeCoin, dest);
			}
			if (obj.DuelResetCDTimeSpecified)
			{
				int duelResetCDTime = obj.DuelResetCDTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(137, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelResetCDTime, dest);
			}
			if (obj.DuelResetCDGoldSpecified)
			{
				int duelResetCDGold = obj.DuelResetCDGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(138, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelResetCDGold, dest);
			}
			// When the flag is true and dEntered is false, the field is still written with value
			// 0. A reader can therefore tell a false that was set apart from a missing field.
			if (obj.dEnteredSpecified)
			{
				bool dEntered = obj.dEntered;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(139, global::ProtoBuf.WireType.Variant, dest);
				// A bool is written as a varint, 0 or 1, so it takes one byte after the header.
				global::ProtoBuf.ProtoWriter.WriteBoolean(dEntered, dest);
			}
			// Fields 140 through 142 are flag-gated varints.
			if (obj.dEnterTimeSpecified)
			{
				int dEnterTime = obj.dEnterTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(140, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dEnterTime, dest);
			}
			if (obj.dCoinSpecified)
			{
				int dCoin = obj.dCoin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(141, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dCoin, dest);
			}
			if (obj.dChallengeNumSpecified)
			{
				int dChallengeNum = obj.dChallengeNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(142, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dChallengeNum, dest);
			}
			// dItems is another TreasureItem list, on field 143.
			List<TreasureItem> dItems = obj.dItems;
			if (dItems != null)
			{
				using (List<TreasureItem>.Enumerator enumerator13 = dItems.GetEnumerator())
				{
					while (enumerator13.MoveNext())
					{
						TreasureItem treasureItem5 = enumerator13.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(143, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(treasureItem5, dest);
						FadeSerializer.Write(treasureItem5, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// dRefreshIdx on field 144 is flag-gated. The dRefreshPrice list that follows it on
			// field 145 depends only on being non-null.
			if (obj.dRefreshIdxSpecified)
			{
				int dRefreshIdx = obj.dRefreshIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(144, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dRefreshIdx, dest);
			}
			List<PriceData> dRefreshPrice = obj.dRefreshPrice;
			if (dRefreshPrice != null)
			{
				using (List<PriceData>.Enumerator enumerator15 = dRefreshPrice.GetEnumerator())
				{
					while (enumerator15.MoveNext())
					{
						PriceData priceData7 = enumerator15.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(145, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(priceData7, dest);
						FadeSerializer.Write(priceData7, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// MailMask is written as a plain int varint. A mask with bit 31 set is a negative int,
			// so it takes the ten-byte sign-extended form.
			if (obj.MailMaskSpecified)
			{
				int mailMask = obj.MailMask;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(146, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(mailMask, dest);
			}
			// Fields 147 through 149 are flag-gated varints.
			if (obj.dResetCDNumSpecified)
			{
				int dResetCDNum = obj.dResetCDNum;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(147, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dResetCDNum, dest);
			}
			if (obj.dCDTimeSpecified)
			{
				int dCDTime = obj.dCDTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(148, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(dCDTime, dest);
			}
			if (obj.UnionNewbieTimeSpecified)
			{
				int unionNewbieTime = obj.UnionNewbieTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(149, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(unionNewbieTime, dest);
			}
			// DoubleCopies writes SkillLevel entries on field 150.
			List<SkillLevel> doubleCopies = obj.DoubleCopies;
			if (doubleCopies != null)
			{
				using (List<SkillLevel>.Enumerator enumerator17 = doubleCopies.GetEnumerator())
				{
					while (enumerator17.MoveNext())
					{
						SkillLevel skillLevel4 = enumerator17.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(150, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(skillLevel4, dest);
						FadeSerializer.Write(skillLevel4, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Fields 151 through 153 are flag-gated varints.
			if (obj.Combat4HSpecified)
			{
				int combat4H = obj.Combat4H;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(151, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(combat4H, dest);
			}
			if (obj.DuelOutGoldSpecified)
			{
				int duelOutGold = obj.DuelOutGold;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(152, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelOutGold, dest);
			}
			if (obj.DuelFormationLiveSpecified)
			{
				int duelFormationLive = obj.DuelFormationLive;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(153, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(duelFormationLive, dest);
			}
			// CampaignExItems writes CampaignExData sub-records on field 154.
			List<CampaignExData> campaignExItems = obj.CampaignExItems;
			if (campaignExItems != null)
			{
				using (List<CampaignExData>.Enumerator enumerator20 = campaignExItems.GetEnumerator())
				{
					while (enumerator20.MoveNext())
					{
						CampaignExData campaignExData = enumerator20.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(154, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(campaignExData, dest);
						FadeSerializer.Write(campaignExData, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// cExIdx is field 155, the highest known field in this record. Its tag 1240 still fits
			// in two bytes, since two-byte tags cover every field number up to 2047.
			if (obj.cExIdxSpecified)
			{
				int cExIdx = obj.cExIdx;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(155, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(cExIdx, dest);
			}
			// Unknown fields captured when the object was read are re-emitted last. A round trip
			// through an older build of this type therefore keeps data it does not model. This
			// call must stay after all known fields so their order is unchanged.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
	}
}
