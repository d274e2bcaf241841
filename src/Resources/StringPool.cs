/*
 * Loads one decoded byte array from an embedded resource in the static constructor and serves
 * interned strings from it by offset. The resource name is stored Base64-encoded in the string
 * table and decoded as UTF-8, and the resource bytes pass through ResourceDecoder.ReadResource.
 * ReadString reads a length prefix at the offset, then that many bytes of UTF-16 text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Bootstrap;
using ResourceCompression;

namespace Resources
{
    /// <summary>
    /// Holds the assembly's string literals, read from an embedded resource.
    /// </summary>
    internal class StringPool
    {
        /// <summary>
        /// Set once by the static constructor; every ReadString call indexes into it.
        /// </summary>
        internal static readonly byte[] encodedStrings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StringPool()
        {
            StartupNotice.ShowNoticeOnce();

            if ( encodedStrings == null )
            {
                string resourceName = F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(0);

                byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(nameBytes,0,nameBytes.Length);

                System.IO.Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

                encodedStrings = ResourceDecoder.ReadResource(97L,resourceStream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringPool()
        {
            StartupNotice.ShowNoticeOnce();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadString(int ofs)
        {
            int len = 0;
            
            // Length prefix: a top bit of 0 means one byte holding 0 to 127, bits 10 mean two
            // bytes giving 14 bits, and bits 11 mean four bytes giving 30 bits. Example: 0x81 0x04
            // gives (0x01 << 8) | 0x04 = 260.
            if ((encodedStrings[ofs] & 0x80) == 0) {
                len = encodedStrings[ofs];
                ofs++;
            } else if ((encodedStrings[ofs] & 0x40) == 0) {
                len = ((encodedStrings[ofs] & ~0x80) << 8) | encodedStrings[ofs + 1];
                ofs += 2;
            } else {
                len = ((encodedStrings[ofs] & ~0xC0) << 24) | (encodedStrings[ofs + 1] << 16) | (encodedStrings[ofs + 2] << 8) | encodedStrings[ofs + 3];
                ofs += 4;
            }
            
            // A zero length returns an empty string without reading any text bytes.
            if (len < 1)  {
                return string.Empty;
            }
            
            // len counts bytes, so 260 bytes decode to 130 UTF-16 characters; interning makes
            // repeated reads of one offset return the same instance.
            string s = Encoding.Unicode.GetString(encodedStrings, ofs, len);
            return string.Intern(s);
        }
    }
}
