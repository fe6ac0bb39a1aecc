/*
 * Defines protobuf-net message contracts for union data: a listing record, a list response that
 * carries many such records, and create and join exchanges that each pair a request with a reply.
 * Each class maps its properties to fixed protobuf tag numbers through ProtoMember attributes, so
 * those numbers must not change while peers still exchange these messages. Required scalars are
 * stored in plain fields. Optional scalars are stored in nullable fields, and a paired Specified
 * property reports whether the value is present. Repeated fields are read-only lists created with
 * the object, and every class keeps an extension object for fields it does not recognise.
 */
namespace proto
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
    #region Messages
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UnionListData")]
	public partial class UnionListData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor does nothing because the field initializers below already create every
		/// list. A new instance therefore has empty, non-null collections and no optional field
		/// marked present.
		/// </summary>
		public UnionListData() {}
		
		/// <summary>
		/// Tags 1 to 9 use plain fields with no presence tracking, so a zero or empty value is
		/// indistinguishable from one never set; only the nullable fields further down can report
		/// absence.
		/// </summary>
		private int _MemberNum;
		private string _Name;
		private int _CreateTime;
		private string _CreatorName;
		private string _CreatorPid;
		private int _CreatorVIP;
		private string _PubNote;
		private string _UnionId;
		private int _TotalAct;
		private string _ViceCreator;
		/// <summary>
		/// Each repeated field is held in a readonly list that is never replaced; deserialization
		/// appends to it, so reuse an instance only after clearing its lists, or the entries will
		/// accumulate.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _Elders = new System.Collections.Generic.List<string>();
		
		private readonly System.Collections.Generic.List<UnionJoinData> _Joins = new System.Collections.Generic.List<UnionJoinData>();
		
		/// <summary>
		/// A null in these nullable fields means the optional tag is absent; the public getters
		/// turn null into the type's default value.
		/// </summary>
		private System.Nullable<int> _Combat;
		private System.Nullable<UnionFState> _State;
		private System.Nullable<int> _QTime;
		private System.Nullable<int> _QCounter;
		private System.Nullable<int> _FType;
		private System.Nullable<int> _TowerLev;
		private System.Nullable<int> _TowerExp;
		private System.Nullable<int> _FScore;
		private System.Nullable<int> _FPoint;
		private System.Nullable<int> _FWins;
		private System.Nullable<int> _FFails;
		private readonly System.Collections.Generic.List<Hero> _UnionFLineup = new System.Collections.Generic.List<Hero>();
		
		/// <summary>
		/// A nested message of this same type; null means no paired record is sent.
		/// </summary>
		private UnionListData _PairUnion = null;
		
		private readonly System.Collections.Generic.List<UnionFighter> _Fighters = new System.Collections.Generic.List<UnionFighter>();
		
		private readonly System.Collections.Generic.List<UnionCandidate> _UnionCandidate = new System.Collections.Generic.List<UnionCandidate>();
		
		private readonly System.Collections.Generic.List<UnionFightLog> _FightLog = new System.Collections.Generic.List<UnionFightLog>();
		
		private System.Nullable<int> _Combat1;
		private System.Nullable<int> _AutoQueue;
		private System.Nullable<int> _MemberNum1;
		
		/// <summary>
		/// TwosComplement writes ints as ordinary protobuf varints, so small non-negative values
		/// take one or two bytes while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MemberNum
		{
			get { return _MemberNum; }
			set { _MemberNum = value; }
		}
		/// <summary>
		/// Strings use the default format: a length-prefixed UTF-8 field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CreateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CreateTime
		{
			get { return _CreateTime; }
			set { _CreateTime = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CreatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string CreatorName
		{
			get { return _CreatorName; }
			set { _CreatorName = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CreatorPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string CreatorPid
		{
			get { return _CreatorPid; }
			set { _CreatorPid = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"CreatorVIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CreatorVIP
		{
			get { return _CreatorVIP; }
			set { _CreatorVIP = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"PubNote", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string PubNote
		{
			get { return _PubNote; }
			set { _PubNote = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionId
		{
			get { return _UnionId; }
			set { _UnionId = value; }
		}
		/// <summary>
		/// The last required tag; later members are optional or repeated.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"TotalAct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalAct
		{
			get { return _TotalAct; }
			set { _TotalAct = value; }
		}
		/// <summary>
		/// The getter returns an empty string when the field is unset, so callers that must know
		/// whether a value was present should check ViceCreatorSpecified instead.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ViceCreator", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ViceCreator
		{
			get { return _ViceCreator ?? ""; }
			set { _ViceCreator = value; }
		}
		
		/// <summary>
		/// Presence is defined by the backing field alone: it is true once any value, even an empty
		/// string, has been assigned or read from the wire.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ViceCreatorSpecified
		{
			get { return (_ViceCreator != null); }
			set
			{
				// The body runs only when the request would change presence: true while the field
				// is null, or false while it is set. Assigning true to an absent field stores the
				// getter's fallback, here an empty string, and assigning false drops the value.
				if (value == (_ViceCreator == null))
					_ViceCreator = value ? this.ViceCreator : (string)null;
			}
		}
		/// <summary>
		/// These private methods follow the ShouldSerialize and Reset naming pattern that
		/// serializers and designers look up by reflection; both simply delegate to the Specified
		/// property.
		/// </summary>
		private bool ShouldSerializeViceCreator() { return ViceCreatorSpecified; }
		private void ResetViceCreator() { ViceCreatorSpecified = false; }

		/// <summary>
		/// Repeated string tag 11; an empty list writes nothing, and element order is kept on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, Name=@"Elders", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<string> Elders { get { return _Elders; } }

		/// <summary>
		/// Each join entry is written as its own length-delimited nested message under tag 12.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, Name=@"Joins", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UnionJoinData> Joins { get { return _Joins; } }
		
		/// <summary>
		/// Optional int tag 13; reading it while it is absent yields 0, so a stored 0 and a missing
		/// value look the same unless CombatSpecified is checked.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Combat
		{
			get { return _Combat ?? default(int); }
			set { _Combat = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool CombatSpecified
		{
			get { return _Combat != null; }
			set
			{
				// Example: with _Combat null, setting CombatSpecified to true stores 0 and makes
				// the field present; setting it to false afterwards returns the field to null, and
				// setting true again while it holds 7 leaves the 7 unchanged.
				if (value == (_Combat == null))
					_Combat = value ? this.Combat : (int?)null;
			}
		}
		private bool ShouldSerializeCombat() { return CombatSpecified; }
		private void ResetCombat() { CombatSpecified = false; }

		/// <summary>
		/// The enum travels as the varint of its underlying integer value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public UnionFState State
		{
			// When absent, the getter returns default(UnionFState), which is the zero value of the
			// enum whether or not a member is named for it.
			get { return _State ?? default(UnionFState); }
			set { _State = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool StateSpecified
		{
			get { return _State != null; }
			set
			{
				if (value == (_State == null))
					_State = value ? this.State : (UnionFState?)null;
			}
		}
		private bool ShouldSerializeState() { return StateSpecified; }
		private void ResetState() { StateSpecified = false; }

		/// <summary>
		/// Tags 15 to 23 repeat the same nullable pattern, each field having its own presence flag,
		/// so marking one field present or absent never affects another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"QTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int QTime
		{
			get { return _QTime ?? default(int); }
			set { _QTime = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool QTimeSpecified
		{
			get { return _QTime != null; }
			set
			{
				if (value == (_QTime == null))
					_QTime = value ? this.QTime : (int?)null;
			}
		}
		private bool ShouldSerializeQTime() { return QTimeSpecified; }
		private void ResetQTime() { QTimeSpecified = false; }

		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"QCounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int QCounter
		{
			get { return _QCounter ?? default(int); }
			set { _QCounter = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool QCounterSpecified
		{
			get { return _QCounter != null; }
			set
			{
				if (value == (_QCounter == null))
					_QCounter = value ? this.QCounter : (int?)null;
			}
		}
		private bool ShouldSerializeQCounter() { return QCounterSpecified; }
		private void ResetQCounter() { QCounterSpecified = false; }

		/// <summary>
		/// FType is a plain int on the wire with no enum mapping here; any integer round-trips
		/// unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"FType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FType
		{
			get { return _FType ?? default(int); }
			set { _FType = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FTypeSpecified
		{
			get { return _FType != null; }
			set
			{
				if (value == (_FType == null))
					_FType = value ? this.FType : (int?)null;
			}
		}
		private bool ShouldSerializeFType() { return FTypeSpecified; }
		private void ResetFType() { FTypeSpecified = false; }

		/// <summary>
		/// TowerLev and TowerExp are independent optional values; nothing in this class keeps them
		/// consistent with each other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"TowerLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TowerLev
		{
			get { return _TowerLev ?? default(int); }
			set { _TowerLev = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TowerLevSpecified
		{
			get { return _TowerLev != null; }
			set
			{
				if (value == (_TowerLev == null))
					_TowerLev = value ? this.TowerLev : (int?)null;
			}
		}
		private bool ShouldSerializeTowerLev() { return TowerLevSpecified; }
		private void ResetTowerLev() { TowerLevSpecified = false; }

		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"TowerExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TowerExp
		{
			get { return _TowerExp ?? default(int); }
			set { _TowerExp = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool TowerExpSpecified
		{
			get { return _TowerExp != null; }
			set
			{
				if (value == (_TowerExp == null))
					_TowerExp = value ? this.TowerExp : (int?)null;
			}
		}
		private bool ShouldSerializeTowerExp() { return TowerExpSpecified; }
		private void ResetTowerExp() { TowerExpSpecified = false; }

		/// <summary>
		/// FScore, FPoint, FWins and FFails are stored separately; no total or ratio is derived
		/// here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"FScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FScore
		{
			get { return _FScore ?? default(int); }
			set { _FScore = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FScoreSpecified
		{
			get { return _FScore != null; }
			set
			{
				if (value == (_FScore == null))
					_FScore = value ? this.FScore : (int?)null;
			}
		}
		private bool ShouldSerializeFScore() { return FScoreSpecified; }
		private void ResetFScore() { FScoreSpecified = false; }

		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"FPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FPoint
		{
			get { return _FPoint ?? default(int); }
			set { _FPoint = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FPointSpecified
		{
			get { return _FPoint != null; }
			set
			{
				if (value == (_FPoint == null))
					_FPoint = value ? this.FPoint : (int?)null;
			}
		}
		private bool ShouldSerializeFPoint() { return FPointSpecified; }
		private void ResetFPoint() { FPointSpecified = false; }

		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"FWins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FWins
		{
			get { return _FWins ?? default(int); }
			set { _FWins = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FWinsSpecified
		{
			get { return _FWins != null; }
			set
			{
				if (value == (_FWins == null))
					_FWins = value ? this.FWins : (int?)null;
			}
		}
		private bool ShouldSerializeFWins() { return FWinsSpecified; }
		private void ResetFWins() { FWinsSpecified = false; }

		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"FFails", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int FFails
		{
			get { return _FFails ?? default(int); }
			set { _FFails = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool FFailsSpecified
		{
			get { return _FFails != null; }
			set
			{
				if (value == (_FFails == null))
					_FFails = value ? this.FFails : (int?)null;
			}
		}
		private bool ShouldSerializeFFails() { return FFailsSpecified; }
		private void ResetFFails() { FFailsSpecified = false; }

		/// <summary>
		/// Repeated tag 24 holds Hero messages in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, Name=@"UnionFLineup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<Hero> UnionFLineup { get { return _UnionFLineup; } }

		/// <summary>
		/// DefaultValue(null) marks null as the default for this member. Because the member has the
		/// same type as its class, one record can hold another record, and each nesting level is
		/// serialized in turn.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"PairUnion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UnionListData PairUnion
		{
			get { return _PairUnion; }
			set { _PairUnion = value; }
		}

		/// <summary>
		/// Tags 26 to 28 are further repeated nested-message lists, read-only like the others, so
		/// they can only be filled or cleared, never swapped out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, Name=@"Fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UnionFighter> Fighters { get { return _Fighters; } }

		[global::ProtoBuf.ProtoMember(27, Name=@"UnionCandidate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UnionCandidate> UnionCandidate { get { return _UnionCandidate; } }

		[global::ProtoBuf.ProtoMember(28, Name=@"FightLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UnionFightLog> FightLog { get { return _FightLog; } }

		/// <summary>
		/// Combat1 has its own tag, 29, and its own presence flag, and is unrelated to Combat in
		/// this code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"Combat1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Combat1
		{
			get { return _Combat1 ?? default(int); }
			set { _Combat1 = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool Combat1Specified
		{
			get { return _Combat1 != null; }
			set
			{
				if (value == (_Combat1 == null))
					_Combat1 = value ? this.Combat1 : (int?)null;
			}
		}
		private bool ShouldSerializeCombat1() { return Combat1Specified; }
		private void ResetCombat1() { Combat1Specified = false; }

		/// <summary>
		/// AutoQueue is optional like the other ints, so an absent value reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"AutoQueue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AutoQueue
		{
			get { return _AutoQueue ?? default(int); }
			set { _AutoQueue = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool AutoQueueSpecified
		{
			get { return _AutoQueue != null; }
			set
			{
				if (value == (_AutoQueue == null))
					_AutoQueue = value ? this.AutoQueue : (int?)null;
			}
		}
		private bool ShouldSerializeAutoQueue() { return AutoQueueSpecified; }
		private void ResetAutoQueue() { AutoQueueSpecified = false; }

		/// <summary>
		/// MemberNum1 is optional tag 31, while MemberNum is required tag 1; the two are stored,
		/// written and read independently.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"MemberNum1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MemberNum1
		{
			get { return _MemberNum1 ?? default(int); }
			set { _MemberNum1 = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool MemberNum1Specified
		{
			get { return _MemberNum1 != null; }
			set
			{
				if (value == (_MemberNum1 == null))
					_MemberNum1 = value ? this.MemberNum1 : (int?)null;
			}
		}
		private bool ShouldSerializeMemberNum1() { return MemberNum1Specified; }
		private void ResetMemberNum1() { MemberNum1Specified = false; }
		
		/// <summary>
		/// Holds data for tags this contract does not declare, so unknown fields read from a newer
		/// peer can be kept and written out again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface method is called by protobuf-net; it creates the backing
		/// extension on demand only when createIfMissing is true, and otherwise may return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_UnionList")]
	public partial class GS2C_UnionList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The response to a list request: an error code followed by zero or more listing records.
		/// </summary>
		public GS2C_UnionList() {}
		
		private int _ErrorCode;
		/// <summary>
		/// Filled only by appending, so an empty list serializes to nothing beyond the error code.
		/// </summary>
		private readonly System.Collections.Generic.List<UnionListData> _DataList = new System.Collections.Generic.List<UnionListData>();
		
		/// <summary>
		/// Required tag 1 is written even when it is 0, so a receiver always gets an explicit code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"DataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UnionListData> DataList { get { return _DataList; } }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_UnionCreate")]
	public partial class C2GS_UnionCreate : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The create request carries two required strings, the name and the public note, and
		/// nothing else.
		/// </summary>
		public C2GS_UnionCreate() {}
		
		private string _UnionName;
		private string _UnionPubNote;
		/// <summary>
		/// Marked required, so a complete message carries this tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UnionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionName
		{
			get { return _UnionName; }
			set { _UnionName = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UnionPubNote", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionPubNote
		{
			get { return _UnionPubNote; }
			set { _UnionPubNote = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_UnionCreate")]
	public partial class GS2C_UnionCreate : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The create reply: a required error code, plus the new union's identifier when one is
		/// set.
		/// </summary>
		public GS2C_UnionCreate() {}
		
		private int _ErrorCode;
		private string _UnionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}
		/// <summary>
		/// Optional, so a reply without an identifier, for example on failure, omits tag 2
		/// entirely; the getter then returns an empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionId
		{
			get { return _UnionId ?? ""; }
			set { _UnionId = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionIdSpecified
		{
			get { return (_UnionId != null); }
			set
			{
				// The same presence toggle as in UnionListData: true on an unset id stores an
				// empty string, and false clears it back to null.
				if (value == (_UnionId == null))
					_UnionId = value ? this.UnionId : (string)null;
			}
		}
		private bool ShouldSerializeUnionId() { return UnionIdSpecified; }
		private void ResetUnionId() { UnionIdSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2GS_UnionJoin")]
	public partial class C2GS_UnionJoin : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The join request needs only UnionId; the three optional fields below are omitted unless
		/// assigned.
		/// </summary>
		public C2GS_UnionJoin() {}
		
		private string _UnionId;
		private string _AllowPid;
		private string _RequestMailId;
		private System.Nullable<bool> _RemoveJoinData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string UnionId
		{
			get { return _UnionId; }
			set { _UnionId = value; }
		}
		/// <summary>
		/// When unset, the getter yields an empty string, so code that acts on this value should
		/// check AllowPidSpecified first.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AllowPid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string AllowPid
		{
			get { return _AllowPid ?? ""; }
			set { _AllowPid = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool AllowPidSpecified
		{
			get { return (_AllowPid != null); }
			set
			{
				if (value == (_AllowPid == null))
					_AllowPid = value ? this.AllowPid : (string)null;
			}
		}
		private bool ShouldSerializeAllowPid() { return AllowPidSpecified; }
		private void ResetAllowPid() { AllowPidSpecified = false; }

		/// <summary>
		/// Optional tag 3; it is carried separately from AllowPid and has its own presence flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RequestMailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RequestMailId
		{
			get { return _RequestMailId ?? ""; }
			set { _RequestMailId = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RequestMailIdSpecified
		{
			get { return (_RequestMailId != null); }
			set
			{
				if (value == (_RequestMailId == null))
					_RequestMailId = value ? this.RequestMailId : (string)null;
			}
		}
		private bool ShouldSerializeRequestMailId() { return RequestMailIdSpecified; }
		private void ResetRequestMailId() { RequestMailIdSpecified = false; }

		/// <summary>
		/// A bool is written as a varint of 0 or 1; when it is absent, the getter reads false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RemoveJoinData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool RemoveJoinData
		{
			get { return _RemoveJoinData ?? default(bool); }
			set { _RemoveJoinData = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RemoveJoinDataSpecified
		{
			get { return _RemoveJoinData != null; }
			set
			{
				// Marking this present while it is absent stores false, so the field is then
				// explicitly sent as false instead of being omitted.
				if (value == (_RemoveJoinData == null))
					_RemoveJoinData = value ? this.RemoveJoinData : (bool?)null;
			}
		}
		private bool ShouldSerializeRemoveJoinData() { return RemoveJoinDataSpecified; }
		private void ResetRemoveJoinData() { RemoveJoinDataSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GS2C_UnionJoin")]
	public partial class GS2C_UnionJoin : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The join reply mirrors the request's RequestMailId tag but numbers it 2, after the
		/// required error code.
		/// </summary>
		public GS2C_UnionJoin() {}
		
		private int _ErrorCode;
		private string _RequestMailId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}
		/// <summary>
		/// Absent unless assigned; the getter then returns an empty string, and
		/// RequestMailIdSpecified reports false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RequestMailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RequestMailId
		{
			get { return _RequestMailId ?? ""; }
			set { _RequestMailId = value; }
		}
		
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool RequestMailIdSpecified
		{
			get { return (_RequestMailId != null); }
			set
			{
				if (value == (_RequestMailId == null))
					_RequestMailId = value ? this.RequestMailId : (string)null;
			}
		}
		private bool ShouldSerializeRequestMailId() { return RequestMailIdSpecified; }
		private void ResetRequestMailId() { RequestMailIdSpecified = false; }

		/// <summary>
		/// Each message class keeps its own extension store; nothing is shared between instances or
		/// types.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    #endregion
	
}
