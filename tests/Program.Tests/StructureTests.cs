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
            nodes[i] = (tagList*)Block(12);
            Put(nodes[i], 0, i + 1);
            if (i > 0)
            {
                Put(nodes[i - 1], 4, nodes[i]);
                Put(nodes[i], 8, nodes[i - 1]);
            }
        }
        Put(list, 48, nodes[0]);
        Put(list, 52, nodes[count - 1]);
        Put(list, 60, count);
        return list;
    }

    private static tagQString* QString(string text)
    {
        tagQString* str = (tagQString*)Block(128);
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
        Assert.Equal(1, Module1.QStringFind(str, (sbyte)'b', 0));
        Module1.QStringRelease(str);
        Assert.Equal(1, Module1.QStringIsEmpty(str));
    }

    [Fact]
    public void XmlNodesWalkTheTree()
    {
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
        AssignableBlockA a = default, b = default;
        *(byte*)&a = 7;
        AssignableBlockA.Assign(&b, &a);
        Assert.Equal(7, *(byte*)&b);
    }
}
