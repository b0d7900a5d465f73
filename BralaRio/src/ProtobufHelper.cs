/*
 * Wraps protobuf-net serialization of a generic object to and from a byte array. Failures are
 * logged as info, and the methods return an empty array or default(T) instead of throwing.
 */
using System;
using System.Linq;
using System.IO;
namespace BralaRio.UtilityHelper
{
    class ProtobufHelper
    {
        /// <summary>
        /// 将T对象转换为字节数组
        /// </summary>
        public static  byte[] objectToBytes<T>(T instance)
        {
            try
            {
                // A null instance and a failed serialization both give an empty array, so callers
                // cannot tell them apart.
                if (instance == null) return new byte[0];
                var ms = new MemoryStream();
                ProtoBuf.Serializer.Serialize(ms, instance);
                var bytes = ms.ToArray();
                ms.Dispose();
                return bytes;
            }
            catch (Exception ex)
            {

                // The exception fills {0}, and its message follows it.
                LogManager.WriteInfo(string.Format("protobuf序列化 objectToBytes异常:{0}" + ex.Message, ex));
                return new byte[0];
            }
           
        }
        
        /// <summary>
        /// 将字节数组转换为T
        /// </summary>
        public static T bytesToObject<T>(byte[] bytesData)
        {
            try
            {
                 // A null array makes the MemoryStream constructor throw, so that case also ends
                 // in the catch and returns default(T).
                 var  ms =  new MemoryStream(bytesData);
                var ret = ProtoBuf.Serializer.Deserialize<T>(ms);
                ms.Dispose();
                return ret;
            }
            catch (Exception ex)
            {

                LogManager.WriteInfo(string.Format("protobuf序列化 bytesToObject异常:{0}" + ex.Message, ex));
                return default(T);
            }
        }
    }
}
