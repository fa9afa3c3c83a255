using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// ユーザ種別列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum UserType {
        /// <summary>ユーザ</summary>
        [JsonProperty(PropertyName = "USER")]
        USER,
        /// <summary>管理者</summary>
        [JsonProperty(PropertyName = "ADMINISTRATOR")]
        ADMINISTRATOR
    }
}
