using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// フォルダ種別列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FolderType {
        /// <summary>都度選択フォルダ</summary>
        [JsonProperty(PropertyName = "arbitrary")]
        ARBITRARY,
        /// <summary>共通フォルダ</summary>
        [JsonProperty(PropertyName = "public")]
        PUBLIC,
        /// <summary>プライベートフォルダ</summary>
        [JsonProperty(PropertyName = "private")]
        PRIVATE,
        /// <summary>グループフォルダ</summary>
        [JsonProperty(PropertyName = "group")]
        GROUP,
        /// <summary>共有フォルダ</summary>
        [JsonProperty(PropertyName = "share")]
        SHARE
    }
}
