/*
 * Converts between ints and big-endian 2- or 4-byte slices of a byte array, the header format
 * PacketBase64 uses.
 */
namespace FenvaTix.Core.RTM {
    public class NumberUtils {
        /// <summary>
        /// Bytes 00 00 01 02 at start give 258; a first byte of 0x80 or more gives a negative int.
        /// </summary>
        public static int Bytes2Int4(byte[] bytes, int start) {
            return ((bytes[start] & 0xFF) << 24)
                | ((bytes[start + 1] & 0xFF) << 16)
                | ((bytes[(start + 2)] & 0xFF) << 8)
                | (bytes[(start + 3)] & 0xFF);
        }

        /// <summary>
        /// The result is always 0..65535, read as unsigned.
        /// </summary>
        public static int Bytes2Int2(byte[] bytes, int start) {
            return ((bytes[start] & 0xFF) << 8)
                | (bytes[(start + 1)] & 0xFF);
        }

        public static void Int2Bytes4(byte[] dest, int start, int value) {
            dest[start] = (byte)((value >> 24) & 0xFF);
            dest[(start + 1)] = (byte)((value >> 16) & 0xFF);
            dest[(start + 2)] = (byte)((value >> 8) & 0xFF);
            dest[(start + 3)] = (byte)((value) & 0xFF);
        }

        /// <summary>
        /// Only the low 16 bits are written, so 65537 is stored as 00 01.
        /// </summary>
        public static void Int2Bytes2(byte[] dest, int start, int value) {
            dest[start] = (byte)((value >> 8) & 0XFF);
            dest[(start + 1)] = (byte)(value & 0xFF);
        }
    }
}
