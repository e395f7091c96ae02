/*
 * Computes a 32-bit FNV-1a hash over a string's UTF-16 characters, returning zero for null.
 */
using System.Windows.Forms;

internal sealed class StringHasher
{
    internal static uint Fnv1aHash(string text)
    {
        uint hash = default(uint);
        if (text != null)
        {
            hash = 2166136261U;
            int index = 0;
            while (index < text.Length)
            {
                // XORs each whole UTF-16 char, not its separate bytes, then multiplies by the FNV
                // prime.
                hash = (text[index] ^ hash) * 16777619U;
                index++;
            }
        }
        return hash;
    }
}
