using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// ファイルタイプ列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FileType {
        /// <summary>アプリインストーラ</summary>
        [JsonProperty(PropertyName = "app")]
        APP,
        /// <summary>アプリアイコン</summary>
        [JsonProperty(PropertyName = "icon")]
        ICON
    }
}
