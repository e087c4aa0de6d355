using Newtonsoft.Json.Linq;

namespace BrineVan
{
    class JsonHelp
    {
        /// <summary>
        /// The value of key in a JSON object as text (a number gives its digits); "" when the key
        /// is missing. Text that is not a JSON object throws.
        /// </summary>
        public static string ReadJson(string json, string key)
        {
            JToken token = JObject.Parse(json)[key];
            return token == null ? "" : token.ToString();
        }
    }
}
