/*
 * Turns a string into a scrambled form that carries a checksum, and back again, in two variants.
 * WrapWithChecksum and TryUnwrapVerified work on the UTF-16 code units of a string and produce a
 * string. EncodeWithEmbeddedHash and DecodeChecked work on UTF-8 bytes and produce hex text. Each
 * encoder hashes the payload with a Hashing.Hasher, appends the formatted checksum, stores a
 * random seed in the final position, and XORs every earlier low byte with a mask taken from a
 * sequence driven by that seed. Each decoder reads the seed back, replays the same sequence,
 * splits off the checksum and compares it with a fresh hash. On a mismatch or an exception the
 * decoder returns an empty string. Every hasher is used in the order reset, feed once, finish.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Codec
{
    internal partial class ChecksumCodec
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WrapWithChecksum(object text)
        {
            // Next excludes its upper bound, so the seed is in 32–126 and fits in one byte; it is
            // the only thing that varies from call to call.
            int seed = RandomNext(new System.Random(), 32, 127);
            long key = seed;
            Hashing.Hasher hasher = new Hashing.Hasher();
            ResetHashState(hasher);
            // The hash covers only the UTF-16 bytes of the original text, before the checksum and
            // suffix are appended; the length passed is the character count.
            AddHashBlock(hasher, BoxUtf16Bytes(text), GetStringLength(text));
            ulong checksum = FinishHash(hasher);
            string checksumText = (string)FormatString(LookupString(39014), checksum);
            text = ConcatStrings(text, checksumText);
            // The decoder drops the last seven characters, so it needs the checksum text to be six
            // characters and this suffix to be one; the suffix's low byte is then overwritten by
            // the seed.
            text = ConcatStrings(text, LookupString(16304));
            byte[] source = (byte[])BoxUtf16Bytes(text);
            byte[] target = (byte[])BoxUtf16Bytes(text);
            // Puts the seed in the low byte of the last character; the loop stops one character
            // short, so this byte stays unmasked for TryUnwrapVerified to read.
            target[GetStringLength(text) * 2 - 2] = (byte)seed;
            for (int i = 0; i < GetStringLength(text) - 1; i++)
            {
                // Each step maps key to (key*13+31) mod 256, and the mask is its low five bits.
                // Example: seed 65 gives 876&255=108, mask 12; the next step gives 1435&255=155,
                // mask 27.
                key *= 13L;
                key += 31L;
                key &= 255L;
                int value = source[i * 2];
                int mask = (int)(key & 31L);
                value ^= mask;
                // Only the low byte of each character is XORed, and always with a value below 32;
                // high bytes keep their value.
                target[i * 2] = (byte)value;
            }
            return (string)DecodeUtf16Bytes(target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TryUnwrapVerified(object text)
        {
            bool verified = false;
            string result = "";
            try
            {
                byte[] bytes = (byte[])BoxUtf16Bytes(text);
                // The seed comes from the low byte of the last character. Replaying the same key
                // sequence and XORing again restores each low byte, because XOR with the same mask
                // undoes itself.
                long key = (int)bytes[GetStringLength(text) * 2 - 2];
                for (int i = 0; i < GetStringLength(text) - 1; i++)
                {
                    key *= 13L;
                    key += 31L;
                    key &= 255L;
                    int value = bytes[i * 2];
                    value ^= (int)(key & 31L);
                    bytes[i * 2] = (byte)value;
                }
                result = (string)DecodeUtf16Bytes(bytes);
                // The checksum is the six hex characters just before the final character. A string
                // shorter than seven characters, or non-hex text, throws and ends in the catch.
                ulong expected = ParseHexUInt(SubstringOf(result, GetStringLength(result) - 7, 6), 16);
                result = (string)SubstringOf(result, 0, GetStringLength(result) - 7);
                Hashing.Hasher hasher = new Hashing.Hasher();
                ResetHashState(hasher);
                AddHashBlock(hasher, BoxUtf16Bytes(result), GetStringLength(result));
                // Only an exact match of the recomputed hash with the embedded value marks the
                // text as verified.
                if (FinishHash(hasher) == expected)
                {
                    verified = true;
                }
            }
            catch (Exception)
            {
                verified = false;
            }
            if (!verified)
            {
                // An empty return covers both a failed check and an exception, so callers cannot
                // tell these apart from an empty payload that verified.
                return "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeWithEmbeddedHash(object text)
        {
            int seed = RandomNext(new System.Random(), 32, 127);
            long key = seed;
            // This variant hashes the UTF-8 bytes using their byte length, not UTF-16 units.
            byte[] data = (byte[])EncodeToBytes(GetUtf8Encoding(), text);
            Hashing.Hasher hasher = new Hashing.Hasher();
            ResetHashState(hasher);
            AddHashBytes(hasher, data, data.Length);
            ulong checksum = FinishHash(hasher);
            string checksumText = (string)FormatString(LookupString(39014), checksum);
            // Only the first six bytes of the checksum text are copied; if it has fewer than six
            // bytes, an IndexOutOfRangeException is thrown.
            byte[] checksumBytes = (byte[])EncodeToBytes(GetUtf8Encoding(), checksumText);
            // Layout after resizing is the payload bytes, then six checksum bytes, then the seed
            // byte. A 3-byte payload becomes 10 bytes.
            Array.Resize<byte>(ref data, data.Length + 7);
            data[data.Length - 7] = checksumBytes[0];
            data[data.Length - 6] = checksumBytes[1];
            data[data.Length - 5] = checksumBytes[2];
            data[data.Length - 4] = checksumBytes[3];
            data[data.Length - 3] = checksumBytes[4];
            data[data.Length - 2] = checksumBytes[5];
            data[data.Length - 1] = (byte)seed;
            // Every byte except the trailing seed is XORed with the same mask sequence that
            // WrapWithChecksum uses.
            for (int i = 0; i < data.Length - 1; i++)
            {
                key *= 13L;
                key += 31L;
                key &= 255L;
                int value = data[i];
                int mask = (int)(key & 31L);
                value ^= mask;
                data[i] = (byte)value;
            }
            return (string)RenderHex(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecodeChecked(object hex)
        {
            bool verified = false;
            string result = "";
            try
            {
                byte[] data = (byte[])ParseHex(hex);
                // The last byte is the seed, which the encoder left unmasked.
                long key = (int)data[data.Length - 1];
                for (int i = 0; i < data.Length - 1; i++)
                {
                    key *= 13L;
                    key += 31L;
                    key &= 255L;
                    int value = data[i];
                    value ^= (int)(key & 31L);
                    data[i] = (byte)value;
                }
                // The whole buffer, checksum and seed included, is decoded. The seed is 32–126, so
                // it becomes exactly one character; the -7 offsets below therefore land on the
                // checksum text when its six bytes are single-byte characters.
                result = (string)DecodeBytesWithEncoding(GetUtf8Encoding(), data);
                ulong expected = ParseHexUInt(SubstringOf(result, GetStringLength(result) - 7, 6), 16);
                result = (string)SubstringOf(result, 0, GetStringLength(result) - 7);
                Hashing.Hasher hasher = new Hashing.Hasher();
                ResetHashState(hasher);
                // Hashes the first data.Length-7 bytes, which are the unmasked payload, instead of
                // re-encoding result, so it matches exactly what the encoder hashed.
                AddHashBytes(hasher, data, data.Length - 7);
                if (FinishHash(hasher) == expected)
                {
                    verified = true;
                }
            }
            catch (Exception)
            {
                verified = false;
            }
            if (!verified)
            {
                return "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] GetUtf16Bytes(object text)
        {
            // Writes two bytes per character, low byte first. For example, 'A' (0x0041) becomes 41
            // 00.
            byte[] bytes = new byte[GetStringLength(text) * 2];
            for (int i = 0; i < GetStringLength(text); i++)
            {
                char ch = GetCharAt(text, i);
                bytes[i * 2] = (byte)(ch & 255);
                bytes[i * 2 + 1] = (byte)((ch & 65280) >> 8);
            }
            return bytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BytesToUtf16String(object data)
        {
            byte[] bytes = (byte[])data;
            // Integer division halves the length, so an odd trailing byte is ignored.
            char[] chars = new char[((System.Array)data).Length / 2];
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(bytes[i * 2] + (bytes[i * 2 + 1] << 8));
            }
            return new string(chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] HexToBytes(object hex)
        {
            // Odd-length input throws here; DecodeChecked catches it and returns an empty string.
            if (GetStringLength(hex) % 2 == 1)
            {
                throw new Exception((string)LookupString(39030));
            }
            byte[] bytes = new byte[GetStringLength(hex) >> 1];
            for (int i = 0; i < GetStringLength(hex) >> 1; i++)
            {
                // Character i<<1 gives the high nibble of byte i and character (i<<1)+1 gives the
                // low nibble.
                bytes[i] = (byte)((GetHexDigitValue(GetCharAt(hex, i << 1)) << 4) + GetHexDigitValue(GetCharAt(hex, (i << 1) + 1)));
            }
            return bytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BytesToHex(object data)
        {
            // The capacity is set to the byte count, not the final character count; the builder
            // grows as needed.
            StringBuilder builder = new StringBuilder(((System.Array)data).Length);
            byte[] bytes = (byte[])data;
            for (int i = 0; i < bytes.Length; i++)
            {
                byte value = bytes[i];
                // Each byte is appended through a format string taken from the string table.
                AppendFormatted(builder, LookupString(39134), value);
            }
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int HexCharToValue(char c)
        {
            // Characters below ':' are digits and subtract '0'; all others subtract '7' (55), so
            // 'A' (65) gives 10 and 'F' gives 15.
            return c - (c < ':' ? '0' : '7');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChecksumCodec()
        {
            // InitializeDependencies runs before the second call, which receives this instance.
            InitializeDependencies();
            ogeJHbx3v4DC99ehX0nw(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RandomNext(object random, int minValue, int maxValue)
        {
            return ((System.Random)random).Next(minValue, maxValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetHashState(object hasher)
        {
            ((Hashing.Hasher)hasher).nmDWnVT2Mb();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxUtf16Bytes(object text)
        {
            return GetUtf16Bytes(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashBlock(object hasher, object data, int length)
        {
            ((Hashing.Hasher)hasher).QxvWAMhRXM((byte[])data, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ulong FinishHash(object hasher)
        {
            return ((Hashing.Hasher)hasher).qGIWOXmPtu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            // Format strings and exception messages are looked up in MessageCatalog.StringTable by
            // numeric id.
            return MessageCatalog.StringTable.K33uONRDcH(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeUtf16Bytes(object data)
        {
            return BytesToUtf16String(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            // Substring throws ArgumentOutOfRangeException when the range falls outside the
            // string; the decoders depend on this reaching their catch blocks.
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ParseHexUInt(object text, int fromBase)
        {
            // Convert.ToUInt32 throws FormatException or OverflowException on bad input, and both
            // decoders turn that into an empty result.
            return System.Convert.ToUInt32((string)text, fromBase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeToBytes(object encoding, object text)
        {
            return ((System.Text.Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashBytes(object hasher, object data, int length)
        {
            ((Hashing.Hasher)hasher).AkWWRZpQbo((byte[])data, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RenderHex(object data)
        {
            return BytesToHex(data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseHex(object hex)
        {
            return HexToBytes(hex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeBytesWithEncoding(object encoding, object data)
        {
            return ((System.Text.Encoding)encoding).GetString((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHexDigitValue(char c)
        {
            return HexCharToValue(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendFormatted(object builder, object format, object arg)
        {
            return ((System.Text.StringBuilder)builder).AppendFormat((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Launcher.AppStartup.jsmF25bz1pmQM();
        }
    }
}
