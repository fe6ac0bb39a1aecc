/*
 * Writes one protobuf message for a pre-numbered type by turning an integer key back into that
 * type and calling the matching Write overload. FadeSerializer derives from protobuf-net's
 * TypeModel, and the base model calls the Serialize override below with the key it has resolved
 * for the value's type, plus the ProtoWriter to fill. The switch holds no state of its own: it
 * casts and forwards, so the Write overloads produce all output. Each key from 0 to 222 maps to
 * exactly one type. The cases run in case-insensitive alphabetical order of the type names, with
 * each nested type placed right after its parent.
 */
using ProtoBuf.Meta;
using proto;

namespace proto
{
    public sealed partial class FadeSerializer : TypeModel
    {
        /// <summary>
        /// Entry point used by the TypeModel base class once it has a type key for value; dest is
        /// the open ProtoWriter that the chosen Write overload appends to. The cast in each case
        /// fixes which Write overload the compiler binds to, because value is typed only as object.
        /// Nothing is written before the cast succeeds. So a value whose runtime type cannot be
        /// converted by a reference or unboxing conversion to the case's type throws
        /// InvalidCastException and leaves dest untouched.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
        {
            // Keys below 0 or above 222 match no case. The switch then ends and the method returns
            // normally without writing anything to dest and without throwing. For example, key 223
            // produces no output and no error, so an out-of-range key shows up only as a missing
            // message, never as an exception here.
            switch (key)
            {
                // Each case casts, writes and returns at once, so exactly one Write runs per call.
                // For example, key 0 with an ArenaDataType instance binds to Write(ArenaDataType,
                // ProtoWriter), and control leaves the method immediately after that call.
                case 0: Write((ArenaDataType)value, dest); return;
                case 1: Write((AttackTypeEnum)value, dest); return;
                case 2: Write((BuffConfigAttr)value, dest); return;
                case 3: Write((BuyItemsData)value, dest); return;
                // Keys 4 through 81 cover the contiguous block of C2GS_ types, ordered by the text
                // after the prefix. For example, C2GS_ArenaChallenge is 4 and
                // C2GS_UpgradeHeroSkill is 81.
                case 4: Write((C2GS_ArenaChallenge)value, dest); return;
                case 5: Write((C2GS_ArenaChallengeDone)value, dest); return;
                case 6: Write((C2GS_ArenaChangeLineup)value, dest); return;
                case 7: Write((C2GS_ArenaCheck)value, dest); return;
                case 8: Write((C2GS_BuySellItem)value, dest); return;
                case 9: Write((C2GS_CampaignEx)value, dest); return;
                case 10: Write((C2GS_ChangeHeroName)value, dest); return;
                case 11: Write((C2GS_ChangePwd)value, dest); return;
                case 12: Write((C2GS_Chat)value, dest); return;
                case 13: Write((C2GS_ComposeItem)value, dest); return;
                case 14: Write((C2GS_CopyRevive)value, dest); return;
                case 15: Write((C2GS_DailyRecv)value, dest); return;
                case 16: Write((C2GS_DeleteAccountInfo)value, dest); return;
                case 17: Write((C2GS_DeleteAllTmpProto)value, dest); return;
                case 18: Write((C2GS_DuelResetCD)value, dest); return;
                case 19: Write((C2GS_EmbedItem)value, dest); return;
                case 20: Write((C2GS_EndCopy)value, dest); return;
                case 21: Write((C2GS_EndDuel)value, dest); return;
                case 22: Write((C2GS_EnterCopy)value, dest); return;
                case 23: Write((C2GS_EnterDuel)value, dest); return;
                case 24: Write((C2GS_EnterGame)value, dest); return;
                case 25: Write((C2GS_Equipment)value, dest); return;
                case 26: Write((C2GS_ExchangeMedal)value, dest); return;
                case 27: Write((C2GS_ExItems)value, dest); return;
                case 28: Write((C2GS_FinishTask)value, dest); return;
                case 29: Write((C2GS_GetHistoryChat)value, dest); return;
                case 30: Write((C2GS_GuardCollect)value, dest); return;
                case 31: Write((C2GS_GuardGrab)value, dest); return;
                case 32: Write((C2GS_GuardGrabEnd)value, dest); return;
                case 33: Write((C2GS_GuardGrabStart)value, dest); return;
                case 34: Write((C2GS_GuardHero)value, dest); return;
                case 35: Write((C2GS_HireHero)value, dest); return;
                case 36: Write((C2GS_ListDuel)value, dest); return;
                case 37: Write((C2GS_MailAtt)value, dest); return;
                case 38: Write((C2GS_MailClear)value, dest); return;
                case 39: Write((C2GS_MarkMailRead)value, dest); return;
                case 40: Write((C2GS_MaskMail)value, dest); return;
                case 41: Write((C2GS_MobilityEx)value, dest); return;
                case 42: Write((C2GS_Newbie)value, dest); return;
                case 43: Write((C2GS_NPCClick)value, dest); return;
                case 44: Write((C2GS_OpenChest)value, dest); return;
                // Trace for key 45: a C2GS_Pulse value passes the cast and reaches
                // Write(C2GS_Pulse, ProtoWriter). A GS2C_Pulse value sent with key 45 fails that
                // cast, unless its type converts to C2GS_Pulse. The GS2C_Pulse value belongs under
                // key 143 instead.
                case 45: Write((C2GS_Pulse)value, dest); return;
                case 46: Write((C2GS_RaidCopy)value, dest); return;
                case 47: Write((C2GS_Rank)value, dest); return;
                case 48: Write((C2GS_RechargeConfirm)value, dest); return;
                case 49: Write((C2GS_Reconnected)value, dest); return;
                case 50: Write((C2GS_RecvPCode)value, dest); return;
                case 51: Write((C2GS_RefreshBuyNum)value, dest); return;
                case 52: Write((C2GS_RegenTiLi)value, dest); return;
                case 53: Write((C2GS_ReinforceItem)value, dest); return;
                case 54: Write((C2GS_RequestMailPage)value, dest); return;
                case 55: Write((C2GS_ResetCopyFightNum)value, dest); return;
                case 56: Write((C2GS_ResetSkillPoint)value, dest); return;
                case 57: Write((C2GS_SelectCamp)value, dest); return;
                case 58: Write((C2GS_SetControlMode)value, dest); return;
                case 59: Write((C2GS_StartDuel)value, dest); return;
                case 60: Write((C2GS_UnionAssignTitle)value, dest); return;
                case 61: Write((C2GS_UnionAutoQueue)value, dest); return;
                case 62: Write((C2GS_UnionCopyKickHero)value, dest); return;
                case 63: Write((C2GS_UnionCreate)value, dest); return;
                case 64: Write((C2GS_UnionFBuild)value, dest); return;
                case 65: Write((C2GS_UnionFChallenge)value, dest); return;
                case 66: Write((C2GS_UnionFChallengeDone)value, dest); return;
                case 67: Write((C2GS_UnionFExchange)value, dest); return;
                case 68: Write((C2GS_UnionFightPanel)value, dest); return;
                case 69: Write((C2GS_UnionFLineup)value, dest); return;
                case 70: Write((C2GS_UnionFQueue)value, dest); return;
                case 71: Write((C2GS_UnionHelp)value, dest); return;
                case 72: Write((C2GS_UnionHelpList)value, dest); return;
                case 73: Write((C2GS_UnionInfo)value, dest); return;
                case 74: Write((C2GS_UnionInviteJoin)value, dest); return;
                case 75: Write((C2GS_UnionJoin)value, dest); return;
                case 76: Write((C2GS_UnionList)value, dest); return;
                case 77: Write((C2GS_UnionOccupationInfo)value, dest); return;
                case 78: Write((C2GS_UnionOccupyCity)value, dest); return;
                case 79: Write((C2GS_UnionPublishCopy)value, dest); return;
                case 80: Write((C2GS_UnionQuit)value, dest); return;
                case 81: Write((C2GS_UpgradeHeroSkill)value, dest); return;
                // Keys 82 to 84 are the three C2LS_ types. They sort between the C2GS_ block and
                // CampaignExData because "c2l" follows "c2g".
                case 82: Write((C2LS_FindPwd)value, dest); return;
                case 83: Write((C2LS_Login)value, dest); return;
                case 84: Write((C2LS_Register)value, dest); return;
                // From key 85 onward, types without a C2GS_/C2LS_ prefix take the numbers between
                // the two message blocks, in the same name order.
                case 85: Write((CampaignExData)value, dest); return;
                case 86: Write((CastleAttr)value, dest); return;
                case 87: Write((CastleTower)value, dest); return;
                case 88: Write((CharAttr)value, dest); return;
                case 89: Write((ChatChannel)value, dest); return;
                case 90: Write((ChatLanguage)value, dest); return;
                case 91: Write((CopyComplete)value, dest); return;
                case 92: Write((CopyCompleteAttr)value, dest); return;
                case 93: Write((CopyFightData)value, dest); return;
                case 94: Write((CopyType)value, dest); return;
                case 95: Write((DailyRecv)value, dest); return;
                case 96: Write((EndCopyHero)value, dest); return;
                case 97: Write((EndCopyResult)value, dest); return;
                case 98: Write((EnemyAttr)value, dest); return;
                case 99: Write((EnemyData)value, dest); return;
                case 100: Write((EnemyWave)value, dest); return;
                case 101: Write((ExItem)value, dest); return;
                case 102: Write((ExItemsData)value, dest); return;
                // Keys 103 through 184 hold the GS2C_ types, including the nested ones. Many
                // mirror a C2GS_ name at a different key, so key 103 and key 4 select different
                // types even though the names share the ArenaChallenge suffix.
                case 103: Write((GS2C_ArenaChallenge)value, dest); return;
                case 104: Write((GS2C_ArenaChallengeDone)value, dest); return;
                case 105: Write((GS2C_ArenaChangeLineup)value, dest); return;
                case 106: Write((GS2C_ArenaCheck)value, dest); return;
                case 107: Write((GS2C_BuySellItem)value, dest); return;
                case 108: Write((GS2C_CampaignEx)value, dest); return;
                case 109: Write((GS2C_ChangeHeroName)value, dest); return;
                case 110: Write((GS2C_ChangePwd)value, dest); return;
                case 111: Write((GS2C_Chat)value, dest); return;
                case 112: Write((GS2C_ComposeItem)value, dest); return;
                case 113: Write((GS2C_CopyRevive)value, dest); return;
                case 114: Write((GS2C_DailyRecv)value, dest); return;
                case 115: Write((GS2C_DeleteAccountInfo)value, dest); return;
                case 116: Write((GS2C_DeleteAllTmpProto)value, dest); return;
                case 117: Write((GS2C_DuelResetCD)value, dest); return;
                case 118: Write((GS2C_EmbedItem)value, dest); return;
                case 119: Write((GS2C_EndCopy)value, dest); return;
                // GS2C_EndCopy.HeroUpdateInfo, a type nested inside GS2C_EndCopy, gets its own
                // key, 120, and its own Write overload. It sorts right after its parent and before
                // GS2C_EndDuel because "endc" precedes "endd".
                case 120: Write((GS2C_EndCopy.HeroUpdateInfo)value, dest); return;
                case 121: Write((GS2C_EndDuel)value, dest); return;
                case 122: Write((GS2C_EnterCopy)value, dest); return;
                case 123: Write((GS2C_EnterDuel)value, dest); return;
                case 124: Write((GS2C_EnterGame)value, dest); return;
                case 125: Write((GS2C_Equipment)value, dest); return;
                case 126: Write((GS2C_ExchangeMedal)value, dest); return;
                case 127: Write((GS2C_ExItems)value, dest); return;
                case 128: Write((GS2C_FinishTask)value, dest); return;
                case 129: Write((GS2C_GetHistoryChat)value, dest); return;
                case 130: Write((GS2C_GuardGrab)value, dest); return;
                case 131: Write((GS2C_GuardGrabEnd)value, dest); return;
                case 132: Write((GS2C_GuardGrabStart)value, dest); return;
                case 133: Write((GS2C_GuardHero)value, dest); return;
                case 134: Write((GS2C_HireHero)value, dest); return;
                case 135: Write((GS2C_ListDuel)value, dest); return;
                // GS2C_ListDuel.DuelPlayer is keyed separately at 136, so the base model can
                // serialize a DuelPlayer reached through a GS2C_ListDuel under its own number
                // rather than its parent's.
                case 136: Write((GS2C_ListDuel.DuelPlayer)value, dest); return;
                case 137: Write((GS2C_MailAtt)value, dest); return;
                case 138: Write((GS2C_MailClear)value, dest); return;
                case 139: Write((GS2C_MobilityEx)value, dest); return;
                case 140: Write((GS2C_NewMailRecv)value, dest); return;
                case 141: Write((GS2C_NPCClick)value, dest); return;
                case 142: Write((GS2C_OpenChest)value, dest); return;
                case 143: Write((GS2C_Pulse)value, dest); return;
                case 144: Write((GS2C_RaidCopy)value, dest); return;
                case 145: Write((GS2C_Rank)value, dest); return;
                // GS2C_Rank.RankValue takes 146 and pushes GS2C_RechargeConfirm to 147. Each
                // nested entry shifts every later key by one relative to a list of top-level types
                // alone.
                case 146: Write((GS2C_Rank.RankValue)value, dest); return;
                case 147: Write((GS2C_RechargeConfirm)value, dest); return;
                case 148: Write((GS2C_Reconnected)value, dest); return;
                case 149: Write((GS2C_RecvPCode)value, dest); return;
                case 150: Write((GS2C_RefreshBuyNum)value, dest); return;
                case 151: Write((GS2C_RegenTiLi)value, dest); return;
                case 152: Write((GS2C_ReinforceItem)value, dest); return;
                case 153: Write((GS2C_RequestMailPage)value, dest); return;
                case 154: Write((GS2C_ResetCopyFightNum)value, dest); return;
                case 155: Write((GS2C_ResetSkillPoint)value, dest); return;
                case 156: Write((GS2C_StartDuel)value, dest); return;
                case 157: Write((GS2C_SystemBroadcast)value, dest); return;
                case 158: Write((GS2C_UnionAssignTitle)value, dest); return;
                case 159: Write((GS2C_UnionAutoQueue)value, dest); return;
                case 160: Write((GS2C_UnionCopyKickHero)value, dest); return;
                case 161: Write((GS2C_UnionCreate)value, dest); return;
                case 162: Write((GS2C_UnionFBuild)value, dest); return;
                case 163: Write((GS2C_UnionFChallenge)value, dest); return;
                case 164: Write((GS2C_UnionFChallengeDone)value, dest); return;
                case 165: Write((GS2C_UnionFExchange)value, dest); return;
                case 166: Write((GS2C_UnionFightPanel)value, dest); return;
                // GS2C_UnionFightPanel.UnionQueueData is 167, between its parent at 166 and
                // GS2C_UnionFLineup at 168. Here ".u" is compared against "fl" only after the
                // shared prefix "GS2C_UnionF", and "i" in "Fight" sorts before "l".
                case 167: Write((GS2C_UnionFightPanel.UnionQueueData)value, dest); return;
                case 168: Write((GS2C_UnionFLineup)value, dest); return;
                case 169: Write((GS2C_UnionFQueue)value, dest); return;
                case 170: Write((GS2C_UnionHelp)value, dest); return;
                case 171: Write((GS2C_UnionHelpList)value, dest); return;
                case 172: Write((GS2C_UnionInfo)value, dest); return;
                // GS2C_UnionInfo.MemberData is 173, the last of the five nested types. The others
                // are at 120, 136, 146 and 167.
                case 173: Write((GS2C_UnionInfo.MemberData)value, dest); return;
                case 174: Write((GS2C_UnionInviteJoin)value, dest); return;
                case 175: Write((GS2C_UnionJoin)value, dest); return;
                case 176: Write((GS2C_UnionList)value, dest); return;
                case 177: Write((GS2C_UnionOccupationInfo)value, dest); return;
                case 178: Write((GS2C_UnionOccupyCity)value, dest); return;
                case 179: Write((GS2C_UnionPublishCopy)value, dest); return;
                case 180: Write((GS2C_UnionQuit)value, dest); return;
                case 181: Write((GS2C_UpdateHeroAttr)value, dest); return;
                case 182: Write((GS2C_UpdateItemAttr)value, dest); return;
                // Key 183 casts to GS2C_UpdatePlayer. Like every case, its cast type must stay in
                // step with the key the base model resolved for that type. Swapping two adjacent
                // labels here would send each value to the other type's cast and throw.
                case 183: Write((GS2C_UpdatePlayer)value, dest); return;
                case 184: Write((GS2C_UpgradeHeroSkill)value, dest); return;
                case 185: Write((Hero)value, dest); return;
                case 186: Write((HeroAttr)value, dest); return;
                case 187: Write((HeroType)value, dest); return;
                case 188: Write((ItemAttr)value, dest); return;
                case 189: Write((ItemColorEnum)value, dest); return;
                case 190: Write((ItemTypeEnum)value, dest); return;
                case 191: Write((LocalText)value, dest); return;
                case 192: Write((LocalTextParam)value, dest); return;
                case 193: Write((LoginStatus)value, dest); return;
                // Keys 194 to 196 are the LS2C_ types. They follow LoginStatus at 193 because "lo"
                // sorts before "ls".
                case 194: Write((LS2C_FindPwd)value, dest); return;
                case 195: Write((LS2C_Login)value, dest); return;
                case 196: Write((LS2C_Register)value, dest); return;
                case 197: Write((Mail)value, dest); return;
                case 198: Write((MailReadFlag)value, dest); return;
                case 199: Write((MailType)value, dest); return;
                case 200: Write((MonsterBaseType)value, dest); return;
                case 201: Write((NPCType)value, dest); return;
                case 202: Write((PlayerCamp)value, dest); return;
                case 203: Write((PlayerEntry)value, dest); return;
                case 204: Write((PriceData)value, dest); return;
                case 205: Write((RankType)value, dest); return;
                case 206: Write((SkillHitTypeEnum)value, dest); return;
                // SkillHitTypeEnum, SkillLevel and SkillTypeEnum take 206, 207 and 208 in the
                // order h, l, t of their first differing letter.
                case 207: Write((SkillLevel)value, dest); return;
                case 208: Write((SkillTypeEnum)value, dest); return;
                // Task at 209 precedes TaskType at 210 because a name that is a prefix of another
                // sorts first. The same rule puts TiLiData at 211 before TiLiDataPrice at 212.
                case 209: Write((Task)value, dest); return;
                case 210: Write((TaskType)value, dest); return;
                case 211: Write((TiLiData)value, dest); return;
                case 212: Write((TiLiDataPrice)value, dest); return;
                case 213: Write((TreasureItem)value, dest); return;
                case 214: Write((UnionCandidate)value, dest); return;
                case 215: Write((UnionCopyData)value, dest); return;
                // UnionFighter (216), UnionFightLog (217) and UnionFState (218) show the
                // case-insensitive rule again. "fighte" sorts before "fightl", and "fi" sorts
                // before "fs" despite the capital S.
                case 216: Write((UnionFighter)value, dest); return;
                case 217: Write((UnionFightLog)value, dest); return;
                case 218: Write((UnionFState)value, dest); return;
                case 219: Write((UnionJoinData)value, dest); return;
                case 220: Write((UnionListData)value, dest); return;
                case 221: Write((UnionOccupationData)value, dest); return;
                // WizardAttr at 222 is the highest key, so 222 is the upper bound of the range the
                // switch accepts. Inserting a type anywhere in name order would renumber every
                // type after it, so a key produced earlier for such a type would then pick a
                // different cast and Write.
                case 222: Write((WizardAttr)value, dest); return;
            }
        }
    }
}
