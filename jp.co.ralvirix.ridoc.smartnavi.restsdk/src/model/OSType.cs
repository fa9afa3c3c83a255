using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// OS列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OSType {
        /// <summary>Windows</summary>
        [EnumMember(Value = "windows")]
        WINDOWS,
        /// <summary>Mac</summary>
        [EnumMember(Value = "mac")]
        MAC
    }
}
