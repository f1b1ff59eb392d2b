/*
 * Provides C-style helpers over null-terminated sbyte buffers: trimming, substring extraction,
 * searching, prefix and suffix tests, and sorting strings into ASCII letters and digits versus
 * bytes with the high bit set (negative sbyte values), which these routines treat as parts of
 * multi-byte characters. Methods that return sbyte* allocate a new buffer with malloc, and the
 * caller must free it. The Trim*, ekel_* and Trim*HybridDigital/Trim*Chinese routines instead
 * rewrite the caller's buffer in place, which only ever shortens it. Higher-level helpers are
 * built on lower ones; for example, get_str_from_str uses nli_index_of_string and then
 * nli_sub_string_middle, and each Trim*HybridDigital/Trim*Chinese routine cuts out a candidate run
 * and checks it with IsHybridDigitial or IsChinese before changing the string.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
  internal unsafe static sbyte* nli_trim(sbyte* str)
  {
    int start;
    int end;
    int offset;
    int i;
    sbyte* new_str;

    // offset first holds the input length; the else branch later reuses it, first as the
    // allocation size and then as the write index.
    offset = (int)strlen(str);

    for (start = 0; start < offset; start++)
    {
      if (nli_is_white_space(str, start) == 0)
      {
        break;
      }
    }

    // Only bytes in 0..' ' can be trimmed from the right. The loop stops on the first byte outside
    // that range or on a low byte that is not one of the four whitespace characters, so end is the
    // last byte that is kept. Example: "  ab \n" gives start 2 and end 3, so the result is "ab".
    for (i = offset - 1; i >= 0 && *(str + i) >= 0 && *(str + i) <= ' '; i--)
    {
      if (nli_is_white_space(str, i) == 0)
      {
        break;
      }
    }
    end = i;

    // end < start happens for an empty or all-whitespace input (start reaches the length and end
    // is -1). In that case an unchanged copy is returned, so "   " comes back as "   ".
    if (end < start)
    {
      new_str = (sbyte*)malloc((uint)(offset + 1));
      strcpy(new_str, str);
    }
    else
    {
      // The buffer holds the kept bytes plus the terminator and one more byte. For start 2 and end
      // 3 that is 4 bytes for "ab".
      offset = end - start + 2 + 1;
      new_str = (sbyte*)malloc((uint)offset);
      for (i = start, offset = 0; i <= end; i++, offset++)
      {
        *(new_str + offset) = *(str + i);
      }
      *(new_str + offset) = 0;
    }
    return new_str;
  }

  internal unsafe static int nli_is_white_space(sbyte* str, int index)
  {
    sbyte ch;

    // index is not checked against the length, so the caller must pass a position inside the
    // string.
    ch = *(str + index);
    if (ch == ' ' || ch == '\t' || ch == '\r' || ch == '\n')
      return 1;
    return 0;
  }
  internal unsafe static sbyte* nli_get_compact_string(sbyte* str)
  {
    int offset;
    int i;
    int j;
    sbyte ch;
    sbyte* new_str;
    int na_count;

    // na_count counts the negative bytes seen so far. Its parity tells whether the current
    // negative byte starts a two-byte unit (odd count) or finishes one (even count).
    na_count = 0;
    offset = (int)strlen(str);
    // The result can never be longer than the input, because each source byte yields at most one
    // output byte.
    new_str = (sbyte*)malloc((uint)(offset + 1));
    for (i = 0, j = 0; i < offset; i++)
    {
      ch = *(str + i);
      // Printable ASCII bytes above ' ' are always kept.
      if (ch > ' ')
      {
        *(new_str + j) = ch;
        j++;
      }
      else if (ch < 0)
      {
        na_count++;
        // A pair of -95 bytes is dropped only when it starts on an odd-counted negative byte. This
        // keeps the second half of one character plus the first half of the next from being read
        // as that pair. Reading str[i+1] stays in bounds because at worst it is the terminator.
        if ((na_count % 2) == 1 && ch == -95)
        {
          if (*(str + i + 1) == -95)
          {
            // Skipping the second byte and counting it keeps the parity right for the pairs that
            // follow.
            i++;
            na_count++;
            continue;
          }
        }
        *(new_str + j) = ch;
        j++;
      }
      else
      {
        // Any control byte or space is turned into a single space. It is kept only when both
        // neighbours lie in the byte range 'A'..'z', so "ab\tcd" becomes "ab cd" while "a 1"
        // becomes "a1".
        ch = (sbyte)' ';
        if ('\0' != ch)
        {
          if (i > 0 && i < offset - 1)
          {
            if (*(str + i - 1) >= 'A' && *(str + i - 1) <= 'z')
            {
              if (*(str + i + 1) >= 'A' && *(str + i + 1) <= 'z')
              {
                *(new_str + j) = ch;
                j++;
              }
            }
          }
        }
      }
    }
    *(new_str + j) = 0;
    return new_str;
  }
  internal unsafe static sbyte* nli_sub_string_tail(sbyte* str, int begin)
  {
    int offset;
    int i;
    sbyte* new_str;

    offset = (int)strlen(str);
    // begin must lie in 0..strlen(str). For "hello" with begin 2 this allocates 4 bytes and
    // returns "llo".
    new_str = (sbyte*)malloc((uint)(offset - begin + 1));
    for (i = begin; i < offset; i++)
    {
      *(new_str + i - begin) = *(str + i);
    }
    *(new_str + i - begin) = 0;
    return new_str;
  }

  internal unsafe static sbyte* nli_sub_string_middle(sbyte* str, int begin, int end)
  {
    int i;
    sbyte* new_str;

    // The copied range is half-open [begin, end), and the allocation has one spare byte. For
    // "hello" with 1 and 3 the result is "el". When begin equals end the result is "".
    new_str = (sbyte*)malloc((uint)(end - begin + 2));
    for (i = begin; i < end; i++)
    {
      *(new_str + i - begin) = *(str + i);
    }
    *(new_str + i - begin) = 0;
    return new_str;
  }

  // ret: 用来表示搜索失败
  internal unsafe static int nli_index_of_string(sbyte* str, sbyte* sub_str)
  {
    int i;
    int j;
    int len;
    int ret = -1;
    int strLen;

    // This is a naive scan from the left that returns the first match offset. An empty sub_str
    // matches at 0, and a sub_str longer than str skips the loop and gives -1.
    strLen = (int)strlen(str);
    len = (int)strlen(sub_str);
    // Stopping at strLen - len keeps every comparison inside str.
    for (i = 0; i <= strLen - len; i++)
    {
      for (j = 0; j < len; j++)
        if (*(str + i + j) != *(sub_str + j))
        {
          break;
        }
      //if already search last element of substr,find it
      if (j == len)
      {
        ret = i;
        break;
      }
    }
    return ret;
  }

  internal unsafe static int nli_last_index_of_string(sbyte* str, sbyte* sub_str)
  {
    int i;
    int j;
    int len;
    int ret = -1;
    int strLen;

    // Scanning from the right means the first hit is the last occurrence. "abab" with "ab" gives
    // 2, and an empty sub_str gives strLen.
    strLen = (int)strlen(str);
    len = (int)strlen(sub_str);
    for (i = strLen - len; i >= 0; i--)
    {
      for (j = 0; j < len; j++)
        if (*(str + i + j) != *(sub_str + j))
        {
          break;
        }
      //if already search last element of substr,find it
      if (j == len)
      {
        ret = i;
        break;
      }
    }
    return ret;
  }

  internal unsafe static sbyte* nli_del_char(sbyte* str, sbyte ch)
  {
    int i;
    int j;
    int offset;
    sbyte* newstr;

    offset = (int)strlen(str);
    newstr = (sbyte*)malloc((uint)(offset + 1));
    // Every byte equal to ch is left out. A ch of 0 removes nothing, because the loop stops at the
    // terminator.
    for (i = 0, j = 0; i < offset; i++)
    {
      if (*(str + i) != ch)
      {
        *(newstr + j) = *(str + i);
        j++;
      }
    }
    *(newstr + j) = 0;
    return newstr;
  }

  internal unsafe static sbyte* nli_expand_string(sbyte* str, float multiple)
  {
    int i;
    sbyte* new_str;
    int len = 0;

    len = (int)strlen(str);
    // The new size is the truncated len*multiple plus one. Len 10 with multiple 1.5 gives 16
    // bytes. A multiple of at least 1 is needed for the copy to fit.
    new_str = (sbyte*)malloc((uint)((int)(len * multiple) + 1));

    for (i = 0; i < len; i++)
    {
      *(new_str + i) = *(str + i);
    }
    *(new_str + i) = 0;
    // The old buffer is freed here, so the caller must switch to the returned pointer.
    free(str);
    return new_str;
  }

  internal unsafe static int nli_strcmp(sbyte* str1, sbyte* str2, int ignore_case)
  {
    int ret;

    // Any nonzero ignore_case selects the C runtime's case-insensitive stricmp. Only the sign of
    // the result carries meaning.
    if (ignore_case == 0)
      ret = strcmp(str1, str2);
    else
      ret = stricmp(str1, str2);
    return ret;
  }


  internal unsafe static int strcmp_ignore_case(sbyte* string1, sbyte* string2)
  {
    int res = 0;

    // 进行比较
    while (toupper(*string1) == toupper(*string2))
    {
      // 循环结束条件
      if (*string1 == 0)
      {
        return (0);
      }
      string1++;
      string2++;
    }
    // The difference uses the raw bytes, not the upper-cased ones. For "a" against "B" the result
    // is 97 - 66 = 31.
    res = *string1 - *string2;
    return (res);
  }


  internal unsafe static sbyte* get_str_from_str(sbyte* str, int startpos, sbyte* substr)
  {
    int offset;
    sbyte* new_str = null;
    sbyte* temp;
    int pos;

    offset = (int)strlen(str);
    // A startpos at or past the last index returns null instead of an empty string.
    if (startpos > offset - 1)
    {
      new_str = null;
    }
    else
    {
      temp = str + startpos;
      // The search starts at startpos, so the index it returns is relative to temp.
      pos = nli_index_of_string(temp, substr);
      if (pos == -1)
      {
        // With no delimiter after startpos, the rest of the string is returned.
        pos = offset;
      }
      else
      {
        // This converts the relative index to an absolute one. For "key=val;x" with startpos 0 and
        // ";" the result is "key=val".
        pos += startpos;
      }
      new_str = nli_sub_string_middle(str, startpos, pos);
    }

    return new_str;
  }

  internal unsafe static int nli_str_contain(sbyte* str, sbyte** str_array, int str_array_len)
  {
    int i;
    int ret = 0;

    // The search stops at the first array element found anywhere in str. An empty array gives 0.
    for (i = 0; i < str_array_len; i++)
    {
      if (nli_index_of_string(str, *(str_array + i)) != -1)
      {
        ret = 1;
        break;
      }
    }
    return ret;
  }

  internal unsafe static int nli_str_not_contain(sbyte* str, sbyte** str_array, int str_array_len)
  {
    int i;
    int ret = 1;

    // This is the negation of nli_str_contain, so an empty array gives 1.
    for (i = 0; i < str_array_len; i++)
    {
      if (nli_index_of_string(str, *(str_array + i)) != -1)
      {
        ret = 0;
        break;
      }
    }
    return ret;
  }

  internal unsafe static int nli_start_with(sbyte* str, sbyte** str_array, int str_array_len)
  {
    int i;
    int ret = 0;

    // Returns 1 when str starts with any of the array elements.
    for (i = 0; i < str_array_len; i++)
    {
      if (nli_start_with_string(str, *(str_array + i)) != 0)
      {
        ret = 1;
        break;
      }
    }
    return ret;
  }

  internal unsafe static int nli_end_with(sbyte* str, sbyte** str_array, int str_array_len)
  {
    int i;
    int ret = 0;

    // Returns 1 when str ends with any of the array elements.
    for (i = 0; i < str_array_len; i++)
    {
      if (nli_end_with_string(str, *(str_array + i)) != 0)
      {
        ret = 1;
        break;
      }
    }
    return ret;
  }

  internal unsafe static int nli_start_with_string(sbyte* str, sbyte* sub_str)
  {
    uint len;

    len = strlen(sub_str);
    // Checking the length first keeps strncmp from comparing past the end of str. An empty sub_str
    // gives 1.
    if (len > strlen(str))
      return 0;
    if (strncmp(str, sub_str, len) != 0)
      return 0;
    return 1;
  }

  internal unsafe static int nli_end_with_string(sbyte* str, sbyte* sub_str)
  {
    uint len;
    uint strLen;

    len = strlen(sub_str);
    strLen = strlen(str);
    if (len > strLen)
      return 0;
    // Only the last len bytes are compared. "file.txt" with ".txt" compares from offset 4.
    if (strcmp(str + (strLen - len), sub_str) != 0)
      return 0;
    return 1;
  }

  internal unsafe static int nli_contain_string_num(sbyte* str, sbyte* sub_str)
  {
    int ios;
    int num = 0;
    int strlen1;

    if (str == null || sub_str == null)
      return 0;
    // Returning early on an empty sub_str matters because the step below would then advance by
    // zero and never end.
    if (*sub_str == 0 || nli_index_of_string(str, sub_str) == -1)
      return 0;

    strlen1 = (int)strlen(str);
    for (ios = 0; ios < strlen1;)
    {
      if (nli_index_of_string(str + ios, sub_str) != -1)
      {
        num++;
        // The scan moves past each match, so occurrences are counted without overlap. "aaaa" with
        // "aa" gives 2.
        ios = ios + nli_index_of_string(str + ios, sub_str) + (int)strlen(sub_str);
      }
      else
        return num;
    }
    return num;
  }

  internal unsafe static sbyte* nli_read_line(_iobuf* fp)
  {
    sbyte* str;
    sbyte ch;
    int i;
    int cur_len;
    sbyte* new_str;

    i = 0;
    cur_len = 300;
    // null is returned only when end of file was already flagged before this call. A read that
    // reaches end of file returns whatever bytes came before it.
    if (feof(fp) != 0)
      return null;
    str = (sbyte*)malloc((uint)cur_len);
    while (true)
    {
      ch = (sbyte)fgetc(fp);
      // The newline and the end-of-file value are never stored, so the result holds just the
      // line's text.
      if (ch == '\n' || feof(fp) != 0)
      {
        break;
      }
      // The buffer grows before the last slot is used, so there is always room for the terminator.
      // At i = 299 a 300-byte buffer grows to 600.
      if (i >= cur_len - 1)
      {
        cur_len = cur_len + 300;
        new_str = (sbyte*)malloc((uint)cur_len);
        *(str + i) = 0;
        strcpy(new_str, str);
        free(str);
        str = new_str;
      }
      *(str + i) = ch;
      i++;
    }
    *(str + i) = 0;
    return str;
  }

  internal unsafe static void ekel_TrimLeft(sbyte* s)
  {
    int i = 0;
    sbyte* tmp;
    int j = 0;
    int len;

    len = (int)strlen(s);
    // The scratch buffer is the size of the input, since the trimmed text can only be shorter.
    tmp = (sbyte*)malloc(strlen(s) + 1);
    while (i < len)
    {
      if (*(s + i) == ' ' ||
        *(s + i) == '\t' ||
        *(s + i) == '\r' ||
        *(s + i) == '\n')
        i++;
      else
        break;
    }
    // The copy back happens only when something was skipped. An all-whitespace string becomes "".
    if (i != 0)
    {
      while (*(s + i) != 0)
      {
        *(tmp + j) = *(s + i);
        j++;
        i++;
      }
      *(tmp + j) = 0;
      strcpy(s, tmp);
    }
    free(tmp);
  }

  internal unsafe static void ekel_TrimRight(sbyte* s)
  {
    int i = (int)strlen(s) - 1;

    // Trailing whitespace is overwritten with terminators from the end, in place. An
    // all-whitespace string becomes "".
    while (i >= 0)
    {
      if (*(s + i) == ' ' ||
        *(s + i) == '\t' ||
        *(s + i) == '\n' ||
        *(s + i) == '\r')
      {
        *(s + i) = 0;
        i--;
      }
      else
        break;
    }
  }

  //判斷傳入的參數是否是整個單詞
  internal unsafe static int is_word(sbyte* str)
  {
    int i;
    int flag = 1;
    int ret;

    // The result is 0 for an empty string or one with only non-negative bytes, and 1 as soon as
    // any negative byte appears.
    for (i = 0; *(str + i) != 0; i++)
    {
      if (*(str + i) < 0)
      {
        //有全角字元
        flag = 0;
        break;
      }
    }
    if (flag == 1)
    {
      //返回傳入的參數是單詞
      ret = 0;
    }
    else
    {
      //返回傳入參數不是單詞
      ret = 1;
    }
    return ret;
  }

  //檢查該字元是否為英文字母、數字
  internal static int is_ascii(sbyte c)
  {
    int ret = 0;

    // Zero and every negative byte give 0. Otherwise digits, letters and the listed punctuation
    // give 1, and anything else, such as space or '_', gives 0.
    if (c <= 0)
    {
      ret = 0;
    }
    else if (c >= '0' && c <= '9')
    {
      ret = 1;
    }
    else if ((c >= 'A' && c <= 'Z'))
    {
      ret = 1;
    }

    else if (c >= 'a' && c <= 'z')
    {
      ret = 1;

    }
    else
    {
      switch (c)
      {
        case (sbyte)'@':
        case (sbyte)'#':
        case (sbyte)'/':
        case (sbyte)'*':
        case (sbyte)'+':
        case (sbyte)'-':
        case (sbyte)'.':
        case (sbyte)'%':
        case (sbyte)',':
        case (sbyte)':':
        case (sbyte)'$':
        case (sbyte)'\\':
          ret = 1;
          break;
      }
    }
    return ret;
  }

  //判斷傳入的參數中的每個位置都是數字
  internal unsafe static int IsDigit(sbyte* s)
  {
    int i = 0;
    int ret;
    int str_len = 0;

    // The result is 1 only for a non-null, non-empty string made only of '0'..'9'. Both "" and
    // "12a" give 0.
    if (s == null)
    {
      ret = 0;
    }
    else
    {
      str_len = (int)strlen(s);
      if (str_len == 0)
      {
        ret = 0;
      }
      else
      {
        while (i < str_len)
        {
          if (*(s + i) >= '0' && *(s + i) <= '9')
          {
            i++;
          }
          else
          {
            ret = 0;
            return ret;
          }
        }
        ret = 1;
      }
    }
    return ret;
  }

  //判断字符串有效长度是否大于等于min_length
  internal unsafe static int IsLongEnough(sbyte* s, int min_length)
  {
    int i = 0;
    int str_len = 0;
    int valid_len;
    int ret;

    // valid_len is a weighted length. Each positive byte counts 1 and each negative byte opens a
    // two-byte unit that counts 2. The three byte pairs listed below count 0, and a lone negative
    // final byte counts 1.
    valid_len = 0;

    str_len = (int)strlen(s);
    while (i < str_len)
    {
      if (*(s + i) > 0)
      {
        valid_len++;
        i++;
      }
      else
      {
        if (i == str_len - 1)
        {
          valid_len++;
          break;
        }
        // Example: "ab" followed by an unlisted two-byte unit gives 2 + 2 = 4.
        if ((*(s + i) == -95 && *(s + (i + 1)) == -95) || (*(s + i) == -93 && *(s + (i + 1)) == -96) || (*(s + i) == -95 && *(s + (i + 1)) == -64))
        {
          i += 2;
        }
        else
        {
          valid_len += 2;
          i += 2;
        }
      }
    }
    // A negative min_length switches to a fixed window, where only weighted lengths from 6 to 100
    // pass.
    if (min_length < 0)
    {
      if (valid_len >= 6 && valid_len <= 100)
      {
        ret = 1;
      }
      else
      {
        ret = 0;
      }
    }
    else
    {
      if (valid_len >= min_length)
      {
        ret = 1;
      }
      else
      {
        ret = 0;
      }
    }
    return ret;
  }

  internal unsafe static int IsDoubleSymbolMatch(sbyte* s)
  {
    int ret = -1;

    return ret;
  }

  //檢查傳入的參數是不是英文字母+數字
  internal unsafe static int ContainHybridDigital(sbyte* str)
  {
    int i = 0;
    int flag = 0;
    int ret;

    if (str == null)
    {
      flag = 0;
      ret = flag;
    }
    else
    {
      // The result is 1 when the string has at least one digit and no ASCII letter. Any letter
      // returns 0 at once. "12-34" gives 1, while "a1" and "" give 0.
      i = 0;
      while (i < strlen(str))
      {
        if (*(str + i) >= '0' && *(str + i) <= '9')
          flag = 1;

        // There is a number + character, not match.
        if ((*(str + i) >= 'a' && *(str + i) <= 'z') ||
          (*(str + i) >= 'A' && *(str + i) <= 'Z'))
        {
          flag = 1;
          if (flag != 0)
          {
            flag = 0;
            ret = flag;
            break;
          }
        }
        i++;
      }
      ret = flag;
    }
    return ret;
  }

  internal unsafe static int IsHybridDigitial(sbyte* str)
  {
    int i = 0;
    int flag = 0;
    int ret;

    if (str == null)
    {
      flag = 0;
      ret = flag;
    }
    else
    {
      // The result is 1 only when every byte is positive and not a letter and at least one digit
      // occurs. "12.5" gives 1, "--" gives 0, and any letter or negative byte gives 0.
      for (i = 0; i < strlen(str); i++)
      {
        if (*(str + i) > 0)
        {
          if ((*(str + i) < 'a' || *(str + i) > 'z') &&
            (*(str + i) < 'A' || *(str + i) > 'Z'))
          {
            if (*(str + i) >= '0' && *(str + i) <= '9')
              flag = 1;
            continue;
          }
        }
        // There is a character or Chinese, not match.
        ret = 0;
        return ret;
      }
      ret = flag;
    }
    return ret;
  }

  //去除字符串前的英文與數字
  //字符串类型为英文数字组合
  internal unsafe static void TrimLeftHybridDigital(sbyte* str)
  {
    int fStrFlag = 0;
    int fNewStrCount = 0;
    int fStrCount = 0;
    int fLpCount = 0;

    sbyte* fNewStr = null;
    sbyte* fSubStr = null;

    if (str == null)
    { }
    else
    {
      // The run ends at the first letter, negative byte or terminator, so it holds only digits,
      // punctuation and controls.
      fStrCount = 0;
      //找到str中第一个不是数字和英文字母的字母
      while (*(str + fStrCount) > 0 &&
        (*(str + fStrCount) < 'a' || *(str + fStrCount) > 'z') &&
        (*(str + fStrCount) < 'A' || *(str + fStrCount) > 'Z'))
      {
        fStrCount++;
      }

      fSubStr = (sbyte*)malloc((uint)(fStrCount + 1));

      fLpCount = 0;
      for (fLpCount = 0; fLpCount < fStrCount; fLpCount++)
      {
        *(fSubStr + fLpCount) = *(str + fLpCount);
      }
      *(fSubStr + fLpCount) = 0;

      //确定fSubStr是英文数字组合
      fStrFlag = IsHybridDigitial(fSubStr);
      // The string changes only when that leading run contains a digit. "123abc" becomes "abc",
      // but "--abc" stays as it is.
      if (fStrFlag == 1)
      {
        fNewStr = (sbyte*)malloc(strlen(str) - (uint)fStrCount + 1);

        while (*(str + fStrCount) != '\0')
        {
          *(fNewStr + fNewStrCount) = *(str + fStrCount);
          fNewStrCount++;
          fStrCount++;
        }
        *(fNewStr + fNewStrCount) = 0;

        fStrCount = 0;
        // The remainder is written back over the start of str. This fits because it is no longer
        // than the original.
        for (fStrCount = 0; fStrCount < strlen(fNewStr); fStrCount++)
        {
          *(str + fStrCount) = *(fNewStr + fStrCount);
        }
        *(str + fStrCount) = 0;

        if (fNewStr != null)
        {
          free(fNewStr);
          fNewStr = null;
        }
      }
      if (fSubStr != null)
      {
        free(fSubStr);
        fSubStr = null;
      }
    }
  }

  //去除字符串前的英文與數字
  internal unsafe static void TrimRightHybridDigital(sbyte* str)
  {
    int fStrFlag = 0;
    int fStrCount = 0;
    int fLpCount = 0;
    int fStrLength = 0;

    sbyte* fSubStr = null;
    sbyte* fNewStr = null;

    fLpCount = 0;
    fStrFlag = 0;
    if (str == null)
    { }
    else
    {
      // Walking left stops on the last letter or negative byte, or at -1. The run after that
      // position is the candidate suffix.
      fStrCount = (int)strlen(str) - 1;

      //确定从str的右边起第一个不是英文数字的字符位置fStrCount
      while (fStrCount >= 0 &&
        *(str + fStrCount) > 0 &&
        (*(str + fStrCount) < 'a' || *(str + fStrCount) > 'z') &&
        (*(str + fStrCount) < 'A' || *(str + fStrCount) > 'Z'))
      {
        fStrCount--;
      }

      // The allocation is the run length plus the terminator. For "abc123", fStrCount is 2 and 4
      // bytes hold "123".
      fSubStr = (sbyte*)malloc(strlen(str) - (uint)fStrCount);

      for (fLpCount = 0; fLpCount < strlen(str) - fStrCount - 1; fLpCount++)
      {
        // The length = strlen(str)- strCount -2,
        *(fSubStr + fLpCount) = *(str + (fStrCount + 1 + fLpCount));
      }
      *(fSubStr + fLpCount) = 0;

      fStrFlag = IsHybridDigitial(fSubStr);
      // Truncation happens only when the suffix holds a digit. "abc123" becomes "abc", and "abc"
      // stays unchanged because its empty suffix gives 0.
      if (fStrFlag == 1)
      {
        fNewStr = (sbyte*)malloc((uint)(fStrCount + 2));
        fLpCount = 0;
        while (fLpCount < fStrCount + 1)
        {
          *(fNewStr + fLpCount) = *(str + fLpCount);
          fLpCount++;
        }
        *(fNewStr + fLpCount) = 0;

        fStrLength = 0;
        for (fStrLength = 0; fStrLength < fStrCount + 1; fStrLength++)
        {
          *(str + fStrLength) = *(fNewStr + fStrLength);
        }
        *(str + fStrLength) = 0;
        if (fNewStr != null)
        {
          free(fNewStr);
          fNewStr = null;
        }
      }

      if (fSubStr != null)
      {
        free(fSubStr);
        fSubStr = null;
      }
    }
  }

  //determine whether the string is Chinese
  //string to determine whether the first Chinese
  //wheth is not to first trim numbers or English
  internal unsafe static int BeginWithChinese(sbyte* str)
  {
    int i = 0;
    int flag = 0;
    int ret;

    if (str == null)
    {
      flag = 0;
      ret = flag;
    }
    else
    {
      // Positive non-alphanumeric bytes are skipped. The first remaining byte decides the result:
      // negative gives 1, and a letter, a digit or the end of the string gives 0.
      while (i < strlen(str))
      {
        // common Chinese
        if (*(str + i) < 0)
        {
          flag = 1;
          ret = flag;
          break;
        }
        // skip the following characters number or English
        if (*(str + i) > 0)
        {
          if ((*(str + i) < 'a' || *(str + i) > 'z') &&
            (*(str + i) < 'A' || *(str + i) > 'Z') &&
            (*(str + i) < '0' || *(str + i) > '9'))
          {
            i++;
            continue;
          }
        }
        flag = 0;
        ret = flag;
        break;
      }
      ret = flag;
    }
    return ret;
  }

  //主要实现功能：检查Chinese是不是以汉字结尾的，要区分以字母或数字结尾的
  //输入参数：Chinese--字符串
  //返回值：
  //   没有以汉字结尾，则返回0
  //   正常，则返回1
  internal unsafe static int EndWithChinese(sbyte* str)
  {
    // 得到字符串的结尾，逆序寻找检查字汉字，字母，数字
    // 一旦发现汉字则检查到，检查数字，则和前面的字母作比较，再确定是否为汉字或者名。
    int i;
    int flag = 0;
    int ret;

    // This mirrors BeginWithChinese from the right. Trailing punctuation is skipped, a negative
    // byte gives 1, and a letter or digit gives 0, so "abc" gives 0.
    for (i = (int)strlen(str) - 1; i >= 0; i--)
    {
      // common Chinese
      if (*(str + i) < 0)
      {
        flag = 1;
        ret = flag;
        break;
      }
      // skip the following characters number or English
      if (*(str + i) > 0)
      {
        if ((*(str + i) < 'a' || *(str + i) > 'z') &&
          (*(str + i) < 'A' || *(str + i) > 'Z') &&
          (*(str + i) < '0' || *(str + i) > '9'))
        {
          continue;
        }
      }
      flag = 0;
      ret = flag;
      break;
    }
    ret = flag;
    return ret;
  }

  //判斷傳入的參數是否是漢字
  internal unsafe static int IsChinese(sbyte* str)
  {
    int i = 0;
    int flag = 0;
    int ret;

    if (str == null)
    {
      flag = 0;
      ret = flag;
    }
    else
    {
      // The result is 1 when there is at least one negative byte and no ASCII letter or digit.
      // Punctuation is allowed, and "-" gives 0.
      for (i = 0; i < strlen(str); i++)
      {
        if (*(str + i) < 0)
          flag = 1;

        // There is character + number, not match.
        if ((*(str + i) >= 'a' && *(str + i) <= 'z') ||
          (*(str + i) >= 'A' && *(str + i) <= 'Z') ||
          (*(str + i) >= '0' && *(str + i) <= '9'))
        {
          ret = 0;
          return ret;
        }
      }
      ret = flag;
    }
    return ret;
  }

  //去除字符串left中的漢字
  //字符串类型为英文数字组合
  internal unsafe static void TrimLeftChinese(sbyte* str)
  {
    int fStrFlag = 0;
    int fNewStrCount = 0;
    int fStrCount = 0;
    int fLpCount = 0;
    sbyte* fNewStr = null;
    sbyte* fSubStr = null;

    if (str == null)
    { }
    else
    {
      fStrCount = 0;
      // A negative byte advances by 2 as a two-byte unit, and a positive byte advances by 1. The
      // run stops at the first letter or digit.
      while ((uint)fStrCount < strlen(str) &&
        (*(str + fStrCount) < 'a' || *(str + fStrCount) > 'z') &&
        (*(str + fStrCount) < 'A' || *(str + fStrCount) > 'Z') &&
        (*(str + fStrCount) < '0' || *(str + fStrCount) > '9'))
      {
        if (*(str + fStrCount) < 0)
        {
          fStrCount += 2;
        }
        else if (*(str + fStrCount) > 0)
        {
          fStrCount += 1;
        }
      }
      // A negative byte in the last position steps past the end. For length 5 with a negative byte
      // at index 4, fStrCount becomes 6 and is clamped to 5.
      if ((uint)fStrCount > strlen(str))
      {
        fStrCount = (int)strlen(str);
      }

      fSubStr = (sbyte*)malloc((uint)(fStrCount + 1));

      fLpCount = 0;
      for (fLpCount = 0; fLpCount < fStrCount; fLpCount++)
      {
        *(fSubStr + fLpCount) = *(str + fLpCount);
      }
      *(fSubStr + fLpCount) = 0;

      fStrFlag = IsChinese(fSubStr);
      // The prefix is removed only when the run holds a negative byte. ",,abc" stays unchanged.
      if (fStrFlag == 1)
      {
        fNewStr = (sbyte*)malloc(strlen(str) - (uint)fStrCount + 1);

        while (*(str + fStrCount) != '\0')
        {
          *(fNewStr + fNewStrCount) = *(str + fStrCount);
          fNewStrCount++;
          fStrCount++;
        }
        *(fNewStr + fNewStrCount) = 0;

        fStrCount = 0;
        for (fStrCount = 0; (uint)fStrCount < strlen(fNewStr); fStrCount++)
        {
          *(str + fStrCount) = *(fNewStr + fStrCount);
        }
        *(str + fStrCount) = 0;

        if (fNewStr != null)
        {
          free(fNewStr);
          fNewStr = null;
        }
      }
      if (fSubStr != null)
      {
        free(fSubStr);
        fSubStr = null;
      }
    }
  }

  //去除字符串right中的漢字
  //字符串类型为英文数字组合
  internal unsafe static void TrimRightChinese(sbyte* str)
  {
    int fStrFlag = 0;
    int fStrCount = 0;
    int fLpCount = 0;
    int fStrLength = 0;

    sbyte* fSubStr = null;
    sbyte* fNewStr = null;

    fLpCount = 0;
    fStrFlag = 0;
    if (str == null)
    { }
    else
    {
      // This mirrors TrimLeftChinese from the right, stepping back 2 over each negative byte. For
      // "abc" followed by two negative bytes, the walk goes from index 4 to 2 and stops on 'c'.
      fStrCount = (int)strlen(str) - 1;

      //确定从str的右边起第一个不是英文数字的字符位置fStrCount
      while (fStrCount >= 0 &&
        (*(str + fStrCount) < 'a' || *(str + fStrCount) > 'z') &&
        (*(str + fStrCount) < 'A' || *(str + fStrCount) > 'Z') &&
        (*(str + fStrCount) < '0' || *(str + fStrCount) > '9'))
      {
        if (*(str + fStrCount) < 0)
        {
          fStrCount -= 2;
        }
        else if (*(str + fStrCount) > 0)
        {
          fStrCount -= 1;
        }
      }
      // A negative byte at index 0 steps to -2. Clamping to -1 makes the whole string the
      // candidate suffix.
      if (fStrCount < -1)
      {
        fStrCount = -1;
      }

      fSubStr = (sbyte*)malloc(strlen(str) - (uint)fStrCount);

      for (fLpCount = 0; fLpCount < strlen(str) - fStrCount - 1; fLpCount++)
      {
        // The length = strlen(str)- strCount -2,
        *(fSubStr + fLpCount) = *(str + (fStrCount + 1 + fLpCount));
      }
      *(fSubStr + fLpCount) = 0;

      fStrFlag = IsChinese(fSubStr);
      // The string is cut to fStrCount + 1 bytes only when the suffix holds a negative byte. The
      // example above becomes "abc".
      if (fStrFlag == 1)
      {
        fNewStr = (sbyte*)malloc((uint)(fStrCount + 2));
        fLpCount = 0;
        while (fLpCount < fStrCount + 1)
        {
          *(fNewStr + fLpCount) = *(str + fLpCount);
          fLpCount++;
        }
        *(fNewStr + fLpCount) = 0;

        fStrLength = 0;
        for (fStrLength = 0; fStrLength < fStrCount + 1; fStrLength++)
        {
          *(str + fStrLength) = *(fNewStr + fStrLength);
        }
        *(str + fStrLength) = 0;
        if (fNewStr != null)
        {
          free(fNewStr);
          fNewStr = null;
        }
      }

      if (fSubStr != null)
      {
        free(fSubStr);
        fSubStr = null;
      }
    }
  }

  internal unsafe static sbyte* ConnectIntersect(sbyte* str1, sbyte* str2)
  {
    int i = 0;
    int j = 0;
    sbyte* str3;
    sbyte* str4;
    int len;
    sbyte* ret;

    len = 0;
    j = 0;
    if (*str1 == '\0' || *str2 == '\0')
    {
      ret = null;
    }
    else
    {
      // This naive matching tries each start position in str1 in turn and keeps the first one
      // whose remaining bytes all match a prefix of str2. At the end, j is the longest overlap
      // between the end of str1 and the start of str2.
      while ((uint)i < strlen(str1))
      {
        if (*(str1 + i) == *(str2 + j))
        {
          i++;
          j++;
        }
        else
        {
          i = i - j + 1;
          j = 0;
        }
      }

      // No overlap, or an empty input, gives null.
      if (j == 0)
      {
        ret = null;
      }
      else
      {
        // str3 holds the part of str2 after the overlap. For "abcde" and "cdefg", j is 3 and str3
        // is "fg", so the result is "abcdefg", a new buffer that the caller frees.
        len = (int)strlen(str2) - j;
        str3 = (sbyte*)malloc((uint)(len + 1));
        i = 0;
        for (i = 0; i < len; i++, j++)
        {
          *(str3 + i) = *(str2 + j);
        }
        *(str3 + i) = 0;
        str4 = (sbyte*)malloc(strlen(str1) + strlen(str3) + 1);
        for (i = 0; (uint)i < strlen(str1); i++)
        {
          *(str4 + i) = *(str1 + i);
        }
        *(str4 + i) = 0;
        strcat(str4, str3);
        if (str3 != null)
        {
          free(str3);
          str3 = null;
        }
        ret = (sbyte*)malloc(strlen(str4) + 1);
        i = 0;
        for (i = 0; (uint)i < strlen(str4); i++)
        {
          *(ret + i) = *(str4 + i);
        }
        *(ret + i) = 0;
        if (str4 != null)
        {
          free(str4);
          str4 = null;
        }
      }
    }
    return ret;
  }

  /// <summary>
  /// str_set must be sorted in ascending strcmp order. The return is marshalled as a one-byte bool,
  /// and only an exact match gives true. With n_size 5 the first probe is index 2.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool StringBinarySearch(sbyte* str_obj, sbyte** str_set, int n_size)
  {
    int index;
    int low;
    int high;
    bool ret;

    if (str_obj == null || str_set == null || n_size <= 0)
    {
      ret = false;
      return ret;
    }

    low = 0;
    high = n_size - 1;

    while (low <= high)
    {
      index = (low + high) / 2;
      if (strcmp(str_obj, *(str_set + index)) > 0)
      {
        low = index + 1;
      }
      else if (strcmp(str_obj, *(str_set + index)) < 0)
      {
        high = index - 1;
      }
      else
      {
        ret = true;
        return ret;
      }
    }
    ret = false;
    return ret;
  }

  internal unsafe static void TrimLeft(sbyte* pszString)
  {
    sbyte* pBegin;
    int nLen;

    if (pszString == null)
    {
      return;
    }

    pBegin = pszString;

    // Backspace (0x08) is trimmed along with tab, LF, CR and space.
    while ((*pBegin == 0x08) || (*pBegin == 0x09)
      || (*pBegin == 0x0a) || (*pBegin == 0x0d) || (*pBegin == 0x20))
    {
      pBegin++;
    }
    if (pBegin != pszString)
    {
      nLen = (int)(strlen(pszString) - (pBegin - pszString));
      // memmove is used because the source and destination overlap. The count nLen + 1 also moves
      // the terminator, so "  ab" shifts 3 bytes.
      memmove(pszString, pBegin, (uint)(nLen + 1));
    }
  }

  internal unsafe static void TrimRight(sbyte* pszString)
  {
    sbyte* pBegin;
    sbyte* pRTrimBegin;

    if (pszString == null)
    {
      return;
    }

    pBegin = pszString;
    pRTrimBegin = null;

    // A single forward pass records where the current whitespace run starts and forgets it on any
    // other byte. Whatever run is still open at the end is the trailing one.
    while (*pBegin != '\0')
    {
      if (*pBegin == 0x08 || *pBegin == 0x09 || *pBegin == 0x0a || *pBegin == 0x0d || *pBegin == 0x20)
      {
        if (pRTrimBegin == null)
        {
          pRTrimBegin = pBegin;
        }
      }
      else
      {
        pRTrimBegin = null;
      }
      pBegin++;
    }

    // For "a b  " the run recorded at index 1 is cleared by 'b', a new run starts at 3, and the
    // string becomes "a b".
    if (pRTrimBegin != null)
    {
      *pRTrimBegin = 0;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal unsafe static bool IsEnglish(sbyte* str)
  {
    sbyte* pBegin;
    int nStrLen;
    bool rnRet;

    if (str == null)
    {
      rnRet = false;
    }
    else
    {
      pBegin = str;
      nStrLen = 0;
      while (*pBegin != '\0')
      {
        // A negative sbyte cast to uint becomes a large value, so this test rejects every high-bit
        // byte.
        if ((uint)(*pBegin) >= 128)
        {
          rnRet = false;
          return rnRet;
        }

        if ((*pBegin >= 'a' && *pBegin <= 'z') || (*pBegin >= 'A' && *pBegin <= 'Z') || *pBegin == 0x20)
        {
          nStrLen++;
        }
        else
        {
          nStrLen = 0;
        }
        pBegin++;
      }

      // nStrLen counts only the final run of letters and spaces, so it equals the length only when
      // no other byte appeared. "ab c" and "" give true, and "a1" gives false.
      if (nStrLen == strlen(str))
      {
        rnRet = true;
      }
      else
      {
        rnRet = false;
      }
    }
    return rnRet;
  }
}
