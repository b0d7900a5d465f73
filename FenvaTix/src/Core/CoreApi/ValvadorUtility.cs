/*
 * Static helpers: a label for the network type from the local adapters, AES encryption of strings
 * that Decrypt reverses, a JSON shape check, splitting a number into four decimal parts, and
 * turning Unix seconds into local time text. Encrypt and Decrypt derive the same key from
 * encryptKey and put the IV in front of the ciphertext, so Decrypt only reads strings that Encrypt
 * produced.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace FenvaTix.Core.CoreApi
{
    public static class ValvadorUtility
    {
         private static string encryptKey = "XXXX";

        public static string GetCurNetStatus()
        {
            bool isWifi = false;
            String useNetWorkStatus = "没有安装任何网卡";
            // If reading the adapters throws, isWifi stays false and the wired label is returned.
            try
            {//try catch 不要删除这个的 因为发现获取无线网卡可能会存在抛出异常弹出崩溃框
                网络.网卡信息[] cards = 网络.获取本机所有网卡信息();
                // Only a null or empty adapter list gives the no-adapter text; any other list ends
                // in one of the two labels below.
                if (cards == null || cards.Length == 0)
                {
                    return useNetWorkStatus;
                }
                foreach (网络.网卡信息 item in 网络.获取本机所有网卡信息())
                {
                    // The first wireless adapter whose connection is available ends the search.
                    if (item.网卡类型 == NetworkInterfaceType.Wireless80211 && item.连接可用)
                    {
                        isWifi = true;
                        break;
                    }
                }
            }
            catch 
            {

            }

            useNetWorkStatus = isWifi ? "使用无线网络" : "使用有线网络";
            return useNetWorkStatus;
        }


        /// <summary>
        /// 加密（编码）
        /// </summary>
        /// <param name="str">需要加密的字符串</param>
        /// <returns>加密后的64位编码字符串</returns>
        public static string Encrypt(string str)
        {

            var provider = Aes.Create();
            // SHA-256 gives 32 bytes, so AES runs with a 256-bit key; Encoding.Unicode is
            // UTF-16LE.
            var key = SHA256.Create().ComputeHash(Encoding.Unicode.GetBytes(encryptKey));
            var inBytes = Encoding.Unicode.GetBytes(str);

            // A fresh IV leads the output, where Decrypt reads it back.
            var mStream = new MemoryStream();
            // Aes.Create makes a random 16-byte IV, written unencrypted ahead of the data.
            mStream.Write(provider.IV, 0, provider.IV.Length);
            var cStream = new CryptoStream(mStream, provider.CreateEncryptor(key, provider.IV), CryptoStreamMode.Write);

            // 写入byte数组
            cStream.Write(inBytes, 0, inBytes.Length);

            // Writes the last block with its padding; without this the output is cut short. With
            // the default PKCS7 padding, a 10-character string (20 bytes) pads to 32, so the
            // output is 16 + 32 = 48 bytes, or 64 Base64 characters.
            cStream.FlushFinalBlock();

            // 转换为64位编码字符串
            return Convert.ToBase64String(mStream.ToArray());
        }
        /// <summary>
        /// 解密（解码）
        /// </summary>
        /// <param name="str">需要解密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public static string Decrypt(string str)
        {
            var provider = Aes.Create();
            var key = SHA256.Create().ComputeHash(Encoding.Unicode.GetBytes(encryptKey));
            var inByteArray = Convert.FromBase64String(str);
            // A 128-bit block gives 16, the IV length Encrypt wrote.
            int ivLength = provider.BlockSize / 8;

            var mStream = new MemoryStream();
            var cStream = new CryptoStream(mStream, provider.CreateDecryptor(key, inByteArray.Take(ivLength).ToArray()), CryptoStreamMode.Write);

            // 写入加密的64位编码byte数组
            cStream.Write(inByteArray, ivLength, inByteArray.Length - ivLength);

            // Input that is cut short, was changed, or used another key usually throws here when
            // the padding does not check out.
            cStream.FlushFinalBlock();

            // 直接获取解密数据，无需编码
            return Encoding.Unicode.GetString(mStream.ToArray());
        }

        /// <summary>
        /// 判断某个字符串是否为正确的Json格式。
        /// </summary>
        /// <param name="strInput">正确的Json字符串。</param>
        public static bool IsValidJson(string strInput)
        {
            // A null input throws here. Only text wrapped in braces or brackets gets parsed, so
            // valid JSON such as 42 or "a" returns false.
            strInput = strInput.Trim();
            bool result;
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) ||
                (strInput.StartsWith("[") && strInput.EndsWith("]")))
            {
                try
                {
                    var obj = JToken.Parse(strInput);
                    result = true;
                }
                catch (JsonReaderException jex)
                {
                    //反序列化失败
                    FenvaTixLogger.Debug(jex.Message);
                    result = false;
                }
                catch (Exception oex)
                {
                    FenvaTixLogger.Debug(oex.ToString());
                    result = false;
                }
            }
            else
                return false;
            return result;
        }

        public static string[] ConvertBinaryStringTodecimalism(string str)
        {
            var result= new string[4];
            // Example: "1234567" gives result[3] = "7"; 123456 becomes 000000011110001001000000,
            // split into 1, 226 and 64.
            result[3] = (Convert.ToInt32(str) % 10).ToString();
            var str1 = Convert.ToInt32(str) / 10;
           // The three 8-bit parts line up only while str / 10 is below 16,777,216, since PadLeft
           // never shortens a longer string.
           string binstr=Convert.ToString(str1, 2).PadLeft(24, '0');
            result[0]= Convert.ToInt32(binstr.Substring(0,8), 2).ToString();
            result[1] = Convert.ToInt32(binstr.Substring(8,8), 2).ToString();
            result[2] = Convert.ToInt32(binstr.Substring(16,8), 2).ToString();
            return result;
        }

        /// <summary>
        /// 秒时间戳转时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ConvertStringToDateTime(string timeStamp, string format="")
        {
            long expireExt = long.Parse(timeStamp);
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The stamp is in seconds: "0" gives 1970-01-01 00:00:00 UTC shown in local time, e.g.
            // 08:00:00 at UTC+8. A value in milliseconds can go past DateTime's range and throw.
            DateTime dt1 = startTime.AddSeconds(expireExt).ToLocalTime();
            if (string.IsNullOrEmpty(format))
            {
                // The date is in the first 10 characters and HH:mm starts at index 11.
                return dt1.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return (dt1.ToString(format));
        }
    }
}
