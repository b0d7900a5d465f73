/*
 * Static helpers around Newtonsoft.Json for turning objects into JSON text or files and back.
 * DeserializeJsonObj and DeserializeToObject first run ValvadorUtility.IsValidJson and return null
 * or default instead of throwing. DeserializeJsonObj also catches exceptions and, when the text
 * contains '-' or '.', deserializes through a CustomJsonConverter given a name-mapping function.
 * The file helpers share one serializer setup with JavaScript-style dates and omitted nulls. The
 * file readers rethrow their errors and the plain string helpers catch nothing, so errors from
 * both reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Web;
using System.Security.Cryptography;


namespace FenvaTix.Core.CoreApi
{
    static class ValvadorJsonHelper
    {
        /// <summary>
        /// Returns null for invalid JSON or for any exception, which is logged at error level;
        /// SynerelRtcApi relies on this null to spot a payload that could not be read.
        /// </summary>
        public static T DeserializeJsonObj<T>(string jsonData) where T : class
        {
            T result = null;
            CustomJsonConverter cjc = null;
            CustomJsonConverter cjc2 = null;
            try
            {
                if (!ValvadorUtility.IsValidJson(jsonData))
                {
                    return null;
                }
                // The test scans the whole text, values included, so a negative number or a
                // hyphenated string value also selects this branch. The converter is given a
                // function turning each '-' into '_', for example "room-id" into "room_id"; how
                // names are then matched is up to CustomJsonConverter.
                if (jsonData.Contains("-"))
                {
                    cjc2 = new CustomJsonConverter
                    {
                        ProperyNameConverter = (string x) => x.Replace('-', '_')
                    };
                    cjc = cjc2;
                    result = JsonConvert.DeserializeObject<T>(jsonData, cjc);
                }
                else
                {
                    // '.' is checked only when no '-' is present, so text containing both gets
                    // only the '-' mapping. A decimal value such as 1.5 also selects this branch.
                    if (jsonData.Contains("."))
                    {
                        CustomJsonConverter customJsonConverter = new CustomJsonConverter
                        {
                            ProperyNameConverter = (string x) => x.Replace('.', '_')
                        };
                        cjc = customJsonConverter;              
                        result = JsonConvert.DeserializeObject<T>(jsonData, cjc);              
                    }
                    else 
                    {
                        result = JsonConvert.DeserializeObject<T>(jsonData);            
                    }

                }
            }
            catch (Exception ex)
            {                
                YxBase.Log.YxLogger.Error(ex.Message.ToString());
                result = null;
            }
            return result;     
        }

        /// <summary>
        /// Guarded only by the validity check: it neither rewrites names nor catches, so valid JSON
        /// of the wrong shape throws. Invalid text gives default(T), which is null for classes and
        /// zero for numbers.
        /// </summary>
        public static T DeserializeToObject<T>(string jsonData)
        {
            if (!ValvadorUtility.IsValidJson(jsonData))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(jsonData);
        }

        /// <summary>
        /// Object2Json
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// object 转为json文件
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool SerializeObjectToJsonFile(object o, string filepath)
        {

            // Writes to a GUID-named .tmp file in the target's directory first, so the target is
            // replaced only after serialization has finished.
            string tempfile = System.IO.Path.Combine(Path.GetDirectoryName(filepath), Guid.NewGuid().ToString() + ".tmp");
            // Only errors inside the try are caught; failing to create the temp file throws from
            // this constructor instead of returning false.
            using (StreamWriter sw = new StreamWriter(tempfile))
            {
                try
                {
                    JsonSerializer serializer = new JsonSerializer();
                    // Dates are written as JavaScript Date constructors rather than strings, and
                    // null members are left out. The two file readers below use the same settings
                    // to read them back.
                    serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                    serializer.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;
                    JsonWriter writer = new JsonTextWriter(sw);
                    serializer.Serialize(writer, o);
                    // Both writers are closed before the move, because the open handle would stop
                    // File.Move on the temp file.
                    writer.Close();
                    sw.Close();
                    // File.Delete does not throw when the target is absent, so a first save works;
                    // File.Move would fail if the target still existed.
                    File.Delete(filepath);
                    File.Move(tempfile, filepath);
                }
                catch (Exception ex)
                {               
                    // Any error while serializing, deleting or moving is logged and reported as
                    // false instead of being thrown.
                    YxBase.Log.YxLogger.Error(string.Format("【Error】SerializeObjectToJsonFile:{0}",ex.Message));
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// json文件转对象
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static T DeserializeJsonFileToObject<T>(string filepath) where T : class
        {
            // The file is opened outside the try, so a missing file throws directly; errors while
            // reading are rethrown as well.
            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                    serializer.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;
                    JsonReader reader = new JsonTextReader(sr);
                    return serializer.Deserialize<T>(reader);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// json文件转泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static List<T> DeserializeJsonFileToList<T>(string filepath) where T : class
        {
            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Converters.Add(new Newtonsoft.Json.Converters.JavaScriptDateTimeConverter());
                    serializer.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

                    JsonReader reader = new JsonTextReader(sr);
                    // Deserializes with List<T> as the target type; JSON null gives a null o, and
                    // the cast then returns null.
                    object o = serializer.Deserialize(reader, typeof(List<T>));
                    return o as List<T>;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// json字符串转对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T DeserializeJsonToObject<T>(string json) where T : class
        {
            // No validity check and no custom settings: dates and names follow Newtonsoft
            // defaults, and malformed input throws.
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            return o as T;
        }

        /// <summary>
        /// json字符串转泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            return o as List<T>;
        }

        /// <summary>
        /// 序列化匿名类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <param name="anonymousTypeObject"></param>
        /// <returns></returns>
        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // The sample object only supplies the anonymous type's shape; its values are not used.
            return JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
        }
    }
}
