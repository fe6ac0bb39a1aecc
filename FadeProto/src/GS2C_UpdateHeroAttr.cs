/*
 * A protobuf-net message that updates one hero, identified by a required Id. It can also carry
 * optional experience, a full Hero record, an item id to delete, an equipped ItemAttr, two time
 * values, a combat value, union help and a name. Each optional scalar is kept in a nullable
 * backing field so that "not sent" differs from zero or empty. The getters hide that difference,
 * while the Specified properties and the ShouldSerialize/Reset pairs expose and clear presence for
 * the serializer. Unknown fields are held in the extension object.
 */
namespace proto
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_UpdateHeroAttr")]
	public class GS2C_UpdateHeroAttr : global::ProtoBuf.IExtensible
	{
		public GS2C_UpdateHeroAttr() {}
		
		private string _Id;
		/// <summary>
		/// Id is the only required field, and its getter returns the raw backing value, so an unset
		/// Id reads as null rather than "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
  
		private int? _Exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Exp
		{
			// An absent Exp reads as 0, so only ExpSpecified tells a sent zero from a missing
			// field.
			get { return _Exp ?? default(int); }
			set { _Exp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ExpSpecified
		{
			get { return _Exp != null; }
			// Acts only when presence would change. Setting true on an absent value stores the
			// getter's current result (0), and setting false on a present value clears it to null.
			// For example, ExpSpecified = true on an empty message makes Exp present with value 0,
			// and repeating it changes nothing.
			set { if (value == (_Exp == null)) _Exp = value ? Exp : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeExp and ResetExp by their name pattern, so renaming
		/// them breaks presence handling; field 2 is written only while present.
		/// </summary>
		private bool ShouldSerializeExp() { return ExpSpecified; }
		private void ResetExp() { ExpSpecified = false; }
  
		/// <summary>
		/// Message-typed fields have no Specified flag: null means absent, as DefaultValue(null)
		/// declares.
		/// </summary>
		private Hero _FullAttr = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FullAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Hero FullAttr
		{
			get { return _FullAttr; }
			set { _FullAttr = value; }
		}
		
		private string _DeleteItemId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DeleteItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string DeleteItemId
		{
			// Returns "" when unset, so an empty result does not mean the field was sent.
			get { return _DeleteItemId ?? ""; }
			set { _DeleteItemId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool DeleteItemIdSpecified
		{
			get { return _DeleteItemId != null; }
			// Same presence toggle as Exp, storing "" when switched on from absent.
			set { if (value == (_DeleteItemId == null)) _DeleteItemId = value ? DeleteItemId : null; }
		}
		private bool ShouldSerializeDeleteItemId() { return DeleteItemIdSpecified; }
		private void ResetDeleteItemId() { DeleteItemIdSpecified = false; }
		
		private ItemAttr _EquipItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"EquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ItemAttr EquipItem
		{
			get { return _EquipItem; }
			set { _EquipItem = value; }
		}
		
		private int? _GuardTime;
		/// <summary>
		/// GuardTime, GrabTime, Combat and UnionHelp repeat the Exp pattern: plain varint
		/// (TwosComplement) encoding, 0 when absent, and presence tracked by null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GuardTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GuardTime
		{
			get { return _GuardTime ?? default(int); }
			set { _GuardTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GuardTimeSpecified
		{
			get { return _GuardTime != null; }
			set { if (value == (_GuardTime == null)) _GuardTime = value ? GuardTime : (int?)null; }
		}
		private bool ShouldSerializeGuardTime() { return GuardTimeSpecified; }
		private void ResetGuardTime() { GuardTimeSpecified = false; }
		private int? _GrabTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GrabTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GrabTime
		{
			get { return _GrabTime ?? default(int); }
			set { _GrabTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool GrabTimeSpecified
		{
			get { return _GrabTime != null; }
			set { if (value == (_GrabTime == null)) _GrabTime = value ? GrabTime : (int?)null; }
		}
		private bool ShouldSerializeGrabTime() { return GrabTimeSpecified; }
		private void ResetGrabTime() { GrabTimeSpecified = false; }
		private int? _Combat;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_Combat == null)) _Combat = value ? Combat : (int?)null; }
		}
		private bool ShouldSerializeCombat() { return CombatSpecified; }
		private void ResetCombat() { CombatSpecified = false; }
		private int? _UnionHelp;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"UnionHelp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int UnionHelp
		{
			get { return _UnionHelp ?? default(int); }
			set { _UnionHelp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool UnionHelpSpecified
		{
			get { return _UnionHelp != null; }
			set { if (value == (_UnionHelp == null)) _UnionHelp = value ? UnionHelp : (int?)null; }
		}
		private bool ShouldSerializeUnionHelp() { return UnionHelpSpecified; }
		private void ResetUnionHelp() { UnionHelpSpecified = false; }
		
		private string _Name;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			// Name repeats the DeleteItemId pattern: "" when absent, presence via NameSpecified.
			get { return _Name ?? ""; }
			set { _Name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool NameSpecified
		{
			get { return _Name != null; }
			set { if (value == (_Name == null)) _Name = value ? Name : null; }
		}
		private bool ShouldSerializeName() { return NameSpecified; }
		private void ResetName() { NameSpecified = false; }
  
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member; Extensible.GetExtensionObject creates the store in
		/// extensionObject only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
