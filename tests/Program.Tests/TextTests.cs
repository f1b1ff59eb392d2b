/*
 * Checks Module1's C-string routines on library-heap inputs: searches, slicing, trimming,
 * comparison, set matching, line reading, script classifiers and abbreviation. Zhong and ZhongGuo
 * are two-byte and four-byte runs that the Chinese classifiers accept, and Bytes compares them
 * back exactly. Returned strings that the test owns are read and freed through Take, while the
 * in-place trims are checked by reading the same buffer afterwards.
 */
using Xunit;
using static Native;

public unsafe class TextTests
{
    private static readonly byte[] Zhong = { 0xD6, 0xD0 };
    private static readonly byte[] ZhongGuo = { 0xD6, 0xD0, 0xB9, 0xFA };

    private static byte[] Join(params byte[][] parts)
    {
        var all = new System.Collections.Generic.List<byte>();
        foreach (byte[] part in parts)
            all.AddRange(part);
        return all.ToArray();
    }

    /// <summary>
    /// Lets the in-place trims, which take one pointer and return nothing, be run from tables.
    /// </summary>
    private delegate void Trim(sbyte* str);

    private static byte[] A(string ascii) => System.Text.Encoding.ASCII.GetBytes(ascii);

    /// <summary>
    /// The count is passed alongside the array; the sets given to StringBinarySearch are in
    /// ascending order, as a binary search needs.
    /// </summary>
    private static sbyte** Set(params string[] items)
    {
        sbyte** set = (sbyte**)Block(sizeof(sbyte*) * items.Length);
        for (int i = 0; i < items.Length; i++)
            set[i] = Str(items[i]);
        return set;
    }

    [Fact]
    public void SearchesFindFirstLastCountAndField()
    {
        sbyte* text = Str("abcabc");
        // In abcabc, the first bc starts at 1 and the last at 4, and ab occurs twice.
        Assert.Equal(1, Module1.nli_index_of_string(text, Str("bc")));
        Assert.Equal(4, Module1.nli_last_index_of_string(text, Str("bc")));
        Assert.Equal(2, Module1.nli_contain_string_num(text, Str("ab")));
        // Offset 4 falls just after '=', so the field runs from v up to the next ';'.
        Assert.Equal("value", Take(Module1.get_str_from_str(Str("key=value;next"), 4, Str(";"))));
        Assert.True(Module1.StringBinarySearch(Str("b"), Set("a", "b", "c"), 3));
    }

    [Fact]
    public void CutsJoinsAndCopies()
    {
        sbyte* text = Str("abcdef");
        // The tail cut runs from index 3 to the end; the middle cut takes index 1 up to, but not
        // including, index 4.
        Assert.Equal("def", Take(Module1.nli_sub_string_tail(text, 3)));
        Assert.Equal("bcd", Take(Module1.nli_sub_string_middle(text, 1, 4)));
        Assert.Equal("bdf", Take(Module1.nli_del_char(Str("abadaf"), (sbyte)'a')));
        // Expanding by 2.0 leaves the text unchanged; ConnectIntersect joins abcde and cdefg on
        // their shared cde.
        Assert.Equal("abcdef", Take(Module1.nli_expand_string(Str("abcdef"), 2.0f)));
        Assert.Equal("abcdefg", Take(Module1.ConnectIntersect(Str("abcde"), Str("cdefg"))));
    }

    [Fact]
    public void TrimsAndCompacts()
    {
        Assert.Equal("hi there", Take(Module1.nli_trim(Str("  hi there \t"))));
        // In this input only the single space between the letters a and b survives compaction.
        Assert.Equal("a bc12x", Take(Module1.nli_get_compact_string(Str("a b  c 1 2 x"))));
        sbyte* s = Str(" \tab \r\n");
        // The ekel_ pair strips spaces, tabs, CR and LF in place; TrimLeft and TrimRight strip the
        // backspace bytes as well as the spaces.
        Module1.ekel_TrimLeft(s);
        Module1.ekel_TrimRight(s);
        Assert.Equal("ab", Take(s));
        s = Str("\b ab \b");
        Module1.TrimLeft(s);
        Module1.TrimRight(s);
        Assert.Equal("ab", Take(s));
    }

    [Fact]
    public void ComparesWithAndWithoutCase()
    {
        // A last argument of 1 ignores case, and 0 compares it.
        Assert.Equal(0, Module1.nli_strcmp(Str("Hello"), Str("hELLO"), 1));
        Assert.NotEqual(0, Module1.nli_strcmp(Str("Hello"), Str("hELLO"), 0));
        Assert.Equal(0, Module1.strcmp_ignore_case(Str("Hello"), Str("hELLO")));
    }

    [Fact]
    public void MatchesAgainstASetOfStrings()
    {
        sbyte** set = Set("xyz", "lo w");
        sbyte* text = Str("hello world");
        // Only "lo w" occurs in the text, which is enough for contain to give 1 and not_contain to
        // give 0; start and end match when any member of the set does.
        Assert.Equal(1, Module1.nli_str_contain(text, set, 2));
        Assert.Equal(0, Module1.nli_str_not_contain(text, set, 2));
        Assert.Equal(1, Module1.nli_start_with(text, Set("x", "hell"), 2));
        Assert.Equal(1, Module1.nli_end_with(text, Set("x", "world"), 2));
    }

    [Fact]
    public void ReadsAFileLineByLine()
    {
        string path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(path, "ab\ncd");
        _iobuf* fp = Module1.fopen(Str(path), Str("r"));
        Assert.True(fp != null);
        // Lines come back without their newline, a last line that has no newline is still
        // returned, and end of file gives null.
        Assert.Equal("ab", Take(Module1.nli_read_line(fp)));
        Assert.Equal("cd", Take(Module1.nli_read_line(fp)));
        Assert.True(Module1.nli_read_line(fp) == null);
        Module1.fclose(fp);
        System.IO.File.Delete(path);
    }

    [Fact]
    public void ClassifiesTextByScript()
    {
        sbyte* chinese = Gbk(ZhongGuo);
        Assert.Equal(1, Module1.IsChinese(chinese));
        Assert.Equal(1, Module1.is_word(chinese));
        Assert.True(Module1.IsEnglish(Str("New York")));
        Assert.False(Module1.IsEnglish(chinese));
        Assert.Equal(1, Module1.IsDigit(Str("123")));
        Assert.Equal(1, Module1.is_ascii((sbyte)'a'));
        Assert.True(Module1.HasDiffLanguage(Str("abc"), chinese));
        Assert.Equal(1, Module1.BeginWithChinese(Gbk(Join(Zhong, A("ab")))));
        Assert.Equal(1, Module1.EndWithChinese(Gbk(Join(A("ab"), Zhong))));
    }

    [Fact]
    public void StripsOneScriptFromEitherEnd()
    {
        sbyte* s = Gbk(Join(ZhongGuo, A("abc")));
        // Each trim removes only its own script from one end: first the leading Chinese run, then
        // the leading digits, then the trailing letters.
        Module1.TrimLeftChinese(s);
        Assert.Equal("abc", Take(s));
        s = Gbk(Join(A("123"), Zhong));
        Module1.TrimLeftHybridDigital(s);
        Assert.Equal(Zhong, Bytes(s));
        s = Gbk(Join(Zhong, A("ab")));
        Module1.TrimRightHybridEnglish(s);
        Assert.Equal(Zhong, Bytes(s));
    }

    [Fact]
    public void AbbreviatesByCapitalsAndInitials()
    {
        sbyte** slots = (sbyte**)Block(2 * sizeof(sbyte*));
        // Slot 0 gets the capitals only, IM, and slot 1 gets the first letter of each word, IbM.
        Module1.GetAbbreviateForm(Str("International business Machines"), slots, 2);
        Assert.Equal("IM", Take(slots[0]));
        Assert.Equal("IbM", Take(slots[1]));
        Assert.Equal(2, Module1.GetCountOfCapitalChar(Str("New York")));
    }

    [Fact]
    public void SearchesMissAbsentOrLongerNeedles()
    {
        sbyte* text = Str("abc");
        Assert.Equal(-1, Module1.nli_index_of_string(text, Str("x")));
        // A needle longer than the text misses with -1, just like an absent needle.
        Assert.Equal(-1, Module1.nli_index_of_string(text, Str("abcd")));
        Assert.Equal(-1, Module1.nli_last_index_of_string(text, Str("x")));
        Assert.Equal(-1, Module1.nli_last_index_of_string(text, Str("abcd")));
    }

    [Fact]
    public void CountsWithoutOverlapAndZeroForNullOrEmpty()
    {
        // Matches do not overlap, so aaaa holds aa twice, not three times; a null text, a null
        // needle and an empty needle all count 0.
        Assert.Equal(2, Module1.nli_contain_string_num(Str("aaaa"), Str("aa")));
        Assert.Equal(0, Module1.nli_contain_string_num(null, Str("aa")));
        Assert.Equal(0, Module1.nli_contain_string_num(Str("aaaa"), null));
        Assert.Equal(0, Module1.nli_contain_string_num(Str("abc"), Str("x")));
        Assert.Equal(0, Module1.nli_contain_string_num(Str("abc"), Str("")));
    }

    [Fact]
    public void FieldRunsToTheEndWithoutDelimiterAndIsNullPastTheEnd()
    {
        sbyte* text = Str("key=value;next");
        // From offset 10 no ';' follows, so the field runs to the end; offset 14 equals the text
        // length and yields null.
        Assert.Equal("next", Take(Module1.get_str_from_str(text, 10, Str(";"))));
        Assert.True(Module1.get_str_from_str(text, 14, Str(";")) == null);
    }

    [Fact]
    public void BinarySearchMissesAndRefusesAnEmptySet()
    {
        sbyte** set = Set("a", "c", "e", "g");
        // Both end items are found, d (which falls between items) and z (past the last item) miss,
        // and a null set or a zero count gives false.
        Assert.True(Module1.StringBinarySearch(Str("a"), set, 4));
        Assert.True(Module1.StringBinarySearch(Str("g"), set, 4));
        Assert.False(Module1.StringBinarySearch(Str("d"), set, 4));
        Assert.False(Module1.StringBinarySearch(Str("z"), set, 4));
        Assert.False(Module1.StringBinarySearch(Str("a"), null, 4));
        Assert.False(Module1.StringBinarySearch(Str("a"), set, 0));
    }

    [Fact]
    public void ConnectIntersectNeedsAnOverlapAndTwoNonEmptySides()
    {
        Assert.True(Module1.ConnectIntersect(Str("abc"), Str("xyz")) == null);
        Assert.True(Module1.ConnectIntersect(Str(""), Str("abc")) == null);
        Assert.True(Module1.ConnectIntersect(Str("abc"), Str("")) == null);
        // With no overlap, or with either side empty, the result is null; aab and abc overlap on
        // ab, which gives aabc.
        Assert.Equal("aabc", Take(Module1.ConnectIntersect(Str("aab"), Str("abc"))));
    }

    [Fact]
    public void TrimKeepsBlanksWholeAndCompactDropsFullWidthSpaces()
    {
        // nli_trim returns an all-blank string whole rather than emptying it.
        Assert.Equal(" \t ", Take(Module1.nli_trim(Str(" \t "))));
        Assert.Equal("ab", Take(Module1.nli_trim(Str("ab"))));
        // Compaction drops both 0xA1 0xA1 pairs and the space, so the two Chinese runs end up
        // joined.
        sbyte* compact = Module1.nli_get_compact_string(Gbk(Join(Zhong, new byte[] { 0xA1, 0xA1, 0xA1, 0xA1, 0x20 }, ZhongGuo)));
        Assert.Equal(Join(Zhong, ZhongGuo), Bytes(compact));
        Module1.free(compact);
        sbyte* s = Str("\bab\b");
        // Unlike TrimLeft and TrimRight, the ekel_ pair leaves backspace bytes in place.
        Module1.ekel_TrimLeft(s);
        Module1.ekel_TrimRight(s);
        Assert.Equal("\bab\b", Take(s));
    }

    [Fact]
    public void ComparisonsSeeCaseOnlyWhenAsked()
    {
        // Ignoring case, abc sorts below ABD and abd sorts above ABC.
        Assert.True(Module1.nli_strcmp(Str("abc"), Str("ABD"), 1) < 0);
        Assert.True(Module1.strcmp_ignore_case(Str("abd"), Str("ABC")) > 0);
        Assert.Equal(0, Module1.nli_strcmp(Str("abc"), Str("abc"), 0));
    }

    [Fact]
    public void SetMatchesMissAndLongerSetStringsNeverStartOrEnd()
    {
        sbyte* text = Str("ab");
        sbyte** set = Set("xy", "abc", "zab");
        // Set strings longer than ab can neither occur in it, start it nor end it; likewise b does
        // not start ab and a does not end it.
        Assert.Equal(0, Module1.nli_str_contain(text, set, 3));
        Assert.Equal(1, Module1.nli_str_not_contain(text, set, 3));
        Assert.Equal(0, Module1.nli_start_with(text, set, 3));
        Assert.Equal(0, Module1.nli_end_with(text, set, 3));
        Assert.Equal(0, Module1.nli_start_with(text, Set("b"), 1));
        Assert.Equal(0, Module1.nli_end_with(text, Set("a"), 1));
    }

    [Fact]
    public void FinalNewlineGivesOneEmptyLineAndLongLinesComeBackWhole()
    {
        // A 750-byte line checks that nli_read_line returns long lines whole.
        string longLine = new string('x', 250) + new string('y', 250) + new string('z', 250);
        string path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(path, longLine + "\nab\n");
        _iobuf* fp = Module1.fopen(Str(path), Str("r"));
        Assert.Equal(longLine, Take(Module1.nli_read_line(fp)));
        Assert.Equal("ab", Take(Module1.nli_read_line(fp)));
        // The final newline is followed by one empty line, and after that comes null.
        Assert.Equal("", Take(Module1.nli_read_line(fp)));
        Assert.True(Module1.nli_read_line(fp) == null);
        Module1.fclose(fp);
        System.IO.File.Delete(path);
        // Once the file is deleted, fopen returns null.
        Assert.True(Module1.fopen(Str(path), Str("r")) == null);
    }

    [Fact]
    public void AsciiAndEnglishClassifiersFollowTheirComments()
    {
        // IsAscii accepts a but rejects ab and the lone 0xD6 byte.
        Assert.True(Module1.IsAscii(Str("a")));
        Assert.False(Module1.IsAscii(Str("ab")));
        Assert.False(Module1.IsAscii(Gbk(0xD6)));
        // IsEngDigitalStr accepts A1 and rejects 12, the empty string and A-1.
        Assert.True(Module1.IsEngDigitalStr(Str("A1")));
        Assert.False(Module1.IsEngDigitalStr(Str("12")));
        Assert.False(Module1.IsEngDigitalStr(Str("")));
        Assert.False(Module1.IsEngDigitalStr(Str("A-1")));
        Assert.True(Module1.ContainEnglish(Gbk(Join(Zhong, A("ab")))));
        // ContainEnglish rejects a1; the NUL after 0xD6 ends that string, so the ab after it is
        // never read.
        Assert.False(Module1.ContainEnglish(Str("a1")));
        Assert.False(Module1.ContainEnglish(Gbk(0xD6, 0, 0x61, 0x62)));
        // IsNonEngAscii gives -1 for 1 followed by Zhong, 0 for 1a and 1 for 12.
        Assert.Equal(-1, Module1.IsNonEngAscii(Gbk(Join(A("1"), Zhong))));
        Assert.Equal(0, Module1.IsNonEngAscii(Str("1a")));
        Assert.Equal(1, Module1.IsNonEngAscii(Str("12")));
        Assert.True(Module1.IsAsciiStr(Str("a b")));
        Assert.False(Module1.IsAsciiStr(Gbk(Join(A("a"), Zhong))));
        Assert.Equal(0, Module1.is_word(Str("word")));
        Assert.Equal(-1, Module1.IsDoubleSymbolMatch(Str("()")));
        // is_ascii gives 0 for '!' and for the high byte 0xD6, but 1 for '@' and 'a'.
        Assert.Equal(0, Module1.is_ascii((sbyte)'!'));
        Assert.Equal(1, Module1.is_ascii((sbyte)'@'));
        Assert.Equal(0, Module1.is_ascii(unchecked((sbyte)0xD6)));
    }

    [Fact]
    public void LongEnoughCountsChineseTwiceAndSkipsFullWidthSpaces()
    {
        // ZhongGuo plus a reaches the minimum of 5, while Zhong, a 0xA1 0xA1 pair and a fall short
        // of 4.
        Assert.Equal(1, Module1.IsLongEnough(Gbk(Join(ZhongGuo, A("a"))), 5));
        Assert.Equal(0, Module1.IsLongEnough(Gbk(Join(Zhong, new byte[] { 0xA1, 0xA1 }, A("a"))), 4));
        // A minimum of -1 applies the routine's own bounds: six bytes pass, while five bytes and
        // 101 bytes fail.
        Assert.Equal(1, Module1.IsLongEnough(Str("abcdef"), -1));
        Assert.Equal(0, Module1.IsLongEnough(Str("abcde"), -1));
        Assert.Equal(0, Module1.IsLongEnough(Str(new string('a', 101)), -1));
    }

    [Fact]
    public void ScriptClassifiersTellDigitsLettersAndChinese()
    {
        sbyte* chinese = Gbk(ZhongGuo);
        Assert.Equal(1, Module1.ContainHybridDigital(Str("12-3")));
        Assert.Equal(0, Module1.ContainHybridDigital(Str("a1")));
        Assert.Equal(1, Module1.IsHybridDigitial(Str("1-2")));
        Assert.Equal(0, Module1.IsHybridDigitial(Gbk(Join(A("1"), Zhong))));
        Assert.Equal(0, Module1.BeginWithChinese(Gbk(Join(A("a"), Zhong))));
        // BeginWithChinese passes over a leading '-' but not a leading letter.
        Assert.Equal(1, Module1.BeginWithChinese(Gbk(Join(A("-"), Zhong))));
        Assert.Equal(0, Module1.EndWithChinese(Gbk(Join(Zhong, A("1")))));
        Assert.Equal(0, Module1.IsChinese(Gbk(Join(Zhong, A("1")))));
        Assert.False(Module1.IsEnglish(Str("ab1")));
        Assert.False(Module1.HasDiffLanguage(Str("ab"), Str("cd")));
        Assert.False(Module1.HasDiffLanguage(null, chinese));
        Assert.True(Module1.IsHybridEnglish(Str("a1")));
        Assert.False(Module1.IsHybridEnglish(Gbk(Join(A("a"), Zhong))));
        // A1 passes the capital check and Ab fails it; aB passes ContainCapitalHybridEnglish and
        // ab does not.
        Assert.True(Module1.IsCapitalHybridEnglish(Str("A1")));
        Assert.False(Module1.IsCapitalHybridEnglish(Str("Ab")));
        Assert.True(Module1.ContainHybridEnglish(Gbk(Join(Zhong, A("a")))));
        Assert.False(Module1.ContainHybridEnglish(chinese));
        Assert.True(Module1.ContainCapitalHybridEnglish(Str("aB")));
        Assert.False(Module1.ContainCapitalHybridEnglish(Str("ab")));
        Assert.True(Module1.BeginWithHybridEnglish(Gbk(Join(A("a"), Zhong))));
        Assert.False(Module1.BeginWithHybridEnglish(Gbk(Join(Zhong, A("a")))));
        Assert.True(Module1.EndWithHybridEnglish(Gbk(Join(Zhong, A("a")))));
        Assert.False(Module1.EndWithHybridEnglish(Gbk(Join(A("a"), Zhong))));
    }

    [Fact]
    public void StrippingKeepsTheOtherScriptAndLeavesCleanTextAlone()
    {
        // Pairs of input and expected bytes: trims[i] runs on cases[2 * i] and must leave cases[2
        // * i + 1].
        byte[][] cases =
        {
            Join(A("abc"), ZhongGuo), A("abc"),
            Join(Zhong, A("12")), Zhong,
            Join(A("ab"), Zhong), Zhong,
        };
        Trim[] trims =
        {
            Module1.TrimRightChinese, Module1.TrimRightHybridDigital, Module1.TrimLeftHybridEnglish,
        };
        for (int i = 0; i < trims.Length; i++)
        {
            sbyte* s = Gbk(cases[2 * i]);
            trims[i](s);
            Assert.Equal(cases[2 * i + 1], Bytes(s));
            Module1.free(s);
        }
        // The Chinese and digit trims leave ab unchanged, and the English trims below leave an
        // all-Chinese run unchanged.
        Trim[] untouched =
        {
            Module1.TrimLeftChinese, Module1.TrimRightChinese, Module1.TrimLeftHybridDigital,
            Module1.TrimRightHybridDigital,
        };
        foreach (Trim trim in untouched)
        {
            sbyte* s = Str("ab");
            trim(s);
            Assert.Equal("ab", Take(s));
        }
        sbyte* chinese = Gbk(ZhongGuo);
        Module1.TrimLeftHybridEnglish(chinese);
        Module1.TrimRightHybridEnglish(chinese);
        Assert.Equal(ZhongGuo, Bytes(chinese));
    }

    [Fact]
    public void AbbreviationsFillOnlyTheSlotsTheyNeed()
    {
        sbyte* marker = Str("untouched");
        sbyte** slots = (sbyte**)Block(2 * sizeof(sbyte*));
        slots[1] = marker;
        // For New York only slot 0 is written, with NY, and the marker in slot 1 stays.
        Module1.GetAbbreviateForm(Str("New York"), slots, 2);
        Assert.Equal("NY", Take(slots[0]));
        Assert.True(slots[1] == marker);
        Module1.GetAbbreviateForm(Str("new york"), slots, 1);
        Assert.Equal("ny", Take(slots[0]));
        // With a count of 1 only slot 0 is written, even though this text gives a second form when
        // two slots are allowed.
        Module1.GetAbbreviateForm(Str("International business Machines"), slots, 1);
        Assert.Equal("IM", Take(slots[0]));
        Assert.True(slots[1] == marker);
        // Text without capitals gives null from GetCapitalChar, and a null text counts 0 capitals.
        Assert.True(Module1.GetCapitalChar(Str("new york")) == null);
        Assert.Equal(0, Module1.GetCountOfCapitalChar(null));
    }
}
