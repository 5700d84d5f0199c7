using Newtonsoft.Json;

namespace ZenneTro
{
    public static class JsonHelper
    {
        public static string ObjectToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The object of the JSON text, or the default when the text is not one.
        /// </summary>
        public static T JsonToObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }
    }
}
