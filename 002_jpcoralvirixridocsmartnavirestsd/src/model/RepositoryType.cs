using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// リポジトリタイプ列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RepositoryType {
        /// <summary>ファイルストア</summary>
        [JsonProperty(PropertyName = "filestore")]
        FILESTORE,

        /// <summary>LDAP</summary>
        [JsonProperty(PropertyName = "ldap")]
        LDAP,

        /// <summary>SMB</summary>
        [JsonProperty(PropertyName = "smb")]
        SMB,

        /// <summary>WEBDAV</summary>
        [JsonProperty(PropertyName = "webdav")]
        WEBDAV,

        /// <summary>Mail POP</summary>
        [JsonProperty(PropertyName = "mail-pop")]
        MAIL_POP,

        /// <summary>Mail IMAP</summary>
        [JsonProperty(PropertyName = "mail-imap")]
        MAIL_IMAP,

        /// <summary>FTP</summary>
        [JsonProperty(PropertyName = "ftp")]
        FTP,
    }
}
