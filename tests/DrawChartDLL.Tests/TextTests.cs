/*
 * Covers the text helpers that place and break report strings: centring by estimated width,
 * splitting into counted pieces, wrapping by full-width units, breaking to a pixel limit, counting
 * characters, decoding hex UTF-16, and converting between birthday and age. Each check is a fixed
 * input and its exact output, so the expected values double as worked examples of the width rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DrawChartDLL.PublicMethod;
using Xunit;

public class TextTests
{
    /// <summary>
    /// Collects the lines from a non-generic enumerator, the form the StringCut methods return.
    /// </summary>
    static List<string> Lines(IEnumerator e)
    {
        var lines = new List<string>();
        while (e.MoveNext()) lines.Add((string)e.Current);
        return lines;
    }

    [Fact]
    public void Centring_estimates_text_width_by_character_class()
    {
        // Text "ab" in the span 0 to 100 starts at 46, 4 left of the midpoint 50.
        Assert.Equal(46, PublicManager.Center(0, 100, "ab"));
        // Four wide characters in the span 40 to 170 start at 71, 34 left of the midpoint 105.
        Assert.Equal(71, PublicManager.Center(40, 170, "体重指数"));
        // When the span is too narrow for the text, the start 40 is returned.
        Assert.Equal(40, PublicManager.Center(40, 60, "体重指数"));
        // Empty text returns the span start, 7, not the midpoint.
        Assert.Equal(7, PublicManager.Center(7, 100, ""));
        Assert.Equal(90, PublicManager.CharacterCenter(0, 210, "AB"));
        var font = new Font("宋体", 9f);
        // The title size is one font height, plus 0.8 of it rounded by Convert.ToInt32, plus 10.
        Assert.Equal(font.Height + Convert.ToInt32(font.Height * 0.8) + 10, PublicManager.GetSTitleSize("Ab", font));
    }

    [Fact]
    public void Splitting_by_count_stretches_pieces_and_keeps_every_character()
    {
        // Ten characters with a piece size of 4 come back as 4, 5 and 1 characters.
        Assert.Equal(new[] { "一二三四", "五六七八九", "十" }, PublicManager.GetArrayByString("一二三四五六七八九十", 4, 3));
        // Narrow characters count 0.6 less, so a piece of digits holds more of them; the slots
        // counted for plain pieces and not needed stay null.
        Assert.Equal(new[] { "1234567890", null, null }, PublicManager.GetArrayByString("1234567890", 4, 4));
        Assert.Equal(new[] { "一二三", "四五六", "七" }, PublicManager.GetArrayByString2("一二三四五六七", 3));
        // GetArrayByStr keeps every character once, whatever the step and the narrow characters.
        Assert.Equal(new[] { "一二三", "" }, PublicManager.GetArrayByStr("一二三", 2, 5));
        Assert.Equal("ab一二", string.Concat(PublicManager.GetArrayByStr("ab一二", 2, 4)));
        Assert.Equal("一二三四五六七八九十abcdefghijk", string.Concat(PublicManager.GetArrayByStr("一二三四五六七八九十abcdefghijk", 10, 10)));
    }

    [Fact]
    public void StringCut_wraps_by_full_width_units_with_its_own_first_line_limit()
    {
        // The first line holds 3 full-width characters and the remaining 4 go on the second.
        Assert.Equal(new[] { "一二三", "四五六七" }, Lines(StringCut.StringCutSize(2, 3, "一二三四五六七")));
        // Latin letters and digits count half a unit.
        Assert.Equal(new[] { "abcde", "f一二" }, Lines(StringCut.StringCutSize(2, 2, "abcdef一二")));
        // Empty text still yields one empty line.
        Assert.Equal(new[] { "" }, Lines(StringCut.StringCutSize(5, 5, "")));
        // A line that has reached the limit takes no more.
        Assert.Equal(new[] { "一二三", "四五六", "七" }, Lines(StringCut.StringCutLength(3, "一二三四五六七")));
    }

    [Fact]
    public void StringCompages_pieces_give_back_the_whole_text()
    {
        var font = new Font("宋体", 9f);
        // The last character lands exactly on the limit.
        Assert.Equal("abcd", string.Concat(PublicManager.StringCompages("abcd", 0, 4, font).ToArray()));
        // Eight letters over a limit of 4 break into pieces that still join back to the whole.
        Assert.Equal("abcdefgh", string.Concat(PublicManager.StringCompages("abcdefgh", 0, 4, font).ToArray()));
        Assert.Equal("一二三", string.Concat(PublicManager.StringCompagesTitle("一二三", font, 0, 0, 3 * font.Height).ToArray()));
    }

    [Fact]
    public void StringSplit_counts_narrow_characters_and_decodes_utf16_hex()
    {
        Assert.Equal(3, StringSplit.Split("ab中1C"));
        // Each group of four hex digits is one UTF-16 unit: 0041 is A and 0042 is B.
        Assert.Equal("AB", StringSplit.UCSUnCode("00410042"));
    }

    [Fact]
    public void Birthday_and_age_convert_by_full_years()
    {
        var bf = new BirAndAgeBF();
        int year = DateTime.Now.Year;
        DateTime today = DateTime.Today, tomorrow = today.AddDays(1);
        // A birthday exactly 30 years ago gives 30; one a day later has not come round yet, so 29.
        Assert.Equal(30, bf.BirToAge(today.AddYears(-30)));
        Assert.Equal(29, bf.BirToAge(tomorrow.AddYears(-30)));
        // An age turns into 1 January of the year that many years back.
        Assert.Equal(new DateTime(year - 30, 1, 1), bf.AgeToBir(30));
        Assert.Equal("29", bf.BirToAge(tomorrow.AddYears(-30).ToString("yyyy-MM-dd")));
        // A string that is not a date throws FormatException.
        Assert.Throws<FormatException>(() => bf.BirToAge("不是日期"));
    }
}
