using System;
using Newtonsoft.Json;


namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region folder

    #region search about

    #region get file list
    /// <summary>
    /// フォルダ内の項目情報一覧取得のレスポンス情報を保持するためのクラスです
    /// </summary>
    public class FolderResourceList {

        /// <summary>ファイル情報</summary>
        [JsonProperty(PropertyName = "files")]
        public FileInfo[] files;

        /// <summary>フォルダ情報</summary>
        [JsonProperty(PropertyName = "folders")]
        public FolderInfo[] folders;

    }

    /// <summary>
    /// 取得ファイル情報を保持するためのクラスです
    /// </summary>
    public class FileInfo {

        /// <summary>ファイルアイコン</summary>
        [JsonProperty(PropertyName = "icon")]
        public Icon icon;

        /// <summary>ファイルURI</summary>
        [JsonProperty(PropertyName = "uri")]
        public String uri;

        /// <summary>ファイル名</summary>
        [JsonProperty(PropertyName = "name")]
        public String name;

        /// <summary>ファイルサイズ</summary>
        [JsonProperty(PropertyName = "size")]
        public Int32 size;

        /// <summary>コンテンツタイプ</summary>
        [JsonProperty(PropertyName = "contentType")]
        public MimeType contentType;

        /// <summary>更新者</summary>
        [JsonProperty(PropertyName = "updatedBy")]
        public String updatedBy;

        /// <summary>更新者名</summary>
        [JsonProperty(PropertyName = "updatedByName")]
        public String updatedByName;

        /// <summary>更新日時</summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public String updatedDate;

        /// <summary>直近更新日時</summary>
        [JsonProperty(PropertyName = "updatedLastDate")]
        public String updatedLastDate;

        /// <summary>URI ID</summary>
        [JsonProperty(PropertyName = "uriId")]
        public String uriId;

        /// <summary>接続状態ID</summary>
        [JsonProperty(PropertyName = "connectionStateId")]
        public String connectionStateId;

        /// <summary>保存先</summary>
        [JsonProperty(PropertyName = "repositoryType")]
        public RepositoryType repositoryType;

        /// <summary>並べ替えキー(ID)</summary>
        [JsonProperty(PropertyName = "sorter")]
        public String sorter;

    }

    /// <summary>
    /// ファイルアイコン情報を保持するためのクラスです
    /// </summary>
    public class Icon {
    }

    /// <summary>
    /// 取得フォルダ情報を保持するためのクラスです
    /// </summary>
    public class FolderInfo {

        /// <summary>アイコン紐づきflg</summary>
        [JsonProperty(PropertyName = "icon")]
        public Boolean icon;

        /// <summary>フォルダURI</summary>
        [JsonProperty(PropertyName = "uri")]
        public String uri;

        /// <summary>フォルダ名</summary>
        [JsonProperty(PropertyName = "folderName")]
        public String folderName;

        /// <summary>フォルダ名読み</summary>
        [JsonProperty(PropertyName = "folderNameKn")]
        public String folderNameKn;

        /// <summary>コメント</summary>
        [JsonProperty(PropertyName = "comment")]
        public String comment;

        /// <summary>フォルダ種別</summary>
        [JsonProperty(PropertyName = "folderType")]
        public FolderType  folderType;

        /// <summary>URI ID</summary>
        [JsonProperty(PropertyName = "uriId")]
        public String uriId;

        /// <summary>アクセス拒否フラグ</summary>
        [JsonProperty(PropertyName = "accessDenied")]
        public Boolean accessDenied;

        /// <summary>保存先</summary>
        [JsonProperty(PropertyName = "repositoryType")]
        public RepositoryType repositoryType;

        /// <summary>並び替えキー(ID)</summary>
        [JsonProperty(PropertyName = "sorter")]
        public String sorter;

        /// <summary>アクセス可能flg</summary>
        [JsonProperty(PropertyName = "accessible")]
        public String accessible;

    }

    #endregion

    #endregion

    #endregion
}
