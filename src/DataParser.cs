/*
 * Turns int dictionaries and int or long arrays into semicolon-separated text and back, with a
 * colon between key and value. Reading skips empty entries, so an empty string gives an empty
 * collection, and Convert throws on a malformed number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Текстовая запись коллекций для PlayerPrefs: "1:2;3:4" и "1;2;3"
/// </summary>
public static class DataParser
{
    public static string WriteDictionaryIntInt(Dictionary<int, int> data)
    {
        return string.Join(";", data.Select(x => x.Key + ":" + x.Value));
    }

    public static Dictionary<int, int> ReadDictionaryIntInt(string text)
    {
        // Example: "1:2;3:4" gives {1→2, 3→4}. A repeated key throws in ToDictionary.
        return Split(text).Select(x => x.Split(':')).ToDictionary(x => Convert.ToInt32(x[0]), x => Convert.ToInt32(x[1]));
    }

    public static string WriteIntMass(int[] data)
    {
        return string.Join(";", data);
    }

    public static int[] ReadIntMass(string text)
    {
        return Split(text).Select(x => Convert.ToInt32(x)).ToArray();
    }

    public static string WriteInt64Mass(long[] data)
    {
        return string.Join(";", data);
    }

    public static long[] ReadInt64Mass(string text)
    {
        return Split(text).Select(x => Convert.ToInt64(x)).ToArray();
    }

    private static string[] Split(string text)
    {
        // Empty entries are dropped, so "1;;2" reads as two numbers.
        return text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
