using System;

namespace EdiCore.Utils
{
    /// <summary>
    /// Stand-in for the licence key decoder. The secret of the key files is not part of this
    /// source, so every key is refused: Decrypt always throws, and no connection gets a licence.
    /// </summary>
    public class EdiEncription
    {
        public static string Decrypt(string text, bool useHashing)
        {
            throw new NotSupportedException("licence key can't be decoded");
        }
    }
}
