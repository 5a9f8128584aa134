using System;
using System.Globalization;

namespace NordeLin.Core
{
    public static class ByteUtils
    {
        /// <summary>
        /// Returns the value of a bit at a given index in a byte variable (assuming: 0 = LSB, 7 = MSB)
        /// </summary>
        /// <param name="value">A byte to read</param>
        /// <param name="bitIndex">The bit index (0-7)</param>
        /// <returns>The value of the bit</returns>
        public static bool GetBit(byte value, int bitIndex)
        {
            // For example, value 0x05 with bitIndex 2 gives true, and with bitIndex 1 gives false.
            // An index outside 0-7 is not rejected, and C# masks the shift count to its low five
            // bits.
            return (value & (1 << bitIndex)) != 0;
        }

        /// <summary>
        /// Sets the value of a bit at a given index in a byte variable (assuming: 0 = LSB, 7 = MSB)
        /// </summary>
        /// <param name="value">A byte whose bit shall be set</param>
        /// <param name="bitIndex">The bit index (0-7)</param>
        /// <param name="newBitValue">The new value of the bit</param>
        /// <returns>A new byte with the bit value changed</returns>
        public static byte SetBit(byte value, int bitIndex, bool newBitValue)
        {
            if (newBitValue)
            {
                // For example, SetBit(0x01, 3, true) gives 0x09. The cast back to byte drops any
                // bits above 7.
                return (byte)(value | (1 << bitIndex));
            }

            // For example, SetBit(0x0F, 0, false) gives 0x0E. The complement is an int with the
            // high bits set, and the cast trims it to 8 bits.
            return (byte)(value & ~(1 << bitIndex));
        }

        /// <summary>
        /// From a byte string, e.g. "c0 ff EE", the N-th byte will be returned as a 2-letter hex string, ignoring blanks and accepting upper and lower case letters.
        /// </summary>
        /// <param name="byteIndex">The index of the byte (0 = first byte)</param>
        /// <param name="bytesInHex">The byte string in which to look</param>
        /// <returns>
        /// The hex-as-string (2 char) represention of that byte or null iff something went wrong (byte not found, or bad input data)
        /// </returns>
        public static string GetByteInHex(int byteIndex, string bytesInHex)
        {
            if (byteIndex < 0 || string.IsNullOrEmpty(bytesInHex))
            {
                return null;
            }

            // The index counts byte pairs, so the third byte starts at character 4 of the cleaned
            // string.
            int startIndex = byteIndex * 2;

            bytesInHex = bytesInHex.ToLower();
            bytesInHex = bytesInHex.Replace(" ", "");
            // Lower-casing comes first so that an upper-case "0X" prefix is also removed. Blanks
            // and prefixes are stripped before the length check, so the index refers to hex digits
            // only.
            bytesInHex = bytesInHex.Replace("0x", "");

            // A trailing odd digit cannot form a byte, so it yields null here.
            if (startIndex + 2 > bytesInHex.Length)
            {
                return null;
            }

            // The two characters are not checked to be hex digits, so GetByte may still be handed
            // non-hex text.
            return bytesInHex.Substring(startIndex, 2);
        }

        /// <summary>
        /// From a byte string, e.g. "c0 ff EE", the N-th byte will be returned as an actual byte.
        /// </summary>
        /// <param name="byteIndex">The index of the byte (0 = first byte)</param>
        /// <param name="bytesInHex">The byte string in which to look</param>
        /// <returns>
        /// The data of the byte or 0 iff something went wrong (byte not found, or bad input data)
        /// </returns>
        public static byte GetByte(int byteIndex, string bytesInHex)
        {
            string byteInHex = GetByteInHex(byteIndex, bytesInHex);

            if (byteInHex == null)
            {
                return 0;
            }

            return byte.TryParse(byteInHex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var value) ? value : (byte)0;
        }
    }
}
