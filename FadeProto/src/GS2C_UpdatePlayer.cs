/*
 * Declares a protobuf-net message that carries a batch of optional player values, each under a
 * fixed field number from 1 to 37. Each integer, enum and string is held in a nullable backing
 * field, so a value that was never set stays distinct from one set to zero or to an empty string.
 * The paired Specified property, ShouldSerialize method and Reset method expose that presence to
 * serializers, so a serializer following the ShouldSerialize convention writes only fields whose
 * backing value is non-null. The three nested message fields use a null reference as their absent
 * state instead. An extension object keeps any fields this class does not declare, so they can
 * survive a read followed by a write.
 */
using System;
using ProtoBuf;
namespace proto
{
	/// <summary>
	/// Serializable allows runtime binary formatting of instances. The ProtoContract Name fixes the
	/// message name independently of the C# class name.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UpdatePlayer")]
	public class GS2C_UpdatePlayer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A new instance has every backing field null, so every Specified property reads false and
		/// no declared field is written until a setter runs.
		/// </summary>
		public GS2C_UpdatePlayer() {}
		
		/// <summary>
		/// Null means the field was absent on the wire or never assigned. Any assigned value,
		/// including 0, counts as present.
		/// </summary>
		private int? _Gold;
		/// <summary>
		/// Tag 1 is this field's wire identity, and peers match fields by number rather than by
		/// name, so changing or reusing a tag breaks compatibility. TwosComplement writes a plain
		/// varint: small positive values take one or two bytes, while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Gold
		{
			// An absent value reads as 0, so a caller who must tell "not sent" from "sent as 0"
			// has to check GoldSpecified first.
			get { return _Gold ?? default(int); }
			// Any assignment, even of 0, marks the field present and causes it to be written.
			set { _Gold = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
		/// grids, so only the value itself shows there.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GoldSpecified
		{
			get { return _Gold != null; }
			// Acts only when the flag would actually change. Setting true on an absent field
			// stores the getter result, 0, making it present. Setting true on a present field
			// keeps its value, so 500 stays 500. Setting false on a present field clears it to
			// null. Setting false on an absent field does nothing.
			set { if (value == (_Gold == null)) _Gold = value ? this.Gold : (int?)null; }
		}
		/// <summary>
		/// Found by name through the ShouldSerialize convention rather than called from this class.
		/// Returning false keeps tag 1 out of the output.
		/// </summary>
		private bool ShouldSerializeGold() { return GoldSpecified; }
		/// <summary>
		/// Found by name through the Reset convention. It goes through the Specified setter, so a
		/// present value is cleared to null and an absent one is left alone.
		/// </summary>
		private void ResetGold() { GoldSpecified = false; }
		
		/// <summary>
		/// Nested message field under tag 2. It has no Specified pair because null already marks it
		/// absent, and a non-null reference is written as a sub-message.
		/// </summary>
		private global::proto.CopyCompleteAttr _CopyComplete = null;
		/// <summary>
		/// DefaultValue(null) marks null as the value that tools honouring this attribute treat as
		/// default and need not write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CopyComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::proto.CopyCompleteAttr CopyComplete
		{
			// Returns null when absent, unlike the scalar getters, so callers must null-check
			// before reading its members.
			get { return _CopyComplete; }
			set { _CopyComplete = value; }
		}
		/// <summary>
		/// Same presence pattern as Gold, under tag 3.
		/// </summary>
		private int? _Honor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Honor
		{
			get { return _Honor ?? default(int); }
			set { _Honor = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool HonorSpecified
		{
			get { return _Honor != null; }
			// Example: with _Honor null, setting HonorSpecified to true leaves Honor at 0 and
			// HonorSpecified true, so a zero is written for tag 3.
			set { if (value == (_Honor == null)) _Honor = value ? this.Honor : (int?)null; }
		}
		private bool ShouldSerializeHonor() { return HonorSpecified; }
		private void ResetHonor() { HonorSpecified = false; }
		
		private int? _CompleteTime;
		/// <summary>
		/// ProtoMemberAttribute is the same attribute as ProtoMember, spelled with its full class
		/// name. The two spellings used in this class behave identically.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"CompleteTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CompleteTime
		{
			// A signed 32-bit value that reads as 0 when absent, like the other integer fields.
			get { return _CompleteTime ?? default(int); }
			set { _CompleteTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool CompleteTimeSpecified
		{
			get { return _CompleteTime != null; }
			set { if (value == (_CompleteTime == null)) _CompleteTime = value ? this.CompleteTime : (int?)null; }
		}
		private bool ShouldSerializeCompleteTime() { return CompleteTimeSpecified; }
		private void ResetCompleteTime() { CompleteTimeSpecified = false; }
		
		/// <summary>
		/// TiLi keeps the same nullable pattern under tag 5.
		/// </summary>
		private int? _TiLi;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"TiLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TiLi
		{
			get { return _TiLi ?? default(int); }
			set { _TiLi = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TiLiSpecified
		{
			get { return _TiLi != null; }
			set { if (value == (_TiLi == null)) _TiLi = value ? this.TiLi : (int?)null; }
		}
		private bool ShouldSerializeTiLi() { return TiLiSpecified; }
		private void ResetTiLi() { TiLiSpecified = false; }
		
		/// <summary>
		/// Second nested message, tag 6, typed CopyFightData. As with CopyComplete, null means not
		/// sent.
		/// </summary>
		private global::proto.CopyFightData _CopyFightNum = null;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"CopyFightNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::proto.CopyFightData CopyFightNum
		{
			get { return _CopyFightNum; }
			set { _CopyFightNum = value; }
		}
		/// <summary>
		/// Integer index under tag 7. Nothing here checks its range, so any int, negative included,
		/// is accepted and sent.
		/// </summary>
		private int? _ExItemIdx;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ExItemIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ExItemIdx
		{
			get { return _ExItemIdx ?? default(int); }
			set { _ExItemIdx = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ExItemIdxSpecified
		{
			get { return _ExItemIdx != null; }
			set { if (value == (_ExItemIdx == null)) _ExItemIdx = value ? this.ExItemIdx : (int?)null; }
		}
		private bool ShouldSerializeExItemIdx() { return ExItemIdxSpecified; }
		private void ResetExItemIdx() { ExItemIdxSpecified = false; }
		
		/// <summary>
		/// Third nested message, tag 8, typed PriceData. Assigning null removes it from the output.
		/// </summary>
		private global::proto.PriceData _ChestOpenNum = null;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"ChestOpenNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::proto.PriceData ChestOpenNum
		{
			get { return _ChestOpenNum; }
			set { _ChestOpenNum = value; }
		}
		/// <summary>
		/// Integer count under tag 9. Nothing in this class stops it from being negative.
		/// </summary>
		private int? _BuyTiLiCount;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"BuyTiLiCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int BuyTiLiCount
		{
			get { return _BuyTiLiCount ?? default(int); }
			set { _BuyTiLiCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool BuyTiLiCountSpecified
		{
			get { return _BuyTiLiCount != null; }
			set { if (value == (_BuyTiLiCount == null)) _BuyTiLiCount = value ? this.BuyTiLiCount : (int?)null; }
		}
		private bool ShouldSerializeBuyTiLiCount() { return BuyTiLiCountSpecified; }
		private void ResetBuyTiLiCount() { BuyTiLiCountSpecified = false; }
		
		/// <summary>
		/// Tag 10. Values near int.MaxValue are stored and written unchanged, since this class does
		/// no arithmetic on them.
		/// </summary>
		private int? _TotalCombat;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"TotalCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalCombat
		{
			get { return _TotalCombat ?? default(int); }
			set { _TotalCombat = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TotalCombatSpecified
		{
			get { return _TotalCombat != null; }
			set { if (value == (_TotalCombat == null)) _TotalCombat = value ? this.TotalCombat : (int?)null; }
		}
		private bool ShouldSerializeTotalCombat() { return TotalCombatSpecified; }
		private void ResetTotalCombat() { TotalCombatSpecified = false; }
		
		/// <summary>
		/// GrabTotal and GrabSucc are independent fields. Nothing here requires both to arrive
		/// together, or GrabSucc to stay at or below GrabTotal.
		/// </summary>
		private int? _GrabTotal;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"GrabTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GrabTotal
		{
			get { return _GrabTotal ?? default(int); }
			set { _GrabTotal = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GrabTotalSpecified
		{
			get { return _GrabTotal != null; }
			set { if (value == (_GrabTotal == null)) _GrabTotal = value ? this.GrabTotal : (int?)null; }
		}
		private bool ShouldSerializeGrabTotal() { return GrabTotalSpecified; }
		private void ResetGrabTotal() { GrabTotalSpecified = false; }
		
		/// <summary>
		/// Tag 12, following the same presence rules as GrabTotal.
		/// </summary>
		private int? _GrabSucc;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"GrabSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GrabSucc
		{
			get { return _GrabSucc ?? default(int); }
			set { _GrabSucc = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GrabSuccSpecified
		{
			get { return _GrabSucc != null; }
			set { if (value == (_GrabSucc == null)) _GrabSucc = value ? this.GrabSucc : (int?)null; }
		}
		private bool ShouldSerializeGrabSucc() { return GrabSuccSpecified; }
		private void ResetGrabSucc() { GrabSuccSpecified = false; }
		
		/// <summary>
		/// GuardTotal and GuardSucc, tags 13 and 14, are independent in the same way as the Grab
		/// pair.
		/// </summary>
		private int? _GuardTotal;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"GuardTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuardTotal
		{
			get { return _GuardTotal ?? default(int); }
			set { _GuardTotal = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GuardTotalSpecified
		{
			get { return _GuardTotal != null; }
			set { if (value == (_GuardTotal == null)) _GuardTotal = value ? this.GuardTotal : (int?)null; }
		}
		private bool ShouldSerializeGuardTotal() { return GuardTotalSpecified; }
		private void ResetGuardTotal() { GuardTotalSpecified = false; }
		
		private int? _GuardSucc;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"GuardSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuardSucc
		{
			get { return _GuardSucc ?? default(int); }
			set { _GuardSucc = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GuardSuccSpecified
		{
			get { return _GuardSucc != null; }
			set { if (value == (_GuardSucc == null)) _GuardSucc = value ? this.GuardSucc : (int?)null; }
		}
		private bool ShouldSerializeGuardSucc() { return GuardSuccSpecified; }
		private void ResetGuardSucc() { GuardSuccSpecified = false; }
		
		/// <summary>
		/// Enum field held as a nullable enum, so absence stays distinct from the enum's zero
		/// value.
		/// </summary>
		private global::proto.TaskType? _TaskType;
		/// <summary>
		/// With TwosComplement the enum is written as its underlying integer, as a varint, under
		/// tag 15.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"TaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::proto.TaskType TaskType
		{
			// When absent, returns default(TaskType): the member whose numeric value is 0, or the
			// bare value 0 if no member has it.
			get { return _TaskType ?? default(global::proto.TaskType); }
			set { _TaskType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TaskTypeSpecified
		{
			get { return _TaskType != null; }
			// The cast to the nullable enum type gives both branches of the conditional one common
			// type. The integer setters use (int?)null for the same reason.
			set { if (value == (_TaskType == null)) _TaskType = value ? this.TaskType : (global::proto.TaskType?)null; }
		}
		private bool ShouldSerializeTaskType() { return TaskTypeSpecified; }
		private void ResetTaskType() { TaskTypeSpecified = false; }
		
		/// <summary>
		/// Tag 16. It is sent separately from TaskType, so a receiver may get either one without
		/// the other.
		/// </summary>
		private int? _TaskProgressValue;
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"TaskProgressValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TaskProgressValue
		{
			get { return _TaskProgressValue ?? default(int); }
			set { _TaskProgressValue = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TaskProgressValueSpecified
		{
			get { return _TaskProgressValue != null; }
			set { if (value == (_TaskProgressValue == null)) _TaskProgressValue = value ? this.TaskProgressValue : (int?)null; }
		}
		private bool ShouldSerializeTaskProgressValue() { return TaskProgressValueSpecified; }
		private void ResetTaskProgressValue() { TaskProgressValueSpecified = false; }
		
		/// <summary>
		/// Recharge, Vip and FirstRecharge, tags 17 to 19, each carry their own presence flag, so
		/// any subset of them can be sent.
		/// </summary>
		private int? _Recharge;
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"Recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Recharge
		{
			get { return _Recharge ?? default(int); }
			set { _Recharge = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RechargeSpecified
		{
			get { return _Recharge != null; }
			set { if (value == (_Recharge == null)) _Recharge = value ? this.Recharge : (int?)null; }
		}
		private bool ShouldSerializeRecharge() { return RechargeSpecified; }
		private void ResetRecharge() { RechargeSpecified = false; }
		
		/// <summary>
		/// Tag 18.
		/// </summary>
		private int? _Vip;
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Vip
		{
			get { return _Vip ?? default(int); }
			set { _Vip = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool VipSpecified
		{
			get { return _Vip != null; }
			set { if (value == (_Vip == null)) _Vip = value ? this.Vip : (int?)null; }
		}
		private bool ShouldSerializeVip() { return VipSpecified; }
		private void ResetVip() { VipSpecified = false; }
		
		/// <summary>
		/// Tag 19.
		/// </summary>
		private int? _FirstRecharge;
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"FirstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FirstRecharge
		{
			get { return _FirstRecharge ?? default(int); }
			set { _FirstRecharge = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FirstRechargeSpecified
		{
			get { return _FirstRecharge != null; }
			set { if (value == (_FirstRecharge == null)) _FirstRecharge = value ? this.FirstRecharge : (int?)null; }
		}
		private bool ShouldSerializeFirstRecharge() { return FirstRechargeSpecified; }
		private void ResetFirstRecharge() { FirstRechargeSpecified = false; }
		
		/// <summary>
		/// ArenaCoin and ArenaScore, tags 20 and 21, follow the same integer pattern.
		/// </summary>
		private int? _ArenaCoin;
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"ArenaCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ArenaCoin
		{
			get { return _ArenaCoin ?? default(int); }
			set { _ArenaCoin = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ArenaCoinSpecified
		{
			get { return _ArenaCoin != null; }
			set { if (value == (_ArenaCoin == null)) _ArenaCoin = value ? this.ArenaCoin : (int?)null; }
		}
		private bool ShouldSerializeArenaCoin() { return ArenaCoinSpecified; }
		private void ResetArenaCoin() { ArenaCoinSpecified = false; }
		
		/// <summary>
		/// Tag 21.
		/// </summary>
		private int? _ArenaScore;
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"ArenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ArenaScore
		{
			get { return _ArenaScore ?? default(int); }
			set { _ArenaScore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ArenaScoreSpecified
		{
			get { return _ArenaScore != null; }
			set { if (value == (_ArenaScore == null)) _ArenaScore = value ? this.ArenaScore : (int?)null; }
		}
		private bool ShouldSerializeArenaScore() { return ArenaScoreSpecified; }
		private void ResetArenaScore() { ArenaScoreSpecified = false; }
		
		/// <summary>
		/// String field. Null here means absent, while an empty string assigned by a caller counts
		/// as present and is written.
		/// </summary>
		private string _UnionId;
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionId
		{
			// Returns "" when absent, so an empty result alone cannot show whether the field was
			// sent. UnionIdSpecified answers that.
			get { return _UnionId ?? ""; }
			set { _UnionId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionIdSpecified
		{
			get { return _UnionId != null; }
			// Setting true on an absent string stores "", the getter result, so an empty string is
			// then written under tag 22. Setting false drops the reference back to null.
			set { if (value == (_UnionId == null)) _UnionId = value ? this.UnionId : (string)null; }
		}
		private bool ShouldSerializeUnionId() { return UnionIdSpecified; }
		private void ResetUnionId() { UnionIdSpecified = false; }
		
		/// <summary>
		/// Integer under tag 23. It is independent of UnionId, so it can be present while UnionId
		/// is absent.
		/// </summary>
		private int? _UnionJoinTime;
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"UnionJoinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnionJoinTime
		{
			get { return _UnionJoinTime ?? default(int); }
			set { _UnionJoinTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionJoinTimeSpecified
		{
			get { return _UnionJoinTime != null; }
			set { if (value == (_UnionJoinTime == null)) _UnionJoinTime = value ? this.UnionJoinTime : (int?)null; }
		}
		private bool ShouldSerializeUnionJoinTime() { return UnionJoinTimeSpecified; }
		private void ResetUnionJoinTime() { UnionJoinTimeSpecified = false; }
		
		/// <summary>
		/// Tag 24.
		/// </summary>
		private int? _UnionContribution;
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"UnionContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnionContribution
		{
			get { return _UnionContribution ?? default(int); }
			set { _UnionContribution = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionContributionSpecified
		{
			get { return _UnionContribution != null; }
			set { if (value == (_UnionContribution == null)) _UnionContribution = value ? this.UnionContribution : (int?)null; }
		}
		private bool ShouldSerializeUnionContribution() { return UnionContributionSpecified; }
		private void ResetUnionContribution() { UnionContributionSpecified = false; }
		
		/// <summary>
		/// Tag 25.
		/// </summary>
		private int? _Feat;
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"Feat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Feat
		{
			get { return _Feat ?? default(int); }
			set { _Feat = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FeatSpecified
		{
			get { return _Feat != null; }
			set { if (value == (_Feat == null)) _Feat = value ? this.Feat : (int?)null; }
		}
		private bool ShouldSerializeFeat() { return FeatSpecified; }
		private void ResetFeat() { FeatSpecified = false; }
		
		/// <summary>
		/// Tag 26, kept apart from Recharge at tag 17.
		/// </summary>
		private int? _DailyRecharge;
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"DailyRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int DailyRecharge
		{
			get { return _DailyRecharge ?? default(int); }
			set { _DailyRecharge = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool DailyRechargeSpecified
		{
			get { return _DailyRecharge != null; }
			set { if (value == (_DailyRecharge == null)) _DailyRecharge = value ? this.DailyRecharge : (int?)null; }
		}
		private bool ShouldSerializeDailyRecharge() { return DailyRechargeSpecified; }
		private void ResetDailyRecharge() { DailyRechargeSpecified = false; }
		
		/// <summary>
		/// Second string field, tag 27, with the same rules as UnionId: absent reads as "", and an
		/// explicitly empty value is still written.
		/// </summary>
		private string _Rpcode;
		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"Rpcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Rpcode
		{
			get { return _Rpcode ?? ""; }
			set { _Rpcode = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RpcodeSpecified
		{
			get { return _Rpcode != null; }
			set { if (value == (_Rpcode == null)) _Rpcode = value ? this.Rpcode : (string)null; }
		}
		private bool ShouldSerializeRpcode() { return RpcodeSpecified; }
		private void ResetRpcode() { RpcodeSpecified = false; }
		
		/// <summary>
		/// Tag 28.
		/// </summary>
		private int? _UnionTowerNum;
		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"UnionTowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnionTowerNum
		{
			get { return _UnionTowerNum ?? default(int); }
			set { _UnionTowerNum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionTowerNumSpecified
		{
			get { return _UnionTowerNum != null; }
			set { if (value == (_UnionTowerNum == null)) _UnionTowerNum = value ? this.UnionTowerNum : (int?)null; }
		}
		private bool ShouldSerializeUnionTowerNum() { return UnionTowerNumSpecified; }
		private void ResetUnionTowerNum() { UnionTowerNumSpecified = false; }
		
		/// <summary>
		/// UFWinHonor, UFWinContri and UFWinFeat, tags 29 to 31, are three independent optional
		/// integers.
		/// </summary>
		private int? _UFWinHonor;
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"UFWinHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UFWinHonor
		{
			get { return _UFWinHonor ?? default(int); }
			set { _UFWinHonor = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UFWinHonorSpecified
		{
			get { return _UFWinHonor != null; }
			set { if (value == (_UFWinHonor == null)) _UFWinHonor = value ? this.UFWinHonor : (int?)null; }
		}
		private bool ShouldSerializeUFWinHonor() { return UFWinHonorSpecified; }
		private void ResetUFWinHonor() { UFWinHonorSpecified = false; }
		
		/// <summary>
		/// Tag 30.
		/// </summary>
		private int? _UFWinContri;
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"UFWinContri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UFWinContri
		{
			get { return _UFWinContri ?? default(int); }
			set { _UFWinContri = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UFWinContriSpecified
		{
			get { return _UFWinContri != null; }
			set { if (value == (_UFWinContri == null)) _UFWinContri = value ? this.UFWinContri : (int?)null; }
		}
		private bool ShouldSerializeUFWinContri() { return UFWinContriSpecified; }
		private void ResetUFWinContri() { UFWinContriSpecified = false; }
		
		/// <summary>
		/// Tag 31.
		/// </summary>
		private int? _UFWinFeat;
		[global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"UFWinFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UFWinFeat
		{
			get { return _UFWinFeat ?? default(int); }
			set { _UFWinFeat = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UFWinFeatSpecified
		{
			get { return _UFWinFeat != null; }
			set { if (value == (_UFWinFeat == null)) _UFWinFeat = value ? this.UFWinFeat : (int?)null; }
		}
		private bool ShouldSerializeUFWinFeat() { return UFWinFeatSpecified; }
		private void ResetUFWinFeat() { UFWinFeatSpecified = false; }
		
		/// <summary>
		/// Second enum field, tag 32. It follows the same rules as TaskType: when absent it reads
		/// as the UnionFState value 0.
		/// </summary>
		private global::proto.UnionFState? _UnionState;
		[global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"UnionState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::proto.UnionFState UnionState
		{
			get { return _UnionState ?? default(global::proto.UnionFState); }
			set { _UnionState = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionStateSpecified
		{
			get { return _UnionState != null; }
			set { if (value == (_UnionState == null)) _UnionState = value ? this.UnionState : (global::proto.UnionFState?)null; }
		}
		private bool ShouldSerializeUnionState() { return UnionStateSpecified; }
		private void ResetUnionState() { UnionStateSpecified = false; }
		
		/// <summary>
		/// Tag 33.
		/// </summary>
		private int? _RaidsNum;
		[global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"RaidsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int RaidsNum
		{
			get { return _RaidsNum ?? default(int); }
			set { _RaidsNum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RaidsNumSpecified
		{
			get { return _RaidsNum != null; }
			set { if (value == (_RaidsNum == null)) _RaidsNum = value ? this.RaidsNum : (int?)null; }
		}
		private bool ShouldSerializeRaidsNum() { return RaidsNumSpecified; }
		private void ResetRaidsNum() { RaidsNumSpecified = false; }

		/// <summary>
		/// The spaces around "Name =" do not change the attribute. The Name string matches the
		/// property name, including its leading lowercase d.
		/// </summary>
		private int? _dCoin;
		[global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name = @"dCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dCoin
		{
			get { return _dCoin ?? default(int); }
			set { _dCoin = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool dCoinSpecified
		{
			get { return _dCoin != null; }
			set { if (value == (_dCoin == null)) _dCoin = value ? this.dCoin : (int?)null; }
		}
		/// <summary>
		/// The method name is ShouldSerialize followed by the exact property name dCoin, which is
		/// why it reads as ShouldSerializedCoin. Renaming the property without renaming this method
		/// would break the name-based lookup.
		/// </summary>
		private bool ShouldSerializedCoin() { return dCoinSpecified; }
		/// <summary>
		/// The Reset convention likewise needs "Reset" followed by the exact property name, giving
		/// ResetdCoin.
		/// </summary>
		private void ResetdCoin() { dCoinSpecified = false; }

		/// <summary>
		/// Tag 35.
		/// </summary>
		private int? _dChallengeNum;
		[global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name = @"dChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dChallengeNum
		{
			get { return _dChallengeNum ?? default(int); }
			set { _dChallengeNum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool dChallengeNumSpecified
		{
			get { return _dChallengeNum != null; }
			set { if (value == (_dChallengeNum == null)) _dChallengeNum = value ? this.dChallengeNum : (int?)null; }
		}
		/// <summary>
		/// Built the same way as ShouldSerializedCoin: ShouldSerialize plus the exact name
		/// dChallengeNum.
		/// </summary>
		private bool ShouldSerializedChallengeNum() { return dChallengeNumSpecified; }
		private void ResetdChallengeNum() { dChallengeNumSpecified = false; }

		/// <summary>
		/// Tag 36.
		/// </summary>
		private int? _Combat4H;
		[global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name = @"Combat4H", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Combat4H
		{
			get { return _Combat4H ?? default(int); }
			set { _Combat4H = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool Combat4HSpecified
		{
			get { return _Combat4H != null; }
			set { if (value == (_Combat4H == null)) _Combat4H = value ? this.Combat4H : (int?)null; }
		}
		private bool ShouldSerializeCombat4H() { return Combat4HSpecified; }
		private void ResetCombat4H() { Combat4HSpecified = false; }

		/// <summary>
		/// Tag 37, the highest tag declared here. A new field needs a number not already used in
		/// this class.
		/// </summary>
		private int? _cExIdx;
		[global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name = @"cExIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cExIdx
		{
			get { return _cExIdx ?? default(int); }
			set { _cExIdx = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cExIdxSpecified
		{
			get { return _cExIdx != null; }
			set { if (value == (_cExIdx == null)) _cExIdx = value ? this.cExIdx : (int?)null; }
		}
		/// <summary>
		/// The lowercase c belongs to the property name, so these method names must keep it for the
		/// name-based lookup to match.
		/// </summary>
		private bool ShouldSerializecExIdx() { return cExIdxSpecified; }
		private void ResetcExIdx() { cExIdxSpecified = false; }
		/// <summary>
		/// Holds fields read from the wire whose tags are not declared above. It stays null until
		/// requested with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation, reachable only through the interface. It passes the
		/// field by ref to Extensible.GetExtensionObject, so that call can create the extension on
		/// first demand and store it back here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
