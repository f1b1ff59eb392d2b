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

    private static byte[] A(string ascii) => System.Text.Encoding.ASCII.GetBytes(ascii);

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
        Assert.Equal(1, Module1.nli_index_of_string(text, Str("bc")));
        Assert.Equal(4, Module1.nli_last_index_of_string(text, Str("bc")));
        Assert.Equal(2, Module1.nli_contain_string_num(text, Str("ab")));
        Assert.Equal("value", Take(Module1.get_str_from_str(Str("key=value;next"), 4, Str(";"))));
        Assert.True(Module1.StringBinarySearch(Str("b"), Set("a", "b", "c"), 3));
    }

    [Fact]
    public void CutsJoinsAndCopies()
    {
        sbyte* text = Str("abcdef");
        Assert.Equal("def", Take(Module1.nli_sub_string_tail(text, 3)));
        Assert.Equal("bcd", Take(Module1.nli_sub_string_middle(text, 1, 4)));
        Assert.Equal("bdf", Take(Module1.nli_del_char(Str("abadaf"), (sbyte)'a')));
        Assert.Equal("abcdef", Take(Module1.nli_expand_string(Str("abcdef"), 2.0f)));
        Assert.Equal("abcdefg", Take(Module1.ConnectIntersect(Str("abcde"), Str("cdefg"))));
    }

    [Fact]
    public void TrimsAndCompacts()
    {
        Assert.Equal("hi there", Take(Module1.nli_trim(Str("  hi there \t"))));
        Assert.Equal("a bc12x", Take(Module1.nli_get_compact_string(Str("a b  c 1 2 x"))));
        sbyte* s = Str(" \tab \r\n");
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
        Assert.Equal(0, Module1.nli_strcmp(Str("Hello"), Str("hELLO"), 1));
        Assert.NotEqual(0, Module1.nli_strcmp(Str("Hello"), Str("hELLO"), 0));
        Assert.Equal(0, Module1.strcmp_ignore_case(Str("Hello"), Str("hELLO")));
    }

    [Fact]
    public void MatchesAgainstASetOfStrings()
    {
        sbyte** set = Set("xyz", "lo w");
        sbyte* text = Str("hello world");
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
        Module1.GetAbbreviateForm(Str("International business Machines"), slots, 2);
        Assert.Equal("IM", Take(slots[0]));
        Assert.Equal("IbM", Take(slots[1]));
        Assert.Equal(2, Module1.GetCountOfCapitalChar(Str("New York")));
    }
}
