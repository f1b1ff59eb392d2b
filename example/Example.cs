/*
 * Runs the library's line reader, trimmer and abbreviator over the one file named on the command
 * line, and prints one output line per input line; exit code 2 means bad arguments and 1 a file
 * that cannot be opened.
 */
using System;

/// <summary>
/// Reads a text file line by line and prints each line trimmed, with its abbreviations.
/// </summary>
internal static unsafe class Example
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: Example.exe FILE");
            return 2;
        }
        // fopen takes NUL-terminated bytes, so the path is UTF-8 plus a trailing zero; fixed pins
        // both arrays while fopen reads them.
        fixed (byte* path = System.Text.Encoding.UTF8.GetBytes(args[0] + "\0"), mode = new byte[] { (byte)'r', 0 })
        {
            _iobuf* fp = Module1.fopen((sbyte*)path, (sbyte*)mode);
            if (fp == null)
            {
                Console.Error.WriteLine("cannot open " + args[0]);
                return 1;
            }
            for (sbyte* line = Module1.nli_read_line(fp); line != null; line = Module1.nli_read_line(fp))
            {
                sbyte* trimmed = Module1.nli_trim(line);
                // Both slots start null because a slot may stay unfilled; new string gives an
                // empty string for null, and TrimEnd then drops the spaces left before it.
                sbyte** slots = stackalloc sbyte*[2] { null, null };
                Module1.GetAbbreviateForm(trimmed, slots, 2);
                Console.WriteLine((new string(trimmed) + ": " + new string(slots[0]) + " " + new string(slots[1])).TrimEnd());
                Module1.free(slots[0]);
                Module1.free(slots[1]);
                Module1.free(trimmed);
                Module1.free(line);
            }
            Module1.fclose(fp);
        }
        return 0;
    }
}
