// Replacement for the MiniJSON plug-in: Json.Deserialize hands on to Newtonsoft.Json and gives
// Dictionary<string, object> for an object, List<object> for an array, and plain values otherwise.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json) { return Plain(JToken.Parse(json)); }

        private static object Plain(JToken token)
        {
            JObject obj = token as JObject;
            if (obj != null) return obj.Properties().ToDictionary(p => p.Name, p => Plain(p.Value));
            JArray array = token as JArray;
            if (array != null) return array.Select(Plain).ToList();
            return ((JValue)token).Value;
        }
    }
}
