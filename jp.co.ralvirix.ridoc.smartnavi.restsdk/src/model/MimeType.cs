using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// MIME列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MimeType {
        /// <summary>EXE</summary>
        [EnumMember(Value = "application/x-msdownload")]
        EXE,

        /// <summary>DMG</summary>
        [EnumMember(Value = "application/x-apple-diskimage")]
        DMG,

        /// <summary>TXT</summary>
        [EnumMember(Value = "text/plain")]
        TXT,

        /// <summary>ZIP</summary>
        [EnumMember(Value = "application/zip")]
        ZIP,

        /// <summary>PNG</summary>
        [EnumMember(Value = "image/png")]
        PNG,

        /// <summary>JPG</summary>
        [EnumMember(Value = "image/jpeg")]
        JPG,
    }
}
