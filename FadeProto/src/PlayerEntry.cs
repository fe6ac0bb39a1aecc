/*
 * Defines a data-only message type that protobuf-net reads and writes through its ProtoContract
 * and ProtoMember attributes, with field numbers running from 1 to 155. Members take three shapes:
 * required members written even when they hold a default value, getter-only lists that
 * protobuf-net fills by adding items, and optional values kept in nullable or reference backing
 * fields where null means absent. For each optional scalar or string, a Specified property, a
 * ShouldSerialize method and a Reset method all read or change that one backing field, so presence
 * and value cannot drift apart. No accessor checks ranges or links between fields, and fields
 * protobuf-net does not recognise are held in an extension object reached through IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace proto {

  #region Messages
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"PlayerEntry")]
  public partial class PlayerEntry : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The constructor is empty because every list is created in its field initializer. A new
    /// instance therefore starts with empty lists, every optional backing field null (every
    /// Specified property false), 0 in required numeric and enum fields, and null in PlayerName,
    /// Pid and ChestOpenNum. protobuf-net calls this parameterless constructor when it builds an
    /// instance during deserialization, then assigns or adds member values as they arrive.
    /// </summary>
    public PlayerEntry() {}
    
    /// <summary>
    /// Camp is an enum written as the varint of its underlying integer (TwosComplement), so field 1
    /// gets the single tag byte 0x08 ((1 &lt;&lt; 3) | 0). Because it is required, it is written
    /// even when it holds the enum's zero value, which is also what a fresh instance holds.
    /// </summary>
    private PlayerCamp _Camp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlayerCamp Camp {
      get { return _Camp; }
      set { _Camp = value; }
    }
    /// <summary>
    /// PlayerName is written as a length-delimited string with tag byte 0x12 ((2 &lt;&lt; 3) | 2),
    /// followed by its UTF-8 byte count and then the bytes. Unlike the optional strings further
    /// down, its getter returns the raw field, so it reads null until something assigns it.
    /// </summary>
    private string _PlayerName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerName {
      get { return _PlayerName; }
      set { _PlayerName = value; }
    }
    /// <summary>
    /// Heroes, like every repeated member here, has a readonly backing list and a getter-only
    /// property: callers change its contents in place and cannot swap in another list. protobuf-net
    /// adds each decoded Hero to this existing list, so deserializing into an instance that already
    /// holds heroes appends to them. Each element becomes its own length-delimited record with tag
    /// byte 0x1A ((3 &lt;&lt; 3) | 2).
    /// </summary>
    private readonly scg::List<Hero> _Heroes = new scg::List<Hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<Hero> Heroes {
      get { return _Heroes; }
    }
  
    /// <summary>
    /// FightHeroes holds plain strings, one field-4 record per element (tag byte 0x22). An empty
    /// list writes nothing, so an empty list and a list that was never sent read back the same.
    /// Nothing in this class compares these strings with Heroes or removes duplicates.
    /// </summary>
    private readonly scg::List<string> _FightHeroes = new scg::List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"FightHeroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> FightHeroes {
      get { return _FightHeroes; }
    }
  
    /// <summary>
    /// Gold is a required 32-bit signed int written as a varint because of TwosComplement. Worked
    /// example: 300 is binary 100101100, split into the 7-bit groups 0101100 and 0000010, giving
    /// 0xAC 0x02 after the tag byte 0x28 ((5 &lt;&lt; 3) | 0). A negative value is sign-extended to
    /// 64 bits, so -1 costs ten bytes plus the tag.
    /// </summary>
    private int _Gold;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _Gold; }
      set { _Gold = value; }
    }
    /// <summary>
    /// CopyList carries CopyCompleteAttr messages under field 6 (tag byte 0x32). With no setter,
    /// code that wants to rebuild the collection has to Clear it and then Add, which keeps the same
    /// list object that protobuf-net and any other holder of the reference see.
    /// </summary>
    private readonly scg::List<CopyCompleteAttr> _CopyList = new scg::List<CopyCompleteAttr>();
    [global::ProtoBuf.ProtoMember(6, Name=@"CopyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<CopyCompleteAttr> CopyList {
      get { return _CopyList; }
    }
  
    /// <summary>
    /// WizardList uses field 7 (tag byte 0x3A). Elements are written in list order and added back
    /// in the order they are read, which matters to any code that addresses entries by position.
    /// </summary>
    private readonly scg::List<WizardAttr> _WizardList = new scg::List<WizardAttr>();
    [global::ProtoBuf.ProtoMember(7, Name=@"WizardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<WizardAttr> WizardList {
      get { return _WizardList; }
    }
  
    /// <summary>
    /// CurrFightWizardIdx is a required int with no bounds: nothing in this class compares it with
    /// WizardList.Count, so a value of 5 beside a three-element list is stored and sent unchanged.
    /// Its tag byte is 0x40 ((8 &lt;&lt; 3) | 0).
    /// </summary>
    private int _CurrFightWizardIdx;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"CurrFightWizardIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrFightWizardIdx {
      get { return _CurrFightWizardIdx; }
      set { _CurrFightWizardIdx = value; }
    }
    /// <summary>
    /// Mails holds Mail messages under field 9 (tag byte 0x4A); each Mail carries its own length
    /// prefix, so a reader can skip or decode one element without touching the next.
    /// </summary>
    private readonly scg::List<Mail> _Mails = new scg::List<Mail>();
    [global::ProtoBuf.ProtoMember(9, Name=@"Mails", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<Mail> Mails {
      get { return _Mails; }
    }
  
    /// <summary>
    /// FoundEnemies is a repeated int without IsPacked, so each element is written with its own
    /// tag. Worked example: the list [3, 7] becomes 0x50 0x03 0x50 0x07, four bytes, where 0x50 is
    /// (10 &lt;&lt; 3) | 0. Duplicates are kept because List&lt;int&gt; accepts them and nothing
    /// here filters.
    /// </summary>
    private readonly scg::List<int> _FoundEnemies = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"FoundEnemies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> FoundEnemies {
      get { return _FoundEnemies; }
    }
  
    /// <summary>
    /// Pid is the second required string, tag byte 0x5A ((11 &lt;&lt; 3) | 2). Like PlayerName its
    /// getter returns null when unset, whereas optional strings such as UnionId hand back an empty
    /// string instead.
    /// </summary>
    private string _Pid;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pid {
      get { return _Pid; }
      set { _Pid = value; }
    }
    /// <summary>
    /// Honor uses tag byte 0x60 ((12 &lt;&lt; 3) | 0). Assigning 0 still produces an explicit zero
    /// on the wire, because IsRequired stops protobuf-net from skipping default values.
    /// </summary>
    private int _Honor;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Honor {
      get { return _Honor; }
      set { _Honor = value; }
    }
    /// <summary>
    /// ControlMode is stored as a bare int, tag byte 0x68; no enum or range limits what it may
    /// hold, so any 32-bit value round-trips.
    /// </summary>
    private int _ControlMode;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"ControlMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ControlMode {
      get { return _ControlMode; }
      set { _ControlMode = value; }
    }
    /// <summary>
    /// NewbieIndex is a required int with tag byte 0x70 ((14 &lt;&lt; 3) | 0); this class never
    /// changes it by itself, so it only moves when a caller or the deserializer assigns it.
    /// </summary>
    private int _NewbieIndex;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"NewbieIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NewbieIndex {
      get { return _NewbieIndex; }
      set { _NewbieIndex = value; }
    }
    /// <summary>
    /// PackageList is field 15, the highest number whose tag fits one byte: (15 &lt;&lt; 3) | 2 =
    /// 122, written 0x7A. Every member from field 16 onward pays a two-byte tag on each occurrence,
    /// which adds up in repeated fields with many elements.
    /// </summary>
    private readonly scg::List<ItemAttr> _PackageList = new scg::List<ItemAttr>();
    [global::ProtoBuf.ProtoMember(15, Name=@"PackageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ItemAttr> PackageList {
      get { return _PackageList; }
    }
  
    /// <summary>
    /// ServerGMTTime is field 16, the first that needs two tag bytes: (16 &lt;&lt; 3) | 0 = 128
    /// does not fit in 7 bits, so the tag is written 0x80 0x01. The value itself is a 32-bit int,
    /// so nothing above 2147483647 can be held here.
    /// </summary>
    private int _ServerGMTTime;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"ServerGMTTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ServerGMTTime {
      get { return _ServerGMTTime; }
      set { _ServerGMTTime = value; }
    }
    /// <summary>
    /// DailyList holds DailyRecv messages; its tag (17 &lt;&lt; 3) | 2 = 138 is written 0x8A 0x01
    /// before each element's length prefix.
    /// </summary>
    private readonly scg::List<DailyRecv> _DailyList = new scg::List<DailyRecv>();
    [global::ProtoBuf.ProtoMember(17, Name=@"DailyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<DailyRecv> DailyList {
      get { return _DailyList; }
    }
  
    /// <summary>
    /// CompleteTime is a required int with tag (18 &lt;&lt; 3) | 0 = 144, written 0x90 0x01; this
    /// class keeps no relation between it and ServerGMTTime.
    /// </summary>
    private int _CompleteTime;
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"CompleteTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CompleteTime {
      get { return _CompleteTime; }
      set { _CompleteTime = value; }
    }
    /// <summary>
    /// GuardCityNumberArray is a List, not an array, so it grows with Add and has no fixed length;
    /// each int is a separate unpacked field-19 record.
    /// </summary>
    private readonly scg::List<int> _GuardCityNumberArray = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(19, Name=@"GuardCityNumberArray", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> GuardCityNumberArray {
      get { return _GuardCityNumberArray; }
    }
  
    /// <summary>
    /// SRankMaxHeroes stores ints under field 20, tag (20 &lt;&lt; 3) | 0 = 160 written 0xA0 0x01.
    /// Each element costs two tag bytes plus its varint, so ten values below 128 take thirty bytes.
    /// </summary>
    private readonly scg::List<int> _SRankMaxHeroes = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(20, Name=@"SRankMaxHeroes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> SRankMaxHeroes {
      get { return _SRankMaxHeroes; }
    }
  
    /// <summary>
    /// TiLiConfig holds TiLiData messages under field 21. The scalar TiLi at field 22 is separate,
    /// and nothing in this class ties it to any entry in this list.
    /// </summary>
    private readonly scg::List<TiLiData> _TiLiConfig = new scg::List<TiLiData>();
    [global::ProtoBuf.ProtoMember(21, Name=@"TiLiConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TiLiData> TiLiConfig {
      get { return _TiLiConfig; }
    }
  
    /// <summary>
    /// TiLi is a required int whose tag (22 &lt;&lt; 3) | 0 = 176 is written 0xB0 0x01.
    /// </summary>
    private int _TiLi;
    [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"TiLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TiLi {
      get { return _TiLi; }
      set { _TiLi = value; }
    }
    /// <summary>
    /// Vip is required, so a fresh instance serializes Vip as an explicit 0 rather than leaving it
    /// out.
    /// </summary>
    private int _Vip;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"Vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _Vip; }
      set { _Vip = value; }
    }
    /// <summary>
    /// BuyItems holds BuyItemsData messages under field 24, tag (24 &lt;&lt; 3) | 2 = 194, written
    /// 0xC2 0x01 before each element.
    /// </summary>
    private readonly scg::List<BuyItemsData> _BuyItems = new scg::List<BuyItemsData>();
    [global::ProtoBuf.ProtoMember(24, Name=@"BuyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<BuyItemsData> BuyItems {
      get { return _BuyItems; }
    }
  
    /// <summary>
    /// CopyFightNum holds a list of CopyFightData objects, not a single number; its count is simply
    /// CopyFightNum.Count.
    /// </summary>
    private readonly scg::List<CopyFightData> _CopyFightNum = new scg::List<CopyFightData>();
    [global::ProtoBuf.ProtoMember(25, Name=@"CopyFightNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<CopyFightData> CopyFightNum {
      get { return _CopyFightNum; }
    }
  
    /// <summary>
    /// ExCopyId is a required int under field 26; nothing here checks it against CopyList or any
    /// other collection.
    /// </summary>
    private int _ExCopyId;
    [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"ExCopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExCopyId {
      get { return _ExCopyId; }
      set { _ExCopyId = value; }
    }
    /// <summary>
    /// ExItemIdx is independent of the ExItems list at field 28; a value larger than ExItems.Count
    /// is stored and sent as-is.
    /// </summary>
    private int _ExItemIdx;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"ExItemIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ExItemIdx {
      get { return _ExItemIdx; }
      set { _ExItemIdx = value; }
    }
    /// <summary>
    /// ExItems holds ExItemsData messages; like the other lists it is written only when it has at
    /// least one element.
    /// </summary>
    private readonly scg::List<ExItemsData> _ExItems = new scg::List<ExItemsData>();
    [global::ProtoBuf.ProtoMember(28, Name=@"ExItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ExItemsData> ExItems {
      get { return _ExItems; }
    }
  
    /// <summary>
    /// ChestHonorCost is a plain required int; no check keeps it non-negative, and a negative value
    /// would still be written, taking ten bytes as a sign-extended varint.
    /// </summary>
    private int _ChestHonorCost;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"ChestHonorCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChestHonorCost {
      get { return _ChestHonorCost; }
      set { _ChestHonorCost = value; }
    }
    /// <summary>
    /// ChestGoldCost sits beside ChestHonorCost with the same rules; field 30 gives the tag (30
    /// &lt;&lt; 3) | 0 = 240, written 0xF0 0x01.
    /// </summary>
    private int _ChestGoldCost;
    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"ChestGoldCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChestGoldCost {
      get { return _ChestGoldCost; }
      set { _ChestGoldCost = value; }
    }
    /// <summary>
    /// ChestOpenNum is a required member of message type PriceData: a single object reference that
    /// starts null, not a counter. When set it is written as a nested length-delimited message
    /// under field 31, tag (31 &lt;&lt; 3) | 2 = 250, written 0xFA 0x01.
    /// </summary>
    private PriceData _ChestOpenNum;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"ChestOpenNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PriceData ChestOpenNum {
      get { return _ChestOpenNum; }
      set { _ChestOpenNum = value; }
    }
    /// <summary>
    /// RTime is field 32; its tag (32 &lt;&lt; 3) | 0 = 256 is written 0x80 0x02, the low seven
    /// bits being zero.
    /// </summary>
    private int _RTime;
    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"RTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RTime {
      get { return _RTime; }
      set { _RTime = value; }
    }
    /// <summary>
    /// BuyTiLiCount is a stored int with no link to TiLi or TiLiConfig in this class; incrementing
    /// it is left to callers.
    /// </summary>
    private int _BuyTiLiCount;
    [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"BuyTiLiCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuyTiLiCount {
      get { return _BuyTiLiCount; }
      set { _BuyTiLiCount = value; }
    }
    /// <summary>
    /// TotalCombat is a 32-bit int, so a sum that passes 2147483647 cannot be represented here; the
    /// accessor stores whatever it is given.
    /// </summary>
    private int _TotalCombat;
    [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"TotalCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TotalCombat {
      get { return _TotalCombat; }
      set { _TotalCombat = value; }
    }
    /// <summary>
    /// GrabTotal and GrabSucc are stored separately and nothing keeps GrabSucc at or below
    /// GrabTotal. Both are 0 on a fresh instance, so an int division GrabSucc / GrabTotal done
    /// there would throw DivideByZeroException.
    /// </summary>
    private int _GrabTotal;
    [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"GrabTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabTotal {
      get { return _GrabTotal; }
      set { _GrabTotal = value; }
    }
    /// <summary>
    /// GrabSucc uses tag (36 &lt;&lt; 3) | 0 = 288, written 0xA0 0x02.
    /// </summary>
    private int _GrabSucc;
    [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"GrabSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabSucc {
      get { return _GrabSucc; }
      set { _GrabSucc = value; }
    }
    /// <summary>
    /// GuardTotal and GuardSucc follow the same pattern as the grab pair: two unrelated required
    /// ints, both 0 until assigned.
    /// </summary>
    private int _GuardTotal;
    [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"GuardTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardTotal {
      get { return _GuardTotal; }
      set { _GuardTotal = value; }
    }
    private int _GuardSucc;
    [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"GuardSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardSucc {
      get { return _GuardSucc; }
      set { _GuardSucc = value; }
    }
    /// <summary>
    /// GrabConsumeHonor is a required int under field 39; no code here subtracts it from Honor.
    /// </summary>
    private int _GrabConsumeHonor;
    [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"GrabConsumeHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabConsumeHonor {
      get { return _GrabConsumeHonor; }
      set { _GrabConsumeHonor = value; }
    }
    /// <summary>
    /// GrabShieldHonors is a single int despite the plural name.
    /// </summary>
    private int _GrabShieldHonors;
    [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"GrabShieldHonors", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabShieldHonors {
      get { return _GrabShieldHonors; }
      set { _GrabShieldHonors = value; }
    }
    /// <summary>
    /// GrabHeroRecoverTime is a required int under field 41; this class applies no unit or clamp to
    /// it.
    /// </summary>
    private int _GrabHeroRecoverTime;
    [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"GrabHeroRecoverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GrabHeroRecoverTime {
      get { return _GrabHeroRecoverTime; }
      set { _GrabHeroRecoverTime = value; }
    }
    /// <summary>
    /// TrRefreshIdx is independent of TrRefreshPrice at field 49; no lookup from one into the other
    /// happens here.
    /// </summary>
    private int _TrRefreshIdx;
    [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"TrRefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TrRefreshIdx {
      get { return _TrRefreshIdx; }
      set { _TrRefreshIdx = value; }
    }
    /// <summary>
    /// TrItems is one of five TreasureItem lists (with EliteItems, ProfiteerItems, UnionItems and
    /// dItems). They are separate lists, so adding to one does not affect the others; the same
    /// object added to two lists is written once in each.
    /// </summary>
    private readonly scg::List<TreasureItem> _TrItems = new scg::List<TreasureItem>();
    [global::ProtoBuf.ProtoMember(43, Name=@"TrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TreasureItem> TrItems {
      get { return _TrItems; }
    }
  
    /// <summary>
    /// TaskList and TaskProgress are separate lists; no code here keeps their lengths equal or
    /// pairs their elements by position.
    /// </summary>
    private readonly scg::List<Task> _TaskList = new scg::List<Task>();
    [global::ProtoBuf.ProtoMember(44, Name=@"TaskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<Task> TaskList {
      get { return _TaskList; }
    }
  
    /// <summary>
    /// TaskProgress is an unpacked int list under field 45, tag (45 &lt;&lt; 3) | 0 = 360, written
    /// 0xE8 0x02 before each element.
    /// </summary>
    private readonly scg::List<int> _TaskProgress = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(45, Name=@"TaskProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> TaskProgress {
      get { return _TaskProgress; }
    }
  
    /// <summary>
    /// Recharge is a required int; nothing ties it to FirstRecharge or DailyRecharge.
    /// </summary>
    private int _Recharge;
    [global::ProtoBuf.ProtoMember(46, IsRequired = true, Name=@"Recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Recharge {
      get { return _Recharge; }
      set { _Recharge = value; }
    }
    /// <summary>
    /// GuardChangeInterval is the last required scalar; members from field 48 onward are either
    /// lists or optional.
    /// </summary>
    private int _GuardChangeInterval;
    [global::ProtoBuf.ProtoMember(47, IsRequired = true, Name=@"GuardChangeInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GuardChangeInterval {
      get { return _GuardChangeInterval; }
      set { _GuardChangeInterval = value; }
    }
    /// <summary>
    /// RefreshPrice is one of several PriceData lists (TrRefreshPrice, CopyResetPrice,
    /// EliteRefreshPrice, ProfiteerRefreshPrice, UnionRefreshPrice, dRefreshPrice are the others);
    /// each is its own collection with its own field number.
    /// </summary>
    private readonly scg::List<PriceData> _RefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(48, Name=@"RefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> RefreshPrice {
      get { return _RefreshPrice; }
    }
  
    /// <summary>
    /// TrRefreshPrice uses field 49, tag (49 &lt;&lt; 3) | 2 = 394, written 0x8A 0x03 per element.
    /// </summary>
    private readonly scg::List<PriceData> _TrRefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(49, Name=@"TrRefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> TrRefreshPrice {
      get { return _TrRefreshPrice; }
    }
  
    /// <summary>
    /// CopyRestLimit is an int list, while CopyResetPrice next to it holds PriceData messages; no
    /// code here pairs them.
    /// </summary>
    private readonly scg::List<int> _CopyRestLimit = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(50, Name=@"CopyRestLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> CopyRestLimit {
      get { return _CopyRestLimit; }
    }
  
    /// <summary>
    /// CopyResetPrice holds PriceData messages under field 51, written only when the list is
    /// non-empty.
    /// </summary>
    private readonly scg::List<PriceData> _CopyResetPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(51, Name=@"CopyResetPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> CopyResetPrice {
      get { return _CopyResetPrice; }
    }
  
    /// <summary>
    /// FirstRecharge opens the optional members: its backing field is int?, and null means absent,
    /// so nothing is written for field 52 while it stays null.
    /// </summary>
    private int? _FirstRecharge;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"FirstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int FirstRecharge {
      // The getter hides absence: it returns 0 both when the field is missing and when it holds an
      // explicit 0, so FirstRechargeSpecified is the only way to tell the two apart.
      get { return _FirstRecharge ?? default(int); }
      // Any assignment, 0 included, makes the field present, because the int is stored into the
      // int? and the backing field is no longer null.
      set { _FirstRecharge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FirstRechargeSpecified {
      // Presence is exactly "backing field is not null"; no separate bool is stored, so value and
      // flag cannot disagree.
      get { return _FirstRecharge != null; }
      // The setter acts only when the request differs from the current state. Trace: field null,
      // set true gives (true == true), so it stores this.FirstRecharge, which is 0. Field holding
      // 42, set true gives (true == false), nothing changes and 42 is kept. Field holding 42, set
      // false gives (false == false), so the field becomes null. Field null, set false does
      // nothing.
      set { if (value == (_FirstRecharge == null)) _FirstRecharge = value ? this.FirstRecharge : (int?)null; }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize plus the member name by convention, even on a private
    /// method, and writes field 52 only when this returns true.
    /// </summary>
    private bool ShouldSerializeFirstRecharge() { return FirstRechargeSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, so it nulls the backing field; the getter then
    /// returns 0 again.
    /// </summary>
    private void ResetFirstRecharge() { FirstRechargeSpecified = false; }
  
    /// <summary>
    /// ArenaCoin follows the same nullable pattern as FirstRecharge; its tag (53 &lt;&lt; 3) | 0 =
    /// 424 is written 0xA8 0x03.
    /// </summary>
    private int? _ArenaCoin;
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"ArenaCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaCoin {
      get { return _ArenaCoin ?? default(int); }
      set { _ArenaCoin = value; }
    }
    /// <summary>
    /// The XmlIgnore attribute keeps this flag out of XML output, and Browsable(false) hides it
    /// from property-grid style editors; neither affects protobuf-net.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaCoinSpecified {
      get { return _ArenaCoin != null; }
      set { if (value == (_ArenaCoin == null)) _ArenaCoin = value ? this.ArenaCoin : (int?)null; }
    }
    private bool ShouldSerializeArenaCoin() { return ArenaCoinSpecified; }
    private void ResetArenaCoin() { ArenaCoinSpecified = false; }
  
    /// <summary>
    /// ArenaScore reads 0 when absent, exactly as it does after an explicit 0; code that must
    /// distinguish them checks ArenaScoreSpecified first.
    /// </summary>
    private int? _ArenaScore;
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"ArenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaScore {
      get { return _ArenaScore ?? default(int); }
      set { _ArenaScore = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaScoreSpecified {
      get { return _ArenaScore != null; }
      set { if (value == (_ArenaScore == null)) _ArenaScore = value ? this.ArenaScore : (int?)null; }
    }
    private bool ShouldSerializeArenaScore() { return ArenaScoreSpecified; }
    private void ResetArenaScore() { ArenaScoreSpecified = false; }
  
    /// <summary>
    /// ArenaData is an optional message with no Specified, ShouldSerialize or Reset members: a
    /// reference type already has null as its absent state, and DefaultValue(null) records that
    /// default. Setting it to null removes field 55 from the output.
    /// </summary>
    private ArenaDataType _ArenaData = null;
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"ArenaData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArenaDataType ArenaData {
      get { return _ArenaData; }
      set { _ArenaData = value; }
    }
    /// <summary>
    /// ArenaChangeLineupGold uses field 56, tag (56 &lt;&lt; 3) | 0 = 448, written 0xC0 0x03.
    /// </summary>
    private int? _ArenaChangeLineupGold;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"ArenaChangeLineupGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaChangeLineupGold {
      get { return _ArenaChangeLineupGold ?? default(int); }
      set { _ArenaChangeLineupGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaChangeLineupGoldSpecified {
      get { return _ArenaChangeLineupGold != null; }
      set { if (value == (_ArenaChangeLineupGold == null)) _ArenaChangeLineupGold = value ? this.ArenaChangeLineupGold : (int?)null; }
    }
    private bool ShouldSerializeArenaChangeLineupGold() { return ArenaChangeLineupGoldSpecified; }
    private void ResetArenaChangeLineupGold() { ArenaChangeLineupGoldSpecified = false; }
  
    /// <summary>
    /// ArenaMaxAttackNumADay is optional; when absent its getter reports 0, so a caller treating
    /// the getter as a limit sees 0 until the field is present.
    /// </summary>
    private int? _ArenaMaxAttackNumADay;
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"ArenaMaxAttackNumADay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaMaxAttackNumADay {
      get { return _ArenaMaxAttackNumADay ?? default(int); }
      set { _ArenaMaxAttackNumADay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaMaxAttackNumADaySpecified {
      get { return _ArenaMaxAttackNumADay != null; }
      set { if (value == (_ArenaMaxAttackNumADay == null)) _ArenaMaxAttackNumADay = value ? this.ArenaMaxAttackNumADay : (int?)null; }
    }
    private bool ShouldSerializeArenaMaxAttackNumADay() { return ArenaMaxAttackNumADaySpecified; }
    private void ResetArenaMaxAttackNumADay() { ArenaMaxAttackNumADaySpecified = false; }
  
    /// <summary>
    /// ArenaAttackConsumeHonor and ArenaAttackConsumeGold at field 59 are independent optional
    /// ints; either can be present without the other.
    /// </summary>
    private int? _ArenaAttackConsumeHonor;
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"ArenaAttackConsumeHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaAttackConsumeHonor {
      get { return _ArenaAttackConsumeHonor ?? default(int); }
      set { _ArenaAttackConsumeHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaAttackConsumeHonorSpecified {
      get { return _ArenaAttackConsumeHonor != null; }
      set { if (value == (_ArenaAttackConsumeHonor == null)) _ArenaAttackConsumeHonor = value ? this.ArenaAttackConsumeHonor : (int?)null; }
    }
    private bool ShouldSerializeArenaAttackConsumeHonor() { return ArenaAttackConsumeHonorSpecified; }
    private void ResetArenaAttackConsumeHonor() { ArenaAttackConsumeHonorSpecified = false; }
  
    /// <summary>
    /// ArenaAttackConsumeGold is written only while its backing field is non-null, as decided by
    /// ShouldSerializeArenaAttackConsumeGold.
    /// </summary>
    private int? _ArenaAttackConsumeGold;
    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"ArenaAttackConsumeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaAttackConsumeGold {
      get { return _ArenaAttackConsumeGold ?? default(int); }
      set { _ArenaAttackConsumeGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaAttackConsumeGoldSpecified {
      get { return _ArenaAttackConsumeGold != null; }
      set { if (value == (_ArenaAttackConsumeGold == null)) _ArenaAttackConsumeGold = value ? this.ArenaAttackConsumeGold : (int?)null; }
    }
    private bool ShouldSerializeArenaAttackConsumeGold() { return ArenaAttackConsumeGoldSpecified; }
    private void ResetArenaAttackConsumeGold() { ArenaAttackConsumeGoldSpecified = false; }
  
    /// <summary>
    /// EliteRefreshIdx is optional, while the related lists EliteItems and EliteRefreshPrice are
    /// repeated; an empty list and an absent number are both simply not written.
    /// </summary>
    private int? _EliteRefreshIdx;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"EliteRefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EliteRefreshIdx {
      get { return _EliteRefreshIdx ?? default(int); }
      set { _EliteRefreshIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool EliteRefreshIdxSpecified {
      get { return _EliteRefreshIdx != null; }
      set { if (value == (_EliteRefreshIdx == null)) _EliteRefreshIdx = value ? this.EliteRefreshIdx : (int?)null; }
    }
    private bool ShouldSerializeEliteRefreshIdx() { return EliteRefreshIdxSpecified; }
    private void ResetEliteRefreshIdx() { EliteRefreshIdxSpecified = false; }
  
    /// <summary>
    /// EliteItems holds TreasureItem messages under field 61, tag (61 &lt;&lt; 3) | 2 = 490,
    /// written 0xEA 0x03.
    /// </summary>
    private readonly scg::List<TreasureItem> _EliteItems = new scg::List<TreasureItem>();
    [global::ProtoBuf.ProtoMember(61, Name=@"EliteItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TreasureItem> EliteItems {
      get { return _EliteItems; }
    }
  
    /// <summary>
    /// EliteRefreshPrice is a PriceData list under field 62, written only when non-empty.
    /// </summary>
    private readonly scg::List<PriceData> _EliteRefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(62, Name=@"EliteRefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> EliteRefreshPrice {
      get { return _EliteRefreshPrice; }
    }
  
    /// <summary>
    /// ArenaLearnOtherConsumeHonor is an optional int under field 63; calling
    /// ResetArenaLearnOtherConsumeHonor drops it from the next write.
    /// </summary>
    private int? _ArenaLearnOtherConsumeHonor;
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"ArenaLearnOtherConsumeHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaLearnOtherConsumeHonor {
      get { return _ArenaLearnOtherConsumeHonor ?? default(int); }
      set { _ArenaLearnOtherConsumeHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaLearnOtherConsumeHonorSpecified {
      get { return _ArenaLearnOtherConsumeHonor != null; }
      set { if (value == (_ArenaLearnOtherConsumeHonor == null)) _ArenaLearnOtherConsumeHonor = value ? this.ArenaLearnOtherConsumeHonor : (int?)null; }
    }
    private bool ShouldSerializeArenaLearnOtherConsumeHonor() { return ArenaLearnOtherConsumeHonorSpecified; }
    private void ResetArenaLearnOtherConsumeHonor() { ArenaLearnOtherConsumeHonorSpecified = false; }
  
    /// <summary>
    /// ArenaAGroupGainArenaCoin and ArenaBGroupGainArenaCoin at field 65 are separate optional ints
    /// with separate presence flags.
    /// </summary>
    private int? _ArenaAGroupGainArenaCoin;
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"ArenaAGroupGainArenaCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaAGroupGainArenaCoin {
      get { return _ArenaAGroupGainArenaCoin ?? default(int); }
      set { _ArenaAGroupGainArenaCoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaAGroupGainArenaCoinSpecified {
      get { return _ArenaAGroupGainArenaCoin != null; }
      set { if (value == (_ArenaAGroupGainArenaCoin == null)) _ArenaAGroupGainArenaCoin = value ? this.ArenaAGroupGainArenaCoin : (int?)null; }
    }
    private bool ShouldSerializeArenaAGroupGainArenaCoin() { return ArenaAGroupGainArenaCoinSpecified; }
    private void ResetArenaAGroupGainArenaCoin() { ArenaAGroupGainArenaCoinSpecified = false; }
  
    /// <summary>
    /// ArenaBGroupGainArenaCoin uses tag (65 &lt;&lt; 3) | 0 = 520, written 0x88 0x04.
    /// </summary>
    private int? _ArenaBGroupGainArenaCoin;
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"ArenaBGroupGainArenaCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ArenaBGroupGainArenaCoin {
      get { return _ArenaBGroupGainArenaCoin ?? default(int); }
      set { _ArenaBGroupGainArenaCoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ArenaBGroupGainArenaCoinSpecified {
      get { return _ArenaBGroupGainArenaCoin != null; }
      set { if (value == (_ArenaBGroupGainArenaCoin == null)) _ArenaBGroupGainArenaCoin = value ? this.ArenaBGroupGainArenaCoin : (int?)null; }
    }
    private bool ShouldSerializeArenaBGroupGainArenaCoin() { return ArenaBGroupGainArenaCoinSpecified; }
    private void ResetArenaBGroupGainArenaCoin() { ArenaBGroupGainArenaCoinSpecified = false; }
  
    /// <summary>
    /// ProRefreshIdx is an optional int; ProfiteerItems and ProfiteerRefreshPrice follow as lists
    /// at fields 67 and 68.
    /// </summary>
    private int? _ProRefreshIdx;
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"ProRefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ProRefreshIdx {
      get { return _ProRefreshIdx ?? default(int); }
      set { _ProRefreshIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ProRefreshIdxSpecified {
      get { return _ProRefreshIdx != null; }
      set { if (value == (_ProRefreshIdx == null)) _ProRefreshIdx = value ? this.ProRefreshIdx : (int?)null; }
    }
    private bool ShouldSerializeProRefreshIdx() { return ProRefreshIdxSpecified; }
    private void ResetProRefreshIdx() { ProRefreshIdxSpecified = false; }
  
    /// <summary>
    /// ProfiteerItems holds TreasureItem messages under field 67, filled by adding as with the
    /// other lists.
    /// </summary>
    private readonly scg::List<TreasureItem> _ProfiteerItems = new scg::List<TreasureItem>();
    [global::ProtoBuf.ProtoMember(67, Name=@"ProfiteerItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TreasureItem> ProfiteerItems {
      get { return _ProfiteerItems; }
    }
  
    /// <summary>
    /// ProfiteerRefreshPrice is a PriceData list under field 68.
    /// </summary>
    private readonly scg::List<PriceData> _ProfiteerRefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(68, Name=@"ProfiteerRefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> ProfiteerRefreshPrice {
      get { return _ProfiteerRefreshPrice; }
    }
  
    /// <summary>
    /// UnionRefreshIdx is an optional int under field 69; UnionItems and UnionRefreshPrice follow
    /// as lists.
    /// </summary>
    private int? _UnionRefreshIdx;
    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"UnionRefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionRefreshIdx {
      get { return _UnionRefreshIdx ?? default(int); }
      set { _UnionRefreshIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionRefreshIdxSpecified {
      get { return _UnionRefreshIdx != null; }
      set { if (value == (_UnionRefreshIdx == null)) _UnionRefreshIdx = value ? this.UnionRefreshIdx : (int?)null; }
    }
    private bool ShouldSerializeUnionRefreshIdx() { return UnionRefreshIdxSpecified; }
    private void ResetUnionRefreshIdx() { UnionRefreshIdxSpecified = false; }
  
    /// <summary>
    /// UnionItems holds TreasureItem messages under field 70, tag (70 &lt;&lt; 3) | 2 = 562,
    /// written 0xB2 0x04.
    /// </summary>
    private readonly scg::List<TreasureItem> _UnionItems = new scg::List<TreasureItem>();
    [global::ProtoBuf.ProtoMember(70, Name=@"UnionItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TreasureItem> UnionItems {
      get { return _UnionItems; }
    }
  
    /// <summary>
    /// UnionRefreshPrice is a PriceData list under field 71.
    /// </summary>
    private readonly scg::List<PriceData> _UnionRefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(71, Name=@"UnionRefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> UnionRefreshPrice {
      get { return _UnionRefreshPrice; }
    }
  
    /// <summary>
    /// Feat is an optional int; reading it while absent gives 0.
    /// </summary>
    private int? _Feat;
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"Feat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Feat {
      get { return _Feat ?? default(int); }
      set { _Feat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool FeatSpecified {
      get { return _Feat != null; }
      set { if (value == (_Feat == null)) _Feat = value ? this.Feat : (int?)null; }
    }
    private bool ShouldSerializeFeat() { return FeatSpecified; }
    private void ResetFeat() { FeatSpecified = false; }
  
    /// <summary>
    /// UnionId is the first optional string: the backing field stays null until assigned, and null
    /// means field 73 is not written.
    /// </summary>
    private string _UnionId;
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"UnionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string UnionId {
      // The getter turns null into an empty string, so callers never receive null from UnionId,
      // and an absent value and an empty one look the same through it.
      get { return _UnionId ?? ""; }
      set { _UnionId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionIdSpecified {
      get { return _UnionId != null; }
      // Setting UnionIdSpecified to true on a null field stores the getter's empty string, which
      // is then written as a zero-length value: tag (73 << 3) | 2 = 586, written 0xCA 0x04,
      // followed by the length byte 0x00.
      set { if (value == (_UnionId == null)) _UnionId = value ? this.UnionId : (string)null; }
    }
    private bool ShouldSerializeUnionId() { return UnionIdSpecified; }
    private void ResetUnionId() { UnionIdSpecified = false; }
  
    /// <summary>
    /// UnionMaxCopyPerDay is an optional int under field 74; nothing here checks it against
    /// UnionCopy.Count.
    /// </summary>
    private int? _UnionMaxCopyPerDay;
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"UnionMaxCopyPerDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionMaxCopyPerDay {
      get { return _UnionMaxCopyPerDay ?? default(int); }
      set { _UnionMaxCopyPerDay = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionMaxCopyPerDaySpecified {
      get { return _UnionMaxCopyPerDay != null; }
      set { if (value == (_UnionMaxCopyPerDay == null)) _UnionMaxCopyPerDay = value ? this.UnionMaxCopyPerDay : (int?)null; }
    }
    private bool ShouldSerializeUnionMaxCopyPerDay() { return UnionMaxCopyPerDaySpecified; }
    private void ResetUnionMaxCopyPerDay() { UnionMaxCopyPerDaySpecified = false; }
  
    /// <summary>
    /// UnionCreatorMinCopyIdx is an optional int under field 75, stored without bounds.
    /// </summary>
    private int? _UnionCreatorMinCopyIdx;
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"UnionCreatorMinCopyIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionCreatorMinCopyIdx {
      get { return _UnionCreatorMinCopyIdx ?? default(int); }
      set { _UnionCreatorMinCopyIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCreatorMinCopyIdxSpecified {
      get { return _UnionCreatorMinCopyIdx != null; }
      set { if (value == (_UnionCreatorMinCopyIdx == null)) _UnionCreatorMinCopyIdx = value ? this.UnionCreatorMinCopyIdx : (int?)null; }
    }
    private bool ShouldSerializeUnionCreatorMinCopyIdx() { return UnionCreatorMinCopyIdxSpecified; }
    private void ResetUnionCreatorMinCopyIdx() { UnionCreatorMinCopyIdxSpecified = false; }
  
    /// <summary>
    /// UnionCreateGold is an optional int; assigning any value, including 0, makes it present.
    /// </summary>
    private int? _UnionCreateGold;
    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"UnionCreateGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionCreateGold {
      get { return _UnionCreateGold ?? default(int); }
      set { _UnionCreateGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCreateGoldSpecified {
      get { return _UnionCreateGold != null; }
      set { if (value == (_UnionCreateGold == null)) _UnionCreateGold = value ? this.UnionCreateGold : (int?)null; }
    }
    private bool ShouldSerializeUnionCreateGold() { return UnionCreateGoldSpecified; }
    private void ResetUnionCreateGold() { UnionCreateGoldSpecified = false; }
  
    /// <summary>
    /// UnionMaxMemberNum is an optional int; this class keeps no member list to compare it with.
    /// </summary>
    private int? _UnionMaxMemberNum;
    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"UnionMaxMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionMaxMemberNum {
      get { return _UnionMaxMemberNum ?? default(int); }
      set { _UnionMaxMemberNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionMaxMemberNumSpecified {
      get { return _UnionMaxMemberNum != null; }
      set { if (value == (_UnionMaxMemberNum == null)) _UnionMaxMemberNum = value ? this.UnionMaxMemberNum : (int?)null; }
    }
    private bool ShouldSerializeUnionMaxMemberNum() { return UnionMaxMemberNumSpecified; }
    private void ResetUnionMaxMemberNum() { UnionMaxMemberNumSpecified = false; }
  
    /// <summary>
    /// UnionJoinTime is an optional 32-bit int; no unit or conversion is applied here.
    /// </summary>
    private int? _UnionJoinTime;
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"UnionJoinTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionJoinTime {
      get { return _UnionJoinTime ?? default(int); }
      set { _UnionJoinTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionJoinTimeSpecified {
      get { return _UnionJoinTime != null; }
      set { if (value == (_UnionJoinTime == null)) _UnionJoinTime = value ? this.UnionJoinTime : (int?)null; }
    }
    private bool ShouldSerializeUnionJoinTime() { return UnionJoinTimeSpecified; }
    private void ResetUnionJoinTime() { UnionJoinTimeSpecified = false; }
  
    /// <summary>
    /// UnionContribution is an optional int under field 79, tag (79 &lt;&lt; 3) | 0 = 632, written
    /// 0xF8 0x04.
    /// </summary>
    private int? _UnionContribution;
    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"UnionContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionContribution {
      get { return _UnionContribution ?? default(int); }
      set { _UnionContribution = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionContributionSpecified {
      get { return _UnionContribution != null; }
      set { if (value == (_UnionContribution == null)) _UnionContribution = value ? this.UnionContribution : (int?)null; }
    }
    private bool ShouldSerializeUnionContribution() { return UnionContributionSpecified; }
    private void ResetUnionContribution() { UnionContributionSpecified = false; }
  
    /// <summary>
    /// UnionCopyKickHeroHonor is an optional int under field 80, the first field whose tag reaches
    /// 640 and is written 0x80 0x05.
    /// </summary>
    private int? _UnionCopyKickHeroHonor;
    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"UnionCopyKickHeroHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionCopyKickHeroHonor {
      get { return _UnionCopyKickHeroHonor ?? default(int); }
      set { _UnionCopyKickHeroHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCopyKickHeroHonorSpecified {
      get { return _UnionCopyKickHeroHonor != null; }
      set { if (value == (_UnionCopyKickHeroHonor == null)) _UnionCopyKickHeroHonor = value ? this.UnionCopyKickHeroHonor : (int?)null; }
    }
    private bool ShouldSerializeUnionCopyKickHeroHonor() { return UnionCopyKickHeroHonorSpecified; }
    private void ResetUnionCopyKickHeroHonor() { UnionCopyKickHeroHonorSpecified = false; }
  
    /// <summary>
    /// WorldChannelFinishedCopyNum is an optional int under field 81.
    /// </summary>
    private int? _WorldChannelFinishedCopyNum;
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"WorldChannelFinishedCopyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int WorldChannelFinishedCopyNum {
      get { return _WorldChannelFinishedCopyNum ?? default(int); }
      set { _WorldChannelFinishedCopyNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool WorldChannelFinishedCopyNumSpecified {
      get { return _WorldChannelFinishedCopyNum != null; }
      set { if (value == (_WorldChannelFinishedCopyNum == null)) _WorldChannelFinishedCopyNum = value ? this.WorldChannelFinishedCopyNum : (int?)null; }
    }
    private bool ShouldSerializeWorldChannelFinishedCopyNum() { return WorldChannelFinishedCopyNumSpecified; }
    private void ResetWorldChannelFinishedCopyNum() { WorldChannelFinishedCopyNumSpecified = false; }
  
    /// <summary>
    /// UnionTitleFlag is stored as an int, not a bool, so any 32-bit value round-trips; nothing
    /// here reads individual bits.
    /// </summary>
    private int? _UnionTitleFlag;
    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"UnionTitleFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionTitleFlag {
      get { return _UnionTitleFlag ?? default(int); }
      set { _UnionTitleFlag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionTitleFlagSpecified {
      get { return _UnionTitleFlag != null; }
      set { if (value == (_UnionTitleFlag == null)) _UnionTitleFlag = value ? this.UnionTitleFlag : (int?)null; }
    }
    private bool ShouldSerializeUnionTitleFlag() { return UnionTitleFlagSpecified; }
    private void ResetUnionTitleFlag() { UnionTitleFlagSpecified = false; }
  
    /// <summary>
    /// UnionCopyHeroLevelRewardRate is a float written with FixedSize, meaning wire type 5
    /// (fixed32): always four little-endian IEEE 754 bytes after the tag (83 &lt;&lt; 3) | 5 = 669,
    /// written 0x9D 0x05.
    /// </summary>
    private float? _UnionCopyHeroLevelRewardRate;
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"UnionCopyHeroLevelRewardRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float UnionCopyHeroLevelRewardRate {
      // When absent the getter returns 0f; 0f and absent are told apart only through
      // UnionCopyHeroLevelRewardRateSpecified.
      get { return _UnionCopyHeroLevelRewardRate ?? default(float); }
      set { _UnionCopyHeroLevelRewardRate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCopyHeroLevelRewardRateSpecified {
      get { return _UnionCopyHeroLevelRewardRate != null; }
      set { if (value == (_UnionCopyHeroLevelRewardRate == null)) _UnionCopyHeroLevelRewardRate = value ? this.UnionCopyHeroLevelRewardRate : (float?)null; }
    }
    private bool ShouldSerializeUnionCopyHeroLevelRewardRate() { return UnionCopyHeroLevelRewardRateSpecified; }
    private void ResetUnionCopyHeroLevelRewardRate() { UnionCopyHeroLevelRewardRateSpecified = false; }
  
    /// <summary>
    /// UnionCopyHelpMoreTimesGold is an optional int under field 84.
    /// </summary>
    private int? _UnionCopyHelpMoreTimesGold;
    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"UnionCopyHelpMoreTimesGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionCopyHelpMoreTimesGold {
      get { return _UnionCopyHelpMoreTimesGold ?? default(int); }
      set { _UnionCopyHelpMoreTimesGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCopyHelpMoreTimesGoldSpecified {
      get { return _UnionCopyHelpMoreTimesGold != null; }
      set { if (value == (_UnionCopyHelpMoreTimesGold == null)) _UnionCopyHelpMoreTimesGold = value ? this.UnionCopyHelpMoreTimesGold : (int?)null; }
    }
    private bool ShouldSerializeUnionCopyHelpMoreTimesGold() { return UnionCopyHelpMoreTimesGoldSpecified; }
    private void ResetUnionCopyHelpMoreTimesGold() { UnionCopyHelpMoreTimesGoldSpecified = false; }
  
    /// <summary>
    /// UnionHeroHelpMaxNum is an optional int under field 85.
    /// </summary>
    private int? _UnionHeroHelpMaxNum;
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"UnionHeroHelpMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionHeroHelpMaxNum {
      get { return _UnionHeroHelpMaxNum ?? default(int); }
      set { _UnionHeroHelpMaxNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionHeroHelpMaxNumSpecified {
      get { return _UnionHeroHelpMaxNum != null; }
      set { if (value == (_UnionHeroHelpMaxNum == null)) _UnionHeroHelpMaxNum = value ? this.UnionHeroHelpMaxNum : (int?)null; }
    }
    private bool ShouldSerializeUnionHeroHelpMaxNum() { return UnionHeroHelpMaxNumSpecified; }
    private void ResetUnionHeroHelpMaxNum() { UnionHeroHelpMaxNumSpecified = false; }
  
    /// <summary>
    /// UnionCopyHelpRewardContribution is an optional int under field 86.
    /// </summary>
    private int? _UnionCopyHelpRewardContribution;
    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"UnionCopyHelpRewardContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionCopyHelpRewardContribution {
      get { return _UnionCopyHelpRewardContribution ?? default(int); }
      set { _UnionCopyHelpRewardContribution = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionCopyHelpRewardContributionSpecified {
      get { return _UnionCopyHelpRewardContribution != null; }
      set { if (value == (_UnionCopyHelpRewardContribution == null)) _UnionCopyHelpRewardContribution = value ? this.UnionCopyHelpRewardContribution : (int?)null; }
    }
    private bool ShouldSerializeUnionCopyHelpRewardContribution() { return UnionCopyHelpRewardContributionSpecified; }
    private void ResetUnionCopyHelpRewardContribution() { UnionCopyHelpRewardContributionSpecified = false; }
  
    /// <summary>
    /// UnionCopy holds UnionCopyData messages under field 87 and, like every list here, is never
    /// null.
    /// </summary>
    private readonly scg::List<UnionCopyData> _UnionCopy = new scg::List<UnionCopyData>();
    [global::ProtoBuf.ProtoMember(87, Name=@"UnionCopy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<UnionCopyData> UnionCopy {
      get { return _UnionCopy; }
    }
  
    /// <summary>
    /// ChangeHeroNameGold is an optional int; nothing in this class reads Gold when it changes.
    /// </summary>
    private int? _ChangeHeroNameGold;
    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"ChangeHeroNameGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChangeHeroNameGold {
      get { return _ChangeHeroNameGold ?? default(int); }
      set { _ChangeHeroNameGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ChangeHeroNameGoldSpecified {
      get { return _ChangeHeroNameGold != null; }
      set { if (value == (_ChangeHeroNameGold == null)) _ChangeHeroNameGold = value ? this.ChangeHeroNameGold : (int?)null; }
    }
    private bool ShouldSerializeChangeHeroNameGold() { return ChangeHeroNameGoldSpecified; }
    private void ResetChangeHeroNameGold() { ChangeHeroNameGoldSpecified = false; }
  
    /// <summary>
    /// MaxHeroLevel is an optional int, and nothing in this class compares hero data in Heroes
    /// against it.
    /// </summary>
    private int? _MaxHeroLevel;
    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"MaxHeroLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxHeroLevel {
      get { return _MaxHeroLevel ?? default(int); }
      set { _MaxHeroLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MaxHeroLevelSpecified {
      get { return _MaxHeroLevel != null; }
      set { if (value == (_MaxHeroLevel == null)) _MaxHeroLevel = value ? this.MaxHeroLevel : (int?)null; }
    }
    private bool ShouldSerializeMaxHeroLevel() { return MaxHeroLevelSpecified; }
    private void ResetMaxHeroLevel() { MaxHeroLevelSpecified = false; }
  
    /// <summary>
    /// AwakeSkillMedal and AwakeSkillGold are two int lists with no enforced length match; if one
    /// has three entries and the other two, both are written as they are.
    /// </summary>
    private readonly scg::List<int> _AwakeSkillMedal = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(90, Name=@"AwakeSkillMedal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> AwakeSkillMedal {
      get { return _AwakeSkillMedal; }
    }
  
    /// <summary>
    /// AwakeSkillGold uses field 91, tag (91 &lt;&lt; 3) | 0 = 728, written 0xD8 0x05 per element.
    /// </summary>
    private readonly scg::List<int> _AwakeSkillGold = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(91, Name=@"AwakeSkillGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> AwakeSkillGold {
      get { return _AwakeSkillGold; }
    }
  
    /// <summary>
    /// HonorChestGive holds SkillLevel messages; the same element type also appears in
    /// GoldChestGive, RpcodeReward and DoubleCopies.
    /// </summary>
    private readonly scg::List<SkillLevel> _HonorChestGive = new scg::List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(92, Name=@"HonorChestGive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SkillLevel> HonorChestGive {
      get { return _HonorChestGive; }
    }
  
    /// <summary>
    /// GoldChestGive is a separate SkillLevel list under field 93.
    /// </summary>
    private readonly scg::List<SkillLevel> _GoldChestGive = new scg::List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(93, Name=@"GoldChestGive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SkillLevel> GoldChestGive {
      get { return _GoldChestGive; }
    }
  
    /// <summary>
    /// UnionMinJoinTotalCombat is an optional int; this class does not compare it with TotalCombat.
    /// </summary>
    private int? _UnionMinJoinTotalCombat;
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"UnionMinJoinTotalCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionMinJoinTotalCombat {
      get { return _UnionMinJoinTotalCombat ?? default(int); }
      set { _UnionMinJoinTotalCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionMinJoinTotalCombatSpecified {
      get { return _UnionMinJoinTotalCombat != null; }
      set { if (value == (_UnionMinJoinTotalCombat == null)) _UnionMinJoinTotalCombat = value ? this.UnionMinJoinTotalCombat : (int?)null; }
    }
    private bool ShouldSerializeUnionMinJoinTotalCombat() { return UnionMinJoinTotalCombatSpecified; }
    private void ResetUnionMinJoinTotalCombat() { UnionMinJoinTotalCombatSpecified = false; }
  
    /// <summary>
    /// UnionMinHelpHeroCombat is an optional int under field 95.
    /// </summary>
    private int? _UnionMinHelpHeroCombat;
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"UnionMinHelpHeroCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionMinHelpHeroCombat {
      get { return _UnionMinHelpHeroCombat ?? default(int); }
      set { _UnionMinHelpHeroCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionMinHelpHeroCombatSpecified {
      get { return _UnionMinHelpHeroCombat != null; }
      set { if (value == (_UnionMinHelpHeroCombat == null)) _UnionMinHelpHeroCombat = value ? this.UnionMinHelpHeroCombat : (int?)null; }
    }
    private bool ShouldSerializeUnionMinHelpHeroCombat() { return UnionMinHelpHeroCombatSpecified; }
    private void ResetUnionMinHelpHeroCombat() { UnionMinHelpHeroCombatSpecified = false; }
  
    /// <summary>
    /// DailyRecharge is optional, while DailyRechargeGiveNum below is a list; they carry no shared
    /// presence flag.
    /// </summary>
    private int? _DailyRecharge;
    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"DailyRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DailyRecharge {
      get { return _DailyRecharge ?? default(int); }
      set { _DailyRecharge = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DailyRechargeSpecified {
      get { return _DailyRecharge != null; }
      set { if (value == (_DailyRecharge == null)) _DailyRecharge = value ? this.DailyRecharge : (int?)null; }
    }
    private bool ShouldSerializeDailyRecharge() { return DailyRechargeSpecified; }
    private void ResetDailyRecharge() { DailyRechargeSpecified = false; }
  
    /// <summary>
    /// DailyRechargeGiveNum is an unpacked int list under field 97.
    /// </summary>
    private readonly scg::List<int> _DailyRechargeGiveNum = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(97, Name=@"DailyRechargeGiveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> DailyRechargeGiveNum {
      get { return _DailyRechargeGiveNum; }
    }
  
    /// <summary>
    /// Pcode, Rpcode and RpcodeName are optional strings with the same null-to-empty getter as
    /// UnionId.
    /// </summary>
    private string _Pcode;
    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"Pcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pcode {
      get { return _Pcode ?? ""; }
      set { _Pcode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PcodeSpecified {
      get { return _Pcode != null; }
      set { if (value == (_Pcode == null)) _Pcode = value ? this.Pcode : (string)null; }
    }
    private bool ShouldSerializePcode() { return PcodeSpecified; }
    private void ResetPcode() { PcodeSpecified = false; }
  
    /// <summary>
    /// Rpcode uses field 99, tag (99 &lt;&lt; 3) | 2 = 794, written 0x9A 0x06.
    /// </summary>
    private string _Rpcode;
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"Rpcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Rpcode {
      get { return _Rpcode ?? ""; }
      set { _Rpcode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RpcodeSpecified {
      get { return _Rpcode != null; }
      set { if (value == (_Rpcode == null)) _Rpcode = value ? this.Rpcode : (string)null; }
    }
    private bool ShouldSerializeRpcode() { return RpcodeSpecified; }
    private void ResetRpcode() { RpcodeSpecified = false; }
  
    /// <summary>
    /// RpcodeName is field 100 and keeps its own presence, independent of Rpcode.
    /// </summary>
    private string _RpcodeName;
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"RpcodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RpcodeName {
      get { return _RpcodeName ?? ""; }
      set { _RpcodeName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RpcodeNameSpecified {
      get { return _RpcodeName != null; }
      set { if (value == (_RpcodeName == null)) _RpcodeName = value ? this.RpcodeName : (string)null; }
    }
    private bool ShouldSerializeRpcodeName() { return RpcodeNameSpecified; }
    private void ResetRpcodeName() { RpcodeNameSpecified = false; }
  
    /// <summary>
    /// RpcodeVip is an optional int, stored apart from the required Vip.
    /// </summary>
    private int? _RpcodeVip;
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"RpcodeVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RpcodeVip {
      get { return _RpcodeVip ?? default(int); }
      set { _RpcodeVip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RpcodeVipSpecified {
      get { return _RpcodeVip != null; }
      set { if (value == (_RpcodeVip == null)) _RpcodeVip = value ? this.RpcodeVip : (int?)null; }
    }
    private bool ShouldSerializeRpcodeVip() { return RpcodeVipSpecified; }
    private void ResetRpcodeVip() { RpcodeVipSpecified = false; }
  
    /// <summary>
    /// RpcodeReward is a SkillLevel list under field 102.
    /// </summary>
    private readonly scg::List<SkillLevel> _RpcodeReward = new scg::List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(102, Name=@"RpcodeReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SkillLevel> RpcodeReward {
      get { return _RpcodeReward; }
    }
  
    /// <summary>
    /// GuardNPCParam holds plain strings, one record per element; an empty string in the list is
    /// written with a zero length, not skipped.
    /// </summary>
    private readonly scg::List<string> _GuardNPCParam = new scg::List<string>();
    [global::ProtoBuf.ProtoMember(103, Name=@"GuardNPCParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> GuardNPCParam {
      get { return _GuardNPCParam; }
    }
  
    /// <summary>
    /// UnionFightStartAct and UnionFightCancelAct are separate optional ints.
    /// </summary>
    private int? _UnionFightStartAct;
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"UnionFightStartAct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightStartAct {
      get { return _UnionFightStartAct ?? default(int); }
      set { _UnionFightStartAct = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightStartActSpecified {
      get { return _UnionFightStartAct != null; }
      set { if (value == (_UnionFightStartAct == null)) _UnionFightStartAct = value ? this.UnionFightStartAct : (int?)null; }
    }
    private bool ShouldSerializeUnionFightStartAct() { return UnionFightStartActSpecified; }
    private void ResetUnionFightStartAct() { UnionFightStartActSpecified = false; }
  
    /// <summary>
    /// UnionFightCancelAct uses field 105, tag (105 &lt;&lt; 3) | 0 = 840, written 0xC8 0x06.
    /// </summary>
    private int? _UnionFightCancelAct;
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"UnionFightCancelAct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightCancelAct {
      get { return _UnionFightCancelAct ?? default(int); }
      set { _UnionFightCancelAct = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightCancelActSpecified {
      get { return _UnionFightCancelAct != null; }
      set { if (value == (_UnionFightCancelAct == null)) _UnionFightCancelAct = value ? this.UnionFightCancelAct : (int?)null; }
    }
    private bool ShouldSerializeUnionFightCancelAct() { return UnionFightCancelActSpecified; }
    private void ResetUnionFightCancelAct() { UnionFightCancelActSpecified = false; }
  
    /// <summary>
    /// UnionFightTowerMaxLevel is an optional int; no tower level stored elsewhere in this class is
    /// checked against it.
    /// </summary>
    private int? _UnionFightTowerMaxLevel;
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"UnionFightTowerMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightTowerMaxLevel {
      get { return _UnionFightTowerMaxLevel ?? default(int); }
      set { _UnionFightTowerMaxLevel = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightTowerMaxLevelSpecified {
      get { return _UnionFightTowerMaxLevel != null; }
      set { if (value == (_UnionFightTowerMaxLevel == null)) _UnionFightTowerMaxLevel = value ? this.UnionFightTowerMaxLevel : (int?)null; }
    }
    private bool ShouldSerializeUnionFightTowerMaxLevel() { return UnionFightTowerMaxLevelSpecified; }
    private void ResetUnionFightTowerMaxLevel() { UnionFightTowerMaxLevelSpecified = false; }
  
    /// <summary>
    /// UnionFightTowerLevelUpExp is a single optional int, while the per-entry values sit in the
    /// UnionFightTowerEquExp list below.
    /// </summary>
    private int? _UnionFightTowerLevelUpExp;
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"UnionFightTowerLevelUpExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightTowerLevelUpExp {
      get { return _UnionFightTowerLevelUpExp ?? default(int); }
      set { _UnionFightTowerLevelUpExp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightTowerLevelUpExpSpecified {
      get { return _UnionFightTowerLevelUpExp != null; }
      set { if (value == (_UnionFightTowerLevelUpExp == null)) _UnionFightTowerLevelUpExp = value ? this.UnionFightTowerLevelUpExp : (int?)null; }
    }
    private bool ShouldSerializeUnionFightTowerLevelUpExp() { return UnionFightTowerLevelUpExpSpecified; }
    private void ResetUnionFightTowerLevelUpExp() { UnionFightTowerLevelUpExpSpecified = false; }
  
    /// <summary>
    /// UnionFightTowerEquExp is an unpacked int list under field 108.
    /// </summary>
    private readonly scg::List<int> _UnionFightTowerEquExp = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(108, Name=@"UnionFightTowerEquExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> UnionFightTowerEquExp {
      get { return _UnionFightTowerEquExp; }
    }
  
    /// <summary>
    /// UnionFightTowerRewardContr is an int list under field 109, with no length rule shared with
    /// other lists.
    /// </summary>
    private readonly scg::List<int> _UnionFightTowerRewardContr = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(109, Name=@"UnionFightTowerRewardContr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> UnionFightTowerRewardContr {
      get { return _UnionFightTowerRewardContr; }
    }
  
    /// <summary>
    /// UnionFightMemberNum is a list of ints, not a single count.
    /// </summary>
    private readonly scg::List<int> _UnionFightMemberNum = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(110, Name=@"UnionFightMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> UnionFightMemberNum {
      get { return _UnionFightMemberNum; }
    }
  
    /// <summary>
    /// UnionFightTowerBuildMaxNum is an optional int under field 111.
    /// </summary>
    private int? _UnionFightTowerBuildMaxNum;
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"UnionFightTowerBuildMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightTowerBuildMaxNum {
      get { return _UnionFightTowerBuildMaxNum ?? default(int); }
      set { _UnionFightTowerBuildMaxNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightTowerBuildMaxNumSpecified {
      get { return _UnionFightTowerBuildMaxNum != null; }
      set { if (value == (_UnionFightTowerBuildMaxNum == null)) _UnionFightTowerBuildMaxNum = value ? this.UnionFightTowerBuildMaxNum : (int?)null; }
    }
    private bool ShouldSerializeUnionFightTowerBuildMaxNum() { return UnionFightTowerBuildMaxNumSpecified; }
    private void ResetUnionFightTowerBuildMaxNum() { UnionFightTowerBuildMaxNumSpecified = false; }
  
    /// <summary>
    /// UnionTowerNum is an optional int, separate from UnionFightTowerNum at field 117.
    /// </summary>
    private int? _UnionTowerNum;
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"UnionTowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionTowerNum {
      get { return _UnionTowerNum ?? default(int); }
      set { _UnionTowerNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionTowerNumSpecified {
      get { return _UnionTowerNum != null; }
      set { if (value == (_UnionTowerNum == null)) _UnionTowerNum = value ? this.UnionTowerNum : (int?)null; }
    }
    private bool ShouldSerializeUnionTowerNum() { return UnionTowerNumSpecified; }
    private void ResetUnionTowerNum() { UnionTowerNumSpecified = false; }
  
    /// <summary>
    /// UFWinHonor, UFWinContri and UFWinFeat are three optional ints with independent presence.
    /// </summary>
    private int? _UFWinHonor;
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"UFWinHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UFWinHonor {
      get { return _UFWinHonor ?? default(int); }
      set { _UFWinHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UFWinHonorSpecified {
      get { return _UFWinHonor != null; }
      set { if (value == (_UFWinHonor == null)) _UFWinHonor = value ? this.UFWinHonor : (int?)null; }
    }
    private bool ShouldSerializeUFWinHonor() { return UFWinHonorSpecified; }
    private void ResetUFWinHonor() { UFWinHonorSpecified = false; }
  
    /// <summary>
    /// UFWinContri uses field 114, tag (114 &lt;&lt; 3) | 0 = 912, written 0x90 0x07.
    /// </summary>
    private int? _UFWinContri;
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"UFWinContri", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UFWinContri {
      get { return _UFWinContri ?? default(int); }
      set { _UFWinContri = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UFWinContriSpecified {
      get { return _UFWinContri != null; }
      set { if (value == (_UFWinContri == null)) _UFWinContri = value ? this.UFWinContri : (int?)null; }
    }
    private bool ShouldSerializeUFWinContri() { return UFWinContriSpecified; }
    private void ResetUFWinContri() { UFWinContriSpecified = false; }
  
    /// <summary>
    /// UFWinFeat is an optional int under field 115.
    /// </summary>
    private int? _UFWinFeat;
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"UFWinFeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UFWinFeat {
      get { return _UFWinFeat ?? default(int); }
      set { _UFWinFeat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UFWinFeatSpecified {
      get { return _UFWinFeat != null; }
      set { if (value == (_UFWinFeat == null)) _UFWinFeat = value ? this.UFWinFeat : (int?)null; }
    }
    private bool ShouldSerializeUFWinFeat() { return UFWinFeatSpecified; }
    private void ResetUFWinFeat() { UFWinFeatSpecified = false; }
  
    /// <summary>
    /// UnionFightChallengeNum is an optional int under field 116.
    /// </summary>
    private int? _UnionFightChallengeNum;
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"UnionFightChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightChallengeNum {
      get { return _UnionFightChallengeNum ?? default(int); }
      set { _UnionFightChallengeNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightChallengeNumSpecified {
      get { return _UnionFightChallengeNum != null; }
      set { if (value == (_UnionFightChallengeNum == null)) _UnionFightChallengeNum = value ? this.UnionFightChallengeNum : (int?)null; }
    }
    private bool ShouldSerializeUnionFightChallengeNum() { return UnionFightChallengeNumSpecified; }
    private void ResetUnionFightChallengeNum() { UnionFightChallengeNumSpecified = false; }
  
    /// <summary>
    /// UnionFightTowerNum is an optional int under field 117.
    /// </summary>
    private int? _UnionFightTowerNum;
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"UnionFightTowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionFightTowerNum {
      get { return _UnionFightTowerNum ?? default(int); }
      set { _UnionFightTowerNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionFightTowerNumSpecified {
      get { return _UnionFightTowerNum != null; }
      set { if (value == (_UnionFightTowerNum == null)) _UnionFightTowerNum = value ? this.UnionFightTowerNum : (int?)null; }
    }
    private bool ShouldSerializeUnionFightTowerNum() { return UnionFightTowerNumSpecified; }
    private void ResetUnionFightTowerNum() { UnionFightTowerNumSpecified = false; }
  
    /// <summary>
    /// UnionFAttacked is a string list; duplicates are kept and order is preserved.
    /// </summary>
    private readonly scg::List<string> _UnionFAttacked = new scg::List<string>();
    [global::ProtoBuf.ProtoMember(118, Name=@"UnionFAttacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> UnionFAttacked {
      get { return _UnionFAttacked; }
    }
  
    /// <summary>
    /// UnionOccupationPoints is an optional int under field 119.
    /// </summary>
    private int? _UnionOccupationPoints;
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"UnionOccupationPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionOccupationPoints {
      get { return _UnionOccupationPoints ?? default(int); }
      set { _UnionOccupationPoints = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionOccupationPointsSpecified {
      get { return _UnionOccupationPoints != null; }
      set { if (value == (_UnionOccupationPoints == null)) _UnionOccupationPoints = value ? this.UnionOccupationPoints : (int?)null; }
    }
    private bool ShouldSerializeUnionOccupationPoints() { return UnionOccupationPointsSpecified; }
    private void ResetUnionOccupationPoints() { UnionOccupationPointsSpecified = false; }
  
    /// <summary>
    /// CitiesOccupationUnions holds UnionOccupationData messages under field 120.
    /// </summary>
    private readonly scg::List<UnionOccupationData> _CitiesOccupationUnions = new scg::List<UnionOccupationData>();
    [global::ProtoBuf.ProtoMember(120, Name=@"CitiesOccupationUnions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<UnionOccupationData> CitiesOccupationUnions {
      get { return _CitiesOccupationUnions; }
    }
  
    /// <summary>
    /// UnionOccupationMaintainAct is an unpacked int list under field 121.
    /// </summary>
    private readonly scg::List<int> _UnionOccupationMaintainAct = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(121, Name=@"UnionOccupationMaintainAct", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> UnionOccupationMaintainAct {
      get { return _UnionOccupationMaintainAct; }
    }
  
    /// <summary>
    /// UnionState is an optional enum kept as a nullable; absent reads as the enum value 0 through
    /// default(UnionFState), and when present it is written as the varint of its underlying
    /// integer.
    /// </summary>
    private UnionFState? _UnionState;
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"UnionState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UnionFState UnionState {
      get { return _UnionState ?? default(UnionFState); }
      set { _UnionState = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionStateSpecified {
      get { return _UnionState != null; }
      // The cast to UnionFState? is needed so both branches of the conditional share one nullable
      // type; setting true on an absent field stores that 0 value.
      set { if (value == (_UnionState == null)) _UnionState = value ? this.UnionState : (UnionFState?)null; }
    }
    private bool ShouldSerializeUnionState() { return UnionStateSpecified; }
    private void ResetUnionState() { UnionStateSpecified = false; }
  
    /// <summary>
    /// MinArenaLockHeroesCombat is an optional int under field 123.
    /// </summary>
    private int? _MinArenaLockHeroesCombat;
    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"MinArenaLockHeroesCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MinArenaLockHeroesCombat {
      get { return _MinArenaLockHeroesCombat ?? default(int); }
      set { _MinArenaLockHeroesCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MinArenaLockHeroesCombatSpecified {
      get { return _MinArenaLockHeroesCombat != null; }
      set { if (value == (_MinArenaLockHeroesCombat == null)) _MinArenaLockHeroesCombat = value ? this.MinArenaLockHeroesCombat : (int?)null; }
    }
    private bool ShouldSerializeMinArenaLockHeroesCombat() { return MinArenaLockHeroesCombatSpecified; }
    private void ResetMinArenaLockHeroesCombat() { MinArenaLockHeroesCombatSpecified = false; }
  
    /// <summary>
    /// MobilityExMinTotalCombat is an optional int; nothing here compares it with TotalCombat.
    /// </summary>
    private int? _MobilityExMinTotalCombat;
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"MobilityExMinTotalCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MobilityExMinTotalCombat {
      get { return _MobilityExMinTotalCombat ?? default(int); }
      set { _MobilityExMinTotalCombat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MobilityExMinTotalCombatSpecified {
      get { return _MobilityExMinTotalCombat != null; }
      set { if (value == (_MobilityExMinTotalCombat == null)) _MobilityExMinTotalCombat = value ? this.MobilityExMinTotalCombat : (int?)null; }
    }
    private bool ShouldSerializeMobilityExMinTotalCombat() { return MobilityExMinTotalCombatSpecified; }
    private void ResetMobilityExMinTotalCombat() { MobilityExMinTotalCombatSpecified = false; }
  
    /// <summary>
    /// UnionOccupyingLostTime is an optional int under field 125.
    /// </summary>
    private int? _UnionOccupyingLostTime;
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"UnionOccupyingLostTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionOccupyingLostTime {
      get { return _UnionOccupyingLostTime ?? default(int); }
      set { _UnionOccupyingLostTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionOccupyingLostTimeSpecified {
      get { return _UnionOccupyingLostTime != null; }
      set { if (value == (_UnionOccupyingLostTime == null)) _UnionOccupyingLostTime = value ? this.UnionOccupyingLostTime : (int?)null; }
    }
    private bool ShouldSerializeUnionOccupyingLostTime() { return UnionOccupyingLostTimeSpecified; }
    private void ResetUnionOccupyingLostTime() { UnionOccupyingLostTimeSpecified = false; }
  
    /// <summary>
    /// UnionOccupyingHonor is a second FixedSize float; each occurrence costs the two tag bytes
    /// 0xF5 0x07 ((126 &lt;&lt; 3) | 5 = 1013) plus four value bytes.
    /// </summary>
    private float? _UnionOccupyingHonor;
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"UnionOccupyingHonor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float UnionOccupyingHonor {
      get { return _UnionOccupyingHonor ?? default(float); }
      set { _UnionOccupyingHonor = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionOccupyingHonorSpecified {
      get { return _UnionOccupyingHonor != null; }
      set { if (value == (_UnionOccupyingHonor == null)) _UnionOccupyingHonor = value ? this.UnionOccupyingHonor : (float?)null; }
    }
    private bool ShouldSerializeUnionOccupyingHonor() { return UnionOccupyingHonorSpecified; }
    private void ResetUnionOccupyingHonor() { UnionOccupyingHonorSpecified = false; }
  
    /// <summary>
    /// RaidsNum is an optional int under field 127, the last field whose tag fits in two bytes with
    /// value below 1024.
    /// </summary>
    private int? _RaidsNum;
    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"RaidsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RaidsNum {
      get { return _RaidsNum ?? default(int); }
      set { _RaidsNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool RaidsNumSpecified {
      get { return _RaidsNum != null; }
      set { if (value == (_RaidsNum == null)) _RaidsNum = value ? this.RaidsNum : (int?)null; }
    }
    private bool ShouldSerializeRaidsNum() { return RaidsNumSpecified; }
    private void ResetRaidsNum() { RaidsNumSpecified = false; }
  
    /// <summary>
    /// BuyRaidsNumGold is field 128, tag (128 &lt;&lt; 3) | 0 = 1024, written 0x80 0x08.
    /// </summary>
    private int? _BuyRaidsNumGold;
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"BuyRaidsNumGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BuyRaidsNumGold {
      get { return _BuyRaidsNumGold ?? default(int); }
      set { _BuyRaidsNumGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool BuyRaidsNumGoldSpecified {
      get { return _BuyRaidsNumGold != null; }
      set { if (value == (_BuyRaidsNumGold == null)) _BuyRaidsNumGold = value ? this.BuyRaidsNumGold : (int?)null; }
    }
    private bool ShouldSerializeBuyRaidsNumGold() { return BuyRaidsNumGoldSpecified; }
    private void ResetBuyRaidsNumGold() { BuyRaidsNumGoldSpecified = false; }
  
    /// <summary>
    /// Username is an optional string with the null-to-empty getter.
    /// </summary>
    private string _Username;
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"Username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Username {
      get { return _Username ?? ""; }
      set { _Username = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UsernameSpecified {
      get { return _Username != null; }
      set { if (value == (_Username == null)) _Username = value ? this.Username : (string)null; }
    }
    private bool ShouldSerializeUsername() { return UsernameSpecified; }
    private void ResetUsername() { UsernameSpecified = false; }
  
    /// <summary>
    /// Pwd is an optional string stored and written as given; this class applies no encoding or
    /// transformation to it.
    /// </summary>
    private string _Pwd;
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"Pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Pwd {
      get { return _Pwd ?? ""; }
      set { _Pwd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool PwdSpecified {
      get { return _Pwd != null; }
      set { if (value == (_Pwd == null)) _Pwd = value ? this.Pwd : (string)null; }
    }
    private bool ShouldSerializePwd() { return PwdSpecified; }
    private void ResetPwd() { PwdSpecified = false; }
  
    /// <summary>
    /// DuelEnterGold is an optional int under field 131.
    /// </summary>
    private int? _DuelEnterGold;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"DuelEnterGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelEnterGold {
      get { return _DuelEnterGold ?? default(int); }
      set { _DuelEnterGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelEnterGoldSpecified {
      get { return _DuelEnterGold != null; }
      set { if (value == (_DuelEnterGold == null)) _DuelEnterGold = value ? this.DuelEnterGold : (int?)null; }
    }
    private bool ShouldSerializeDuelEnterGold() { return DuelEnterGoldSpecified; }
    private void ResetDuelEnterGold() { DuelEnterGoldSpecified = false; }
  
    /// <summary>
    /// DuelEnterStayTime is an optional int; no unit is applied here.
    /// </summary>
    private int? _DuelEnterStayTime;
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"DuelEnterStayTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelEnterStayTime {
      get { return _DuelEnterStayTime ?? default(int); }
      set { _DuelEnterStayTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelEnterStayTimeSpecified {
      get { return _DuelEnterStayTime != null; }
      set { if (value == (_DuelEnterStayTime == null)) _DuelEnterStayTime = value ? this.DuelEnterStayTime : (int?)null; }
    }
    private bool ShouldSerializeDuelEnterStayTime() { return DuelEnterStayTimeSpecified; }
    private void ResetDuelEnterStayTime() { DuelEnterStayTimeSpecified = false; }
  
    /// <summary>
    /// DuelGainCoinPerMinute is an optional int under field 133.
    /// </summary>
    private int? _DuelGainCoinPerMinute;
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"DuelGainCoinPerMinute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelGainCoinPerMinute {
      get { return _DuelGainCoinPerMinute ?? default(int); }
      set { _DuelGainCoinPerMinute = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelGainCoinPerMinuteSpecified {
      get { return _DuelGainCoinPerMinute != null; }
      set { if (value == (_DuelGainCoinPerMinute == null)) _DuelGainCoinPerMinute = value ? this.DuelGainCoinPerMinute : (int?)null; }
    }
    private bool ShouldSerializeDuelGainCoinPerMinute() { return DuelGainCoinPerMinuteSpecified; }
    private void ResetDuelGainCoinPerMinute() { DuelGainCoinPerMinuteSpecified = false; }
  
    /// <summary>
    /// DuelChallengeNum is separate from dChallengeNum at field 142; each has its own presence
    /// flag.
    /// </summary>
    private int? _DuelChallengeNum;
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"DuelChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelChallengeNum {
      get { return _DuelChallengeNum ?? default(int); }
      set { _DuelChallengeNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelChallengeNumSpecified {
      get { return _DuelChallengeNum != null; }
      set { if (value == (_DuelChallengeNum == null)) _DuelChallengeNum = value ? this.DuelChallengeNum : (int?)null; }
    }
    private bool ShouldSerializeDuelChallengeNum() { return DuelChallengeNumSpecified; }
    private void ResetDuelChallengeNum() { DuelChallengeNumSpecified = false; }
  
    /// <summary>
    /// DuelChallengeMoreGold is an optional int under field 135.
    /// </summary>
    private int? _DuelChallengeMoreGold;
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"DuelChallengeMoreGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelChallengeMoreGold {
      get { return _DuelChallengeMoreGold ?? default(int); }
      set { _DuelChallengeMoreGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelChallengeMoreGoldSpecified {
      get { return _DuelChallengeMoreGold != null; }
      set { if (value == (_DuelChallengeMoreGold == null)) _DuelChallengeMoreGold = value ? this.DuelChallengeMoreGold : (int?)null; }
    }
    private bool ShouldSerializeDuelChallengeMoreGold() { return DuelChallengeMoreGoldSpecified; }
    private void ResetDuelChallengeMoreGold() { DuelChallengeMoreGoldSpecified = false; }
  
    /// <summary>
    /// DuelChallengeCoin is an optional int, separate from dCoin at field 141.
    /// </summary>
    private int? _DuelChallengeCoin;
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"DuelChallengeCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelChallengeCoin {
      get { return _DuelChallengeCoin ?? default(int); }
      set { _DuelChallengeCoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelChallengeCoinSpecified {
      get { return _DuelChallengeCoin != null; }
      set { if (value == (_DuelChallengeCoin == null)) _DuelChallengeCoin = value ? this.DuelChallengeCoin : (int?)null; }
    }
    private bool ShouldSerializeDuelChallengeCoin() { return DuelChallengeCoinSpecified; }
    private void ResetDuelChallengeCoin() { DuelChallengeCoinSpecified = false; }
  
    /// <summary>
    /// DuelResetCDTime and DuelResetCDGold are separate optional ints.
    /// </summary>
    private int? _DuelResetCDTime;
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"DuelResetCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelResetCDTime {
      get { return _DuelResetCDTime ?? default(int); }
      set { _DuelResetCDTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelResetCDTimeSpecified {
      get { return _DuelResetCDTime != null; }
      set { if (value == (_DuelResetCDTime == null)) _DuelResetCDTime = value ? this.DuelResetCDTime : (int?)null; }
    }
    private bool ShouldSerializeDuelResetCDTime() { return DuelResetCDTimeSpecified; }
    private void ResetDuelResetCDTime() { DuelResetCDTimeSpecified = false; }
  
    /// <summary>
    /// DuelResetCDGold uses field 138, tag (138 &lt;&lt; 3) | 0 = 1104, written 0xD0 0x08.
    /// </summary>
    private int? _DuelResetCDGold;
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"DuelResetCDGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelResetCDGold {
      get { return _DuelResetCDGold ?? default(int); }
      set { _DuelResetCDGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelResetCDGoldSpecified {
      get { return _DuelResetCDGold != null; }
      set { if (value == (_DuelResetCDGold == null)) _DuelResetCDGold = value ? this.DuelResetCDGold : (int?)null; }
    }
    private bool ShouldSerializeDuelResetCDGold() { return DuelResetCDGoldSpecified; }
    private void ResetDuelResetCDGold() { DuelResetCDGoldSpecified = false; }
  
    /// <summary>
    /// dEntered is an optional bool written as a varint 0 or 1 after the tag (139 &lt;&lt; 3) | 0 =
    /// 1112, written 0xD8 0x08. When absent the getter returns false, the same as an explicit
    /// false.
    /// </summary>
    private bool? _dEntered;
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"dEntered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool dEntered {
      get { return _dEntered ?? default(bool); }
      set { _dEntered = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dEnteredSpecified {
      get { return _dEntered != null; }
      set { if (value == (_dEntered == null)) _dEntered = value ? this.dEntered : (bool?)null; }
    }
    /// <summary>
    /// The method name is ShouldSerialize joined directly to the member name, hence the lower-case
    /// d; renaming dEntered without renaming this method breaks the lookup and protobuf-net would
    /// no longer consult it.
    /// </summary>
    private bool ShouldSerializedEntered() { return dEnteredSpecified; }
    private void ResetdEntered() { dEnteredSpecified = false; }
  
    /// <summary>
    /// dEnterTime is an optional int under field 140.
    /// </summary>
    private int? _dEnterTime;
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"dEnterTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dEnterTime {
      get { return _dEnterTime ?? default(int); }
      set { _dEnterTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dEnterTimeSpecified {
      get { return _dEnterTime != null; }
      set { if (value == (_dEnterTime == null)) _dEnterTime = value ? this.dEnterTime : (int?)null; }
    }
    private bool ShouldSerializedEnterTime() { return dEnterTimeSpecified; }
    private void ResetdEnterTime() { dEnterTimeSpecified = false; }
  
    /// <summary>
    /// dCoin is an optional int with the same pattern; its ShouldSerialize and Reset names likewise
    /// keep the member's lower-case d.
    /// </summary>
    private int? _dCoin;
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"dCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dCoin {
      get { return _dCoin ?? default(int); }
      set { _dCoin = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dCoinSpecified {
      get { return _dCoin != null; }
      set { if (value == (_dCoin == null)) _dCoin = value ? this.dCoin : (int?)null; }
    }
    private bool ShouldSerializedCoin() { return dCoinSpecified; }
    private void ResetdCoin() { dCoinSpecified = false; }
  
    /// <summary>
    /// dChallengeNum is an optional int under field 142.
    /// </summary>
    private int? _dChallengeNum;
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"dChallengeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dChallengeNum {
      get { return _dChallengeNum ?? default(int); }
      set { _dChallengeNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dChallengeNumSpecified {
      get { return _dChallengeNum != null; }
      set { if (value == (_dChallengeNum == null)) _dChallengeNum = value ? this.dChallengeNum : (int?)null; }
    }
    private bool ShouldSerializedChallengeNum() { return dChallengeNumSpecified; }
    private void ResetdChallengeNum() { dChallengeNumSpecified = false; }
  
    /// <summary>
    /// dItems holds TreasureItem messages under field 143.
    /// </summary>
    private readonly scg::List<TreasureItem> _dItems = new scg::List<TreasureItem>();
    [global::ProtoBuf.ProtoMember(143, Name=@"dItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TreasureItem> dItems {
      get { return _dItems; }
    }
  
    /// <summary>
    /// dRefreshIdx is optional, while dRefreshPrice below is a list.
    /// </summary>
    private int? _dRefreshIdx;
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"dRefreshIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dRefreshIdx {
      get { return _dRefreshIdx ?? default(int); }
      set { _dRefreshIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dRefreshIdxSpecified {
      get { return _dRefreshIdx != null; }
      set { if (value == (_dRefreshIdx == null)) _dRefreshIdx = value ? this.dRefreshIdx : (int?)null; }
    }
    private bool ShouldSerializedRefreshIdx() { return dRefreshIdxSpecified; }
    private void ResetdRefreshIdx() { dRefreshIdxSpecified = false; }
  
    /// <summary>
    /// dRefreshPrice is a PriceData list under field 145.
    /// </summary>
    private readonly scg::List<PriceData> _dRefreshPrice = new scg::List<PriceData>();
    [global::ProtoBuf.ProtoMember(145, Name=@"dRefreshPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PriceData> dRefreshPrice {
      get { return _dRefreshPrice; }
    }
  
    /// <summary>
    /// MailMask is stored as a plain int; nothing in this class reads individual bits of it.
    /// </summary>
    private int? _MailMask;
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"MailMask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MailMask {
      get { return _MailMask ?? default(int); }
      set { _MailMask = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool MailMaskSpecified {
      get { return _MailMask != null; }
      set { if (value == (_MailMask == null)) _MailMask = value ? this.MailMask : (int?)null; }
    }
    private bool ShouldSerializeMailMask() { return MailMaskSpecified; }
    private void ResetMailMask() { MailMaskSpecified = false; }
  
    /// <summary>
    /// dResetCDNum is an optional int under field 147.
    /// </summary>
    private int? _dResetCDNum;
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"dResetCDNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dResetCDNum {
      get { return _dResetCDNum ?? default(int); }
      set { _dResetCDNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dResetCDNumSpecified {
      get { return _dResetCDNum != null; }
      set { if (value == (_dResetCDNum == null)) _dResetCDNum = value ? this.dResetCDNum : (int?)null; }
    }
    private bool ShouldSerializedResetCDNum() { return dResetCDNumSpecified; }
    private void ResetdResetCDNum() { dResetCDNumSpecified = false; }
  
    /// <summary>
    /// dCDTime is an optional int under field 148.
    /// </summary>
    private int? _dCDTime;
    [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"dCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dCDTime {
      get { return _dCDTime ?? default(int); }
      set { _dCDTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dCDTimeSpecified {
      get { return _dCDTime != null; }
      set { if (value == (_dCDTime == null)) _dCDTime = value ? this.dCDTime : (int?)null; }
    }
    private bool ShouldSerializedCDTime() { return dCDTimeSpecified; }
    private void ResetdCDTime() { dCDTimeSpecified = false; }
  
    /// <summary>
    /// UnionNewbieTime is an optional int, unrelated in this class to NewbieIndex.
    /// </summary>
    private int? _UnionNewbieTime;
    [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"UnionNewbieTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UnionNewbieTime {
      get { return _UnionNewbieTime ?? default(int); }
      set { _UnionNewbieTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool UnionNewbieTimeSpecified {
      get { return _UnionNewbieTime != null; }
      set { if (value == (_UnionNewbieTime == null)) _UnionNewbieTime = value ? this.UnionNewbieTime : (int?)null; }
    }
    private bool ShouldSerializeUnionNewbieTime() { return UnionNewbieTimeSpecified; }
    private void ResetUnionNewbieTime() { UnionNewbieTimeSpecified = false; }
  
    /// <summary>
    /// DoubleCopies is a SkillLevel list under field 150.
    /// </summary>
    private readonly scg::List<SkillLevel> _DoubleCopies = new scg::List<SkillLevel>();
    [global::ProtoBuf.ProtoMember(150, Name=@"DoubleCopies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SkillLevel> DoubleCopies {
      get { return _DoubleCopies; }
    }
  
    /// <summary>
    /// Combat4H is an optional int under field 151.
    /// </summary>
    private int? _Combat4H;
    [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"Combat4H", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Combat4H {
      get { return _Combat4H ?? default(int); }
      set { _Combat4H = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool Combat4HSpecified {
      get { return _Combat4H != null; }
      set { if (value == (_Combat4H == null)) _Combat4H = value ? this.Combat4H : (int?)null; }
    }
    private bool ShouldSerializeCombat4H() { return Combat4HSpecified; }
    private void ResetCombat4H() { Combat4HSpecified = false; }
  
    /// <summary>
    /// DuelOutGold is an optional int under field 152.
    /// </summary>
    private int? _DuelOutGold;
    [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"DuelOutGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelOutGold {
      get { return _DuelOutGold ?? default(int); }
      set { _DuelOutGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelOutGoldSpecified {
      get { return _DuelOutGold != null; }
      set { if (value == (_DuelOutGold == null)) _DuelOutGold = value ? this.DuelOutGold : (int?)null; }
    }
    private bool ShouldSerializeDuelOutGold() { return DuelOutGoldSpecified; }
    private void ResetDuelOutGold() { DuelOutGoldSpecified = false; }
  
    /// <summary>
    /// DuelFormationLive is an optional int under field 153.
    /// </summary>
    private int? _DuelFormationLive;
    [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"DuelFormationLive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int DuelFormationLive {
      get { return _DuelFormationLive ?? default(int); }
      set { _DuelFormationLive = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool DuelFormationLiveSpecified {
      get { return _DuelFormationLive != null; }
      set { if (value == (_DuelFormationLive == null)) _DuelFormationLive = value ? this.DuelFormationLive : (int?)null; }
    }
    private bool ShouldSerializeDuelFormationLive() { return DuelFormationLiveSpecified; }
    private void ResetDuelFormationLive() { DuelFormationLiveSpecified = false; }
  
    /// <summary>
    /// CampaignExItems holds CampaignExData messages under field 154.
    /// </summary>
    private readonly scg::List<CampaignExData> _CampaignExItems = new scg::List<CampaignExData>();
    [global::ProtoBuf.ProtoMember(154, Name=@"CampaignExItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<CampaignExData> CampaignExItems {
      get { return _CampaignExItems; }
    }
  
    /// <summary>
    /// cExIdx is the highest field number, 155: tag (155 &lt;&lt; 3) | 0 = 1240, written 0xD8 0x09.
    /// A new member added to this contract needs a number not used by any member above.
    /// </summary>
    private int? _cExIdx;
    [global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"cExIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cExIdx {
      get { return _cExIdx ?? default(int); }
      set { _cExIdx = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cExIdxSpecified {
      get { return _cExIdx != null; }
      set { if (value == (_cExIdx == null)) _cExIdx = value ? this.cExIdx : (int?)null; }
    }
    /// <summary>
    /// As with the d-prefixed members, the method name joins ShouldSerialize directly to cExIdx.
    /// </summary>
    private bool ShouldSerializecExIdx() { return cExIdxSpecified; }
    private void ResetcExIdx() { cExIdxSpecified = false; }
  
    /// <summary>
    /// extensionObject holds fields protobuf-net reads but cannot match to any ProtoMember, so
    /// those fields survive a read-then-write round trip; it stays null until first requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation passes the field by ref so the protobuf-net helper can
    /// create and store a new extension object when createIfMissing is true; with false it returns
    /// whatever is there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#endregion Designer generated code
