using System;
using Newtonsoft.Json;
using System.IO;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    #region file

    #region get file info

    /// <summary>
    /// スマートSDK実行ファイル情報を保持するためのクラスです
    /// </summary>
    public class ExeFileInfo {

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
        public String contentType;
    }

    #endregion

    #region upload

    /// <summary>
    /// 実行ファイルアップロードのリクエスト情報を保持するためのクラスです
    /// </summary>
    public class UploadFileInfo {

        /// <summary>OS情報</summary>
        [JsonProperty(PropertyName = "os")]
        public OSType? os;

        /// <summary>ファイルコンテンツタイプ</summary>
        [JsonProperty(PropertyName = "contentType")]
        public MimeType? contentType;

        /// <summary>ファイルアップロード元情報</summary>
        [JsonProperty(PropertyName = "uploaderInfo")]
        public UploaderInfo uploaderInfo;

        /// <summary>ファイルアップロード元UUID</summary>
        [JsonProperty(PropertyName = "deviceUUID")]
        public String deviceUUID;

        /// <summary>ファイルアップロード元端末名</summary>
        [JsonProperty(PropertyName = "deviceName")]
        public String deviceName;

        /// <summary>アップロードファイル情報</summary>
        [JsonIgnore()]
        public String filePath;

        /// <summary>アップロードファイルストリーム情報</summary>
        [JsonIgnore()]
        public Stream fileStream;

        /// <summary>アップロードファイル名</summary>
        [JsonIgnore()]
        public String fileName;

        /// <summary>ファイルストリームサイズ</summary>
        [JsonIgnore()]
        public int fileSize;

        /// <summary>アップロードファイル名にセットされたMimeType情報</summary>
        [JsonIgnore()]
        public MimeType mimeType;
    }

    /// <summary>
    /// 実行ファイルアップロードのレスポンス情報を保持するためのクラスです
    /// </summary>
    public class UploadErrorInfo {

        /// <summary>OS情報</summary>
        [JsonProperty(PropertyName = "os")]
        public OSType os;

        /// <summary>ファイルコンテンツタイプ</summary>
        [JsonProperty(PropertyName = "contentType")]
        public string contentType;
    }

    /// <summary>
    /// ファイルアップロード元情報を保持するためのクラスです
    /// </summary>
    public class UploaderInfo {
    }

    #endregion

    #endregion

}
