/*
 * Classifies null-terminated byte strings by their ASCII letters, digits and high-bit bytes,
 * builds malloc'd abbreviation strings, and trims the ASCII run at either end of a mixed string.
 * The rest reads and writes native records at fixed byte offsets: a doubly linked list with head,
 * tail, cursor and size words; a singly linked FIFO queue; a string record with a buffer, a length
 * and a third count; and XML document, node and IO records. Pointers sit at 4-byte spacing, so
 * every offset assumes 4-byte pointers. The copy helpers carry out the Assign operators of the
 * structs in the std namespace.
 */
using System;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when every byte is an ASCII letter, space or digit and at least one byte
    /// is not a digit. Examples: "abc 12" gives true, "123" gives false, "a-b" gives false. An
    /// empty string gives false, because its digit count of 0 equals its length of 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEngDigitalStr(sbyte* str)
    {
        if (str == null)
            return false;
        sbyte* pos = str;
        int digitCount = 0;
        int validCount = 0;
        while (*pos != 0)
        {
            // Casting a negative sbyte to uint gives a value far above 127, so any byte with the
            // high bit set ends the scan with false.
            if ((uint)*pos >= 128U)
                return false;
            if ((*pos < 'a' || *pos > 'z') && (*pos < 'A' || *pos > 'Z') && *pos != ' ')
            {
                if (*pos >= '0' && *pos <= '9')
                {
                    ++validCount;
                    ++digitCount;
                }
                else
                {
                    // Any other byte resets the run counter. validCount can then equal the full
                    // length only if no such byte ever occurred.
                    validCount = 0;
                }
            }
            else
            {
                ++validCount;
            }
            ++pos;
        }
        bool result;
        // The all-digits test comes first, so a string made only of digits is rejected even though
        // every byte in it is valid.
        if (digitCount == (int)Module1.strlen(str))
            result = false;
        else if (validCount == (int)Module1.strlen(str))
            result = true;
        else
            result = false;
        return result;
    }

    /// <summary>
    /// True only for a string of exactly one byte, and that byte must be below 128. A negative
    /// sbyte becomes a large uint, so it fails the test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAscii(sbyte* str)
    {
        return (int)Module1.strlen(str) == 1 && (uint)*str < 128U;
    }

    /// <summary>
    /// The first byte that decides wins. A high-bit byte gives -1 and an ASCII letter gives 0. A
    /// string with neither, such as "12 ,." or the empty string, reaches its terminator and gives
    /// 1. For "a\x80", the letter comes first, so the result is 0.
    /// </summary>
    internal static unsafe int IsNonEngAscii(sbyte* str)
    {
        int result = 0;
        sbyte* pos = str;
        while (*pos != 0)
        {
            if ((uint)*pos >= 128U)
                return -1;
            if ((*pos >= 'a' && *pos <= 'z') || (*pos >= 'A' && *pos <= 'Z'))
                return 0;
            ++pos;
        }
        if (*pos == 0)
            result = 1;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAsciiStr(sbyte* str)
    {
        bool result;
        // True when no byte has the high bit set. Each such byte resets the counter, so the count
        // can match strlen only if none occurred. An empty string gives true, because 0 equals 0.
        if (str == null)
            result = false;
        else
        {
            sbyte* pos = str;
            int asciiCount = 0;
            while (*pos != 0)
            {
                if ((uint)*pos < 128U)
                    ++asciiCount;
                else
                    asciiCount = 0;
                ++pos;
            }
            if (asciiCount == (int)Module1.strlen(str))
                result = true;
            else
                result = false;
        }
        return result;
    }

    /// <summary>
    /// True once two ASCII letters have been counted, and the scan stops at the second one.
    /// Skipping the byte after a negative lead byte keeps that byte from counting as a letter.
    /// Example: 'x', a two-byte character, then 'y' counts 2 and gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainEnglish(sbyte* str_word)
    {
        sbyte* pos = str_word;
        int letterCount = 0;
        while (*pos != 0)
        {
            // A negative byte is taken as the lead byte of a two-byte character, so the scan skips
            // both bytes, or only it when the string ends there.
            if (*pos < 0)
            {
                pos += *(pos + 1) != 0 ? 2 : 1;
            }
            else
            {
                if ((*pos >= 'a' && *pos <= 'z' || *pos >= 'A' && *pos <= 'Z') && ++letterCount >= 2)
                    break;
                ++pos;
            }
        }
        return letterCount > 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDiffLanguage(sbyte* str1, sbyte* str2)
    {
        // True when exactly one of the two strings holds at least two ASCII letters. A null
        // argument gives false. ContainEnglish may run up to four times here.
        return str1 != null && str2 != null && (Module1.ContainEnglish(str1) && !Module1.ContainEnglish(str2) || !Module1.ContainEnglish(str1) && Module1.ContainEnglish(str2));
    }

    /// <summary>
    /// Returns a new malloc buffer, owned by the caller, holding each byte for which isupper is
    /// nonzero, in order. It returns null when there is none. Example: "Hello World" gives "HW".
    /// The first pass counts the bytes so the buffer is sized exactly.
    /// </summary>
    internal static unsafe sbyte* GetCapitalChar(sbyte* str)
    {
        sbyte* result;
        if (str == null || Module1.strlen(str) < 0U)
        {
            result = null;
        }
        else
        {
            int len = 0;
            int idx = 0;
            int len1 = (int)Module1.strlen(str);
            for (int index = 0; index < len1; ++index)
            {
                if (Module1.isupper(*(str + index)) != 0)
                    ++len;
            }
            if (len == 0)
            {
                result = null;
            }
            else
            {
                // One extra byte holds the terminator written after the copy loop.
                sbyte* buffer = (sbyte*)Module1.malloc((uint)(len + 1));
                for (int index = 0; index < len1; ++index)
                {
                    if (Module1.isupper(*(str + index)) != 0)
                    {
                        *(buffer + idx) = *(str + index);
                        ++idx;
                    }
                }
                *(buffer + idx) = 0;
                result = buffer;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns a new malloc buffer that holds, in order, each ASCII letter that begins a word: at
    /// index 0 or right after a space. The caller owns it. Returns null when there is none.
    /// Example: "International business Machines" gives "IbM".
    /// </summary>
    internal static unsafe sbyte* GetInitialChar(sbyte* str)
    {
        if (str == null)
            return null;
        int idx = 0;
        int len1 = (int)Module1.strlen(str);
        // len1 + 1 bytes always fit, since at most every byte is copied, plus the terminator.
        sbyte* buffer = (sbyte*)Module1.malloc((uint)(len1 + 1));
        for (int index = 0; index < len1; ++index)
        {
            if ((index == 0 || *(str + index - 1) == ' ') && (*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z'))
            {
                *(buffer + idx) = *(str + index);
                ++idx;
            }
        }
        *(buffer + idx) = 0;
        // The buffer is freed here, so a null return never leaks it.
        if (idx == 0)
        {
            Module1.free(buffer);
            return null;
        }
        return buffer;
    }

    /// <summary>
    /// str_buffer is an array of string pointers. It receives up to two malloc'd forms, which the
    /// caller then owns, and the count is not returned. Example: "Hello world" with n_size 2 stores
    /// "H" and then "Hw". "International Business Machines" stores only "IBM", because both forms
    /// are equal. Slots left unwritten keep their old contents.
    /// </summary>
    internal static unsafe void GetAbbreviateForm(sbyte* str, sbyte** str_buffer, int n_size)
    {
        if (str == null || Module1.strlen(str) < 0U || str_buffer == null)
            return;
        int count = 0;
        sbyte* initialChar = null;
        sbyte* capitalChar = Module1.GetCapitalChar(str);
        // The initial form is computed only when it may be stored: when there are no capitals, or
        // when two slots are available.
        if (capitalChar == null || n_size >= 2)
            initialChar = Module1.GetInitialChar(str);
        // With one slot, the capital form is preferred. The initial form goes into the slot only
        // when the string has no capital.
        if (n_size == 1)
        {
            if (capitalChar != null)
                *str_buffer = capitalChar;
            else if (initialChar != null)
                *str_buffer = initialChar;
        }
        else if (n_size >= 2)
        {
            if (capitalChar != null)
            {
                str_buffer[count] = capitalChar;
                ++count;
            }
            // The initial form is added only when it differs from the capital form, so no
            // duplicate goes into the buffer; a duplicate is freed.
            if (initialChar != null && (capitalChar == null || Module1.strcmp(capitalChar, initialChar) != 0))
            {
                str_buffer[count] = initialChar;
                ++count;
            }
            else if (initialChar != null)
                Module1.free(initialChar);
        }
    }

    /// <summary>
    /// Counts the bytes for which isupper is nonzero. A null string gives 0.
    /// </summary>
    internal static unsafe int GetCountOfCapitalChar(sbyte* str)
    {
        int result;
        if (str == null || Module1.strlen(str) < 0U)
        {
            result = 0;
        }
        else
        {
            int capitalCount = 0;
            int length = (int)Module1.strlen(str);
            for (int index = 0; index < length; ++index)
            {
                if (Module1.isupper(*(str + index)) != 0)
                    ++capitalCount;
            }
            result = capitalCount;
        }
        return result;
    }

    /// <summary>
    /// False for null or for any byte with the high bit set. Otherwise true when at least one ASCII
    /// letter appears. Example: "abc123" gives true and "123" gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHybridEnglish(sbyte* str)
    {
        int index = 0;
        bool hasLetter = false;
        if (str == null)
            return false;
        while (*(str + index) != 0)
        {
            if (*(str + index) < 0)
                return false;
            if ((*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z') && !hasLetter)
                hasLetter = true;
            ++index;
        }
        return hasLetter;
    }

    /// <summary>
    /// False for null, for a high-bit byte or for any lowercase ASCII letter. Otherwise true when
    /// at least one uppercase letter appears. Example: "ABC-1" gives true and "Abc" gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCapitalHybridEnglish(sbyte* str)
    {
        int index = 0;
        bool hasCapital = false;
        if (str == null)
            return false;
        while (*(str + index) != 0)
        {
            if (*(str + index) < 0 || *(str + index) >= 'a' && *(str + index) <= 'z')
                return false;
            if (*(str + index) >= 'A' && *(str + index) <= 'Z' && !hasCapital)
                hasCapital = true;
            ++index;
        }
        return hasCapital;
    }

    /// <summary>
    /// Returns true at the first ASCII letter. High-bit bytes do not stop the scan, so a letter
    /// after non-ASCII text still counts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainHybridEnglish(sbyte* str)
    {
        int index = 0;
        if (str == null)
            return false;
        while (*(str + index) != 0)
        {
            if (*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z')
                return true;
            ++index;
        }
        return false;
    }

    /// <summary>
    /// Returns true at the first uppercase ASCII letter anywhere. High-bit bytes are passed over.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainCapitalHybridEnglish(sbyte* str)
    {
        int index = 0;
        if (str == null)
            return false;
        while (*(str + index) != 0)
        {
            if (*(str + index) >= 'A' && *(str + index) <= 'Z')
                return true;
            ++index;
        }
        return false;
    }

    /// <summary>
    /// Looks only at the leading run of bytes before the first high-bit byte. It is true when that
    /// run holds a letter. Example: "12ab" followed by two-byte text gives true. Two-byte text
    /// followed by "ab" gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BeginWithHybridEnglish(sbyte* str)
    {
        int index = 0;
        bool hasLetter = false;
        bool result;
        if (str == null)
            result = false;
        else
        {
            while (*(str + index) != 0)
            {
                if (*(str + index) < 0)
                    break;
                if ((*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z') && !hasLetter)
                    hasLetter = true;
                ++index;
            }
            result = hasLetter;
        }
        return result;
    }

    /// <summary>
    /// Scans backward from the last byte and stops at the first high-bit byte. It is true when that
    /// trailing ASCII run holds a letter. An empty string starts at index -1 and gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EndWithHybridEnglish(sbyte* str)
    {
        bool result;
        bool hasLetter;
        if (str == null)
        {
            result = false;
        }
        else
        {
            int index = (int)Module1.strlen(str) - 1;
            hasLetter = false;
            while (index >= 0)
            {
                if (*(str + index) < 0)
                    break;
                if (*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z')
                {
                    hasLetter = true;
                    --index;
                }
                else
                    --index;
            }
            result = hasLetter;
        }
        return result;
    }

    /// <summary>
    /// When the leading ASCII run, which ends at the first high-bit byte, holds a letter, that
    /// whole run is removed in place. Example: "ab " followed by two-byte text leaves just the
    /// two-byte text. An all-ASCII string with a letter becomes empty. Without a letter, the string
    /// is unchanged.
    /// </summary>
    internal static unsafe void TrimLeftHybridEnglish(sbyte* str)
    {
        int sourceIndex = 0;
        bool hasLetter = false;
        if (str == null)
            return;
        int length = (int)Module1.strlen(str);
        while (*(str + sourceIndex) != 0)
        {
            if (*(str + sourceIndex) < 0)
                break;
            if ((*(str + sourceIndex) >= 'A' && *(str + sourceIndex) <= 'Z' || *(str + sourceIndex) >= 'a' && *(str + sourceIndex) <= 'z') && !hasLetter)
                hasLetter = true;
            ++sourceIndex;
        }
        if (!hasLetter)
            return;
        int targetIndex = 0;
        // The bound is inclusive, so the terminator at index length is copied too.
        while (sourceIndex <= length)
        {
            *(str + targetIndex) = *(str + sourceIndex);
            ++targetIndex;
            ++sourceIndex;
        }
    }

    /// <summary>
    /// Mirrors TrimLeftHybridEnglish for the tail.
    /// </summary>
    internal static unsafe void TrimRightHybridEnglish(sbyte* str)
    {
        if (str == null)
            return;
        int index = (int)Module1.strlen(str) - 1;
        bool hasLetter = false;
        while (index >= 0)
        {
            if (*(str + index) < 0)
                break;
            if (*(str + index) >= 'A' && *(str + index) <= 'Z' || *(str + index) >= 'a' && *(str + index) <= 'z')
            {
                hasLetter = true;
                --index;
            }
            else
                --index;
        }
        // The new terminator goes right after the last high-bit byte. If the whole string is ASCII
        // and holds a letter, index ends at -1 and the string becomes empty.
        if (!hasLetter)
            return;
        *(str + (index + 1)) = 0;
    }

    // Fixed header words that MallocQList and MallocQInn store.
    internal static int QListHeaderWord0, QListHeaderWord1, QListHeaderWord2, QListHeaderWord3,
        QListHeaderWord4, QListHeaderWord5, QListHeaderWord6, QListHeaderWord7, QListHeaderWord8,
        QListHeaderWord9, QListHeaderWord10, QListHeaderWord11;

    /// <summary>
    /// MallocQInn copies these, in order, to offsets 0, 4 and 8 of each new queue.
    /// </summary>
    internal static int QInnHeaderWord0, QInnHeaderWord1, QInnHeaderWord2;

    // Source kinds at offset 28 of an XML IO object: a file descriptor or a memory buffer.
    internal static int QXmlIOFileSource = 1;

    internal static int QXmlIOBufferSource = 2;

    /// <summary>
    /// Lays out a 64-byte list record. The header words go to offsets 0 through 44. Offset 48 is
    /// the head node, 52 the tail, 56 the cursor and 60 the size, all starting at zero. It returns
    /// null when malloc fails.
    /// </summary>
    internal static unsafe tagQList* MallocQList()
    {
        tagQList* list = (tagQList*)Module1.malloc(64U);
        tagQList* result;
        if (list == null)
        {
            result = null;
        }
        else
        {
            *(int*)list = QListHeaderWord0;
            *(int*)((IntPtr)list + 4) = QListHeaderWord1;
            *(int*)((IntPtr)list + 8) = QListHeaderWord2;
            *(int*)((IntPtr)list + 12) = QListHeaderWord3;
            *(int*)((IntPtr)list + 16) = QListHeaderWord4;
            *(int*)((IntPtr)list + 20) = QListHeaderWord5;
            *(int*)((IntPtr)list + 24) = QListHeaderWord6;
            *(int*)((IntPtr)list + 28) = QListHeaderWord7;
            *(int*)((IntPtr)list + 32) = QListHeaderWord8;
            *(int*)((IntPtr)list + 36) = QListHeaderWord9;
            *(int*)((IntPtr)list + 40) = QListHeaderWord10;
            *(int*)((IntPtr)list + 44) = QListHeaderWord11;
            *(int*)((IntPtr)list + 48) = 0;
            *(int*)((IntPtr)list + 52) = 0;
            *(int*)((IntPtr)list + 56) = 0;
            *(int*)((IntPtr)list + 60) = 0;
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Does nothing when the head is null. Otherwise it frees every node and zeroes head, tail,
    /// cursor and size.
    /// </summary>
    internal static unsafe void QListClear(tagQList* self)
    {
        if (0U >= *(uint*)((IntPtr)self + 48))
            return;
        tagList* node = *(tagList**)((IntPtr)self + 52);
        while (node != null)
        {
            // Nodes are freed from the tail backward through the previous link at node offset 8.
            // The link is read before free because the node is gone afterward.
            tagList* prev = *(tagList**)((IntPtr)node + 8);
            Module1.free(node);
            node = prev;
        }
        *(int*)((IntPtr)self + 56) = 0;
        *(int*)((IntPtr)self + 52) = 0;
        *(int*)((IntPtr)self + 48) = 0;
        *(int*)((IntPtr)self + 60) = 0;
    }

    /// <summary>
    /// Points the cursor at the head and returns 0. For an empty list it clears the cursor and
    /// returns 1.
    /// </summary>
    internal static unsafe int QListMoveToHead(tagQList* self)
    {
        int result;
        if (0U >= *(uint*)((IntPtr)self + 48))
        {
            *(int*)((IntPtr)self + 56) = 0;
            result = 1;
        }
        else
        {
            *(uint*)((IntPtr)self + 56) = *(uint*)((IntPtr)self + 48);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Same as QListMoveToHead, but it tests and copies the tail at offset 52.
    /// </summary>
    internal static unsafe int QListMoveToTail(tagQList* self)
    {
        int result;
        if (0U >= *(uint*)((IntPtr)self + 52))
        {
            *(int*)((IntPtr)self + 56) = 0;
            result = 1;
        }
        else
        {
            *(uint*)((IntPtr)self + 56) = *(uint*)((IntPtr)self + 52);
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns 1 when the head pointer is null, otherwise 0. The size word is not consulted.
    /// </summary>
    internal static unsafe int QListIsEmpty(tagQList* self) => 0U < *(uint*)((IntPtr)self + 48) ? 0 : 1;

    internal static unsafe int QListGetSize(tagQList* self) => *(int*)((IntPtr)self + 60);

    /// <summary>
    /// Unlinks and frees the node under the cursor. It returns 1 for an empty list, 3 when no node
    /// is selected and 0 on success. Example: for A, B, C with the cursor on B, A's next becomes C,
    /// C's previous becomes A, the cursor moves to C and the size drops to 2.
    /// </summary>
    internal static unsafe int QListRemove(tagQList* self)
    {
        int result;
        if (0U >= *(uint*)((IntPtr)self + 48))
        {
            result = 1;
        }
        else
        {
            tagList* current = *(tagList**)((IntPtr)self + 56);
            if (current == null)
            {
                result = 3;
            }
            else
            {
                tagList* prev = *(tagList**)((IntPtr)current + 8);
                tagList* next = *(tagList**)((IntPtr)current + 4);
                // A node with no previous link is the head, so the head moves to the next node and
                // that node's previous link is cleared.
                if (prev == null)
                {
                    *(tagList**)((IntPtr)self + 48) = next;
                    if (next != null)
                        *(tagList**)((IntPtr)next + 8) = null;
                }
                else
                {
                    *(tagList**)((IntPtr)prev + 4) = next;
                    if (next != null)
                        *(tagList**)((IntPtr)next + 8) = prev;
                }
                // Removing the tail makes the previous node the new tail. The cursor then moves to
                // the next node, or to null after the tail, so repeated calls can remove a run of
                // nodes.
                if (next == null)
                    *(tagList**)((IntPtr)self + 52) = prev;
                *(tagList**)((IntPtr)self + 56) = next;
                Module1.free(current);
                *(int*)((IntPtr)self + 60) = *(int*)((IntPtr)self + 60) - 1;
                result = 0;
            }
        }
        return result;
    }

    /// <summary>
    /// Lays out a 20-byte queue record. The header words go to offsets 0 through 8, the head to 12
    /// and the tail to 16. It returns null when malloc fails.
    /// </summary>
    internal static unsafe tagQInn* MallocQInn()
    {
        tagQInn* inn = (tagQInn*)Module1.malloc(20U);
        tagQInn* result;
        if (inn == null)
        {
            result = null;
        }
        else
        {
            *(int*)inn = QInnHeaderWord0;
            *(int*)((IntPtr)inn + 4) = QInnHeaderWord1;
            *(int*)((IntPtr)inn + 8) = QInnHeaderWord2;
            *(int*)((IntPtr)inn + 12) = 0;
            *(int*)((IntPtr)inn + 16) = 0;
            result = inn;
        }
        return result;
    }

    /// <summary>
    /// Appends data at the tail in an 8-byte node, with data at offset 0 and next at offset 4. Null
    /// data or a failed malloc leaves the queue unchanged and reports nothing.
    /// </summary>
    internal static unsafe void QInnPush(tagQInn* self, void* data)
    {
        if (data == null)
            return;
        tagInn* node = (tagInn*)Module1.malloc(8U);
        if (node == null)
            return;
        *(void**)node = data;
        *(tagInn**)((IntPtr)node + 4) = null;
        // The head, not the tail, decides emptiness. This is why a tail left behind by the last
        // pop is safely overwritten here.
        if (*(int*)((IntPtr)self + 12) != 0)
        {
            tagInn* tail = *(tagInn**)((IntPtr)self + 16);
            *(tagInn**)((IntPtr)tail + 4) = node;
            *(tagInn**)((IntPtr)self + 16) = node;
        }
        else
        {
            *(tagInn**)((IntPtr)self + 12) = node;
            *(tagInn**)((IntPtr)self + 16) = node;
        }
    }

    /// <summary>
    /// Returns the data of the oldest node and frees that node, or returns null when the queue is
    /// empty. The tail word is left as is when the last node goes.
    /// </summary>
    internal static unsafe void* QInnPop(tagQInn* self)
    {
        tagInn* head = *(tagInn**)((IntPtr)self + 12);
        void* result;
        if (head != null)
        {
            *(tagInn**)((IntPtr)self + 12) = *(tagInn**)((IntPtr)head + 4);
            void* pUserData = *(void**)head;
            Module1.free(head);
            result = pUserData;
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Empties the queue by clearing head and tail. No node or data is freed here, since QInnPop is
    /// the call that frees nodes.
    /// </summary>
    internal static unsafe void QInnRelease(tagQInn* self)
    {
        *(int*)((IntPtr)self + 12) = 0;
        *(int*)((IntPtr)self + 16) = 0;
    }

    /// <summary>
    /// Zeroes the buffer pointer at 116, the length at 120 and the word at 124 without freeing
    /// anything. QStringRelease is the call that frees.
    /// </summary>
    internal static unsafe void QStringInit(tagQString* self)
    {
        *(int*)((IntPtr)self + 116) = 0;
        *(int*)((IntPtr)self + 120) = 0;
        *(int*)((IntPtr)self + 124) = 0;
    }

    /// <summary>
    /// The buffer is freed only when the word at 124 is positive. All three words are then zeroed.
    /// </summary>
    internal static unsafe void QStringRelease(tagQString* self)
    {
        if (0U < *(uint*)((IntPtr)self + 124))
            Module1.free(*(void**)((IntPtr)self + 116));
        *(int*)((IntPtr)self + 116) = 0;
        *(int*)((IntPtr)self + 120) = 0;
        *(int*)((IntPtr)self + 124) = 0;
    }

    /// <summary>
    /// Returns the stored length at offset 120; strlen is not run again.
    /// </summary>
    internal static unsafe int QStringGetLength(tagQString* self) => *(int*)((IntPtr)self + 120);

    internal static unsafe int QStringIsEmpty(tagQString* self) => *(int*)((IntPtr)self + 120) > 0 ? 0 : 1;

    /// <summary>
    /// Returns the absolute index of the first ch at or after offset, or -1. Example: "a,b" with
    /// ',' from 0 gives 1. An offset at or past the stored length gives -1 straight away.
    /// </summary>
    internal static unsafe int QStringFind(tagQString* self, sbyte ch, int offset)
    {
        if (offset >= *(int*)((IntPtr)self + 120))
            return -1;
        sbyte* pos = *(sbyte**)((IntPtr)self + 116) + offset;
        for (; *pos != 0; ++pos)
        {
            if (*pos == ch)
                return (int)(pos - *(sbyte**)((IntPtr)self + 116));
        }
        return -1;
    }

    /// <summary>
    /// Returns the first index at or after offset where str matches, or -1. Example: "hello" with
    /// "ll" gives 2. An empty str matches at offset whenever offset is below the length.
    /// </summary>
    internal static unsafe int QStringFindString(tagQString* self, sbyte* str, int offset)
    {
        if (str == null)
            return -1;
        int searchLength = 0;
        for (sbyte* pos = str; *pos != 0; ++searchLength)
            ++pos;
        // Only start indices below the stored length are tried. strncmp stops early at the
        // buffer's terminator, so a match near the end cannot read past it.
        for (int index = offset; index < *(int*)((IntPtr)self + 120); ++index)
        {
            if (Module1.strncmp(*(sbyte**)((IntPtr)self + 116) + index, str, (uint)searchLength) == 0)
                return index;
        }
        return -1;
    }

    internal static unsafe int QStringToInt(tagQString* self) => Module1.atoi(*(sbyte**)((IntPtr)self + 116));

    internal static unsafe int QStringCompareString(tagQString* self, sbyte* lpsz) => Module1.strcmp(*(sbyte**)((IntPtr)self + 116), lpsz);

    /// <summary>
    /// Returns 0 when the buffer pointer is null and otherwise 1 only on an exact strcmp match. The
    /// pointer is read as a 4-byte word.
    /// </summary>
    internal static unsafe int QStringEqual(tagQString* self, sbyte* lpsz) => *(int*)((IntPtr)self + 116) == 0 ? 0 : (Module1.strcmp(*(sbyte**)((IntPtr)self + 116), lpsz) == 0 ? 1 : 0);

    /// <summary>
    /// Replaces each chOld with chNew up to the terminator and returns how many were changed. Equal
    /// characters change nothing and return 0.
    /// </summary>
    internal static unsafe int QStringReplace(tagQString* self, sbyte chOld, sbyte chNew)
    {
        int count = 0;
        if (chOld != chNew)
        {
            for (sbyte* pos = *(sbyte**)((IntPtr)self + 116); *pos != 0; ++pos)
            {
                if (*pos == chOld)
                {
                    *pos = chNew;
                    ++count;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Trims spaces, tabs, CR and LF from both ends in place. Example: "  ab c \n" with length 8
    /// becomes "ab c" with length 4. The word at 124 drops by the same 4. An all-whitespace string
    /// ends empty.
    /// </summary>
    internal static unsafe void QStringTrim(tagQString* self)
    {
        sbyte* trailing = null;
        if (*(int*)((IntPtr)self + 116) == 0)
            return;
        sbyte* pos = *(sbyte**)((IntPtr)self + 116);
        while ((*pos == ' ' || *pos == '\t' || (*pos == '\n' || *pos == '\r')) && *pos != 0)
            ++pos;
        int leading = (int)(pos - *(sbyte**)((IntPtr)self + 116));
        int length = *(int*)((IntPtr)self + 120) - leading;
        // length + 1 bytes are moved so the terminator comes along to the new start.
        Module1.memmove(*(void**)((IntPtr)self + 116), pos, (uint)(length + 1));
        *(int*)((IntPtr)self + 124) = *(int*)((IntPtr)self + 124) - leading;
        *(int*)((IntPtr)self + 120) = length;
        pos = *(sbyte**)((IntPtr)self + 116);
        // trailing marks where the current whitespace run starts, and any other byte clears it.
        // After the loop it therefore points at the trailing run, if there is one.
        while (*pos != 0)
        {
            if (*pos == ' ' || *pos == '\t' || (*pos == '\n' || *pos == '\r'))
            {
                if (trailing == null)
                    trailing = pos;
            }
            else
                trailing = null;
            ++pos;
        }
        if (trailing == null)
            return;
        *trailing = 0;
        int newLength = (int)(trailing - *(sbyte**)((IntPtr)self + 116));
        int removed = *(int*)((IntPtr)self + 120) - newLength;
        *(int*)((IntPtr)self + 120) = newLength;
        *(int*)((IntPtr)self + 124) = *(int*)((IntPtr)self + 124) - removed;
    }

    /// <summary>
    /// Only the trailing-whitespace half of QStringTrim. Length and the word at 124 both drop by
    /// the number of bytes cut.
    /// </summary>
    internal static unsafe void QStringTrimRight(tagQString* self)
    {
        sbyte* trailing = null;
        if (*(int*)((IntPtr)self + 116) == 0)
            return;
        sbyte* pos = *(sbyte**)((IntPtr)self + 116);
        while (*pos != 0)
        {
            if (*pos == ' ' || *pos == '\t' || (*pos == '\n' || *pos == '\r'))
            {
                if (trailing == null)
                    trailing = pos;
            }
            else
                trailing = null;
            ++pos;
        }
        if (trailing == null)
            return;
        *trailing = 0;
        int newLength = (int)(trailing - *(sbyte**)((IntPtr)self + 116));
        int removed = *(int*)((IntPtr)self + 120) - newLength;
        *(int*)((IntPtr)self + 120) = newLength;
        *(int*)((IntPtr)self + 124) = *(int*)((IntPtr)self + 124) - removed;
    }

    /// <summary>
    /// Only the leading-whitespace half of QStringTrim. The buffer pointer stays the same and the
    /// text is shifted down to it.
    /// </summary>
    internal static unsafe void QStringTrimLeft(tagQString* self)
    {
        if (*(int*)((IntPtr)self + 116) == 0)
            return;
        sbyte* srcPtr = *(sbyte**)((IntPtr)self + 116);
        while ((*srcPtr == ' ' || *srcPtr == '\t' || (*srcPtr == '\n' || *srcPtr == '\r')) && *srcPtr != 0)
            ++srcPtr;
        int leading = (int)(srcPtr - *(sbyte**)((IntPtr)self + 116));
        int length = *(int*)((IntPtr)self + 120) - leading;
        Module1.memmove(*(void**)((IntPtr)self + 116), srcPtr, (uint)(length + 1));
        *(int*)((IntPtr)self + 120) = length;
        *(int*)((IntPtr)self + 124) = *(int*)((IntPtr)self + 124) - leading;
    }

    /// <summary>
    /// Deletes nCount bytes from nIndex in place. A nonpositive count or an index at or past the
    /// length changes nothing.
    /// </summary>
    internal static unsafe int QStringDelete(tagQString* self, int nIndex, int nCount)
    {
        // A negative index is clamped to 0, so the deletion starts at the first byte.
        if (nIndex < 0)
            nIndex = 0;
        int length = *(int*)((IntPtr)self + 120);
        if (nCount > 0 && nIndex < length)
        {
            // Includes the terminator in the move. Example: length 10, nIndex 2, nCount 3 moves 10
            // - 5 + 1 = 6 bytes and leaves length 7. A range that ends past the terminator gives -1.
            int count = length - (nIndex + nCount) + 1;
            if (count <= 0)
                return -1;
            Module1.memmove(*(sbyte**)((IntPtr)self + 116) + nIndex, *(sbyte**)((IntPtr)self + 116) + nIndex + nCount, (uint)count);
            *(int*)((IntPtr)self + 120) = length - nCount;
            *(int*)((IntPtr)self + 124) = *(int*)((IntPtr)self + 124) - nCount;
        }
        // Returns the length from before the call, both on success and when nothing was done.
        return length;
    }

    // Native assignment operators of the blocks in src/std: each copies the whole source block.
    internal static unsafe void CopyAssignableBlockA(AssignableBlockA* destination, AssignableBlockA* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockB(AssignableBlockB* destination, AssignableBlockB* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockC(AssignableBlockC* destination, AssignableBlockC* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockD(AssignableBlockD* destination, AssignableBlockD* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockE(AssignableBlockE* destination, AssignableBlockE* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockF(AssignableBlockF* destination, AssignableBlockF* source) => *destination = *source;

    internal static unsafe void CopyAssignableBlockG(AssignableBlockG* destination, AssignableBlockG* source) => *destination = *source;

    /// <summary>
    /// Reads the root node pointer stored at offset 104 of the document.
    /// </summary>
    internal static unsafe tagQXmlNode* QXmlNodeToRoot(XmlDocument* self) => *(tagQXmlNode**)((IntPtr)self + 104);

    /// <summary>
    /// Always returns null, whatever the document holds.
    /// </summary>
    internal static unsafe sbyte* QXmlGetErrText(XmlDocument* self) => null;

    internal static unsafe tagQXmlNode* QXmlNodeToParent(tagQXmlNode* self) => *(tagQXmlNode**)((IntPtr)self + 420);

    internal static unsafe tagQXmlNode* QXmlNodeToFirstChild(tagQXmlNode* self) => *(tagQXmlNode**)((IntPtr)self + 408);

    /// <summary>
    /// Starts at the first child and follows the sibling link at offset 412 until it is zero, so
    /// the time grows with the number of children. It returns null when there is no first child.
    /// </summary>
    internal static unsafe tagQXmlNode* QXmlNodeToLastChild(tagQXmlNode* self)
    {
        tagQXmlNode* result;
        if (*(tagQXmlNode**)((IntPtr)self + 408) == null)
        {
            result = null;
        }
        else
        {
            tagQXmlNode* node = *(tagQXmlNode**)((IntPtr)self + 408);
            while (*(uint*)((IntPtr)node + 412) > 0U)
                node = *(tagQXmlNode**)((IntPtr)node + 412);
            result = node;
        }
        return result;
    }

    internal static unsafe sbyte* QXmlNodeGetNodeName(tagQXmlNode* self) => *(sbyte**)((IntPtr)self + 192);

    internal static unsafe sbyte* QXmlNodeGetNodeValue(tagQXmlNode* self) => *(sbyte**)((IntPtr)self + 320);

    internal static unsafe int QXmlNodeGetNodeType(tagQXmlNode* self) => *(int*)((IntPtr)self + 332);

    /// <summary>
    /// Selects a file descriptor as the source by storing it at 32 and the file kind at 28, then
    /// returns 1. Only -1 is rejected with -1, and the buffer slot at 36 is left unchanged.
    /// </summary>
    internal static unsafe int QXmlIOFromFile(tagQXmlIO* self, int fd)
    {
        int result;
        if (-1 == fd)
        {
            result = -1;
        }
        else
        {
            *(int*)((IntPtr)self + 32) = fd;
            *(int*)((IntPtr)self + 28) = QXmlIOFileSource;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Selects a memory buffer as the source by storing it at 36 and the buffer kind at 28, then
    /// returns 1. A null buffer returns -1 and changes nothing.
    /// </summary>
    internal static unsafe int QXmlIOFromBuff(tagQXmlIO* self, sbyte* buff)
    {
        int result;
        if (buff == null)
        {
            result = -1;
        }
        else
        {
            *(sbyte**)((IntPtr)self + 36) = buff;
            *(int*)((IntPtr)self + 28) = QXmlIOBufferSource;
            result = 1;
        }
        return result;
    }
}
