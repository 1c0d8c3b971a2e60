// Stand-in for the host platform (not the platform itself): context, exceptions, text and JSON
// helpers, resources and the log, with only the members the library uses.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.JSON;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kingdee.BOS
{
    /// <summary>
    /// The session context the host hands to every call.
    /// </summary>
    public class Context
    {
        public string UserName { get; set; }
    }

    public class KDBusinessException : Exception
    {
        public KDBusinessException(string code, string message)
            : base(message)
        {
            Code = code;
        }

        public string Code { get; private set; }
    }
}

namespace Kingdee.BOS.JSON
{
    public class JSONObject : Dictionary<string, object>
    {
        public int GetInt(string key)
        {
            return Convert.ToInt32(this[key]);
        }
    }

    public class JSONArray : List<object>
    {
    }
}

namespace Kingdee.BOS.Util
{
    public static class StringUtils
    {
        public static bool EqualsIgnoreCase(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Parses a JSON object: nested objects become JSONObject, nested arrays object[].
        /// </summary>
        public static JSONObject ToJSONObject(string s)
        {
            return (JSONObject)Convert(Parse(s));
        }

        public static JSONArray ToJSONArray(string s)
        {
            JSONArray array = new JSONArray();
            array.AddRange((object[])Convert(Parse(s)));
            return array;
        }

        private static JToken Parse(string s)
        {
            using (JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(s)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                reader.FloatParseHandling = FloatParseHandling.Decimal;
                return JToken.ReadFrom(reader);
            }
        }

        private static object Convert(JToken token)
        {
            if (token is JObject)
            {
                JSONObject obj = new JSONObject();
                foreach (JProperty p in ((JObject)token).Properties())
                {
                    obj[p.Name] = Convert(p.Value);
                }
                return obj;
            }
            if (token is JArray)
            {
                return token.Select(Convert).ToArray();
            }
            return ((JValue)token).Value;
        }
    }

    public static class ObjectUtils
    {
        public static bool IsNullOrEmpty(object o)
        {
            return o == null || (o is string && ((string)o).Length == 0)
                || (o is System.Collections.ICollection && ((System.Collections.ICollection)o).Count == 0);
        }

        public static bool IsNullOrEmptyOrWhiteSpace(object o)
        {
            return o == null || string.IsNullOrWhiteSpace(o.ToString());
        }
    }
}

namespace Kingdee.BOS.Resource
{
    public enum SubSystemType
    {
        BOS,
        SCM
    }

    public static class ResManager
    {
        /// <summary>
        /// Returns the given text: the stand-in holds no translations.
        /// </summary>
        public static string LoadKDString(string text, string id, SubSystemType sub)
        {
            // The id and the subsystem are ignored and the text comes back as given, while the
            // platform looks up a translated text by its id.
            return text;
        }
    }
}

namespace Kingdee.BOS.Log
{
    /// <summary>
    /// Writes log lines to standard error.
    /// </summary>
    public static class Logger
    {
        public static void Info(string module, string message)
        {
            Console.Error.WriteLine("INFO [{0}] {1}", module, message);
        }

        public static void Error(string module, string message, Exception ex)
        {
            Console.Error.WriteLine("ERROR [{0}] {1} {2}", module, message, ex);
        }
    }
}
