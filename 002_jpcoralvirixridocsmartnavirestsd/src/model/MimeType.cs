using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// MIME列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MimeType {
        /// <summary>EXE</summary>
        [JsonProperty(PropertyName = "application/x-msdownload")]
        EXE,

        /// <summary>DMG</summary>
        [JsonProperty(PropertyName = "application/x-apple-diskimage")]
        DMG,

        /// <summary>TXT</summary>
        [JsonProperty(PropertyName = "text/plain")]
        TXT,

        /// <summary>ZIP</summary>
        [JsonProperty(PropertyName = "application/zip")]
        ZIP,

        /// <summary>PNG</summary>
        [JsonProperty(PropertyName = "image/png")]
        PNG,

        /// <summary>JPG</summary>
        [JsonProperty(PropertyName = "image/jpeg")]
        JPG,
    }
}
