using System.Text.Json;

namespace PELDEBEX.Utils.Json
{
    /// <summary>
    /// Converts values to and from the JSON text that the server stores.
    /// </summary>
    public static class JsonExtensions
    {
        #region Methods

        /// <summary>
        /// Gets the JSON text of a value; null gives "null".
        /// </summary>
        public static string ToJson<T>(this T value)
        {
            return JsonSerializer.Serialize(value);
        }

        /// <summary>
        /// Parses JSON text into a value of the given type.
        /// </summary>
        public static T FromJson<T>(this string json)
        {
            return JsonSerializer.Deserialize<T>(json);
        }

        #endregion
    }
}
