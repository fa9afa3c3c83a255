using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// リポジトリタイプ列挙タイプのenumクラスです
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RepositoryType {
        /// <summary>ファイルストア</summary>
        [EnumMember(Value = "filestore")]
        FILESTORE,

        /// <summary>LDAP</summary>
        [EnumMember(Value = "ldap")]
        LDAP,

        /// <summary>SMB</summary>
        [EnumMember(Value = "smb")]
        SMB,

        /// <summary>WEBDAV</summary>
        [EnumMember(Value = "webdav")]
        WEBDAV,

        /// <summary>Mail POP</summary>
        [EnumMember(Value = "mail-pop")]
        MAIL_POP,

        /// <summary>Mail IMAP</summary>
        [EnumMember(Value = "mail-imap")]
        MAIL_IMAP,

        /// <summary>FTP</summary>
        [EnumMember(Value = "ftp")]
        FTP,
    }
}
