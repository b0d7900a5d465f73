/*
 * Converts objects to and from JSON text and JSON files with Newtonsoft.Json's default settings.
 * The readers that catch report the failure through Utility.PrintInfo before returning default(T),
 * so a caller sees only null or a default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace BralaRio.UtilityHelper
{
    /// <summary>
    /// JSON over Newtonsoft.Json. DeserializeJsonObj and the file readers give default(T) on bad
    /// input; the other readers throw, for callers that catch.
    /// </summary>
    public static class JsonHelper
    {
        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        public static T DeserializeJsonObj<T>(string json)
        {
            try
            {
                // Null or empty text gives default(T) without calling the parser. Only
                // JsonException is caught, so any other exception still reaches the caller.
                return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException ex)
            {
                Utility.PrintInfo("DeserializeJsonObj<" + typeof(T).Name + ">: " + ex.Message);
                return default(T);
            }
        }

        public static T DeserializeToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeJsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static List<T> DeserializeJsonToList<T>(string json)
        {
            // Malformed text throws a JsonException here, and the literal JSON null gives a null
            // list rather than an empty one.
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        public static bool SerializeObjectToJsonFile(object o, string path)
        {
            try
            {
                // The path is made absolute first, so a bare file name resolves against the
                // current directory, and its folder is created before writing. An existing file is
                // overwritten, in UTF-8 without a byte-order mark.
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(dir);
                File.WriteAllText(path, JsonConvert.SerializeObject(o), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("SerializeObjectToJsonFile " + path + ": " + ex.Message);
                return false;
            }
        }

        public static T DeserializeJsonFileToObject<T>(string path)
        {
            try
            {
                // A missing file gives default(T) without throwing, and a read or parse failure is
                // logged and also gives default(T), so callers cannot tell the two cases apart.
                return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path, Encoding.UTF8)) : default(T);
            }
            catch (Exception ex)
            {
                Utility.PrintInfo("DeserializeJsonFileToObject " + path + ": " + ex.Message);
                return default(T);
            }
        }

        public static List<T> DeserializeJsonFileToList<T>(string path)
        {
            // This has the same contract as DeserializeJsonFileToObject: a missing or bad file
            // gives null, not an empty list.
            return DeserializeJsonFileToObject<List<T>>(path);
        }
    }
}
