/*
 * Turns an embedded resource stream into a byte array. ReadResource tries ReadSynchronized, which
 * runs DecodeStream under a static lock, and runs DecodeStream directly only if that raised
 * HostProtectionException. DecodeStream skips three bytes, reads an inverted flags byte, and can
 * DES-decrypt the rest into one shared static buffer and then inflate into a second. It returns a
 * copy of the last buffer written, or the remaining raw bytes when neither step ran. A second
 * class parses a stored tick count and throws once the current time has passed it.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using Bootstrap;

namespace ResourceCompression
{
    /// <summary>
    /// Decrypts and decompresses embedded resources.
    /// </summary>
    internal class ResourceDecoder
    {
        /// <summary>
        /// Lock object for ReadSynchronized, created in the static constructor along with both
        /// buffers.
        /// </summary>
        private static readonly object syncRoot = null;
        /// <summary>
        /// Shared by every decode and rewound to position zero before each use, which is why
        /// decodes are serialized.
        /// </summary>
        private static readonly MemoryStream decryptBuffer = null;
        private static readonly MemoryStream inflateBuffer = null;
        private static readonly int decryptCapacity = int.MaxValue;
        private static readonly int inflateCapacity = int.MinValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ResourceDecoder()
        {
            StartupNotice.ShowNoticeOnce();

            decryptBuffer = new MemoryStream( 0 );
            inflateBuffer = new MemoryStream( 0 );

            syncRoot = new object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResourceDecoder()
        {
            StartupNotice.ShowNoticeOnce();
        }

        /// <summary>
        /// Derives an 8-byte key from the assembly's full name. It finds either of two pooled
        /// marker strings, moves 15 characters past the match and parses the next 16 characters as
        /// a hexadecimal long. Example: "0011223344556677" gives 0x0011223344556677; on a
        /// little-endian machine GetBytes yields 77 66 … 00, and the reverse gives 00 11 … 77.
        /// Returns null when no marker matches, when the value starts with n or N, or on any error,
        /// because every exception is swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] GetPublicKeyTokenKey( Assembly asm )
        {
            try
            {
                string fullName = asm.FullName;

                int i = fullName.IndexOf( global::F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(76) );
                if ( i < 0 )
                {
                    i = fullName.IndexOf( global::F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(110) );
                }

                if ( i < 0 )
                {
                    return null;
                }

                i += 15;
                if ( fullName[i] == 'n' || fullName[i] == 'N' )
                {
                    return null;
                }

                string text = fullName.Substring( i, 16 );
                long num = long.Parse( text, NumberStyles.HexNumber );
                byte[] array = BitConverter.GetBytes( num );
                Array.Reverse( array );

                return array;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Reads and decodes an embedded resource.
        /// This method is thread safe and blocks if another thread is reading a resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] ReadSynchronized( System.IO.Stream strm )
        {
            byte[] result;

            // One lock serves every caller because DecodeStream writes into the shared static
            // buffers.
            lock( syncRoot )
            {
                result = DecodeStream( 97L,strm );
            }

            return result;
        }

        /// <summary>
        /// Reads and decodes an embedded resource, without locking if the host forbids it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] ReadResource( long id,System.IO.Stream strm )
        {
            try
            {
                return ReadSynchronized( strm );
            }
            catch( HostProtectionException )
            {
            }

            // Reached only when ReadSynchronized threw HostProtectionException; any other
            // exception goes to the caller.
            return DecodeStream( 97L,strm );
        }

        /// <summary>
        /// Decodes an embedded resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] DecodeStream( long id,System.IO.Stream strm )
        {
            // The stream the inflate step reads: the original, or the decrypt buffer once
            // decryption has run.
            System.IO.Stream inputStream = strm;
            // Stays null unless a decrypt or inflate step runs, which selects the raw-copy return
            // at the end.
            MemoryStream decodedStream = null;

            // Runs for i = 1, 2, 3, discarding three leading bytes.
            for ( int i = 1; i < 4; i++ )
            {
                int skipByte = strm.ReadByte();
            }

            ushort metaData = (ushort)strm.ReadByte();
            // The flags byte is stored inverted: after the complement, bit 2 requests DES
            // decryption and bit 8 requests inflation. Example: a stored 0xF5 becomes 0xFF0A, so
            // both steps run. At end of stream, ReadByte's -1 becomes 0xFFFF and then 0, so no
            // step runs.
            metaData = (ushort)~metaData;

            if ( ( metaData & 2 ) != 0 )
            {
                // Encrypted layout after the flags byte: an 8-byte IV, an 8-byte key, then
                // ciphertext up to the end of the stream.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();

                byte[] iv = new byte[8];
                int iIV = strm.Read(iv,0,8);
                des.IV = iv;

                byte[] key = new byte[8];
                int iKey = strm.Read(key,0,8);

                bool isKeyZeros = true;
                foreach (byte b in key)
                {
                    if (b != 0)
                    {
                        isKeyZeros = false;
                        break;
                    }
                }

                // A stored key whose bytes are all zero is replaced by the key derived from the
                // executing assembly's full name.
                if (isKeyZeros)
                {
                    key = GetPublicKeyTokenKey(Assembly.GetExecutingAssembly());
                }

                des.Key = key;

                if ( decryptBuffer == null )
                {
                    if ( decryptCapacity == int.MaxValue )
                    {
                        decryptBuffer.Capacity = (int)strm.Length;
                    }
                    else 
                    {
                        decryptBuffer.Capacity = decryptCapacity;
                    }
                }

                // Rewinds the shared buffer so this decode writes from its start.
                decryptBuffer.Position = 0L;

                using( ICryptoTransform desDec = des.CreateDecryptor() )
                {
                    // DES uses 8-byte blocks, so both sizes are 8 and the two arrays have equal
                    // length despite their crossed names.
                    int strmIblen = desDec.InputBlockSize;
                    int strmOblen = desDec.OutputBlockSize;

                    byte[] iBuf = new byte[desDec.OutputBlockSize];
                    byte[] oBuf = new byte[desDec.InputBlockSize];

                    int pos = (int)strm.Position;

                    // Whole blocks are decrypted while more than one block remains, leaving at
                    // most 8 bytes for TransformFinalBlock, which removes padding. Example: 40
                    // ciphertext bytes from position 20 take loop passes at 20, 28, 36 and 44,
                    // then a final 8 bytes at 52.
                    while( pos + strmIblen < strm.Length )
                    {
                        int iLen = strm.Read( oBuf,0,strmIblen );
                        int oLen = desDec.TransformBlock( oBuf,0,strmIblen,iBuf,0 );

                        decryptBuffer.Write( iBuf,0,oLen );

                        pos += strmIblen;
                    }

                    strm.Read( oBuf,0,(int)( strm.Length - pos ) );
                    byte[] lastBuf = desDec.TransformFinalBlock( oBuf,0,(int)( strm.Length - pos ) );

                    decryptBuffer.Write( lastBuf,0,lastBuf.Length );

                    // Rewound so the inflate step reads the decrypted bytes from their beginning.
                    inputStream = decryptBuffer;
                    inputStream.Position = 0L;

                    decodedStream = decryptBuffer;
                }
            }

            if ( ( metaData & 8 ) != 0 )
            {
                if ( inflateBuffer == null )
                {
                    if ( inflateCapacity == int.MinValue )
                    {
                        inflateBuffer.Capacity = (int)inputStream.Length * 2;
                    }
                    else 
                    {
                        inflateBuffer.Capacity = inflateCapacity;
                    }
                }

                inflateBuffer.Position = 0L;

                // Inflates whatever inputStream holds, decrypted or raw, from its current
                // position.
                DeflateStream df = new DeflateStream( inputStream, CompressionMode.Decompress );
                int bufSize = 1000;
                byte[] tmp = new byte[bufSize];
                int iLen;

                // Reading stops at the first call that returns fewer than 1000 bytes.
                do
                {
                    iLen = df.Read( tmp,0,bufSize );
                    if( iLen > 0 )
                    {
                        inflateBuffer.Write( tmp, 0,iLen );
                    }
                }
                while( iLen >= bufSize );

                decodedStream = inflateBuffer;
            }

            // ToArray copies into a new array, so callers never hold a shared buffer.
            if ( decodedStream != null )
            {
                return decodedStream.ToArray();
            }

            // With neither flag set, everything after the four header bytes is returned unchanged.
            byte[] raw = new byte[strm.Length-strm.Position];
            int bytesRead = strm.Read( raw,0,raw.Length );

            return raw;
        }
    }
}

namespace LicenseCheck
{
    /// <summary>
    /// Stops the assembly from running after its expiry date.
    /// </summary>
    internal class ExpiryGuard
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExpiryGuard()
        {
            StartupNotice.ShowNoticeOnce();
        }

        /// <summary>
        /// Keeps the text before the first comma, so "Foo, Version=…" gives "Foo"; with no comma,
        /// the whole name is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAssemblyShortName( Assembly asm )
        {
            string fullName = asm.FullName;
            int i = fullName.IndexOf( ',' );
            if ( i >= 0 )
            {
                fullName = fullName.Substring( 0, i );
            }

            return fullName;
        }

        /// <summary>
        /// Verifies that this assembly is still allowed to execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnforceTrialExpiry()
        {
            // The cut-off is stored as a tick count in text, and a non-numeric value makes
            // long.Parse throw before any comparison.
            string text = F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(144);
            DateTime date = new DateTime( long.Parse(text) );

            // Compares against local time, so the cut-off follows the machine's clock and time
            // zone.
            if ( DateTime.Now > date )
            {
                string assemblyName = GetAssemblyShortName( Assembly.GetExecutingAssembly() );
                string exceptionMessage = F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(184) + assemblyName + F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(216) + date.ToString(F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(390)) + F2anMU4edXGkjXt96oI.StringTable.C30N0DiL3T(416);
                // The message joins pooled strings with the short assembly name and the date,
                // formatted by a pooled format string.
                throw new Exception(exceptionMessage);
            }
        }
    }
}
