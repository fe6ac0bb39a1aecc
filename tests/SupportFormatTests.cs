/*
 * Checks the shared helpers of Utils and LocalText against fixed inputs: time stamps turned into
 * text, currency amounts written and parsed, values joined with a separator, and every text id
 * found in the loaded texts. The static constructor fixes English first, so all expected names
 * come from one locale.
 */
using System;
using Xunit;

// The formatting and parsing rules that the windows' texts rest on: times, prices, joined lists and
// text ids. Needs tests/Tests.csproj to reference Assembly-CSharp (configs and texts come from its Resources).
public class SupportFormatTests
{
    static SupportFormatTests() { LocalText.SetLocal(LocalText.Local.en_us); }

    static string Name(int _itemId) { return ConfigBase.GetConfig<ItemConfig>(_itemId).GetItemNameWithColor(); }

    [Fact]
    public void TimeTextReadsSecondsFrom1970InUtc()
    {
        // 3725 s is 1 h 2 min 5 s, shown as 01:02:05.
        Assert.Equal("01:02:05", Utils.TimeStampFormat(3725));
        // With true, the hours run past 24: 90000 s is 25 hours.
        Assert.Equal("25:00:00", Utils.TimeStampFormat(90000, "HH:mm:ss", true));
        // The helper's clock is read first, so it may trail the system clock by up to 2 s but
        // never lead it.
        Assert.InRange(Utils.CurrTimeStamp() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 0);
    }

    [Fact]
    public void PriceTextListsEachNonZeroCurrencyInItsColour()
    {
        // With nothing to pay, the text is empty.
        Assert.Equal("", Utils.GetPriceText(0, 0));
        // Each amount is followed by its own item name, in argument order, and gold gets thousand
        // separators.
        Assert.Equal("1,234,567 " + Name(1000) + " 7 " + Name(1001) + " 3 " + Name(1002) + " 4 " + Name(1004) + " 8 " + Name(1005) + " 9 " + Name(1007),
            Utils.GetPriceText(1234567, 7, 3, 4, 8, 9));
        Assert.StartsWith("[", Name(1000));
        Assert.EndsWith("[-]", Name(1000));
    }

    [Fact]
    public void PriceStringsParseAsGoldThenHonor()
    {
        int gold = 99, honor = 99;
        // Gold comes before the comma and honor after it; the returned text equals the price text
        // of those two values.
        Assert.Equal(Utils.GetPriceText(30, 5), Utils.ParsePriceText("30,5", ref gold, ref honor));
        Assert.Equal((30, 5), (gold, honor));
        // A string with no comma sets gold and resets honor to 0.
        Utils.ParsePriceText("7", ref gold, ref honor);
        Assert.Equal((7, 0), (gold, honor));
        // An empty string yields empty text and zero for both, overwriting the earlier values.
        Assert.Equal("", Utils.ParsePriceText("", ref gold, ref honor));
        Assert.Equal((0, 0), (gold, honor));
    }

    [Fact]
    public void SplitStringJoinsValuesWithTheSeparator()
    {
        Assert.Equal("1;2;3", Utils.GetSplitString(new[] { 1, 2, 3 }, ';'));
    }

    [Fact]
    public void EveryTextIdHasALine()
    {
        Type[] ids = { typeof(eText), typeof(eTextID), typeof(eTextCommon), typeof(eLanguageID), typeof(LocalText.ID), typeof(LocalText.LocalTextType) };
        // A missing line would end with the fallback marker, so no id of these enums may produce
        // it.
        foreach (Type t in ids)
            foreach (object v in Enum.GetValues(t))
                Assert.False(LocalText.GetString((int)v).EndsWith("NO Localization!"), t.Name + "." + v);
        for (int step = 0; step <= 4; ++step)
            Assert.False(LocalText.GetString(eText.StepText + step).EndsWith("NO Localization!"), "StepText+" + step);
        // The int lookup and the enum lookup must return the same line.
        Assert.Equal(LocalText.GetString((int)eText.GoldName), LocalText.GetString(eText.GoldName));
    }
}
