using System;
using System.Text;

/// <summary>
/// Прячет значения в памяти: текст, сложенный по XOR с ключом, в Base64
/// </summary>
public static class Base64Xor
{
    private const string key = "CatsGo";

    public static string Encode(string text)
    {
        return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
    }

    public static string Decode(string text)
    {
        return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text)));
    }

    private static byte[] Xor(byte[] data)
    {
        for (int i = 0; i < data.Length; i++)
            data[i] ^= (byte)key[i % key.Length];
        return data;
    }
}
