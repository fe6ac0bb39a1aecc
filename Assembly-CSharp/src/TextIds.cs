// Text ids: each value is a code of the Localization files (code==text) that no code uses
// literally; N_x and LC_x take the code x of their name. Runs of ten codes follow StepText and
// SMStarLevelName0 (step n reads StepText + n).

public enum eText
{
    /// <summary>
    /// StepText and SMStarLevelName0 each own the ten codes that follow them. Step 9 reads 7309 and
    /// star level 9 reads 7319, so AlloyName begins at 7320 and a new member must not take any code
    /// from 7300 to 7319.
    /// </summary>
    StepText = 7300, SMStarLevelName0 = 7310, AlloyName = 7320,
    Call = 7321, ComboSkillAPCost = 7322, CrystalName = 7323,
    DesCrystal = 7324, DesCrystal2 = 7325, DisableInAssault = 7326,
    Enemies = 7327, Enhancement = 7328, Friends = 7329,
    FriendsInRange = 7330, GlueName = 7331, GoldName = 7332,
    HonorName = 7333, ItemDescGetValue = 7334, ItemDesc_1821 = 7335,
    ItemDesc_Industry = 7336, ItemDesc_Industry_Consume = 7337, ItemDesc_Industry_Material = 7338,
    ItemDesc_Industry_SideNeed = 7339, ItemFindDesc = 7340, ItemNameWithLevel = 7341,
    LearnFromHeroLev = 7342, MasterExerciseName = 7343, MedalNeedNumForStarLevel = 7344,
    PassiveSkill = 7345, RateChangeBy = 7346, RechargeDesCrystal = 7347,
    SkiiPointName = 7348, Skill = 7349, SkillAPCost = 7350,
    SkillAttackLowHP = 7351, SkillAttacked = 7352, SkillCD = 7353,
    SkillHit = 7354, SkillLevel = 7355, SkillLevelLimitDesc = 7356,
    SkillMagic = 7357, StarcoinName = 7358, UnFinishedSkill = 7359,
    /// <summary>
    /// The remaining members run one apart from 7320 to 7361 with no gaps. A member added here
    /// needs a code from 7362 up, staying below 7400, where eTextCommon's named band starts.
    /// </summary>
    UnitUpgradeSuccess = 7360, Zentan_ShengjiViewTitleAwake = 7361,
}

/// <summary>
/// Duel texts hold the unbroken codes 7100 to 7120, a band no other enum in this file uses, so each
/// of these codes names exactly one member.
/// </summary>
public enum eTextID
{
    eDUEL_TITLE = 7100, eDUEL_PREPARE_RULE = 7101, eDUEL_PREPARE_RULE_MSG = 7102,
    eDUEL_PREPAREING_BUTTONTXT_1 = 7103, eDUELEDIT_PANNEL = 7104, eDUEL_CHALLENGE_HELP = 7105,
    eDUEL_CHALLENGE_DESC = 7106, eDUEL_CHALLENGE_BAO = 7107, eJUST_ENTER_DUEL_PROMPT = 7108,
    eCHALLENGE_PLAYER_1 = 7109, eCHALLENGE_PLAYER_2 = 7110, eCHALLENGE_ASK_1 = 7111,
    eCHALLENGE_ASK_2 = 7112, eDUEL_MY_INFO = 7113, eDUEL_MY_INFO_NON_ENTER = 7114,
    eDUEL_NON_ENTER_INFO = 7115, eENTERDUEL_PROMPTMSG = 7116, eDUEL_RESET_CD_INFO = 7117,
    eDUEL_RESET_CD_GOLD_INFO = 7118, eRESET_CD_3MIN_CN = 7119, eDUEL_YOUR_OUT_SOON = 7120,
}

/// <summary>
/// Two bands share this enum: the N_ members between 6011 and 6105, and the named members from 7400
/// to 7419 without gaps.
/// </summary>
public enum eTextCommon
{
    N_6011 = 6011, N_6013 = 6013, N_6018 = 6018,
    N_6028 = 6028, N_6076 = 6076, N_6077 = 6077,
    N_6078 = 6078, N_6088 = 6088, N_6089 = 6089,
    N_6090 = 6090, N_6103 = 6103, N_6105 = 6105,
    SERVER_TEXT = 7400, DELETE_MAIL = 7401, CLEAR_ALL = 7402,
    FETCH_ATTACHMENT = 7403, CANT_DEL_WITHOUT_ATTACH = 7404, MAIL_ATTSHOW = 7405,
    MAIL_ATTSHOW_FETCHED = 7406, EB_SELF_BEGRAB_TITLE = 7407, EB_ENEMY_RESULT_TITLE = 7408,
    EB_RESULT_SUCCESS = 7409, EB_RESULT_FAIL = 7410, EB_MAIL_HELPTEXT = 7411,
    REPLAY_VIDEO = 7412, CHECK_FEEDBACK = 7413, LEAVE_FEEDBACK = 7414,
    SEE_UNION = 7415, UNION_INVITE_TEXT = 7416, UNION_INVITE_TIPS = 7417,
    HAVE_UNIONED = 7418, CALL_FOR_COPY = 7419,
}

/// <summary>
/// The LC_ members sit at the low codes 259 and 261, far from the LID_ members, which run one apart
/// from 7500 to 7509.
/// </summary>
public enum eLanguageID
{
    LC_259 = 259, LC_261 = 261, LID_FBshare = 7500,
    LID_twitter = 7501, LID_google = 7502, LID_sina = 7503,
    LID_qq = 7504, LID_advanced_recharge = 7505, LID_jinbi = 7506,
    LID_redialog_prompt = 7507, LID_quit_challenge_confirm = 7508, LID_grab_fighting_remain_time = 7509,
}

public partial class LocalText
{
    /// <summary>
    /// Each ARENA_NOTICEn equals 7000 + n, so ARENA_NOTICE18 is 7018. Numbers missing from the
    /// names, such as 2, 7 and 8, have no member.
    /// </summary>
    public enum ID
    {
        ARENA_NOTICE1 = 7001, ARENA_NOTICE3 = 7003, ARENA_NOTICE4 = 7004,
        ARENA_NOTICE5 = 7005, ARENA_NOTICE6 = 7006, ARENA_NOTICE9 = 7009,
        ARENA_NOTICE10 = 7010, ARENA_NOTICE12 = 7012, ARENA_NOTICE13 = 7013,
        ARENA_NOTICE18 = 7018, ARENA_NOTICE19 = 7019, ARENA_NOTICE20 = 7020,
        ARENA_NOTICE23 = 7023, ARENA_NOTICE25 = 7025, ARENA_NOTICE26 = 7026,
        ARENA_NOTICE27 = 7027, ARENA_NOTICE29 = 7029, ARENA_NOTICE31 = 7031,
        ARENA_NOTICE32 = 7032, ARENA_NOTICE33 = 7033,
    }

    /// <summary>
    /// Its one member takes 7600, above every other code in this file.
    /// </summary>
    public enum LocalTextType
    {
        Shop_SellItemPrompt = 7600,
    }
}
