using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// ファイルタイプ列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FileType {
        /// <summary>アプリインストーラ</summary>
        [EnumMember(Value = "app")]
        APP,
        /// <summary>アプリアイコン</summary>
        [EnumMember(Value = "icon")]
        ICON
    }
}
