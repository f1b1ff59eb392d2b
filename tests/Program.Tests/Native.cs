using System.Text;

/// <summary>
/// C strings for the tests, in the library's own heap (Module1.malloc), so that the routines may
/// free them.
/// </summary>
internal static unsafe class Native
{
    internal static sbyte* Str(string ascii) => Gbk(Encoding.ASCII.GetBytes(ascii));

    internal static sbyte* Gbk(params byte[] bytes)
    {
        sbyte* str = (sbyte*)Module1.malloc((uint)bytes.Length + 1);
        for (int i = 0; i < bytes.Length; i++)
            str[i] = (sbyte)bytes[i];
        str[bytes.Length] = 0;
        return str;
    }

    internal static string Text(sbyte* str) => str == null ? null : new string(str);

    /// <summary>Reads a returned string and frees it: the caller owns it.</summary>
    internal static string Take(sbyte* str)
    {
        string text = Text(str);
        if (str != null)
            Module1.free(str);
        return text;
    }

    internal static byte[] Bytes(sbyte* str)
    {
        int length = (int)Module1.strlen(str);
        byte[] bytes = new byte[length];
        for (int i = 0; i < length; i++)
            bytes[i] = (byte)str[i];
        return bytes;
    }

    internal static void* Block(int size)
    {
        void* block = Module1.malloc((uint)size);
        Module1.memset(block, 0, (uint)size);
        return block;
    }

    internal static void Put(void* block, int offset, void* value) => *(void**)((byte*)block + offset) = value;

    internal static void Put(void* block, int offset, int value) => *(int*)((byte*)block + offset) = value;
}
