using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// フォルダ種別列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FolderType {
        /// <summary>都度選択フォルダ</summary>
        [EnumMember(Value = "arbitrary")]
        ARBITRARY,
        /// <summary>共通フォルダ</summary>
        [EnumMember(Value = "public")]
        PUBLIC,
        /// <summary>プライベートフォルダ</summary>
        [EnumMember(Value = "private")]
        PRIVATE,
        /// <summary>グループフォルダ</summary>
        [EnumMember(Value = "group")]
        GROUP,
        /// <summary>共有フォルダ</summary>
        [EnumMember(Value = "share")]
        SHARE
    }
}
