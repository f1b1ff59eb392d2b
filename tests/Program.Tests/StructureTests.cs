/*
 * Drives Module1's list, queue, string and XML routines on blocks built by hand in zeroed
 * library-heap memory, checking fields at fixed byte offsets as well as through the routines. The
 * List and QString helpers build the layouts that the routines read, so they must follow any
 * change of offset in the native structures. In the shown asserts, list calls give 0 on success
 * and 1 on an empty list, while string searches and refused input give -1.
 */
using std;
using Xunit;
using static Native;

public unsafe class StructureTests
{
    /// <summary>A list of nodes linked by hand, as a caller does: data +0, next +4, prev +8.</summary>
    private static tagQList* List(int count, out tagList*[] nodes)
    {
        tagQList* list = Module1.MallocQList();
        nodes = new tagList*[count];
        for (int i = 0; i < count; i++)
        {
            // Nodes are zeroed 12-byte blocks, so the first node's previous link and the last
            // node's next link stay null; the data runs from 1 to count.
            nodes[i] = (tagList*)Block(12);
            Put(nodes[i], 0, i + 1);
            if (i > 0)
            {
                Put(nodes[i - 1], 4, nodes[i]);
                Put(nodes[i], 8, nodes[i - 1]);
            }
        }
        // Head, tail and count are written at +48, +52 and +60. Offset +56, the node that
        // QListRemove acts on, is left as MallocQList set it, so tests place it with
        // QListMoveToHead or by writing it directly.
        Put(list, 48, nodes[0]);
        Put(list, 52, nodes[count - 1]);
        Put(list, 60, count);
        return list;
    }

    private static tagQString* QString(string text)
    {
        tagQString* str = (tagQString*)Block(128);
        // QStringInit runs on the zeroed block before the text pointer and both counters are
        // written, and each counter gets the text length.
        Module1.QStringInit(str);
        Put(str, 116, Str(text));
        Put(str, 120, text.Length);
        Put(str, 124, text.Length);
        return str;
    }

    [Fact]
    public void ListRemovesTheCurrentNode()
    {
        tagQList* list = List(3, out tagList*[] nodes);
        Assert.Equal(0, Module1.QListIsEmpty(list));
        Assert.Equal(0, Module1.QListMoveToHead(list));
        // Removing the head makes the second node the head and clears that node's previous link.
        Assert.Equal(0, Module1.QListRemove(list));
        Assert.Equal(2, Module1.QListGetSize(list));
        Assert.True(*(tagList**)((byte*)list + 48) == nodes[1]);
        Assert.True(*(tagList**)((byte*)nodes[1] + 8) == null);
        Module1.free(list);
    }

    [Fact]
    public void QueuePopsInFifoOrder()
    {
        tagQInn* queue = Module1.MallocQInn();
        int first = 1, second = 2;
        Module1.QInnPush(queue, &first);
        Module1.QInnPush(queue, &second);
        Assert.True(Module1.QInnPop(queue) == &first);
        Assert.True(Module1.QInnPop(queue) == &second);
        Module1.QInnRelease(queue);
        Module1.free(queue);
    }

    [Fact]
    public void StringTrimsAndFinds()
    {
        tagQString* str = QString("  ab \n");
        Module1.QStringTrim(str);
        Assert.Equal(2, Module1.QStringGetLength(str));
        Assert.Equal(1, Module1.QStringEqual(str, Str("ab")));
        // Find indexes the trimmed text, so 'b' is found at 1 rather than at 3 as in the untrimmed
        // input.
        Assert.Equal(1, Module1.QStringFind(str, (sbyte)'b', 0));
        Module1.QStringRelease(str);
        Assert.Equal(1, Module1.QStringIsEmpty(str));
    }

    [Fact]
    public void XmlNodesWalkTheTree()
    {
        // Only the links the walk needs are set. The root's +408 is the first child, the first
        // child's +412 leads to the last child, and the last child's +420 points back to the root.
        void* root = Block(424), first = Block(424), last = Block(424);
        void* doc = Block(108);
        Put(doc, 104, root);
        Put(root, 408, first);
        Put(first, 412, last);
        Put(last, 420, root);
        Put(last, 192, Str("item"));
        Put(last, 320, Str("42"));
        Put(last, 332, 1);
        tagQXmlNode* node = Module1.QXmlNodeToLastChild(Module1.QXmlNodeToRoot((XmlDocument*)doc));
        Assert.True(node == last);
        Assert.Equal("item", Text(Module1.QXmlNodeGetNodeName(node)));
        Assert.Equal("42", Text(Module1.QXmlNodeGetNodeValue(node)));
        Assert.Equal(1, Module1.QXmlNodeGetNodeType(node));
        Assert.True(Module1.QXmlNodeToParent(node) == root);
        Assert.True(Module1.QXmlNodeToFirstChild((tagQXmlNode*)root) == first);

        tagQXmlIO* io = (tagQXmlIO*)Block(40);
        Assert.Equal(1, Module1.QXmlIOFromBuff(io, Str("<a/>")));
    }

    [Fact]
    public void BlocksAreCopyAssigned()
    {
        byte* source = (byte*)Block(1), destination = (byte*)Block(1);
        *source = 7;
        System.Action[] assigns =
        {
            () => AssignableBlockA.Assign((AssignableBlockA*)destination, (AssignableBlockA*)source),
            () => AssignableBlockB.Assign((AssignableBlockB*)destination, (AssignableBlockB*)source),
            () => AssignableBlockC.Assign((AssignableBlockC*)destination, (AssignableBlockC*)source),
            () => AssignableBlockD.Assign((AssignableBlockD*)destination, (AssignableBlockD*)source),
            () => AssignableBlockE.Assign((AssignableBlockE*)destination, (AssignableBlockE*)source),
            () => AssignableBlockF.Assign((AssignableBlockF*)destination, (AssignableBlockF*)source),
            () => AssignableBlockG.Assign((AssignableBlockG*)destination, (AssignableBlockG*)source),
        };
        // The destination is reset to 0 before each Assign, so an Assign that copied nothing would
        // leave 0 and fail; each of the seven types must copy the source byte 7.
        foreach (System.Action assign in assigns)
        {
            *destination = 0;
            assign();
            Assert.Equal(7, *destination);
        }
    }

    [Fact]
    public void ListKeepsHeadTailLinksAndSizeWhenRemoving()
    {
        tagQList* list = List(4, out tagList*[] nodes);
        *(tagList**)((byte*)list + 56) = nodes[1];
        // With +56 set to the second node, Remove unlinks it, joins the first and third nodes in
        // both directions, and moves +56 on to the third node.
        Assert.Equal(0, Module1.QListRemove(list));
        Assert.True(*(tagList**)((byte*)nodes[0] + 4) == nodes[2]);
        Assert.True(*(tagList**)((byte*)nodes[2] + 8) == nodes[0]);
        Assert.True(*(tagList**)((byte*)list + 56) == nodes[2]);
        Assert.Equal(0, Module1.QListMoveToTail(list));
        // Removing the tail makes the third node the new tail, with a null next link.
        Assert.Equal(0, Module1.QListRemove(list));
        Assert.True(*(tagList**)((byte*)list + 52) == nodes[2]);
        Assert.True(*(tagList**)((byte*)nodes[2] + 4) == null);
        // A further Remove returns 3 and the size stays at 2.
        Assert.Equal(3, Module1.QListRemove(list));
        Assert.Equal(2, Module1.QListGetSize(list));
        Module1.QListClear(list);
        Assert.Equal(1, Module1.QListIsEmpty(list));
        Assert.Equal(0, Module1.QListGetSize(list));
        Assert.Equal(1, Module1.QListRemove(list));
        Assert.Equal(1, Module1.QListMoveToHead(list));
        Assert.Equal(1, Module1.QListMoveToTail(list));
        Module1.free(list);
    }

    [Fact]
    public void QueueSkipsNullDataAndRefillsAfterRunningEmpty()
    {
        tagQInn* queue = Module1.MallocQInn();
        int first = 1, second = 2;
        // Pop on an empty queue returns null, and a pushed null also pops as null, so the two
        // cases cannot be told apart.
        Assert.True(Module1.QInnPop(queue) == null);
        Module1.QInnPush(queue, null);
        Assert.True(Module1.QInnPop(queue) == null);
        Module1.QInnPush(queue, &first);
        Assert.True(Module1.QInnPop(queue) == &first);
        Assert.True(Module1.QInnPop(queue) == null);
        Module1.QInnPush(queue, &second);
        Module1.QInnPush(queue, &first);
        Assert.True(Module1.QInnPop(queue) == &second);
        Assert.True(Module1.QInnPop(queue) == &first);
        Module1.free(queue);
    }

    [Fact]
    public void StringTrimKeepsLengthAndCounterInStep()
    {
        tagQString* str = QString("  ab \n");
        Module1.QStringTrim(str);
        // After Trim the text at +116 reads ab, and both counters drop from 6 to 2.
        Assert.Equal("ab", Text(*(sbyte**)((byte*)str + 116)));
        Assert.Equal(2, *(int*)((byte*)str + 120));
        Assert.Equal(2, *(int*)((byte*)str + 124));
        str = QString(" \tab");
        Module1.QStringTrimLeft(str);
        Module1.QStringTrimRight(str);
        Assert.Equal(1, Module1.QStringEqual(str, Str("ab")));
        Assert.Equal(2, *(int*)((byte*)str + 124));
        str = QString("ab \r");
        Module1.QStringTrimRight(str);
        Assert.Equal(2, Module1.QStringGetLength(str));
        Assert.Equal(2, *(int*)((byte*)str + 124));
    }

    [Fact]
    public void StringSearchesHonourTheOffset()
    {
        tagQString* str = QString("abcabc");
        // Offset 1 skips the first 'a' and finds the one at 3; offset 6 equals the length and
        // finds nothing.
        Assert.Equal(3, Module1.QStringFind(str, (sbyte)'a', 1));
        Assert.Equal(-1, Module1.QStringFind(str, (sbyte)'a', 6));
        Assert.Equal(-1, Module1.QStringFind(str, (sbyte)'x', 0));
        // Searching for bc from 2 finds the second occurrence at 4; from 5 only one byte is left,
        // so the result is -1.
        Assert.Equal(4, Module1.QStringFindString(str, Str("bc"), 2));
        Assert.Equal(-1, Module1.QStringFindString(str, Str("bc"), 5));
        Assert.Equal(-1, Module1.QStringFindString(str, null, 0));
        // abcabc sorts before abd because c < d at index 2, and Equal rejects abc, which is only a
        // prefix.
        Assert.True(Module1.QStringCompareString(str, Str("abd")) < 0);
        Assert.Equal(0, Module1.QStringEqual(str, Str("abc")));
        Assert.Equal(42, Module1.QStringToInt(QString("42")));
    }

    [Fact]
    public void StringReplaceCountsAndDeleteStaysInsideTheString()
    {
        tagQString* str = QString("abcabcabca");
        // Four a bytes, at 0, 3, 6 and 9, are replaced; replacing b with itself returns 0 even
        // though three b bytes are present.
        Assert.Equal(4, Module1.QStringReplace(str, (sbyte)'a', (sbyte)'x'));
        Assert.Equal(0, Module1.QStringReplace(str, (sbyte)'b', (sbyte)'b'));
        // Delete returns the length before deleting: removing 3 bytes at index 2 from the 10-byte
        // xbcxbcxbcx leaves xbcxbcx, of length 7.
        Assert.Equal(10, Module1.QStringDelete(str, 2, 3));
        Assert.Equal("xbcxbcx", Text(*(sbyte**)((byte*)str + 116)));
        Assert.Equal(7, Module1.QStringGetLength(str));
        // A start plus count beyond the length is refused with -1 and leaves the text and counters
        // unchanged; 5 + 2 = 7 fits exactly, so that call returns 7 and leaves xbcxb.
        Assert.Equal(-1, Module1.QStringDelete(str, 5, 3));
        Assert.Equal(-1, Module1.QStringDelete(str, 6, 5));
        Assert.Equal("xbcxbcx", Text(*(sbyte**)((byte*)str + 116)));
        Assert.Equal(7, Module1.QStringGetLength(str));
        Assert.Equal(7, *(int*)((byte*)str + 124));
        Assert.Equal(7, Module1.QStringDelete(str, 5, 2));
        Assert.Equal("xbcxb", Text(*(sbyte**)((byte*)str + 116)));
        tagQString* empty = (tagQString*)Block(128);
        // A zeroed block that was never passed to QStringInit is not equal even to the empty
        // string.
        Assert.Equal(0, Module1.QStringEqual(empty, Str("")));
    }

    [Fact]
    public void XmlRefusesMissingSourcesAndLeafNodesHaveNoLastChild()
    {
        tagQXmlNode* leaf = (tagQXmlNode*)Block(424);
        // A zeroed node has no first child, so ToLastChild gives null.
        Assert.True(Module1.QXmlNodeToLastChild(leaf) == null);
        Assert.True(Module1.QXmlGetErrText((XmlDocument*)Block(108)) == null);
        tagQXmlIO* io = (tagQXmlIO*)Block(40);
        // A source of -1 and a null buffer are refused with -1, while source 0 is accepted with 1.
        Assert.Equal(-1, Module1.QXmlIOFromFile(io, -1));
        Assert.Equal(-1, Module1.QXmlIOFromBuff(io, null));
        Assert.Equal(1, Module1.QXmlIOFromFile(io, 0));
        // The int at +28 is saved so the test can show that switching to a buffer changes it.
        int fileKind = *(int*)((byte*)io + 28);
        Assert.Equal(1, Module1.QXmlIOFromBuff(io, Str("<a/>")));
        Assert.NotEqual(fileKind, *(int*)((byte*)io + 28));
    }
}
