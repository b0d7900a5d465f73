/*
 * Turns a Packet into an 8-byte header plus body and then Base64 text, and back; it also wraps
 * plain strings as Base64 of their UTF-8 bytes.
 */
namespace FenvaTix.Core.RTM {
    public class PacketBase64 {
        public static string Encode(Packet packet) {
            int bodyLen = packet.body.Length;
            // Layout: service at 0, group at 1, type at 2..3, body length at 4..7, body from 8; a
            // 3-byte body gives an 11-byte array.
            byte[] data = new byte[4 + 4 + bodyLen];

            //service=1 u8
            data[0] = (byte)(packet.service);

            //group=1 u8
            data[1] = (byte)(packet.group);

            // The byte casts above keep only the low 8 bits of service and group, and type keeps
            // its low 16 bits.
            NumberUtils.Int2Bytes2(data, 2, packet.type);
            NumberUtils.Int2Bytes4(data, 4, bodyLen);

            //body=bodyLen
            System.Array.Copy(packet.body, 0, data, (4 + 4), bodyLen);

            string base64 = null;
            try {
                base64 = System.Convert.ToBase64String(data);
            } catch {
                base64 = null;
            }
            return base64;
        }

        public static Packet Decode(string data) {
            Packet packet = null;
            try {
                // Any failure, such as bad Base64, a message shorter than the header, or a length
                // beyond the data, leaves packet null, so callers get null instead of an
                // exception.
                byte[] msg = System.Convert.FromBase64String(data);
                int service = msg[0];
                int group = msg[1];
                int type = NumberUtils.Bytes2Int2(msg, 2);
                int bodyLen = NumberUtils.Bytes2Int4(msg, 4);
                byte[] body = new byte[bodyLen];
                // Bytes after header plus bodyLen are ignored.
                System.Array.Copy(msg, (4 + 4), body, 0, bodyLen);
                packet = new Packet(service, group, type, body);
            } catch {
            }
            return packet;
        }


        public static string EncodeString(string msg) {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(msg);
            return System.Convert.ToBase64String(bytes);
        }

        public static string DecodeString(string msg) {
            // Unlike Decode, this throws on invalid Base64.
            byte[] bytes = System.Convert.FromBase64String(msg);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
