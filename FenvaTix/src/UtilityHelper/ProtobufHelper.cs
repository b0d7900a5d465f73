/*
 * Serializes and deserializes objects with protobuf-net and turns every failure into an empty
 * result instead of an exception. objectToBytes returns an empty array for null input and for any
 * serializer error. bytesToObject logs the exception and returns default(T), which is null for
 * reference types, whenever the data cannot be parsed, so callers must check for null instead of
 * catching.
 */
using ProtoBuf;
using System;
using System.Linq;
using YxBase.Log;

namespace FenvaTix.UtilityHelper
{
    class ProtobufHelper
    {
        /// <summary>
        /// protobuf序列化对象
        /// </summary>
        public static byte[] objectToBytes<T>(T instance)
        {
            try
            {
                byte[] resultData;
                // A null instance yields an empty array without calling the serializer, which is
                // the same result a failed serialization gives.
                if (instance == null)
                {
                    resultData = new byte[0];
                }
                else
                {
                    using (var ms = new System.IO.MemoryStream())
                    {
                        Serializer.Serialize<object>(ms, instance);
                        resultData = ms.ToArray();
                        ms.Dispose();
                    }
                }
                return resultData;
            }
            catch (Exception e)
            {
               YxLogger.Error($"protobuf序列化 objectToBytes异常:{e}" + e.Message);
                YxLogger.Debug($"protobuf序列化 objectToBytes异常:{e}" + e.Message);
                return new byte[0];
            }
        }

        /// <summary>
        /// protobuf反序列化对象
        /// </summary>
        public static T bytesToObject<T>(byte[] bytesData)
        {
            try
            {
                // A null bytesData makes the MemoryStream constructor throw, and the catch turns
                // that into default(T).
                var ms = new System.IO.MemoryStream(bytesData);
                T t = Serializer.Deserialize<T>(ms);
                ms.Dispose();
                return t;
            }
            catch (Exception e)
            {
                YxLogger.Error($"【Error】protobuf序列化 bytesToObject异常:{e}" + e.Message);
                return default(T);
            }
        }
    }
}
