/*
 * Builds a table that gives each message and data type used by FadeSerializer its own integer from
 * 0 to 222. The static constructor runs once, before the first static member access or the first
 * instance is created, so the table is complete before any serializer code can read it. Every
 * number is written by hand. Each type and each number must appear exactly once, and the numbers
 * run without gaps in the order of the Add calls.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto
{
    public sealed partial class FadeSerializer: TypeModel
    {
        /// <summary>
        /// The runtime runs this once. If any Add below throws, the type initializer fails and
        /// every later use of FadeSerializer throws TypeInitializationException, so a mistake here
        /// makes the whole serializer unusable rather than leaving the table partly filled.
        /// </summary>
        static FadeSerializer()
        {
            // Capacity 223 equals the number of Add calls that follow (indices 0 through 222), so
            // the dictionary never has to grow while it is filled. A new type added without
            // raising this value still works; the dictionary just resizes once.
            knownTypes = new Dictionary<Type, int>(223);
            // Entries are listed in case-insensitive alphabetical order of type name, and each
            // number is one more than the number on the line before. Add throws ArgumentException
            // on a repeated Type, so registering the same type twice fails at startup. A repeated
            // number is not caught here, and two types would then share one value.
            knownTypes.Add(typeof(ArenaDataType), 0);
            knownTypes.Add(typeof(AttackTypeEnum), 1);
            knownTypes.Add(typeof(BuffConfigAttr), 2);
            knownTypes.Add(typeof(BuyItemsData), 3);
            // The C2GS_ block runs from 4 to 81 without gaps.
            knownTypes.Add(typeof(C2GS_ArenaChallenge), 4);
            knownTypes.Add(typeof(C2GS_ArenaChallengeDone), 5);
            knownTypes.Add(typeof(C2GS_ArenaChangeLineup), 6);
            knownTypes.Add(typeof(C2GS_ArenaCheck), 7);
            knownTypes.Add(typeof(C2GS_BuySellItem), 8);
            knownTypes.Add(typeof(C2GS_CampaignEx), 9);
            knownTypes.Add(typeof(C2GS_ChangeHeroName), 10);
            knownTypes.Add(typeof(C2GS_ChangePwd), 11);
            knownTypes.Add(typeof(C2GS_Chat), 12);
            knownTypes.Add(typeof(C2GS_ComposeItem), 13);
            knownTypes.Add(typeof(C2GS_CopyRevive), 14);
            knownTypes.Add(typeof(C2GS_DailyRecv), 15);
            knownTypes.Add(typeof(C2GS_DeleteAccountInfo), 16);
            knownTypes.Add(typeof(C2GS_DeleteAllTmpProto), 17);
            knownTypes.Add(typeof(C2GS_DuelResetCD), 18);
            knownTypes.Add(typeof(C2GS_EmbedItem), 19);
            knownTypes.Add(typeof(C2GS_EndCopy), 20);
            knownTypes.Add(typeof(C2GS_EndDuel), 21);
            knownTypes.Add(typeof(C2GS_EnterCopy), 22);
            knownTypes.Add(typeof(C2GS_EnterDuel), 23);
            knownTypes.Add(typeof(C2GS_EnterGame), 24);
            knownTypes.Add(typeof(C2GS_Equipment), 25);
            knownTypes.Add(typeof(C2GS_ExchangeMedal), 26);
            knownTypes.Add(typeof(C2GS_ExItems), 27);
            knownTypes.Add(typeof(C2GS_FinishTask), 28);
            knownTypes.Add(typeof(C2GS_GetHistoryChat), 29);
            knownTypes.Add(typeof(C2GS_GuardCollect), 30);
            knownTypes.Add(typeof(C2GS_GuardGrab), 31);
            knownTypes.Add(typeof(C2GS_GuardGrabEnd), 32);
            knownTypes.Add(typeof(C2GS_GuardGrabStart), 33);
            knownTypes.Add(typeof(C2GS_GuardHero), 34);
            knownTypes.Add(typeof(C2GS_HireHero), 35);
            knownTypes.Add(typeof(C2GS_ListDuel), 36);
            knownTypes.Add(typeof(C2GS_MailAtt), 37);
            knownTypes.Add(typeof(C2GS_MailClear), 38);
            knownTypes.Add(typeof(C2GS_MarkMailRead), 39);
            knownTypes.Add(typeof(C2GS_MaskMail), 40);
            knownTypes.Add(typeof(C2GS_MobilityEx), 41);
            knownTypes.Add(typeof(C2GS_Newbie), 42);
            knownTypes.Add(typeof(C2GS_NPCClick), 43);
            knownTypes.Add(typeof(C2GS_OpenChest), 44);
            knownTypes.Add(typeof(C2GS_Pulse), 45);
            knownTypes.Add(typeof(C2GS_RaidCopy), 46);
            knownTypes.Add(typeof(C2GS_Rank), 47);
            knownTypes.Add(typeof(C2GS_RechargeConfirm), 48);
            knownTypes.Add(typeof(C2GS_Reconnected), 49);
            knownTypes.Add(typeof(C2GS_RecvPCode), 50);
            knownTypes.Add(typeof(C2GS_RefreshBuyNum), 51);
            knownTypes.Add(typeof(C2GS_RegenTiLi), 52);
            knownTypes.Add(typeof(C2GS_ReinforceItem), 53);
            knownTypes.Add(typeof(C2GS_RequestMailPage), 54);
            knownTypes.Add(typeof(C2GS_ResetCopyFightNum), 55);
            knownTypes.Add(typeof(C2GS_ResetSkillPoint), 56);
            knownTypes.Add(typeof(C2GS_SelectCamp), 57);
            knownTypes.Add(typeof(C2GS_SetControlMode), 58);
            knownTypes.Add(typeof(C2GS_StartDuel), 59);
            knownTypes.Add(typeof(C2GS_UnionAssignTitle), 60);
            knownTypes.Add(typeof(C2GS_UnionAutoQueue), 61);
            knownTypes.Add(typeof(C2GS_UnionCopyKickHero), 62);
            knownTypes.Add(typeof(C2GS_UnionCreate), 63);
            knownTypes.Add(typeof(C2GS_UnionFBuild), 64);
            knownTypes.Add(typeof(C2GS_UnionFChallenge), 65);
            knownTypes.Add(typeof(C2GS_UnionFChallengeDone), 66);
            knownTypes.Add(typeof(C2GS_UnionFExchange), 67);
            // C2LS_ types take 82 to 84. They sort after every C2GS_ name because 'L' follows 'G'.
            knownTypes.Add(typeof(C2GS_UnionFightPanel), 68);
            knownTypes.Add(typeof(C2GS_UnionFLineup), 69);
            knownTypes.Add(typeof(C2GS_UnionFQueue), 70);
            knownTypes.Add(typeof(C2GS_UnionHelp), 71);
            knownTypes.Add(typeof(C2GS_UnionHelpList), 72);
            knownTypes.Add(typeof(C2GS_UnionInfo), 73);
            knownTypes.Add(typeof(C2GS_UnionInviteJoin), 74);
            knownTypes.Add(typeof(C2GS_UnionJoin), 75);
            knownTypes.Add(typeof(C2GS_UnionList), 76);
            knownTypes.Add(typeof(C2GS_UnionOccupationInfo), 77);
            knownTypes.Add(typeof(C2GS_UnionOccupyCity), 78);
            knownTypes.Add(typeof(C2GS_UnionPublishCopy), 79);
            knownTypes.Add(typeof(C2GS_UnionQuit), 80);
            knownTypes.Add(typeof(C2GS_UpgradeHeroSkill), 81);
            knownTypes.Add(typeof(C2LS_FindPwd), 82);
            knownTypes.Add(typeof(C2LS_Login), 83);
            knownTypes.Add(typeof(C2LS_Register), 84);
            // Unprefixed names starting with C come after the C2 blocks because digits sort before
            // letters. From here on, only name order decides position, whatever kind of type the
            // entry is.
            knownTypes.Add(typeof(CampaignExData), 85);
            knownTypes.Add(typeof(CastleAttr), 86);
            knownTypes.Add(typeof(CastleTower), 87);
            knownTypes.Add(typeof(CharAttr), 88);
            // GS2C_ types start at 103. Many share a suffix with a C2GS_ type, but the offset
            // between the two numbers is not constant: C2GS_ArenaChallenge is 4 and
            // GS2C_ArenaChallenge is 103, while C2GS_UpgradeHeroSkill is 81 and
            // GS2C_UpgradeHeroSkill is 184. Nothing here links paired types, so their numbers
            // cannot be derived from each other.
            knownTypes.Add(typeof(ChatChannel), 89);
            knownTypes.Add(typeof(ChatLanguage), 90);
            knownTypes.Add(typeof(CopyComplete), 91);
            knownTypes.Add(typeof(CopyCompleteAttr), 92);
            knownTypes.Add(typeof(CopyFightData), 93);
            knownTypes.Add(typeof(CopyType), 94);
            knownTypes.Add(typeof(DailyRecv), 95);
            knownTypes.Add(typeof(EndCopyHero), 96);
            knownTypes.Add(typeof(EndCopyResult), 97);
            knownTypes.Add(typeof(EnemyAttr), 98);
            knownTypes.Add(typeof(EnemyData), 99);
            knownTypes.Add(typeof(EnemyWave), 100);
            knownTypes.Add(typeof(ExItem), 101);
            knownTypes.Add(typeof(ExItemsData), 102);
            knownTypes.Add(typeof(GS2C_ArenaChallenge), 103);
            knownTypes.Add(typeof(GS2C_ArenaChallengeDone), 104);
            knownTypes.Add(typeof(GS2C_ArenaChangeLineup), 105);
            // A nested type gets its own entry right after its containing type, because '.' sorts
            // before any letter. The outer and nested types receive different numbers.
            knownTypes.Add(typeof(GS2C_ArenaCheck), 106);
            knownTypes.Add(typeof(GS2C_BuySellItem), 107);
            knownTypes.Add(typeof(GS2C_CampaignEx), 108);
            knownTypes.Add(typeof(GS2C_ChangeHeroName), 109);
            knownTypes.Add(typeof(GS2C_ChangePwd), 110);
            knownTypes.Add(typeof(GS2C_Chat), 111);
            knownTypes.Add(typeof(GS2C_ComposeItem), 112);
            knownTypes.Add(typeof(GS2C_CopyRevive), 113);
            knownTypes.Add(typeof(GS2C_DailyRecv), 114);
            knownTypes.Add(typeof(GS2C_DeleteAccountInfo), 115);
            knownTypes.Add(typeof(GS2C_DeleteAllTmpProto), 116);
            knownTypes.Add(typeof(GS2C_DuelResetCD), 117);
            knownTypes.Add(typeof(GS2C_EmbedItem), 118);
            knownTypes.Add(typeof(GS2C_EndCopy), 119);
            knownTypes.Add(typeof(GS2C_EndCopy.HeroUpdateInfo), 120);
            knownTypes.Add(typeof(GS2C_EndDuel), 121);
            knownTypes.Add(typeof(GS2C_EnterCopy), 122);
            knownTypes.Add(typeof(GS2C_EnterDuel), 123);
            knownTypes.Add(typeof(GS2C_EnterGame), 124);
            knownTypes.Add(typeof(GS2C_Equipment), 125);
            knownTypes.Add(typeof(GS2C_ExchangeMedal), 126);
            knownTypes.Add(typeof(GS2C_ExItems), 127);
            knownTypes.Add(typeof(GS2C_FinishTask), 128);
            knownTypes.Add(typeof(GS2C_GetHistoryChat), 129);
            knownTypes.Add(typeof(GS2C_GuardGrab), 130);
            knownTypes.Add(typeof(GS2C_GuardGrabEnd), 131);
            knownTypes.Add(typeof(GS2C_GuardGrabStart), 132);
            knownTypes.Add(typeof(GS2C_GuardHero), 133);
            knownTypes.Add(typeof(GS2C_HireHero), 134);
            knownTypes.Add(typeof(GS2C_ListDuel), 135);
            knownTypes.Add(typeof(GS2C_ListDuel.DuelPlayer), 136);
            knownTypes.Add(typeof(GS2C_MailAtt), 137);
            knownTypes.Add(typeof(GS2C_MailClear), 138);
            knownTypes.Add(typeof(GS2C_MobilityEx), 139);
            knownTypes.Add(typeof(GS2C_NewMailRecv), 140);
            knownTypes.Add(typeof(GS2C_NPCClick), 141);
            knownTypes.Add(typeof(GS2C_OpenChest), 142);
            knownTypes.Add(typeof(GS2C_Pulse), 143);
            knownTypes.Add(typeof(GS2C_RaidCopy), 144);
            knownTypes.Add(typeof(GS2C_Rank), 145);
            knownTypes.Add(typeof(GS2C_Rank.RankValue), 146);
            knownTypes.Add(typeof(GS2C_RechargeConfirm), 147);
            knownTypes.Add(typeof(GS2C_Reconnected), 148);
            knownTypes.Add(typeof(GS2C_RecvPCode), 149);
            knownTypes.Add(typeof(GS2C_RefreshBuyNum), 150);
            knownTypes.Add(typeof(GS2C_RegenTiLi), 151);
            knownTypes.Add(typeof(GS2C_ReinforceItem), 152);
            knownTypes.Add(typeof(GS2C_RequestMailPage), 153);
            knownTypes.Add(typeof(GS2C_ResetCopyFightNum), 154);
            knownTypes.Add(typeof(GS2C_ResetSkillPoint), 155);
            knownTypes.Add(typeof(GS2C_StartDuel), 156);
            knownTypes.Add(typeof(GS2C_SystemBroadcast), 157);
            knownTypes.Add(typeof(GS2C_UnionAssignTitle), 158);
            // Five nested types are registered in all: HeroUpdateInfo, DuelPlayer, RankValue,
            // UnionQueueData and MemberData. A new nested type must be added here explicitly,
            // because registering its outer type does not add it to this dictionary.
            knownTypes.Add(typeof(GS2C_UnionAutoQueue), 159);
            knownTypes.Add(typeof(GS2C_UnionCopyKickHero), 160);
            knownTypes.Add(typeof(GS2C_UnionCreate), 161);
            knownTypes.Add(typeof(GS2C_UnionFBuild), 162);
            knownTypes.Add(typeof(GS2C_UnionFChallenge), 163);
            knownTypes.Add(typeof(GS2C_UnionFChallengeDone), 164);
            knownTypes.Add(typeof(GS2C_UnionFExchange), 165);
            knownTypes.Add(typeof(GS2C_UnionFightPanel), 166);
            knownTypes.Add(typeof(GS2C_UnionFightPanel.UnionQueueData), 167);
            knownTypes.Add(typeof(GS2C_UnionFLineup), 168);
            knownTypes.Add(typeof(GS2C_UnionFQueue), 169);
            knownTypes.Add(typeof(GS2C_UnionHelp), 170);
            // After the GS2C_ block ends at 184, the remaining types take 185 to 222 in the same
            // name order. They share one numbering with the message types, so each value is unique
            // across the whole table.
            knownTypes.Add(typeof(GS2C_UnionHelpList), 171);
            knownTypes.Add(typeof(GS2C_UnionInfo), 172);
            knownTypes.Add(typeof(GS2C_UnionInfo.MemberData), 173);
            knownTypes.Add(typeof(GS2C_UnionInviteJoin), 174);
            knownTypes.Add(typeof(GS2C_UnionJoin), 175);
            knownTypes.Add(typeof(GS2C_UnionList), 176);
            knownTypes.Add(typeof(GS2C_UnionOccupationInfo), 177);
            knownTypes.Add(typeof(GS2C_UnionOccupyCity), 178);
            knownTypes.Add(typeof(GS2C_UnionPublishCopy), 179);
            // The LS2C_ names sit between LoginStatus and Mail because the order ignores case:
            // "LO" sorts before "LS".
            knownTypes.Add(typeof(GS2C_UnionQuit), 180);
            knownTypes.Add(typeof(GS2C_UpdateHeroAttr), 181);
            knownTypes.Add(typeof(GS2C_UpdateItemAttr), 182);
            knownTypes.Add(typeof(GS2C_UpdatePlayer), 183);
            knownTypes.Add(typeof(GS2C_UpgradeHeroSkill), 184);
            knownTypes.Add(typeof(Hero), 185);
            knownTypes.Add(typeof(HeroAttr), 186);
            knownTypes.Add(typeof(HeroType), 187);
            knownTypes.Add(typeof(ItemAttr), 188);
            knownTypes.Add(typeof(ItemColorEnum), 189);
            knownTypes.Add(typeof(ItemTypeEnum), 190);
            knownTypes.Add(typeof(LocalText), 191);
            knownTypes.Add(typeof(LocalTextParam), 192);
            knownTypes.Add(typeof(LoginStatus), 193);
            knownTypes.Add(typeof(LS2C_FindPwd), 194);
            knownTypes.Add(typeof(LS2C_Login), 195);
            knownTypes.Add(typeof(LS2C_Register), 196);
            knownTypes.Add(typeof(Mail), 197);
            knownTypes.Add(typeof(MailReadFlag), 198);
            knownTypes.Add(typeof(MailType), 199);
            knownTypes.Add(typeof(MonsterBaseType), 200);
            knownTypes.Add(typeof(NPCType), 201);
            knownTypes.Add(typeof(PlayerCamp), 202);
            knownTypes.Add(typeof(PlayerEntry), 203);
            knownTypes.Add(typeof(PriceData), 204);
            knownTypes.Add(typeof(RankType), 205);
            knownTypes.Add(typeof(SkillHitTypeEnum), 206);
            knownTypes.Add(typeof(SkillLevel), 207);
            // This is the last entry, and 222 is the entry count minus one. Inserting a type at
            // its alphabetical place would mean renumbering every later entry to keep both the
            // name order and the gap-free sequence. Appending with 223 leaves all existing numbers
            // unchanged but breaks the name order. Either way, the capacity above should be raised
            // to the new count.
            knownTypes.Add(typeof(SkillTypeEnum), 208);
            knownTypes.Add(typeof(Task), 209);
            knownTypes.Add(typeof(TaskType), 210);
            knownTypes.Add(typeof(TiLiData), 211);
            knownTypes.Add(typeof(TiLiDataPrice), 212);
            knownTypes.Add(typeof(TreasureItem), 213);
            knownTypes.Add(typeof(UnionCandidate), 214);
            knownTypes.Add(typeof(UnionCopyData), 215);
            knownTypes.Add(typeof(UnionFighter), 216);
            knownTypes.Add(typeof(UnionFightLog), 217);
            knownTypes.Add(typeof(UnionFState), 218);
            knownTypes.Add(typeof(UnionJoinData), 219);
            knownTypes.Add(typeof(UnionListData), 220);
            knownTypes.Add(typeof(UnionOccupationData), 221);
            knownTypes.Add(typeof(WizardAttr), 222);
        }
    }
}
