/*
 * Turns protobuf data into objects for a fixed set of message and enum types, as a subclass of
 * protobuf-net's TypeModel. protobuf-net calls the overridden Deserialize with three things: an
 * integer key for the type being read, the existing instance or null, and the ProtoReader. A
 * switch maps each key from 0 to 222 to one typed Read overload, casting the untyped value to that
 * type first. Some keys go through small ReadX helpers, which swap a null value for the type's
 * default before calling Read, because a bare cast of null to a value type fails. The class holds
 * no fields, so the only state a call uses is the reader passed into it.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto
{
    public sealed partial class FadeSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Nothing is set up beyond the TypeModel base. With no instance state, every key is
        /// resolved by the switch below and the static helpers alone.
        /// </summary>
        public FadeSerializer()
        {
        }

        /// <summary>
        /// key picks the target type, value is the object to read into (null when there is none
        /// yet), and source is the reader the data comes from. The result is whatever the chosen
        /// Read overload returns, boxed to object when it is a value type.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoReader source)
        {
            // Keys run from 0 to 222 with no gaps, and each names exactly one type, so the key
            // assigned to a type elsewhere must equal its case here. With a mismatch, a non-null
            // value of another type makes the cast throw InvalidCastException, and a null value
            // reads the wrong type silently. Cases follow type names alphabetically, ignoring case
            // (C2GS_Newbie is 42, C2GS_NPCClick is 43), so keeping that order when adding a type
            // means renumbering every later key.
            switch (key)
            {
                // A direct cast like this passes a null value through only when the target is a
                // reference type. Unboxing null into a value type throws NullReferenceException,
                // which is why some keys call a ReadX helper instead.
                case 0: return Read((ArenaDataType)value, source);
                // Key 1 and the other helper keys (89, 90, 91, 94, 97, 187, 189, 190, 193, 198 to
                // 202, 205, 206, 208, 210 and 218) hand over the raw object uncast. This lets the
                // helper test it for null before any unboxing happens.
                case 1: return ReadAttackTypeEnum(value, source);
                case 2: return Read((BuffConfigAttr)value, source);
                case 3: return Read((BuyItemsData)value, source);
                // C2GS_ types fill keys 4 to 81, followed by C2LS_ types at 82 to 84. Sorting by
                // name keeps each prefix in one contiguous block of keys.
                case 4: return Read((C2GS_ArenaChallenge)value, source);
                case 5: return Read((C2GS_ArenaChallengeDone)value, source);
                case 6: return Read((C2GS_ArenaChangeLineup)value, source);
                case 7: return Read((C2GS_ArenaCheck)value, source);
                case 8: return Read((C2GS_BuySellItem)value, source);
                case 9: return Read((C2GS_CampaignEx)value, source);
                case 10: return Read((C2GS_ChangeHeroName)value, source);
                case 11: return Read((C2GS_ChangePwd)value, source);
                case 12: return Read((C2GS_Chat)value, source);
                case 13: return Read((C2GS_ComposeItem)value, source);
                case 14: return Read((C2GS_CopyRevive)value, source);
                case 15: return Read((C2GS_DailyRecv)value, source);
                case 16: return Read((C2GS_DeleteAccountInfo)value, source);
                case 17: return Read((C2GS_DeleteAllTmpProto)value, source);
                case 18: return Read((C2GS_DuelResetCD)value, source);
                case 19: return Read((C2GS_EmbedItem)value, source);
                case 20: return Read((C2GS_EndCopy)value, source);
                case 21: return Read((C2GS_EndDuel)value, source);
                case 22: return Read((C2GS_EnterCopy)value, source);
                case 23: return Read((C2GS_EnterDuel)value, source);
                case 24: return Read((C2GS_EnterGame)value, source);
                case 25: return Read((C2GS_Equipment)value, source);
                case 26: return Read((C2GS_ExchangeMedal)value, source);
                case 27: return Read((C2GS_ExItems)value, source);
                case 28: return Read((C2GS_FinishTask)value, source);
                case 29: return Read((C2GS_GetHistoryChat)value, source);
                case 30: return Read((C2GS_GuardCollect)value, source);
                case 31: return Read((C2GS_GuardGrab)value, source);
                case 32: return Read((C2GS_GuardGrabEnd)value, source);
                case 33: return Read((C2GS_GuardGrabStart)value, source);
                case 34: return Read((C2GS_GuardHero)value, source);
                case 35: return Read((C2GS_HireHero)value, source);
                case 36: return Read((C2GS_ListDuel)value, source);
                case 37: return Read((C2GS_MailAtt)value, source);
                case 38: return Read((C2GS_MailClear)value, source);
                case 39: return Read((C2GS_MarkMailRead)value, source);
                case 40: return Read((C2GS_MaskMail)value, source);
                case 41: return Read((C2GS_MobilityEx)value, source);
                case 42: return Read((C2GS_Newbie)value, source);
                case 43: return Read((C2GS_NPCClick)value, source);
                case 44: return Read((C2GS_OpenChest)value, source);
                case 45: return Read((C2GS_Pulse)value, source);
                case 46: return Read((C2GS_RaidCopy)value, source);
                case 47: return Read((C2GS_Rank)value, source);
                case 48: return Read((C2GS_RechargeConfirm)value, source);
                case 49: return Read((C2GS_Reconnected)value, source);
                case 50: return Read((C2GS_RecvPCode)value, source);
                case 51: return Read((C2GS_RefreshBuyNum)value, source);
                case 52: return Read((C2GS_RegenTiLi)value, source);
                case 53: return Read((C2GS_ReinforceItem)value, source);
                case 54: return Read((C2GS_RequestMailPage)value, source);
                case 55: return Read((C2GS_ResetCopyFightNum)value, source);
                case 56: return Read((C2GS_ResetSkillPoint)value, source);
                case 57: return Read((C2GS_SelectCamp)value, source);
                case 58: return Read((C2GS_SetControlMode)value, source);
                case 59: return Read((C2GS_StartDuel)value, source);
                case 60: return Read((C2GS_UnionAssignTitle)value, source);
                case 61: return Read((C2GS_UnionAutoQueue)value, source);
                case 62: return Read((C2GS_UnionCopyKickHero)value, source);
                case 63: return Read((C2GS_UnionCreate)value, source);
                case 64: return Read((C2GS_UnionFBuild)value, source);
                case 65: return Read((C2GS_UnionFChallenge)value, source);
                case 66: return Read((C2GS_UnionFChallengeDone)value, source);
                case 67: return Read((C2GS_UnionFExchange)value, source);
                case 68: return Read((C2GS_UnionFightPanel)value, source);
                case 69: return Read((C2GS_UnionFLineup)value, source);
                case 70: return Read((C2GS_UnionFQueue)value, source);
                case 71: return Read((C2GS_UnionHelp)value, source);
                case 72: return Read((C2GS_UnionHelpList)value, source);
                case 73: return Read((C2GS_UnionInfo)value, source);
                case 74: return Read((C2GS_UnionInviteJoin)value, source);
                case 75: return Read((C2GS_UnionJoin)value, source);
                case 76: return Read((C2GS_UnionList)value, source);
                case 77: return Read((C2GS_UnionOccupationInfo)value, source);
                case 78: return Read((C2GS_UnionOccupyCity)value, source);
                case 79: return Read((C2GS_UnionPublishCopy)value, source);
                case 80: return Read((C2GS_UnionQuit)value, source);
                case 81: return Read((C2GS_UpgradeHeroSkill)value, source);
                case 82: return Read((C2LS_FindPwd)value, source);
                case 83: return Read((C2LS_Login)value, source);
                case 84: return Read((C2LS_Register)value, source);
                case 85: return Read((CampaignExData)value, source);
                // GS2C_ types span keys 103 to 184, and the LS2C_ types sit later at 194 to 196.
                case 86: return Read((CastleAttr)value, source);
                case 87: return Read((CastleTower)value, source);
                case 88: return Read((CharAttr)value, source);
                case 89: return ReadChatChannel(value, source);
                case 90: return ReadChatLanguage(value, source);
                case 91: return ReadCopyComplete(value, source);
                case 92: return Read((CopyCompleteAttr)value, source);
                case 93: return Read((CopyFightData)value, source);
                case 94: return ReadCopyType(value, source);
                case 95: return Read((DailyRecv)value, source);
                case 96: return Read((EndCopyHero)value, source);
                case 97: return ReadEndCopyResult(value, source);
                case 98: return Read((EnemyAttr)value, source);
                case 99: return Read((EnemyData)value, source);
                case 100: return Read((EnemyWave)value, source);
                case 101: return Read((ExItem)value, source);
                case 102: return Read((ExItemsData)value, source);
                case 103: return Read((GS2C_ArenaChallenge)value, source);
                case 104: return Read((GS2C_ArenaChallengeDone)value, source);
                case 105: return Read((GS2C_ArenaChangeLineup)value, source);
                case 106: return Read((GS2C_ArenaCheck)value, source);
                case 107: return Read((GS2C_BuySellItem)value, source);
                case 108: return Read((GS2C_CampaignEx)value, source);
                case 109: return Read((GS2C_ChangeHeroName)value, source);
                case 110: return Read((GS2C_ChangePwd)value, source);
                case 111: return Read((GS2C_Chat)value, source);
                case 112: return Read((GS2C_ComposeItem)value, source);
                case 113: return Read((GS2C_CopyRevive)value, source);
                case 114: return Read((GS2C_DailyRecv)value, source);
                case 115: return Read((GS2C_DeleteAccountInfo)value, source);
                case 116: return Read((GS2C_DeleteAllTmpProto)value, source);
                case 117: return Read((GS2C_DuelResetCD)value, source);
                case 118: return Read((GS2C_EmbedItem)value, source);
                case 119: return Read((GS2C_EndCopy)value, source);
                // A nested type such as GS2C_EndCopy.HeroUpdateInfo takes the key right after its
                // outer type and has its own Read overload. The same holds at keys 136, 146, 167
                // and 173, so a nested message never shares its container's key.
                case 120: return Read((GS2C_EndCopy.HeroUpdateInfo)value, source);
                case 121: return Read((GS2C_EndDuel)value, source);
                case 122: return Read((GS2C_EnterCopy)value, source);
                case 123: return Read((GS2C_EnterDuel)value, source);
                case 124: return Read((GS2C_EnterGame)value, source);
                case 125: return Read((GS2C_Equipment)value, source);
                case 126: return Read((GS2C_ExchangeMedal)value, source);
                case 127: return Read((GS2C_ExItems)value, source);
                case 128: return Read((GS2C_FinishTask)value, source);
                case 129: return Read((GS2C_GetHistoryChat)value, source);
                case 130: return Read((GS2C_GuardGrab)value, source);
                case 131: return Read((GS2C_GuardGrabEnd)value, source);
                case 132: return Read((GS2C_GuardGrabStart)value, source);
                case 133: return Read((GS2C_GuardHero)value, source);
                case 134: return Read((GS2C_HireHero)value, source);
                case 135: return Read((GS2C_ListDuel)value, source);
                case 136: return Read((GS2C_ListDuel.DuelPlayer)value, source);
                case 137: return Read((GS2C_MailAtt)value, source);
                case 138: return Read((GS2C_MailClear)value, source);
                case 139: return Read((GS2C_MobilityEx)value, source);
                case 140: return Read((GS2C_NewMailRecv)value, source);
                case 141: return Read((GS2C_NPCClick)value, source);
                case 142: return Read((GS2C_OpenChest)value, source);
                case 143: return Read((GS2C_Pulse)value, source);
                case 144: return Read((GS2C_RaidCopy)value, source);
                case 145: return Read((GS2C_Rank)value, source);
                case 146: return Read((GS2C_Rank.RankValue)value, source);
                case 147: return Read((GS2C_RechargeConfirm)value, source);
                case 148: return Read((GS2C_Reconnected)value, source);
                case 149: return Read((GS2C_RecvPCode)value, source);
                case 150: return Read((GS2C_RefreshBuyNum)value, source);
                case 151: return Read((GS2C_RegenTiLi)value, source);
                case 152: return Read((GS2C_ReinforceItem)value, source);
                case 153: return Read((GS2C_RequestMailPage)value, source);
                case 154: return Read((GS2C_ResetCopyFightNum)value, source);
                case 155: return Read((GS2C_ResetSkillPoint)value, source);
                case 156: return Read((GS2C_StartDuel)value, source);
                case 157: return Read((GS2C_SystemBroadcast)value, source);
                case 158: return Read((GS2C_UnionAssignTitle)value, source);
                case 159: return Read((GS2C_UnionAutoQueue)value, source);
                case 160: return Read((GS2C_UnionCopyKickHero)value, source);
                case 161: return Read((GS2C_UnionCreate)value, source);
                case 162: return Read((GS2C_UnionFBuild)value, source);
                case 163: return Read((GS2C_UnionFChallenge)value, source);
                case 164: return Read((GS2C_UnionFChallengeDone)value, source);
                case 165: return Read((GS2C_UnionFExchange)value, source);
                case 166: return Read((GS2C_UnionFightPanel)value, source);
                case 167: return Read((GS2C_UnionFightPanel.UnionQueueData)value, source);
                case 168: return Read((GS2C_UnionFLineup)value, source);
                case 169: return Read((GS2C_UnionFQueue)value, source);
                case 170: return Read((GS2C_UnionHelp)value, source);
                case 171: return Read((GS2C_UnionHelpList)value, source);
                case 172: return Read((GS2C_UnionInfo)value, source);
                case 173: return Read((GS2C_UnionInfo.MemberData)value, source);
                case 174: return Read((GS2C_UnionInviteJoin)value, source);
                case 175: return Read((GS2C_UnionJoin)value, source);
                case 176: return Read((GS2C_UnionList)value, source);
                case 177: return Read((GS2C_UnionOccupationInfo)value, source);
                case 178: return Read((GS2C_UnionOccupyCity)value, source);
                case 179: return Read((GS2C_UnionPublishCopy)value, source);
                case 180: return Read((GS2C_UnionQuit)value, source);
                case 181: return Read((GS2C_UpdateHeroAttr)value, source);
                case 182: return Read((GS2C_UpdateItemAttr)value, source);
                case 183: return Read((GS2C_UpdatePlayer)value, source);
                case 184: return Read((GS2C_UpgradeHeroSkill)value, source);
                case 185: return Read((Hero)value, source);
                case 186: return Read((HeroAttr)value, source);
                case 187: return ReadHeroType(value, source);
                case 188: return Read((ItemAttr)value, source);
                case 189: return ReadItemColorEnum(value, source);
                case 190: return ReadItemTypeEnum(value, source);
                case 191: return Read((LocalText)value, source);
                case 192: return Read((LocalTextParam)value, source);
                case 193: return ReadLoginStatus(value, source);
                case 194: return Read((LS2C_FindPwd)value, source);
                case 195: return Read((LS2C_Login)value, source);
                case 196: return Read((LS2C_Register)value, source);
                case 197: return Read((Mail)value, source);
                case 198: return ReadMailReadFlag(value, source);
                case 199: return ReadMailType(value, source);
                case 200: return ReadMonsterBaseType(value, source);
                case 201: return ReadNPCType(value, source);
                case 202: return ReadPlayerCamp(value, source);
                case 203: return Read((PlayerEntry)value, source);
                case 204: return Read((PriceData)value, source);
                case 205: return ReadRankType(value, source);
                case 206: return ReadSkillHitTypeEnum(value, source);
                case 207: return Read((SkillLevel)value, source);
                case 208: return ReadSkillTypeEnum(value, source);
                case 209: return Read((Task)value, source);
                case 210: return ReadTaskType(value, source);
                case 211: return Read((TiLiData)value, source);
                case 212: return Read((TiLiDataPrice)value, source);
                case 213: return Read((TreasureItem)value, source);
                case 214: return Read((UnionCandidate)value, source);
                case 215: return Read((UnionCopyData)value, source);
                case 216: return Read((UnionFighter)value, source);
                case 217: return Read((UnionFightLog)value, source);
                case 218: return ReadUnionFState(value, source);
                case 219: return Read((UnionJoinData)value, source);
                case 220: return Read((UnionListData)value, source);
                case 221: return Read((UnionOccupationData)value, source);
                case 222: return Read((WizardAttr)value, source);
            }
            // Any key outside 0 to 222, including a negative one, falls through to null instead of
            // throwing. The caller then gets no object rather than an exception.
            return null;
        }

        /// <summary>
        /// Handles key 1. A boxed AttackTypeEnum is unboxed and passed on. A null value is replaced
        /// by default(AttackTypeEnum), which is the numeric value 0 whether or not a member is
        /// named for it, because unboxing null would throw NullReferenceException.
        /// </summary>
        internal static object ReadAttackTypeEnum(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((AttackTypeEnum)value, source);
            }
            // Trace with value == null: the branch above is skipped, and Read gets AttackTypeEnum
            // 0 as its starting value. With a boxed value, that same number reaches Read
            // unchanged. The object return boxes whatever Read gives back.
            return Read(default(AttackTypeEnum), source);
        }

        /// <summary>
        /// Serves key 89. Both branches call the same Read overload; they differ only in whether
        /// the starting value comes from the caller or is 0.
        /// </summary>
        internal static object ReadChatChannel(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((ChatChannel)value, source);
            }
            // Reached only when the caller had no existing ChatChannel to read into.
            return Read(default(ChatChannel), source);
        }

        /// <summary>
        /// Serves key 90, right after ChatChannel in the name order. The method is static and
        /// touches no instance state, so it can be called without a FadeSerializer.
        /// </summary>
        internal static object ReadChatLanguage(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((ChatLanguage)value, source);
            }
            return Read(default(ChatLanguage), source);
        }

        /// <summary>
        /// Serves key 91. CopyCompleteAttr at key 92 is cast directly in the switch, while this
        /// type goes through the null check.
        /// </summary>
        internal static object ReadCopyComplete(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((CopyComplete)value, source);
            }
            // With value null, Read starts from CopyComplete 0, so a missing value and an explicit
            // 0 reach Read the same way.
            return Read(default(CopyComplete), source);
        }

        /// <summary>
        /// Serves key 94, the last of the Copy group after CopyCompleteAttr at 92 and CopyFightData
        /// at 93.
        /// </summary>
        internal static object ReadCopyType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((CopyType)value, source);
            }
            return Read(default(CopyType), source);
        }

        /// <summary>
        /// Serves key 97. EndCopyHero at key 96 takes the direct cast, and this type takes the
        /// null-safe path.
        /// </summary>
        internal static object ReadEndCopyResult(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((EndCopyResult)value, source);
            }
            // Null input becomes EndCopyResult 0 before Read runs, so Read never sees a null for
            // this key.
            return Read(default(EndCopyResult), source);
        }

        /// <summary>
        /// Serves key 187. Hero at 185 and HeroAttr at 186 are cast directly in the switch;
        /// HeroType is the only one of the three that needs the helper.
        /// </summary>
        internal static object ReadHeroType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((HeroType)value, source);
            }
            return Read(default(HeroType), source);
        }

        /// <summary>
        /// Serves key 189. Its neighbours ItemAttr at 188 (direct cast) and ItemTypeEnum at 190
        /// (helper) show the two paths side by side.
        /// </summary>
        internal static object ReadItemColorEnum(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((ItemColorEnum)value, source);
            }
            // Example: a call with key 189 and value null ends here with
            // Read(default(ItemColorEnum), source), so Read starts from 0.
            return Read(default(ItemColorEnum), source);
        }

        /// <summary>
        /// Serves key 190. The check is a plain reference test on the boxed object, so it costs
        /// nothing when a value is present.
        /// </summary>
        internal static object ReadItemTypeEnum(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((ItemTypeEnum)value, source);
            }
            return Read(default(ItemTypeEnum), source);
        }

        /// <summary>
        /// Serves key 193, between LocalTextParam at 192 and LS2C_FindPwd at 194.
        /// </summary>
        internal static object ReadLoginStatus(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((LoginStatus)value, source);
            }
            // A missing LoginStatus is read as if it started at 0, the same as a null for any
            // other helper key.
            return Read(default(LoginStatus), source);
        }

        /// <summary>
        /// Serves key 198 and begins a run of five helper keys in a row, 198 to 202. MailReadFlag,
        /// MailType, MonsterBaseType, NPCType and PlayerCamp all follow this same null-to-default
        /// pattern.
        /// </summary>
        internal static object ReadMailReadFlag(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((MailReadFlag)value, source);
            }
            return Read(default(MailReadFlag), source);
        }

        /// <summary>
        /// Serves key 199, just after MailReadFlag and just before MonsterBaseType.
        /// </summary>
        internal static object ReadMailType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((MailType)value, source);
            }
            return Read(default(MailType), source);
        }

        /// <summary>
        /// Serves key 200. Unboxing keeps the stored number, so a boxed MonsterBaseType of any
        /// value is passed to Read as it is.
        /// </summary>
        internal static object ReadMonsterBaseType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((MonsterBaseType)value, source);
            }
            return Read(default(MonsterBaseType), source);
        }

        /// <summary>
        /// Serves key 201. The name sorts after MonsterBaseType and before PlayerCamp, which fixes
        /// its key.
        /// </summary>
        internal static object ReadNPCType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((NPCType)value, source);
            }
            return Read(default(NPCType), source);
        }

        /// <summary>
        /// Serves key 202, the last of the run 198 to 202. PlayerEntry follows at 203 through a
        /// direct cast.
        /// </summary>
        internal static object ReadPlayerCamp(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((PlayerCamp)value, source);
            }
            // Null becomes PlayerCamp 0 here. If a boxed value were null the cast in the first
            // branch would throw, so the order of the check matters.
            return Read(default(PlayerCamp), source);
        }

        /// <summary>
        /// Serves key 205. It is separate from GS2C_Rank.RankValue at 146, which is a nested type
        /// read by a direct cast.
        /// </summary>
        internal static object ReadRankType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((RankType)value, source);
            }
            return Read(default(RankType), source);
        }

        /// <summary>
        /// Serves key 206. SkillLevel at 207 sits between this helper and the SkillTypeEnum helper
        /// at 208.
        /// </summary>
        internal static object ReadSkillHitTypeEnum(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((SkillHitTypeEnum)value, source);
            }
            // With value null, Read starts from SkillHitTypeEnum 0, just as at every other helper
            // key.
            return Read(default(SkillHitTypeEnum), source);
        }

        /// <summary>
        /// Serves key 208. Swapping this branch for a direct cast in the switch would throw
        /// NullReferenceException whenever the caller passes null.
        /// </summary>
        internal static object ReadSkillTypeEnum(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((SkillTypeEnum)value, source);
            }
            return Read(default(SkillTypeEnum), source);
        }

        /// <summary>
        /// Serves key 210, right after Task at 209, which takes the direct cast.
        /// </summary>
        internal static object ReadTaskType(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((TaskType)value, source);
            }
            // Example: key 210 with value null reaches Read(default(TaskType), source), so Read
            // starts from TaskType 0.
            return Read(default(TaskType), source);
        }

        /// <summary>
        /// Serves key 218, the last helper key. Later keys 219 to 222 all use direct casts.
        /// </summary>
        internal static object ReadUnionFState(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((UnionFState)value, source);
            }
            // Null input reaches Read as UnionFState 0, and a boxed UnionFState passes through the
            // first branch unchanged.
            return Read(default(UnionFState), source);
        }
    }
}
