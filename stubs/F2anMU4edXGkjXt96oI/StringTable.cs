// Stand-in for the obfuscator runtime's hidden string table. Only entry 0 is known: the
// Base64-encoded manifest name of the blank string pool that the main assembly embeds (every
// string it holds reads as ""). No other entry is restored; asking for one throws.
using System;
using System.Text;

namespace F2anMU4edXGkjXt96oI
{
    public static class StringTable
    {
        public const string BlankStringPoolResourceName = "Resources.BlankStringPool.bin";

        public static string C30N0DiL3T(int index)
        {
            if (index != 0)
            {
                throw new NotSupportedException($"Hidden string table entry {index} is not restored.");
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(BlankStringPoolResourceName));
        }
    }
}
