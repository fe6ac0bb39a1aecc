/*
 * Converts network message objects to and from streams, keyed by integer opcodes from OpcodeDef.
 * On the sending side, Serialize writes an object through one shared static serializer and does
 * not use the opcode it is given, so the caller has to get the opcode some other way, for example
 * from GetOpcodeByType. On the receiving side, Deserialize turns the incoming opcode into a proto
 * type through GetProtoTypeByOpcode and asks the same serializer to read an instance of that type.
 * The two lookup methods are separate tables written out as code, so a message type only maps both
 * ways when it appears in both with the same OpcodeDef constant.
 */
using System.IO;

/// <summary>
/// Holds no instance state and has only static members, so every caller shares the single
/// serializer below. The class adds no framing of its own: it neither writes nor reads the opcode,
/// and it neither writes nor reads a length. Whatever carries the opcode next to the payload lives
/// outside this class and must agree with the opcodes used here.
/// </summary>
public class ProtoStreamConvert
{
    /// <summary>
    /// Created once when the class is first used and reused by both Serialize and Deserialize for
    /// every message. Nothing here locks around it, so any rule about using it from several threads
    /// at once comes from proto.FadeSerializer itself, not from this class.
    /// </summary>
    static private proto.FadeSerializer m_serializer = new proto.FadeSerializer();

    /// <summary>
    /// Writes _obj to _stream using the shared serializer. _opcode is accepted only so this
    /// signature matches Deserialize, and it has no effect on the bytes written. Passing a
    /// mismatched opcode does not fail here; the mismatch only appears when the receiver uses that
    /// opcode to choose a type.
    /// </summary>
    public static void Serialize(int _opcode, Stream _stream, object _obj)
    {
        // Writes at the stream's current position. This method does not flush, rewind or close the
        // stream, so the caller owns the stream's position and lifetime before and after the call.
        m_serializer.Serialize(_stream, _obj);
    }

    /// <summary>
    /// Reads one message from _stream and returns it as object. The concrete type is chosen only
    /// from _opcode. For example, passing OpcodeDef.OPCODE_GS2C_PULSE makes the lookup return
    /// typeof(proto.GS2C_Pulse), so the caller can cast the result to proto.GS2C_Pulse.
    /// </summary>
    public static object Deserialize(int _opcode, Stream _stream)
    {
        // Resolves the target type before anything is read from the stream. For an opcode missing
        // from the switch below, this yields null, and nothing in this method checks for null
        // before handing it on.
        System.Type type = GetProtoTypeByOpcode(_opcode);

        // The null second argument means no existing instance is supplied, and the type argument
        // decides what is built. The stream is read from its current position, so the caller must
        // position it at the start of the payload, past any opcode or header bytes it read itself.
        object obj = m_serializer.Deserialize(_stream, null,type);
        // Returned as object because the type is only known at run time. Callers must cast to the
        // type that matches the opcode they passed.
        return obj;
    }

    /// <summary>
    /// Maps one opcode to the proto type used to read its payload, and returns null when no case
    /// matches. Unlike the if-chain in GetOpcodeByType, this is a single switch, so the order of
    /// the cases does not affect the result.
    /// </summary>
    public static System.Type GetProtoTypeByOpcode(int _opcode)
    {
        // Every case label must be a compile-time constant, so each OpcodeDef value used here is a
        // const. If two constants share the same number, the compiler rejects the switch, which
        // keeps opcode-to-type lookups free of ambiguity.
        switch (_opcode)
        {
            // The C2LS and LS2C login cases appear first, while the other C2LS and LS2C cases
            // (Register and FindPwd) appear much further down among the C2GS cases. Because this
            // is a switch, where a case sits makes no difference.
            case OpcodeDef.OPCODE_C2LS_LOGIN:
                return typeof(proto.C2LS_Login);
            case OpcodeDef.OPCODE_LS2C_LOGIN:
                return typeof(proto.LS2C_Login);
            case OpcodeDef.OPCODE_C2GS_ENTERGAME:
                return typeof(proto.C2GS_EnterGame);
            case OpcodeDef.OPCODE_GS2C_ENTERGAME:
                return typeof(proto.GS2C_EnterGame);
            // C2GS_SelectCamp has no GS2C_SelectCamp case anywhere in this switch, so no reply
            // type of that name can be read through Deserialize.
            case OpcodeDef.OPCODE_C2GS_SELECTCAMP:
                return typeof(proto.C2GS_SelectCamp);
            case OpcodeDef.OPCODE_C2GS_ENTERCOPY:
                return typeof(proto.C2GS_EnterCopy);
            case OpcodeDef.OPCODE_GS2C_ENTERCOPY:
                return typeof(proto.GS2C_EnterCopy);
            case OpcodeDef.OPCODE_C2GS_ENDCOPY:
                return typeof(proto.C2GS_EndCopy);
            case OpcodeDef.OPCODE_GS2C_ENDCOPY:
                return typeof(proto.GS2C_EndCopy);
            // GS2C_UpdateHeroAttr and GS2C_UpdatePlayer, like GS2C_NewMailRecv,
            // GS2C_SystemBroadcast and GS2C_UpdateItemAttr further down, have no matching C2GS
            // case with the same suffix in this switch.
            case OpcodeDef.OPCODE_GS2C_UPDATEHEROATTR:
                return typeof(proto.GS2C_UpdateHeroAttr);
            case OpcodeDef.OPCODE_GS2C_UPDATEPLAYER:
                return typeof(proto.GS2C_UpdatePlayer);
            case OpcodeDef.OPCODE_C2GS_UPGRADEHEROSKILL:
                return typeof(proto.C2GS_UpgradeHeroSkill);
            case OpcodeDef.OPCODE_GS2C_UPGRADEHEROSKILL:
                return typeof(proto.GS2C_UpgradeHeroSkill);
            case OpcodeDef.OPCODE_C2GS_REQUESTMAILPAGE:
                return typeof(proto.C2GS_RequestMailPage);
            case OpcodeDef.OPCODE_GS2C_REQUESTMAILPAGE:
                return typeof(proto.GS2C_RequestMailPage);
            case OpcodeDef.OPCODE_GS2C_NEWMAILRECV:
                return typeof(proto.GS2C_NewMailRecv);
            // C2GS_MarkMailRead is one-way in this table: there is no GS2C_MarkMailRead case, so a
            // reply opcode with that name would fall to the default branch.
            case OpcodeDef.OPCODE_C2GS_MARKMAILREAD:
                return typeof(proto.C2GS_MarkMailRead);
            // Traced: Deserialize(OpcodeDef.OPCODE_C2GS_PULSE, s) lands here, reads a
            // proto.C2GS_Pulse, and GetOpcodeByType(typeof(proto.C2GS_Pulse)) returns the same
            // constant. Round trips like this one only work when both methods hold the pair.
            case OpcodeDef.OPCODE_C2GS_PULSE:
                return typeof(proto.C2GS_Pulse);
            case OpcodeDef.OPCODE_GS2C_PULSE:
                return typeof(proto.GS2C_Pulse);
            case OpcodeDef.OPCODE_C2GS_RECONNECTED:
                return typeof(proto.C2GS_Reconnected);
            case OpcodeDef.OPCODE_GS2C_RECONNECTED:
                return typeof(proto.GS2C_Reconnected);
            case OpcodeDef.OPCODE_C2GS_CHAT:
                return typeof(proto.C2GS_Chat);
            case OpcodeDef.OPCODE_GS2C_CHAT:
                return typeof(proto.GS2C_Chat);
            // C2GS_SetControlMode, C2GS_Newbie and, further down, C2GS_GuardCollect and
            // C2GS_MaskMail also have no GS2C case with a matching name in this switch.
            case OpcodeDef.OPCODE_C2GS_SETCONTROLMODE:
                return typeof(proto.C2GS_SetControlMode);
            case OpcodeDef.OPCODE_C2GS_DELETEACCOUNTINFO:
                return typeof(proto.C2GS_DeleteAccountInfo);
            case OpcodeDef.OPCODE_GS2C_DELETEACCOUNTINFO:
                return typeof(proto.GS2C_DeleteAccountInfo);
            case OpcodeDef.OPCODE_GS2C_SYSTEMBROADCAST:
                return typeof(proto.GS2C_SystemBroadcast);
            case OpcodeDef.OPCODE_C2GS_RANK:
                return typeof(proto.C2GS_Rank);
            case OpcodeDef.OPCODE_GS2C_RANK:
                return typeof(proto.GS2C_Rank);
            case OpcodeDef.OPCODE_C2GS_NEWBIE:
                return typeof(proto.C2GS_Newbie);
            case OpcodeDef.OPCODE_GS2C_UPDATEITEMATTR:
                return typeof(proto.GS2C_UpdateItemAttr);
            case OpcodeDef.OPCODE_C2GS_EQUIPMENT:
                return typeof(proto.C2GS_Equipment);
            case OpcodeDef.OPCODE_GS2C_EQUIPMENT:
                return typeof(proto.GS2C_Equipment);
            case OpcodeDef.OPCODE_C2GS_NPCCLICK:
                return typeof(proto.C2GS_NPCClick);
            case OpcodeDef.OPCODE_GS2C_NPCCLICK:
                return typeof(proto.GS2C_NPCClick);
            case OpcodeDef.OPCODE_C2GS_BUYSELLITEM:
                return typeof(proto.C2GS_BuySellItem);
            case OpcodeDef.OPCODE_GS2C_BUYSELLITEM:
                return typeof(proto.GS2C_BuySellItem);
            case OpcodeDef.OPCODE_C2GS_RESETSKILLPOINT:
                return typeof(proto.C2GS_ResetSkillPoint);
            case OpcodeDef.OPCODE_GS2C_RESETSKILLPOINT:
                return typeof(proto.GS2C_ResetSkillPoint);
            case OpcodeDef.OPCODE_C2GS_REINFORCEITEM:
                return typeof(proto.C2GS_ReinforceItem);
            case OpcodeDef.OPCODE_GS2C_REINFORCEITEM:
                return typeof(proto.GS2C_ReinforceItem);
            case OpcodeDef.OPCODE_C2GS_HIREHERO:
                return typeof(proto.C2GS_HireHero);
            case OpcodeDef.OPCODE_GS2C_HIREHERO:
                return typeof(proto.GS2C_HireHero);
            case OpcodeDef.OPCODE_C2GS_EMBEDITEM:
                return typeof(proto.C2GS_EmbedItem);
            case OpcodeDef.OPCODE_GS2C_EMBEDITEM:
                return typeof(proto.GS2C_EmbedItem);
            case OpcodeDef.OPCODE_C2GS_DAILYRECV:
                return typeof(proto.C2GS_DailyRecv);
            case OpcodeDef.OPCODE_GS2C_DAILYRECV:
                return typeof(proto.GS2C_DailyRecv);
            case OpcodeDef.OPCODE_C2GS_COPYREVIVE:
                return typeof(proto.C2GS_CopyRevive);
            case OpcodeDef.OPCODE_GS2C_COPYREVIVE:
                return typeof(proto.GS2C_CopyRevive);
            case OpcodeDef.OPCODE_C2GS_GUARDHERO:
                return typeof(proto.C2GS_GuardHero);
            case OpcodeDef.OPCODE_GS2C_GUARDHERO:
                return typeof(proto.GS2C_GuardHero);
            case OpcodeDef.OPCODE_C2GS_GUARDGRAB:
                return typeof(proto.C2GS_GuardGrab);
            case OpcodeDef.OPCODE_GS2C_GUARDGRAB:
                return typeof(proto.GS2C_GuardGrab);
			// The cases from here on are indented with tabs instead of spaces. That changes
			// nothing for the compiler, but it can make text searches or diffs over this switch
			// look uneven.
			case OpcodeDef.OPCODE_C2GS_GUARDCOLLECT:
				return typeof(proto.C2GS_GuardCollect);
			case OpcodeDef.OPCODE_C2GS_GUARDGRABSTART:
				return typeof(proto.C2GS_GuardGrabStart);
			case OpcodeDef.OPCODE_GS2C_GUARDGRABSTART:
				return typeof(proto.GS2C_GuardGrabStart);
			case OpcodeDef.OPCODE_C2GS_GUARDGRABEND:
				return typeof(proto.C2GS_GuardGrabEnd);
			case OpcodeDef.OPCODE_GS2C_GUARDGRABEND:
				return typeof(proto.GS2C_GuardGrabEnd);	
			// C2GS_RegenTiLi is matched here, but its GS2C_RegenTiLi case appears much later,
			// after the DeleteAllTmpProto cases. When looking for a pair, search for both opcode
			// names, not just neighbouring lines.
			case OpcodeDef.OPCODE_C2GS_REGENTILI:
				return typeof(proto.C2GS_RegenTiLi);
			case OpcodeDef.OPCODE_C2GS_EXITEMS:
				return typeof(proto.C2GS_ExItems);
			case OpcodeDef.OPCODE_GS2C_EXITEMS:
				return typeof(proto.GS2C_ExItems);
			case OpcodeDef.OPCODE_C2GS_RESETCOPYFIGHTNUM:
				return typeof(proto.C2GS_ResetCopyFightNum);
			case OpcodeDef.OPCODE_GS2C_RESETCOPYFIGHTNUM:
				return typeof(proto.GS2C_ResetCopyFightNum);	
			// OpenChest, ComposeItem, RefreshBuyNum and FinishTask each have both a C2GS case and
			// a GS2C case, so every one of these opcodes can be read through Deserialize.
			case OpcodeDef.OPCODE_C2GS_OPENCHEST:
				return typeof(proto.C2GS_OpenChest);
			case OpcodeDef.OPCODE_GS2C_OPENCHEST:
				return typeof(proto.GS2C_OpenChest);	
			case OpcodeDef.OPCODE_C2GS_COMPOSEITEM:
				return typeof(proto.C2GS_ComposeItem);
			case OpcodeDef.OPCODE_GS2C_COMPOSEITEM:
				return typeof(proto.GS2C_ComposeItem);	
			case OpcodeDef.OPCODE_C2GS_REFRESHBUYNUM:
				return typeof(proto.C2GS_RefreshBuyNum);
			case OpcodeDef.OPCODE_GS2C_REFRESHBUYNUM:
				return typeof(proto.GS2C_RefreshBuyNum);	
			case OpcodeDef.OPCODE_C2GS_FINISHTASK:
				return typeof(proto.C2GS_FinishTask);
			case OpcodeDef.OPCODE_GS2C_FINISHTASK:
				return typeof(proto.GS2C_FinishTask);
			case OpcodeDef.OPCODE_C2GS_RECHARGECONFIRM:
				return typeof(proto.C2GS_RechargeConfirm);
			case OpcodeDef.OPCODE_GS2C_RECHARGECONFIRM:
				return typeof(proto.GS2C_RechargeConfirm);
			case OpcodeDef.OPCODE_C2GS_GETHISTORYCHAT:
				return typeof(proto.C2GS_GetHistoryChat);
			case OpcodeDef.OPCODE_GS2C_GETHISTORYCHAT:
				return typeof(proto.GS2C_GetHistoryChat);
			// The Arena cases appear in the same order and with the same constants as the Arena
			// branches in GetOpcodeByType. When adding an Arena message, update both places
			// together.
			case OpcodeDef.OPCODE_C2GS_ARENACHANGELINEUP:
				return typeof(proto.C2GS_ArenaChangeLineup);
			case OpcodeDef.OPCODE_GS2C_ARENACHANGELINEUP:
				return typeof(proto.GS2C_ArenaChangeLineup);
			case OpcodeDef.OPCODE_C2GS_ARENACHECK:
				return typeof(proto.C2GS_ArenaCheck);
			case OpcodeDef.OPCODE_GS2C_ARENACHECK:
				return typeof(proto.GS2C_ArenaCheck);	
			case OpcodeDef.OPCODE_C2GS_ARENACHALLENGE:
				return typeof(proto.C2GS_ArenaChallenge);
			case OpcodeDef.OPCODE_GS2C_ARENACHALLENGE:
				return typeof(proto.GS2C_ArenaChallenge);
			case OpcodeDef.OPCODE_C2GS_ARENACHALLENGEDONE:
				return typeof(proto.C2GS_ArenaChallengeDone);
			case OpcodeDef.OPCODE_GS2C_ARENACHALLENGEDONE:
				return typeof(proto.GS2C_ArenaChallengeDone);
			case OpcodeDef.OPCODE_C2GS_MAILCLEAR:
				return typeof(proto.C2GS_MailClear);
			case OpcodeDef.OPCODE_GS2C_MAILCLEAR:
				return typeof(proto.GS2C_MailClear);
			// The Union cases are split into several groups further down (FightPanel, the UnionF
			// cases, Occupation, AutoQueue, InviteJoin). Search by opcode name rather than
			// assuming they are all listed together.
			case OpcodeDef.OPCODE_C2GS_UNIONLIST:
				return typeof(proto.C2GS_UnionList);
			case OpcodeDef.OPCODE_GS2C_UNIONLIST:
				return typeof(proto.GS2C_UnionList);	
			case OpcodeDef.OPCODE_C2GS_UNIONCREATE:
				return typeof(proto.C2GS_UnionCreate);
			case OpcodeDef.OPCODE_GS2C_UNIONCREATE:
				return typeof(proto.GS2C_UnionCreate);
			case OpcodeDef.OPCODE_C2GS_UNIONJOIN:
				return typeof(proto.C2GS_UnionJoin);
			case OpcodeDef.OPCODE_GS2C_UNIONJOIN:
				return typeof(proto.GS2C_UnionJoin);	
			case OpcodeDef.OPCODE_C2GS_UNIONINFO:
				return typeof(proto.C2GS_UnionInfo);
			case OpcodeDef.OPCODE_GS2C_UNIONINFO:
				return typeof(proto.GS2C_UnionInfo);	
			case OpcodeDef.OPCODE_C2GS_UNIONQUIT:
				return typeof(proto.C2GS_UnionQuit);
			case OpcodeDef.OPCODE_GS2C_UNIONQUIT:
				return typeof(proto.GS2C_UnionQuit);	
			case OpcodeDef.OPCODE_C2GS_UNIONPUBLISHCOPY:
				return typeof(proto.C2GS_UnionPublishCopy);
			case OpcodeDef.OPCODE_GS2C_UNIONPUBLISHCOPY:
				return typeof(proto.GS2C_UnionPublishCopy);		
			case OpcodeDef.OPCODE_C2GS_UNIONHELPLIST:
				return typeof(proto.C2GS_UnionHelpList);
			case OpcodeDef.OPCODE_GS2C_UNIONHELPLIST:
				return typeof(proto.GS2C_UnionHelpList);
			case OpcodeDef.OPCODE_C2GS_UNIONHELP:
				return typeof(proto.C2GS_UnionHelp);
			case OpcodeDef.OPCODE_GS2C_UNIONHELP:
				return typeof(proto.GS2C_UnionHelp);
			case OpcodeDef.OPCODE_C2GS_UNIONCOPYKICKHERO:
				return typeof(proto.C2GS_UnionCopyKickHero);
			case OpcodeDef.OPCODE_GS2C_UNIONCOPYKICKHERO: 
				return typeof(proto.GS2C_UnionCopyKickHero);	
			case OpcodeDef.OPCODE_C2GS_CHANGEHERONAME:
				return typeof(proto.C2GS_ChangeHeroName);
			case OpcodeDef.OPCODE_GS2C_CHANGEHERONAME: 
				return typeof(proto.GS2C_ChangeHeroName);
			case OpcodeDef.OPCODE_C2GS_EXCHANGEMEDAL:
				return typeof(proto.C2GS_ExchangeMedal);
			case OpcodeDef.OPCODE_GS2C_EXCHANGEMEDAL:
				return typeof(proto.GS2C_ExchangeMedal);	
			case OpcodeDef.OPCODE_C2GS_UNIONASSIGNTITLE:
				return typeof(proto.C2GS_UnionAssignTitle);
			case OpcodeDef.OPCODE_GS2C_UNIONASSIGNTITLE: 
				return typeof(proto.GS2C_UnionAssignTitle);
			// The DeleteAllTmpProto pair is followed by the late GS2C_RegenTiLi case. After that
			// come RecvPCode and MailAtt, which go back to the usual request-then-reply layout.
			case OpcodeDef.OPCODE_C2GS_DELETEALLTMPPROTO: 
				return typeof(proto.C2GS_DeleteAllTmpProto);
			case OpcodeDef.OPCODE_GS2C_DELETEALLTMPPROTO: 
				return typeof(proto.GS2C_DeleteAllTmpProto);
			// This is the reply half of the RegenTiLi pair, whose request case appears earlier.
			// Moving this case would not change behaviour, because switch cases have no order.
			case OpcodeDef.OPCODE_GS2C_REGENTILI:
				return typeof(proto.GS2C_RegenTiLi);
			case OpcodeDef.OPCODE_C2GS_RECVPCODE:
				return typeof(proto.C2GS_RecvPCode);
			case OpcodeDef.OPCODE_GS2C_RECVPCODE:
				return typeof(proto.GS2C_RecvPCode);
            case OpcodeDef.OPCODE_C2GS_MAILATT:
				return typeof(proto.C2GS_MailAtt);
			case OpcodeDef.OPCODE_GS2C_MAILATT:
				return typeof(proto.GS2C_MailAtt);			
            // The UnionF cases keep a shortened form of "Union" followed by an F. The OpcodeDef
            // constant and the proto type keep that same spelling in each pair, as shown.
            case OpcodeDef.OPCODE_C2GS_UNIONFIGHTPANEL:
				return typeof(proto.C2GS_UnionFightPanel);
			case OpcodeDef.OPCODE_GS2C_UNIONFIGHTPANEL:
				return typeof(proto.GS2C_UnionFightPanel);
			case OpcodeDef.OPCODE_C2GS_UNIONFQUEUE:
				return typeof(proto.C2GS_UnionFQueue);
			case OpcodeDef.OPCODE_GS2C_UNIONFQUEUE:
				return typeof(proto.GS2C_UnionFQueue);
			case OpcodeDef.OPCODE_C2GS_UNIONFBUILD:
				return typeof(proto.C2GS_UnionFBuild);
			case OpcodeDef.OPCODE_GS2C_UNIONFBUILD:
				return typeof(proto.GS2C_UnionFBuild);
			case OpcodeDef.OPCODE_C2GS_UNIONFLINEUP:
				return typeof(proto.C2GS_UnionFLineup);
			case OpcodeDef.OPCODE_GS2C_UNIONFLINEUP:
				return typeof(proto.GS2C_UnionFLineup);
		    case OpcodeDef.OPCODE_C2GS_UNIONFEXCHANGE:
				return typeof(proto.C2GS_UnionFExchange);
			case OpcodeDef.OPCODE_GS2C_UNIONFEXCHANGE:
				return typeof(proto.GS2C_UnionFExchange);
			case OpcodeDef.OPCODE_C2GS_UNIONFCHALLENGE:
				return typeof(proto.C2GS_UnionFChallenge);
			case OpcodeDef.OPCODE_GS2C_UNIONFCHALLENGE:
				return typeof(proto.GS2C_UnionFChallenge);
			case OpcodeDef.OPCODE_C2GS_UNIONFCHALLENGEDONE:
				return typeof(proto.C2GS_UnionFChallengeDone);				
			case OpcodeDef.OPCODE_GS2C_UNIONFCHALLENGEDONE:
				return typeof(proto.GS2C_UnionFChallengeDone);
			case OpcodeDef.OPCODE_C2GS_UNIONOCCUPATIONINFO:
				return typeof(proto.C2GS_UnionOccupationInfo);
			case OpcodeDef.OPCODE_GS2C_UNIONOCCUPATIONINFO:
				return typeof(proto.GS2C_UnionOccupationInfo);
			case OpcodeDef.OPCODE_C2GS_UNIONOCCUPYCITY:
				return typeof(proto.C2GS_UnionOccupyCity);
			case OpcodeDef.OPCODE_GS2C_UNIONOCCUPYCITY:
				return typeof(proto.GS2C_UnionOccupyCity);
			case OpcodeDef.OPCODE_C2GS_MOBILITYEX:
				return typeof(proto.C2GS_MobilityEx);
			case OpcodeDef.OPCODE_GS2C_MOBILITYEX:
				return typeof(proto.GS2C_MobilityEx);
            // C2LS_Register, LS2C_Register, C2LS_FindPwd and LS2C_FindPwd use the C2LS and LS2C
            // prefixes, like Login, and are listed here among the C2GS and GS2C cases.
            case OpcodeDef.OPCODE_C2LS_REGISTER:
				return typeof(proto.C2LS_Register);
			case OpcodeDef.OPCODE_LS2C_REGISTER:
				return typeof(proto.LS2C_Register);
			case OpcodeDef.OPCODE_C2LS_FINDPWD:
				return typeof(proto.C2LS_FindPwd);
			case OpcodeDef.OPCODE_LS2C_FINDPWD:
				return typeof(proto.LS2C_FindPwd);
			case OpcodeDef.OPCODE_C2GS_RAIDCOPY:
				return typeof(proto.C2GS_RaidCopy);
			case OpcodeDef.OPCODE_GS2C_RAIDCOPY:
				return typeof(proto.GS2C_RaidCopy);
            case OpcodeDef.OPCODE_C2GS_CHANGEPWD:
				return typeof(proto.C2GS_ChangePwd);
			case OpcodeDef.OPCODE_GS2C_CHANGEPWD:
				return typeof(proto.GS2C_ChangePwd);
			case OpcodeDef.OPCODE_C2GS_ENTERDUEL:
				return typeof(proto.C2GS_EnterDuel);
			case OpcodeDef.OPCODE_GS2C_ENTERDUEL:
				return typeof(proto.GS2C_EnterDuel);
			case OpcodeDef.OPCODE_C2GS_LISTDUEL:
				return typeof(proto.C2GS_ListDuel);
			case OpcodeDef.OPCODE_GS2C_LISTDUEL:
				return typeof(proto.GS2C_ListDuel);
			case OpcodeDef.OPCODE_C2GS_STARTDUEL:
				return typeof(proto.C2GS_StartDuel);
			case OpcodeDef.OPCODE_GS2C_STARTDUEL:
				return typeof(proto.GS2C_StartDuel);
			case OpcodeDef.OPCODE_C2GS_ENDDUEL:
				return typeof(proto.C2GS_EndDuel);
			case OpcodeDef.OPCODE_GS2C_ENDDUEL:
				return typeof(proto.GS2C_EndDuel);
			// The names are not parallel here: the constant ends in MAILMASK while the type is
			// proto.C2GS_MaskMail. A search for "MailMask" among the types will not find it.
			case OpcodeDef.OPCODE_C2GS_MAILMASK:
				return typeof(proto.C2GS_MaskMail);
			// The names differ in word order: OPCODE_C2GS_RESETDUELCD and OPCODE_GS2C_RESETDUELCD
			// map to C2GS_DuelResetCD and GS2C_DuelResetCD. The same pairing is repeated in
			// GetOpcodeByType.
			case OpcodeDef.OPCODE_C2GS_RESETDUELCD:
				return typeof(proto.C2GS_DuelResetCD);
			case OpcodeDef.OPCODE_GS2C_RESETDUELCD:
				return typeof(proto.GS2C_DuelResetCD);
			case OpcodeDef.OPCODE_C2GS_UNIONAUTOQUEUE:
				return typeof(proto.C2GS_UnionAutoQueue);
			case OpcodeDef.OPCODE_GS2C_UNIONAUTOQUEUE:
				return typeof(proto.GS2C_UnionAutoQueue);
            case OpcodeDef.OPCODE_C2GS_CAMPAIGNEX:
				return typeof(proto.C2GS_CampaignEx);
			case OpcodeDef.OPCODE_GS2C_CAMPAIGNEX:
				return typeof(proto.GS2C_CampaignEx);
			// This is the last explicit pair. A new message needs a case here, so that Deserialize
			// can read it, and a matching branch in GetOpcodeByType, so that senders can find its
			// opcode.
			case OpcodeDef.OPCODE_C2GS_UNIONINVITEJOIN: 
				return typeof(proto.C2GS_UnionInviteJoin);
			case OpcodeDef.OPCODE_GS2C_UNIONINVITEJOIN: 
				return typeof(proto.GS2C_UnionInviteJoin);
            // Any opcode not listed, including negative or unassigned numbers, ends up here.
            // Deserialize then passes the null type straight to the serializer, so callers that
            // need a clear failure must call this method first and check the result for null.
            default:
                return null;
        }
    }

    /// <summary>
    /// Reverse lookup from a proto type to its opcode, used where a message's opcode must be worked
    /// out from the object being sent. It is a chain of exact type comparisons, so a subclass of a
    /// listed type does not match and falls through to -1. Traced: typeof(proto.C2GS_Chat) returns
    /// OpcodeDef.OPCODE_C2GS_CHAT, and typeof(string) returns -1.
    /// </summary>
    public static int GetOpcodeByType(System.Type _type)
    {
        // System.Type equality compares exact runtime types. A null _type is never equal to any
        // typeof result, so null passes through every branch and returns -1 without throwing.
        if (_type == typeof(proto.C2LS_Login))
        {
            return OpcodeDef.OPCODE_C2LS_LOGIN;
        }
        else if (_type == typeof(proto.LS2C_Login))
        {
            return OpcodeDef.OPCODE_LS2C_LOGIN;
        }
        else if (_type == typeof(proto.C2GS_EnterGame))
        {
            return OpcodeDef.OPCODE_C2GS_ENTERGAME;
        }
        else if (_type == typeof(proto.GS2C_EnterGame))
        {
            return OpcodeDef.OPCODE_GS2C_ENTERGAME;
        }
        else if (_type == typeof(proto.C2GS_SelectCamp))
        {
            return OpcodeDef.OPCODE_C2GS_SELECTCAMP;
        }
		else if (_type == typeof(proto.C2GS_EnterCopy))
		{
			return OpcodeDef.OPCODE_C2GS_ENTERCOPY;
		}
		else if (_type == typeof(proto.GS2C_EnterCopy))
		{
			return OpcodeDef.OPCODE_GS2C_ENTERCOPY;
		}
		else if (_type == typeof(proto.C2GS_EndCopy))
		{
			return OpcodeDef.OPCODE_C2GS_ENDCOPY;
		}
		else if (_type == typeof(proto.GS2C_EndCopy))
		{
			return OpcodeDef.OPCODE_GS2C_ENDCOPY;
		}
        else if (_type == typeof(proto.GS2C_UpdateHeroAttr))
        {
            return OpcodeDef.OPCODE_GS2C_UPDATEHEROATTR;
        }
		else if (_type == typeof(proto.GS2C_UpdatePlayer))
		{
			return OpcodeDef.OPCODE_GS2C_UPDATEPLAYER;
		}
        else if (_type == typeof(proto.C2GS_UpgradeHeroSkill))
        {
            return OpcodeDef.OPCODE_C2GS_UPGRADEHEROSKILL;
        }
        else if (_type == typeof(proto.GS2C_UpgradeHeroSkill))
        {
            return OpcodeDef.OPCODE_GS2C_UPGRADEHEROSKILL;
        }
        else if (_type == typeof(proto.C2GS_RequestMailPage))
        {
            return OpcodeDef.OPCODE_C2GS_REQUESTMAILPAGE;
        }
        else if (_type == typeof(proto.GS2C_RequestMailPage))
        {
            return OpcodeDef.OPCODE_GS2C_REQUESTMAILPAGE;
        }
        else if (_type == typeof(proto.GS2C_NewMailRecv))
        {
            return OpcodeDef.OPCODE_GS2C_NEWMAILRECV;
        }
        else if (_type == typeof(proto.C2GS_MarkMailRead))
        {
            return OpcodeDef.OPCODE_C2GS_MARKMAILREAD;
        }
        else if (_type == typeof(proto.C2GS_Pulse))
        {
            return OpcodeDef.OPCODE_C2GS_PULSE;
        }
        else if (_type == typeof(proto.GS2C_Pulse))
        {
            return OpcodeDef.OPCODE_GS2C_PULSE;
        }
		else if (_type == typeof(proto.C2GS_Reconnected))
		{
			return OpcodeDef.OPCODE_C2GS_RECONNECTED;
		}
		else if (_type == typeof(proto.GS2C_Reconnected))
		{
			return OpcodeDef.OPCODE_GS2C_RECONNECTED;
		}
        else if (_type == typeof(proto.C2GS_Chat))
        {
            return OpcodeDef.OPCODE_C2GS_CHAT;
        }
        else if (_type == typeof(proto.GS2C_Chat))
        {
            return OpcodeDef.OPCODE_GS2C_CHAT;
        }
		else if (_type == typeof(proto.C2GS_SetControlMode))
		{
			return OpcodeDef.OPCODE_C2GS_SETCONTROLMODE;
		}
        else if (_type == typeof(proto.C2GS_DeleteAccountInfo))
        {
            return OpcodeDef.OPCODE_C2GS_DELETEACCOUNTINFO;
        }
        else if (_type == typeof(proto.GS2C_DeleteAccountInfo))
        {
            return OpcodeDef.OPCODE_GS2C_DELETEACCOUNTINFO;
        }
		else if (_type == typeof(proto.GS2C_SystemBroadcast))
		{
			return OpcodeDef.OPCODE_GS2C_SYSTEMBROADCAST;
		}
        else if (_type == typeof(proto.C2GS_Rank))
        {
            return OpcodeDef.OPCODE_C2GS_RANK;
        }
        else if (_type == typeof(proto.GS2C_Rank))
        {
            return OpcodeDef.OPCODE_GS2C_RANK;
        }
        else if (_type == typeof(proto.C2GS_Newbie))
        {
            return OpcodeDef.OPCODE_C2GS_NEWBIE;
        }
        else if (_type == typeof(proto.GS2C_UpdateItemAttr))
        {
            return OpcodeDef.OPCODE_GS2C_UPDATEITEMATTR;
        }
        else if (_type == typeof(proto.C2GS_Equipment))
        {
            return OpcodeDef.OPCODE_C2GS_EQUIPMENT;
        }
        else if (_type == typeof(proto.GS2C_Equipment))
        {
            return OpcodeDef.OPCODE_GS2C_EQUIPMENT;
        }
        else if (_type == typeof(proto.C2GS_NPCClick))
        {
            return OpcodeDef.OPCODE_C2GS_NPCCLICK;
        }
        else if (_type == typeof(proto.GS2C_NPCClick))
        {
            return OpcodeDef.OPCODE_GS2C_NPCCLICK;
        }
        else if (_type == typeof(proto.C2GS_BuySellItem))
        {
            return OpcodeDef.OPCODE_C2GS_BUYSELLITEM;
        }
        else if (_type == typeof(proto.GS2C_BuySellItem))
        {
            return OpcodeDef.OPCODE_GS2C_BUYSELLITEM;
        }
        else if (_type == typeof(proto.C2GS_ResetSkillPoint))
        {
            return OpcodeDef.OPCODE_C2GS_RESETSKILLPOINT;
        }
        else if (_type == typeof(proto.GS2C_ResetSkillPoint))
        {
            return OpcodeDef.OPCODE_GS2C_RESETSKILLPOINT;
        }
		else if (_type == typeof(proto.C2GS_ReinforceItem))
		{
			return OpcodeDef.OPCODE_C2GS_REINFORCEITEM;
		}
		else if (_type == typeof(proto.GS2C_ReinforceItem))
		{
			return OpcodeDef.OPCODE_GS2C_REINFORCEITEM;
		}
        else if (_type == typeof(proto.C2GS_HireHero))
        {
            return OpcodeDef.OPCODE_C2GS_HIREHERO;
        }
        else if (_type == typeof(proto.GS2C_HireHero))
        {
            return OpcodeDef.OPCODE_GS2C_HIREHERO;
        }
        else if (_type == typeof(proto.C2GS_EmbedItem))
        {
            return OpcodeDef.OPCODE_C2GS_EMBEDITEM;
        }
        else if (_type == typeof(proto.GS2C_EmbedItem))
        {
            return OpcodeDef.OPCODE_GS2C_EMBEDITEM;
        }
        else if (_type == typeof(proto.C2GS_DailyRecv))
        {
            return OpcodeDef.OPCODE_C2GS_DAILYRECV;
        }
        else if (_type == typeof(proto.GS2C_DailyRecv))
        {
            return OpcodeDef.OPCODE_GS2C_DAILYRECV;
        }
		else if (_type == typeof(proto.C2GS_CopyRevive))
		{
			return OpcodeDef.OPCODE_C2GS_COPYREVIVE;
		}
		else if (_type == typeof(proto.GS2C_CopyRevive))
		{
			return OpcodeDef.OPCODE_GS2C_COPYREVIVE;
		}
		else if (_type == typeof(proto.C2GS_GuardHero))
		{
			return OpcodeDef.OPCODE_C2GS_GUARDHERO;
		}
		else if (_type == typeof(proto.GS2C_GuardHero))
		{
			return OpcodeDef.OPCODE_GS2C_GUARDHERO;
		}
        else if (_type == typeof(proto.C2GS_GuardGrab))
        {
            return OpcodeDef.OPCODE_C2GS_GUARDGRAB;
        }
        else if (_type == typeof(proto.GS2C_GuardGrab))
        {
            return OpcodeDef.OPCODE_GS2C_GUARDGRAB;
        }
		else if (_type == typeof(proto.C2GS_GuardCollect))
		{
			return OpcodeDef.OPCODE_C2GS_GUARDCOLLECT;
		}
		else if (_type == typeof(proto.C2GS_GuardGrabStart))
		{
			return OpcodeDef.OPCODE_C2GS_GUARDGRABSTART;
		}
		else if (_type == typeof(proto.GS2C_GuardGrabStart))
		{
			return OpcodeDef.OPCODE_GS2C_GUARDGRABSTART;
		}
		else if (_type == typeof(proto.C2GS_GuardGrabEnd))
		{
			return OpcodeDef.OPCODE_C2GS_GUARDGRABEND;
		}
		else if (_type == typeof(proto.GS2C_GuardGrabEnd))
		{
			return OpcodeDef.OPCODE_GS2C_GUARDGRABEND;
		}
		else if (_type == typeof(proto.C2GS_RegenTiLi))
		{
			return OpcodeDef.OPCODE_C2GS_REGENTILI;
		}
		else if (_type == typeof(proto.C2GS_ExItems))
		{
			return OpcodeDef.OPCODE_C2GS_EXITEMS;
		}
		else if (_type == typeof(proto.GS2C_ExItems))
		{
			return OpcodeDef.OPCODE_GS2C_EXITEMS;
		}
		else if (_type == typeof(proto.C2GS_ResetCopyFightNum))
		{
			return OpcodeDef.OPCODE_C2GS_RESETCOPYFIGHTNUM;
		}
		else if (_type == typeof(proto.GS2C_ResetCopyFightNum))
		{
			return OpcodeDef.OPCODE_GS2C_RESETCOPYFIGHTNUM;
		}
		else if (_type == typeof(proto.C2GS_OpenChest))
		{
			return OpcodeDef.OPCODE_C2GS_OPENCHEST;
		}
		else if (_type == typeof(proto.GS2C_OpenChest))
		{
			return OpcodeDef.OPCODE_GS2C_OPENCHEST;
		}
		else if (_type == typeof(proto.C2GS_ComposeItem))
		{
			return OpcodeDef.OPCODE_C2GS_COMPOSEITEM;
		}
		else if (_type == typeof(proto.GS2C_ComposeItem))
		{
			return OpcodeDef.OPCODE_GS2C_COMPOSEITEM;
		}
		else if (_type == typeof(proto.C2GS_RefreshBuyNum))
		{
			return OpcodeDef.OPCODE_C2GS_REFRESHBUYNUM;
		}
		else if (_type == typeof(proto.GS2C_RefreshBuyNum))
		{
			return OpcodeDef.OPCODE_GS2C_REFRESHBUYNUM;
		}
		else if (_type == typeof(proto.C2GS_FinishTask))
		{
			return OpcodeDef.OPCODE_C2GS_FINISHTASK;
		}
		else if (_type == typeof(proto.GS2C_FinishTask))
		{
			return OpcodeDef.OPCODE_GS2C_FINISHTASK;
		}
		else if (_type == typeof(proto.C2GS_RechargeConfirm))
		{
			return OpcodeDef.OPCODE_C2GS_RECHARGECONFIRM;
		}
		else if (_type == typeof(proto.GS2C_RechargeConfirm))
		{
			return OpcodeDef.OPCODE_GS2C_RECHARGECONFIRM;
		}
		else if (_type == typeof(proto.C2GS_GetHistoryChat))
		{
			return OpcodeDef.OPCODE_C2GS_GETHISTORYCHAT;
		}
		else if (_type == typeof(proto.GS2C_GetHistoryChat))
		{
			return OpcodeDef.OPCODE_GS2C_GETHISTORYCHAT;
		}
		else if (_type == typeof(proto.C2GS_ArenaChangeLineup))
		{
			return OpcodeDef.OPCODE_C2GS_ARENACHANGELINEUP;
		}
		else if (_type == typeof(proto.GS2C_ArenaChangeLineup))
		{
			return OpcodeDef.OPCODE_GS2C_ARENACHANGELINEUP;
		}
		else if (_type == typeof(proto.C2GS_ArenaCheck))
		{
			return OpcodeDef.OPCODE_C2GS_ARENACHECK;
		}
		else if (_type == typeof(proto.GS2C_ArenaCheck))
		{
			return OpcodeDef.OPCODE_GS2C_ARENACHECK;
		}
		else if (_type == typeof(proto.C2GS_ArenaChallenge))
		{
			return OpcodeDef.OPCODE_C2GS_ARENACHALLENGE;
		}
		else if (_type == typeof(proto.GS2C_ArenaChallenge))
		{
			return OpcodeDef.OPCODE_GS2C_ARENACHALLENGE;
		}
		else if (_type == typeof(proto.C2GS_ArenaChallengeDone))
		{
			return OpcodeDef.OPCODE_C2GS_ARENACHALLENGEDONE;
		}
		else if (_type == typeof(proto.GS2C_ArenaChallengeDone))
		{
			return OpcodeDef.OPCODE_GS2C_ARENACHALLENGEDONE;
		}
		else if (_type == typeof(proto.C2GS_MailClear))
		{
			return OpcodeDef.OPCODE_C2GS_MAILCLEAR;
		}
		else if (_type == typeof(proto.GS2C_MailClear))
		{
			return OpcodeDef.OPCODE_GS2C_MAILCLEAR;
		}
		else if (_type == typeof(proto.C2GS_UnionList))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONLIST;
		}
		else if (_type == typeof(proto.GS2C_UnionList))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONLIST;
		}
		else if (_type == typeof(proto.C2GS_UnionCreate))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONCREATE;
		}
		else if (_type == typeof(proto.GS2C_UnionCreate))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONCREATE;
		}
		else if (_type == typeof(proto.C2GS_UnionJoin))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONJOIN;
		}
		else if (_type == typeof(proto.GS2C_UnionJoin))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONJOIN;
		}
		else if (_type == typeof(proto.C2GS_UnionInfo))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONINFO;
		}
		else if (_type == typeof(proto.GS2C_UnionInfo))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONINFO;
		}
		else if (_type == typeof(proto.C2GS_UnionQuit))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONQUIT;
		}
		else if (_type == typeof(proto.GS2C_UnionQuit))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONQUIT;
		}
		else if (_type == typeof(proto.C2GS_UnionPublishCopy))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONPUBLISHCOPY;
		}
		else if (_type == typeof(proto.GS2C_UnionPublishCopy))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONPUBLISHCOPY;
		}	
		else if (_type == typeof(proto.C2GS_UnionHelpList))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONHELPLIST;
		}
		else if (_type == typeof(proto.GS2C_UnionHelpList))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONHELPLIST;
		}
		else if (_type == typeof(proto.C2GS_UnionHelp))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONHELP;
		}
		else if (_type == typeof(proto.GS2C_UnionHelp))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONHELP;
		}
		else if (_type == typeof(proto.C2GS_UnionCopyKickHero))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONCOPYKICKHERO;
		}
		else if (_type == typeof(proto.GS2C_UnionCopyKickHero))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONCOPYKICKHERO;
		}
		else if (_type == typeof(proto.C2GS_ChangeHeroName))
		{
			return OpcodeDef.OPCODE_C2GS_CHANGEHERONAME;
		}
		else if (_type == typeof(proto.GS2C_ChangeHeroName))
		{
			return OpcodeDef.OPCODE_GS2C_CHANGEHERONAME;
		}
		else if (_type == typeof(proto.C2GS_ExchangeMedal))
		{
			return OpcodeDef.OPCODE_C2GS_EXCHANGEMEDAL;
		}
		else if (_type == typeof(proto.GS2C_ExchangeMedal))
		{
			return OpcodeDef.OPCODE_GS2C_EXCHANGEMEDAL;
		}
		else if (_type == typeof(proto.C2GS_UnionAssignTitle))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONASSIGNTITLE;
		}
		else if (_type == typeof(proto.GS2C_UnionAssignTitle))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONASSIGNTITLE;
		}
		else if (_type == typeof(proto.C2GS_DeleteAllTmpProto))
		{
			return OpcodeDef.OPCODE_C2GS_DELETEALLTMPPROTO;
		}
		else if (_type == typeof(proto.GS2C_DeleteAllTmpProto))
		{
			return OpcodeDef.OPCODE_GS2C_DELETEALLTMPPROTO;
		}
		else if (_type == typeof(proto.GS2C_RegenTiLi))
		{
			return OpcodeDef.OPCODE_GS2C_REGENTILI;
		}
		else if (_type == typeof(proto.C2GS_RecvPCode))
		{
			return OpcodeDef.OPCODE_C2GS_RECVPCODE;
		}
		else if (_type == typeof(proto.GS2C_RecvPCode))
		{
			return OpcodeDef.OPCODE_GS2C_RECVPCODE;
		}
        else if (_type == typeof(proto.C2GS_MailAtt))
		{
			return OpcodeDef.OPCODE_C2GS_MAILATT;
		}
		else if (_type == typeof(proto.GS2C_MailAtt))
		{
			return OpcodeDef.OPCODE_GS2C_MAILATT;
		}
        else if (_type == typeof(proto.C2GS_UnionFightPanel))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFIGHTPANEL;
		}
		else if (_type == typeof(proto.GS2C_UnionFightPanel))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFIGHTPANEL;
		}
		else if (_type == typeof(proto.C2GS_UnionFQueue))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFQUEUE;
		}
		else if (_type == typeof(proto.GS2C_UnionFQueue))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFQUEUE;
		}
		else if (_type == typeof(proto.C2GS_UnionFBuild))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFBUILD;
		}
		else if (_type == typeof(proto.GS2C_UnionFBuild))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFBUILD;
		}
		else if (_type == typeof(proto.C2GS_UnionFLineup))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFLINEUP;
		}
		else if (_type == typeof(proto.GS2C_UnionFLineup))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFLINEUP;
		}
        else if (_type == typeof(proto.C2GS_UnionFExchange))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFEXCHANGE;
		}
		else if (_type == typeof(proto.GS2C_UnionFExchange))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFEXCHANGE;
		}
		else if (_type == typeof(proto.C2GS_UnionFChallenge))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFCHALLENGE;
		}
		else if (_type == typeof(proto.GS2C_UnionFChallenge))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFCHALLENGE;
		}
		else if (_type == typeof(proto.C2GS_UnionFChallengeDone))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONFCHALLENGEDONE;
		}
		else if (_type == typeof(proto.GS2C_UnionFChallengeDone))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONFCHALLENGEDONE;
		}
		else if (_type == typeof(proto.C2GS_UnionOccupationInfo))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONOCCUPATIONINFO;
		}
		else if (_type == typeof(proto.GS2C_UnionOccupationInfo))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONOCCUPATIONINFO;
		}
		else if (_type == typeof(proto.C2GS_UnionOccupyCity))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONOCCUPYCITY;
		}
		else if (_type == typeof(proto.GS2C_UnionOccupyCity))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONOCCUPYCITY;
		}
		else if (_type == typeof(proto.C2GS_MobilityEx))
		{
			return OpcodeDef.OPCODE_C2GS_MOBILITYEX;
		}
		else if (_type == typeof(proto.GS2C_MobilityEx))
		{
			return OpcodeDef.OPCODE_GS2C_MOBILITYEX;
		}
        else if (_type == typeof(proto.C2LS_Register))
		{
			return OpcodeDef.OPCODE_C2LS_REGISTER;
		}
		else if (_type == typeof(proto.LS2C_Register))
		{
			return OpcodeDef.OPCODE_LS2C_REGISTER;
		}
		else if (_type == typeof(proto.C2LS_FindPwd))
		{
			return OpcodeDef.OPCODE_C2LS_FINDPWD;
		}
		else if (_type == typeof(proto.LS2C_FindPwd))
		{
			return OpcodeDef.OPCODE_LS2C_FINDPWD;
		}
		else if (_type == typeof(proto.C2GS_RaidCopy))
		{
			return OpcodeDef.OPCODE_C2GS_RAIDCOPY;
		}
		else if (_type == typeof(proto.GS2C_RaidCopy))
		{
			return OpcodeDef.OPCODE_GS2C_RAIDCOPY;
		}
        else if (_type == typeof(proto.C2GS_ChangePwd))
		{
			return OpcodeDef.OPCODE_C2GS_CHANGEPWD;
		}
		else if (_type == typeof(proto.GS2C_ChangePwd))
		{
			return OpcodeDef.OPCODE_GS2C_CHANGEPWD;
		}
		else if (_type == typeof(proto.C2GS_EnterDuel))
		{
			return OpcodeDef.OPCODE_C2GS_ENTERDUEL;
		}
		else if (_type == typeof(proto.GS2C_EnterDuel))
		{
			return OpcodeDef.OPCODE_GS2C_ENTERDUEL;
		}
		else if (_type == typeof(proto.C2GS_ListDuel))
		{
			return OpcodeDef.OPCODE_C2GS_LISTDUEL;
		}
		else if (_type == typeof(proto.GS2C_ListDuel))
		{
			return OpcodeDef.OPCODE_GS2C_LISTDUEL;
		}
		else if (_type == typeof(proto.C2GS_StartDuel))
		{
			return OpcodeDef.OPCODE_C2GS_STARTDUEL;
		}
		else if (_type == typeof(proto.GS2C_StartDuel))
		{
			return OpcodeDef.OPCODE_GS2C_STARTDUEL;
		}
		else if (_type == typeof(proto.C2GS_EndDuel))
		{
			return OpcodeDef.OPCODE_C2GS_ENDDUEL;
		}
		else if (_type == typeof(proto.GS2C_EndDuel))
		{
			return OpcodeDef.OPCODE_GS2C_ENDDUEL;
		}
		else if (_type == typeof(proto.C2GS_MaskMail))
		{
			return OpcodeDef.OPCODE_C2GS_MAILMASK;
		}
		else if (_type == typeof(proto.C2GS_DuelResetCD))
		{
			return OpcodeDef.OPCODE_C2GS_RESETDUELCD;
		}
		else if (_type == typeof(proto.GS2C_DuelResetCD))
		{
			return OpcodeDef.OPCODE_GS2C_RESETDUELCD;
		}
		else if (_type == typeof(proto.C2GS_UnionAutoQueue))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONAUTOQUEUE;
		}
		else if (_type == typeof(proto.GS2C_UnionAutoQueue))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONAUTOQUEUE;
		}
        else if (_type == typeof(proto.C2GS_CampaignEx))
		{
			return OpcodeDef.OPCODE_C2GS_CAMPAIGNEX;
		}
		else if (_type == typeof(proto.GS2C_CampaignEx))
		{
			return OpcodeDef.OPCODE_GS2C_CAMPAIGNEX;
		}
		else if (_type == typeof(proto.C2GS_UnionInviteJoin))
		{
			return OpcodeDef.OPCODE_C2GS_UNIONINVITEJOIN;
		}
		else if (_type == typeof(proto.GS2C_UnionInviteJoin))
		{
			return OpcodeDef.OPCODE_GS2C_UNIONINVITEJOIN;
		}
        // This is reached for any type with no branch above, including null and subclasses of
        // listed types. Callers must treat -1 as "no opcode found" and not send it as a real
        // opcode.
        return -1;
    }
}
