using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// OS列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OSType {
        /// <summary>Windows</summary>
        [JsonProperty(PropertyName = "windows")]
        WINDOWS,
        /// <summary>Mac</summary>
        [JsonProperty(PropertyName = "mac")]
        MAC
    }
}
