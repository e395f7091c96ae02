using System.Windows.Forms;

internal sealed class StringHasher
{
    internal static uint Fnv1aHash(string a)
    {
        uint b = default(uint);
        // Null returns 0, while empty returns the offset basis 2166136261.
        if ((object)a != null)
        {
            b = 2166136261U;
            int num = 0;
            while (num < a.Length)
            {
                // Each UTF-16 char, not byte, is XORed in; unchecked uint multiply wraps mod 2^32.
                b = (a[num] ^ b) * 16777619U;
                num++;
            }
        }
        return b;
    }
}
