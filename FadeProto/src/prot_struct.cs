/*
 * Declares protobuf-net message contracts for NPC clicks, buying and selling items, skill-point
 * resets, item reinforcement, hero hiring and item embedding. Most messages come in C2GS_/GS2C_
 * pairs that share a name, and every GS2C_ type starts with a required ErrorCode at field 1.
 * Required scalars use plain backing fields and are always written. Optional scalars use nullable
 * fields, and the serializer reads the matching private ShouldSerialize method, which forwards to
 * the Specified property, to decide whether to write them. Repeated fields are read-only lists
 * that the serializer fills in place, and every class keeps a lazily created extension object that
 * holds fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using proto;

namespace proto
{
	//  -- 请求NPC交互
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GS2C_NPCClick")]
    public class GS2C_NPCClick : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 is required, so protobuf-net writes it even when it is 0. TwosComplement sends
        /// it as a plain varint, which means a negative code takes ten bytes on the wire.
        /// </summary>
        private int _ErrorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        /// <summary>
        /// Null means field 2 was absent. The public getter hides this by returning 0, so callers
        /// must read NPCIdSpecified to tell an absent id from an id that was really sent as 0.
        /// </summary>
        private int? _NPCId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NPCId
        {
            get { return _NPCId ?? default(int); }
            set { _NPCId = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool NPCIdSpecified
        {
            get { return _NPCId != null; }
            set
            {
                // This runs only when the requested state differs from the current one. With
                // _NPCId null, assigning true gives true == true, so the getter's default 0 is
                // stored and will then be written. Assigning true again while the value is 42
                // gives true == false, so 42 is kept. Assigning false to a set field clears it
                // back to null.
                if (value == (_NPCId == null))
                    _NPCId = value ? this.NPCId : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net and component-model tooling find ShouldSerialize&lt;Name&gt; and
        /// Reset&lt;Name&gt; by name, so these private methods are used even though nothing here
        /// calls them. Renaming the property without them changes whether field 2 is written.
        /// </summary>
        private bool ShouldSerializeNPCId() { return NPCIdSpecified; }
        private void ResetNPCId() { NPCIdSpecified = false; }

        /// <summary>
        /// The enum is held as nullable so an absent field 3 can be told apart from NPCType's zero
        /// value. The getter falls back to default(NPCType), whose underlying number is 0 whether
        /// or not a named member has it.
        /// </summary>
        private NPCType? _NPCClickType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NPCClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public NPCType NPCClickType
        {
            get { return _NPCClickType ?? default(NPCType); }
            set { _NPCClickType = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool NPCClickTypeSpecified
        {
            get { return _NPCClickType != null; }
            set
            {
                // As with NPCId, setting true on an unset field stores default(NPCType), so the
                // zero value is then sent explicitly instead of being omitted.
                if (value == (_NPCClickType == null))
                    _NPCClickType = value ? this.NPCClickType : (NPCType?)null;
            }
        }
        private bool ShouldSerializeNPCClickType() { return NPCClickTypeSpecified; }
        private void ResetNPCClickType() { NPCClickTypeSpecified = false; }

        /// <summary>
        /// Repeated field 4 has no setter. The list is created once per object, and the serializer
        /// appends each decoded ItemAttr to it, so callers add or clear entries in place. An empty
        /// list writes nothing for field 4.
        /// </summary>
        private readonly List<ItemAttr> _NPCSells = new List<ItemAttr>();
        [global::ProtoBuf.ProtoMember(4, Name=@"NPCSells", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemAttr> NPCSells
        {
            get { return _NPCSells; }
        }
		
        /// <summary>
        /// Repeated field 5 works like NPCSells: a read-only list of nested HeroAttr messages,
        /// appended to during deserialization and omitted from the output when empty.
        /// </summary>
        private readonly List<HeroAttr> _HireHeroes = new List<HeroAttr>();
        [global::ProtoBuf.ProtoMember(5, Name=@"HireHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroAttr> HireHeroes
        {
            get { return _HireHeroes; }
        }
		
        /// <summary>
        /// Price travels as a string, not a number. The getter turns a missing value into an empty
        /// string, so PriceSpecified is the only way to tell an absent price from one sent empty.
        /// </summary>
        private string _Price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Price
        {
            get { return _Price ?? ""; }
            set { _Price = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool PriceSpecified
        {
            get { return _Price != null; }
            set
            {
                // Setting true on a null price stores an empty string, which is then written as a
                // zero-length field 6. Setting false drops the value so field 6 is omitted.
                if (value == (_Price == null))
                    _Price = value ? this.Price : (string)null;
            }
        }
        private bool ShouldSerializePrice() { return PriceSpecified; }
        private void ResetPrice() { PriceSpecified = false; }

        /// <summary>
        /// Optional field 7 uses the same nullable pattern as NPCId. Reading it while unset yields
        /// 0, which looks the same as a sent 0 unless OtherPlayersSpecified is checked.
        /// </summary>
        private int? _OtherPlayers;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"OtherPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OtherPlayers
        {
            get { return _OtherPlayers ?? default(int); }
            set { _OtherPlayers = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool OtherPlayersSpecified
        {
            get { return _OtherPlayers != null; }
            set
            {
                if (value == (_OtherPlayers == null))
                    _OtherPlayers = value ? this.OtherPlayers : (int?)null;
            }
        }
        private bool ShouldSerializeOtherPlayers() { return OtherPlayersSpecified; }
        private void ResetOtherPlayers() { OtherPlayersSpecified = false; }

        /// <summary>
        /// Optional field 8, stored as a nullable int. It is written only while MedalExNumSpecified
        /// is true, which becomes true as soon as the property is assigned, even with 0.
        /// </summary>
        private int? _MedalExNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"MedalExNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MedalExNum
        {
            get { return _MedalExNum ?? default(int); }
            set { _MedalExNum = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool MedalExNumSpecified
        {
            get { return _MedalExNum != null; }
            set
            {
                if (value == (_MedalExNum == null))
                    _MedalExNum = value ? this.MedalExNum : (int?)null;
            }
        }
        private bool ShouldSerializeMedalExNum() { return MedalExNumSpecified; }
        private void ResetMedalExNum() { MedalExNumSpecified = false; }

        /// <summary>
        /// Optional string field 9. It follows the same rules as Price: the getter returns an empty
        /// string when unset, and assigning null through the setter clears ParamSpecified.
        /// </summary>
        private string _Param;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Param
        {
            get { return _Param ?? ""; }
            set { _Param = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool ParamSpecified
        {
            get { return _Param != null; }
            set
            {
                if (value == (_Param == null))
                    _Param = value ? this.Param : (string)null;
            }
        }
        private bool ShouldSerializeParam() { return ParamSpecified; }
        private void ResetParam() { ParamSpecified = false; }

        /// <summary>
        /// Optional field 10. Like the other nullable ints here, assigning any value through the
        /// property, including 0, makes it specified and written.
        /// </summary>
        private int? _OtherGrabPlayers;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"OtherGrabPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OtherGrabPlayers
        {
            get { return _OtherGrabPlayers ?? default(int); }
            set { _OtherGrabPlayers = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool OtherGrabPlayersSpecified
        {
            get { return _OtherGrabPlayers != null; }
            set
            {
                if (value == (_OtherGrabPlayers == null))
                    _OtherGrabPlayers = value ? this.OtherGrabPlayers : (int?)null;
            }
        }
        private bool ShouldSerializeOtherGrabPlayers() { return OtherGrabPlayersSpecified; }
        private void ResetOtherGrabPlayers() { OtherGrabPlayersSpecified = false; }

        /// <summary>
        /// Holds fields whose numbers this contract does not declare. It stays null until
        /// GetExtensionObject is called with createIfMissing true, so messages without unknown
        /// fields allocate nothing extra.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is implemented explicitly, so it can be reached only through an IExtensible
        /// reference and is not part of the class's public members. Passing the field by ref lets
        /// the library helper store the object it creates.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // 玩家购买/出售物品
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_BuySellItem")]
    public class C2GS_BuySellItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four scalar fields of this request are required, so Num and NPCId are sent even when
        /// 0, and no Specified properties exist for them.
        /// </summary>
        private string _Id;
        private bool _BuyOrSell;
        private int _Num;
        private int _NPCId;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// A single required bool chooses the trade direction. Because it is required, false is
        /// still written, so the receiver always sees an explicit choice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BuyOrSell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BuyOrSell
        {
            get { return _BuyOrSell; }
            set { _BuyOrSell = value; }
        }

        /// <summary>
        /// Num is sent as a varint. A negative count would still round-trip but would cost ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NPCId
        {
            get { return _NPCId; }
            set { _NPCId = value; }
        }
        
        /// <summary>
        /// Repeated string field 5 is filled in place. If it is left empty, it adds nothing to the
        /// message, so the wire carries no trace of an empty list.
        /// </summary>
        private readonly List<string> _SellOverlayItems = new List<string>();
        [global::ProtoBuf.ProtoMember(5, Name = @"SellOverlayItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> SellOverlayItems
        {
            get { return _SellOverlayItems; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // This uses the same lazy extension holder as GS2C_NPCClick, created on first request
            // when createIfMissing is true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

	
	  // 玩家购买/出售物品 反馈
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_BuySellItem")]
    public class GS2C_BuySellItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the request, only ErrorCode and NPCId are required here. BuyOrSell, LogicId,
        /// TrItemIdx and Num are nullable and may be missing from a reply.
        /// </summary>
        private int _ErrorCode;
        private bool? _BuyOrSell;
        private int? _LogicId;
        private int? _TrItemIdx;
        /// <summary>
        /// NPCId stays a plain int because field 5 is required, so a reply always carries it even
        /// when every optional field is absent.
        /// </summary>
        private int _NPCId;
        private int? _Num;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BuyOrSell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool BuyOrSell
        {
            // An absent BuyOrSell reads as false, the same as an explicit false, so
            // BuyOrSellSpecified must be checked before trusting the direction.
            get { return _BuyOrSell ?? default(bool); }
            set { _BuyOrSell = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool BuyOrSellSpecified
        {
            get { return _BuyOrSell != null; }
            set
            {
                // Setting true while unset stores false, which is then written as field 2. Setting
                // false removes field 2 from the output.
                if (value == (_BuyOrSell == null))
                    _BuyOrSell = value ? this.BuyOrSell : (bool?)null;
            }
        }
        private bool ShouldSerializeBuyOrSell() { return BuyOrSellSpecified; }
        private void ResetBuyOrSell() { BuyOrSellSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LogicId
        {
            // An absent LogicId reads as 0. LogicIdSpecified is what shows whether field 3
            // arrived.
            get { return _LogicId ?? default(int); }
            set { _LogicId = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool LogicIdSpecified
        {
            get { return _LogicId != null; }
            set
            {
                if (value == (_LogicId == null))
                    _LogicId = value ? this.LogicId : (int?)null;
            }
        }
        private bool ShouldSerializeLogicId() { return LogicIdSpecified; }
        private void ResetLogicId() { LogicIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TrItemIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TrItemIdx
        {
            // An absent TrItemIdx reads as 0, which cannot be told apart from a sent index of 0
            // without TrItemIdxSpecified.
            get { return _TrItemIdx ?? default(int); }
            set { _TrItemIdx = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool TrItemIdxSpecified
        {
            get { return _TrItemIdx != null; }
            set
            {
                if (value == (_TrItemIdx == null))
                    _TrItemIdx = value ? this.TrItemIdx : (int?)null;
            }
        }
        private bool ShouldSerializeTrItemIdx() { return TrItemIdxSpecified; }
        private void ResetTrItemIdx() { TrItemIdxSpecified = false; }

        /// <summary>
        /// Field 5 is required even though it sits between optional fields. Only the field numbers
        /// decide the wire layout, not the order of declaration in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"NPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NPCId
        {
            get { return _NPCId; }
            set { _NPCId = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Num
        {
            get { return _Num ?? default(int); }
            set { _Num = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool NumSpecified
        {
            get { return _Num != null; }
            set
            {
                // The same toggle rule applies: setting true on a null Num stores 0 so it is
                // written, and setting false clears it.
                if (value == (_Num == null))
                    _Num = value ? this.Num : (int?)null;
            }
        }
        private bool ShouldSerializeNum() { return NumSpecified; }
        private void ResetNum() { NumSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


	/// 洗点洗技能
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_ResetSkillPoint")]
	public class C2GS_ResetSkillPoint : global::ProtoBuf.IExtensible
	{
	    /// <summary>
	    /// All three request fields are required, so this class has no Specified properties or
	    /// ShouldSerialize methods. Unlike the optional string getters, HeroId returns the raw
	    /// field, so it can read as null.
	    /// </summary>
	    private string _HeroId;
	    private int _ResetLev;
	    private int _ResetNPCId;
	    private global::ProtoBuf.IExtension extensionObject;

	    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
	    public string HeroId
	    {
	        get { return _HeroId; }
	        set { _HeroId = value; }
	    }

	    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ResetLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	    public int ResetLev
	    {
	        get { return _ResetLev; }
	        set { _ResetLev = value; }
	    }

	    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ResetNPCId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	    public int ResetNPCId
	    {
	        get { return _ResetNPCId; }
	        set { _ResetNPCId = value; }
	    }


	    /// <summary>
	    /// As in the other messages, unknown fields are kept in extensionObject, which is created
	    /// only when asked for.
	    /// </summary>
	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    {
	        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	    }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_ResetSkillPoint")]
	public class GS2C_ResetSkillPoint : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The reply pairs the required ErrorCode with an optional hero id string. A reply with
		/// only ErrorCode leaves ResetHeroIdSpecified false.
		/// </summary>
		private int _ErrorCode;
	    private string _ResetHeroId;
		private global::ProtoBuf.IExtension extensionObject;

	    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	    public int ErrorCode
	    {
	        get { return _ErrorCode; }
	        set { _ErrorCode = value; }
	    }

	    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResetHeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
	    public string ResetHeroId
	    {
	        // A missing ResetHeroId reads as an empty string, the same as one sent empty.
	        // ResetHeroIdSpecified distinguishes the two.
	        get { return _ResetHeroId ?? ""; }
	        set { _ResetHeroId = value; }
	    }
	    [global::System.ComponentModel.Browsable(false)]
	    [XmlIgnore]
	    public bool ResetHeroIdSpecified
	    {
	        get { return _ResetHeroId != null; }
	        set
	        {
	            if (value == (_ResetHeroId == null))
	                _ResetHeroId = value ? this.ResetHeroId : (string)null;
	        }
	    }
	    private bool ShouldSerializeResetHeroId() { return ResetHeroIdSpecified; }
	    /// <summary>
	    /// The doubled word comes from the convention of Reset plus the property name ResetHeroId.
	    /// Renaming this method would detach it from that property.
	    /// </summary>
	    private void ResetResetHeroId() { ResetHeroIdSpecified = false; }

	    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	    {
	        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	    }
	}
	
	
/// 玩家强化自己的物品
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_ReinforceItem")]
public class C2GS_ReinforceItem : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// ItemId is required and returned raw, so it can be null in memory. HeroId is optional, and
    /// its getter substitutes an empty string.
    /// </summary>
    private string _ItemId;
    private string _HeroId;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ItemId
    {
        get { return _ItemId; }
        set { _ItemId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId
    {
        get { return _HeroId ?? ""; }
        set { _HeroId = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [XmlIgnore]
    public bool HeroIdSpecified
    {
        get { return _HeroId != null; }
        set
        {
            // Setting HeroIdSpecified true on a null HeroId stores an empty string, so field 2 is
            // written with zero length instead of being left out.
            if (value == (_HeroId == null))
                _HeroId = value ? this.HeroId : (string)null;
        }
    }
    private bool ShouldSerializeHeroId() { return HeroIdSpecified; }
    private void ResetHeroId() { HeroIdSpecified = false; }
    
    /// <summary>
    /// Repeated string field 3 is read-only and filled in place. Each entry is written as its own
    /// field 3 occurrence, and an empty list sends none.
    /// </summary>
    private readonly List<string> _SubItem = new List<string>();
    [global::ProtoBuf.ProtoMember(3, Name = @"SubItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> SubItem
    {
        get { return _SubItem; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}


/// 玩家强化自己的物品 反馈
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_ReinforceItem")]
public class GS2C_ReinforceItem : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Both levels are optional, so a reply carrying only ErrorCode reads FormerLevel and CurrLevel
    /// as 0. Check the Specified flags before comparing the two levels.
    /// </summary>
    private int _ErrorCode;
    private int? _FormerLevel;
    private int? _CurrLevel;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
        get { return _ErrorCode; }
        set { _ErrorCode = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FormerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FormerLevel
    {
        get { return _FormerLevel ?? default(int); }
        set { _FormerLevel = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [XmlIgnore]
    public bool FormerLevelSpecified
    {
        get { return _FormerLevel != null; }
        set
        {
            // Assigning FormerLevelSpecified true on an unset level stores 0 so it is sent.
            // Assigning false clears it, and any earlier value is lost.
            if (value == (_FormerLevel == null))
                _FormerLevel = value ? this.FormerLevel : (int?)null;
        }
    }
    private bool ShouldSerializeFormerLevel() { return FormerLevelSpecified; }
    private void ResetFormerLevel() { FormerLevelSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CurrLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrLevel
    {
        get { return _CurrLevel ?? default(int); }
        set { _CurrLevel = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [XmlIgnore]
    public bool CurrLevelSpecified
    {
        get { return _CurrLevel != null; }
        set
        {
            if (value == (_CurrLevel == null))
                _CurrLevel = value ? this.CurrLevel : (int?)null;
        }
    }
    private bool ShouldSerializeCurrLevel() { return CurrLevelSpecified; }
    private void ResetCurrLevel() { CurrLevelSpecified = false; }

    /// <summary>
    /// Repeated field 4 holds nested GS2C_UpdateItemAttr messages, each written length-prefixed.
    /// The serializer appends decoded entries to this existing list.
    /// </summary>
    private readonly List<GS2C_UpdateItemAttr> _Items = new List<GS2C_UpdateItemAttr>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GS2C_UpdateItemAttr> Items
    {
        get { return _Items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


/// 雇佣英雄
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_HireHero")]
public class C2GS_HireHero : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// This is the only field and it is required, so a value of 0 is still written as field 1.
    /// </summary>
    private int _HeroLogicId;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroLogicId
    {
        get { return _HeroLogicId; }
        set { _HeroLogicId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


/// 雇佣英雄 反馈
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GS2C_HireHero")]
public class GS2C_HireHero : global::ProtoBuf.IExtensible
{
    private int _ErrorCode;
    /// <summary>
    /// Only ErrorCode is required. HeroLogicId is nullable and reads as 0 when absent, so check
    /// HeroLogicIdSpecified before using it.
    /// </summary>
    private int? _HeroLogicId;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
        get { return _ErrorCode; }
        set { _ErrorCode = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeroLogicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeroLogicId
    {
        get { return _HeroLogicId ?? default(int); }
        set { _HeroLogicId = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [XmlIgnore]
    public bool HeroLogicIdSpecified
    {
        get { return _HeroLogicId != null; }
        set
        {
            // Setting true while unset stores 0 and sends it. Setting true again keeps the current
            // value.
            if (value == (_HeroLogicId == null))
                _HeroLogicId = value ? this.HeroLogicId : (int?)null;
        }
    }
    private bool ShouldSerializeHeroLogicId() { return HeroLogicIdSpecified; }
    private void ResetHeroLogicId() { HeroLogicIdSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}


///玩家镶嵌物品
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C2GS_EmbedItem")]
public class C2GS_EmbedItem : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// MainItemId is required at field 1, the repeated NewEmbedItemId is field 2, and the optional
    /// HeroId is field 3. Adding a field means picking an unused number, not reusing one of these.
    /// </summary>
    private string _MainItemId;
    private string _HeroId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MainItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MainItemId
    {
        get { return _MainItemId; }
        set { _MainItemId = value; }
    }

    /// <summary>
    /// Repeated string field 2 is created once and never replaced. Callers add ids to it, and the
    /// serializer appends decoded ids to whatever the list already holds.
    /// </summary>
    private readonly List<string> _NewEmbedItemId = new List<string>();
    [global::ProtoBuf.ProtoMember(2, Name = @"NewEmbedItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> NewEmbedItemId
    {
        get { return _NewEmbedItemId; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HeroId
    {
        get { return _HeroId ?? ""; }
        set { _HeroId = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [XmlIgnore]
    public bool HeroIdSpecified
    {
        get { return _HeroId != null; }
        set
        {
            // Setting true on a null HeroId stores an empty string, which is then written as field
            // 3. Setting false omits field 3 again.
            if (value == (_HeroId == null))
                _HeroId = value ? this.HeroId : (string)null;
        }
    }
    private bool ShouldSerializeHeroId() { return HeroIdSpecified; }
    private void ResetHeroId() { HeroIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        // The extension holder is created lazily here as in every other message in this namespace,
        // so unknown fields survive a read followed by a write.
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
}
