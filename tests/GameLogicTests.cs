/*
 * Tests the fight rules: BuffConfig parsing a server buff row and its rectangle range, GameCha
 * taking damage until death, and Weapon replacing its start effect. The component tests build
 * objects directly and drive them through Host frames, calling Host.Reset before and after so
 * objects from other tests do not carry over into the scene.
 */
using UnityEngine;
using Xunit;

// Rules of the fight logic that the copy, arena and duel jobs rest on.
public class GameLogicTests
{
    [Fact]
    public void BuffConfigReadsValuesAndFlagsFromTheServerRow()
    {
        // The asserts read this row's syntax: a "%" value is a percent, "!<" is a floor clamp,
        // "!>" is a ceiling clamp, and "$" adds a second part such as SuckHP's maximum or
        // SkillHP's skill ids.
        BuffConfig b = new BuffConfig(new proto.BuffConfigAttr
        {
            LoginID = 7, Added = true, Escape = true, Silence = true,
            HitHP = "-10%,2%", MoveSpeed = "!<2", AttackRange = "!>5", Time = "3,0.5;1",
            Resist = "201,202", SuckHP = "20%$50", SkillHP = "10%$31,32",
        });

        // Aggressive is left unset in the row, so it reads false.
        Assert.Equal((7, true, true, true, false), (b._id, b.Added, b.Escape, b.Silence, b.Aggressive));
        Assert.True(b.HitHP.IsPercent);
        Assert.Equal(-6f, b.HitHP.GetValue(100f, 3), 3);           // 100 * (-0.10 + 2 * 0.02)
        Assert.True(b.MoveSpeed.IsClampValue && b.MoveSpeed.ClampLowOrHigh);
        Assert.Equal(2f, b.MoveSpeed.ClampValue(1f));               // a floor
        Assert.Equal(5f, b.AttackRange.ClampValue(8f));             // a ceiling
        Assert.Equal(6.5f, b.Time.GetValue(2, 3), 3);               // 3 + 3 * 1 + (2 - 1) * 0.5
        // A stat absent from the row stays null and gets no entry in BuffValuesMap.
        Assert.Null(b.HitAP);
        Assert.False(b.BuffValuesMap.ContainsKey("HitAP"));
        Assert.Same(b.MoveSpeed, b.BuffValuesMap["MoveSpeed"]);
        Assert.Equal(new[] { 201, 202 }, b.ResistBuff);
        Assert.Equal(50f, b.SuckHPMax);
        Assert.Equal(new[] { 31, 32 }, b.SkillHPIds);
        Assert.Equal(0.2f, b.SuckHP.GetValue(1), 3);
    }

    [Fact]
    public void ABuffValueReadsItsDecimalPointAlsoWhereTheLocaleWritesADecimalComma()
    {
        System.Globalization.CultureInfo t_culture = System.Globalization.CultureInfo.CurrentCulture;
        // The id-ID culture writes decimals with a comma, so a culture-bound parse of "0.2" would
        // go wrong; the finally block restores the culture for later tests.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("id-ID");
        try
        {
            Assert.Equal(0.2f, new BuffConfig(new proto.BuffConfigAttr { Defence = "0.2" }).Defence.GetValue(1), 3);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = t_culture;
        }
    }

    [Fact]
    public void RectangleRangeRunsFromTheCasterTowardTheTarget()
    {
        BuffConfig line = new BuffConfig(new proto.BuffConfigAttr { Range = "6$2" });
        // With "6$2" and the target along +z, the asserts show a rectangle 6 long from the caster
        // and 1 to each side, with height ignored (y = 3 is still inside).
        Vector3[] rect = line.GetRetangleRange(Vector3.zero, new Vector3(0f, 0f, 1f), 1);
        Assert.True(BuffConfig.TestInRetangle(rect, new Vector3(0.9f, 3f, 5.9f)));
        Assert.True(BuffConfig.TestInRetangle(rect, new Vector3(0f, 0f, 0f)));
        Assert.False(BuffConfig.TestInRetangle(rect, new Vector3(1.1f, 0f, 3f)));
        Assert.False(BuffConfig.TestInRetangle(rect, new Vector3(0f, 0f, 6.1f)));
        Assert.False(BuffConfig.TestInRetangle(rect, new Vector3(0f, 0f, -0.1f)));
        // A range without the "$" width part gives no rectangle.
        Assert.Null(new BuffConfig(new proto.BuffConfigAttr { Range = "6" }).GetRetangleRange(Vector3.zero, Vector3.one, 1));
    }

    [Fact]
    public void DamagePastHPKillsTheUnit()
    {
        Host.Reset();
        GameCha cha = new GameObject("cha").AddComponent<GameCha>();
        cha.ChaAttr = new GameChaAttr(new pdata.CharAttr { HP = 100f, AP = 10f }, cha);
        cha.PrepareHPAP();
        // A frame runs Start before the unit is hurt.
        Host.RunFrame();

        float hurt = 40f;
        // OnHurt returns whether this hit killed: 100 - 40 leaves 60.
        Assert.False(cha.OnHurt(null, ref hurt));
        Assert.Equal((60f, GameEntity.ChaState.Idle), (cha.CurrHP, cha.State));

        hurt = 80f;
        // 80 more is past the remaining 60, so HP stops at 0 and the unit dies.
        Assert.True(cha.OnHurt(null, ref hurt));
        Assert.Equal((0f, GameEntity.ChaState.Die), (cha.CurrHP, cha.State));
        Assert.False(cha.CanBeAttackTarget());

        cha.StartIdle();
        Host.RunFrame();
        Assert.Equal(GameEntity.ChaState.Die, cha.State);           // a dead unit stays dead
        Host.Reset();
    }

    [Fact]
    public void ANewStartEffectOutlivesTheOneItReplaces()
    {
        Host.Reset();
        GameObject src = new GameObject("hero");
        src.AddComponent<GameCha>();
        Weapon weapon = src.AddComponent<Weapon>();
        weapon.WeaponStartPrefab = new GameObject("fx");
        // A frame runs Start for both components before the effect is triggered.
        Host.RunFrame();

        weapon.StartAttackEffect();
        Host.RunFrame();
        weapon.StartAttackEffect();                                 // the first effect still shows
        Host.RunFrame();
        Assert.NotNull(weapon.WeaponStartInstance);                 // the second keeps its 1.5 s
        Host.Reset();
    }
}
