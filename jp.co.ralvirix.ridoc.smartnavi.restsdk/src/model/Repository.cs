using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    #region Repository

    #region search about

    #region get file
    /// <summary>
    /// ファイルタイプ取得のリクエスト情報を保持するためのクラスです
    /// </summary>
    public class FileGetInfo {

        /// <summary>ファイルタイプ</summary>
        public FileType fileType;

        /// <summary>ファイル名</summary>
        public String fileName;

        /// <summary>ファイルサイズ</summary>
        public int fileSize;

        /// <summary>ファイルバイナリデータ</summary>
        public byte[] data;
    }

    #endregion

    #region get dir
    /// <summary>
    /// ディレクトリ取得のレスポンス情報を保持するためのクラスです
    /// </summary>
    public class FileInfoList {

        /// <summary>ファイルのURI</summary>
        [JsonProperty(PropertyName = "self")]
        public String self;

        /// <summary>直下ディレクトリ_リポジトリの個数検索日（ミリ秒0DB）</summary>
        [JsonProperty(PropertyName = "folderCount")]
        public Int32 folderCount;

        /// <summary>直下ディレクトリ_リポジトリの個数検索日（ミリ秒1DB）</summary>
        [JsonProperty(PropertyName = "folderCountMil1")]
        public Int32 folderCountMil1;

        /// <summary>直下ディレクトリ_リポジトリの個数検索日（ミリ秒2DB）</summary>
        [JsonProperty(PropertyName = "folderCountMil2")]
        public Int32 folderCountMil2;

        /// <summary>直下ファイル_リポジトリの個数検索日（ミリ秒0DB）</summary>
        [JsonProperty(PropertyName = "fileCount")]
        public Int32 fileCount;

        /// <summary>直下ファイル_リポジトリの個数検索日（ミリ秒1DB）</summary>
        [JsonProperty(PropertyName = "fileCountMil1")]
        public Int32 fileCountMil1;

        /// <summary>直下ファイル_リポジトリの個数検索日（ミリ秒2DB）</summary>
        [JsonProperty(PropertyName = "fileCountMil2")]
        public Int32 fileCountMil2;

        /// <summary>並び替えにて指定した対象フォルダ・ファイルの項目Object（Serializeオブジェクト）</summary>
        [JsonProperty(PropertyName = "sortFileObj")]
        public FileInfoSearch sortFileObj;

        /// <summary>並び替えにて指定した対象フォルダ・ファイルの項目Object（Serializeオブジェクト）_ミリ0DB</summary>
        [JsonProperty(PropertyName = "sortFileObjMil0")]
        public FileInfoSearch sortFileObjMil0;

        /// <summary>並び替えにて指定した対象フォルダ・ファイルの項目Object（Serializeオブジェクト）_ミリ1DB</summary>
        [JsonProperty(PropertyName = "sortFileObjMil1")]
        public FileInfoSearch sortFileObjMil1;

        /// <summary>並び替えにて指定した対象フォルダ・ファイルの項目Object（Serializeオブジェクト）_ミリ2DB</summary>
        [JsonProperty(PropertyName = "sortFileObjMil2")]
        public FileInfoSearch sortFileObjMil2;

        /// <summary>ページ情報</summary>
        [JsonProperty(PropertyName = "page")]
        public Page page;

        /// <summary>ソート情報</summary>
        [JsonProperty(PropertyName = "sort")]
        public Sort sort;

        /// <summary>検索条件リスト</summary>
        [JsonProperty(PropertyName = "properties")]
        public String[] properties;

        /// <summary>直下のフォルダ一覧</summary>
        [JsonProperty(PropertyName = "folders")]
        public List<FileInfoSearch> folders;

        /// <summary>直下のファイル一覧</summary>
        [JsonProperty(PropertyName = "files")]
        public List<FileInfoSearch> files;

    }

    /// <summary>
    /// ファイル検索情報を保持するためのクラスです
    /// </summary>
    public class FileInfoSearch {

        /// <summary>名称</summary>
        [JsonProperty(PropertyName = "name")]
        public String name;

        /// <summary>リンクURL</summary>
        [JsonProperty(PropertyName = "linkUrl")]
        public String linkUrl;

        /// <summary>種別</summary>
        [JsonProperty(PropertyName = "contentType")]
        public String contentType;

        /// <summary>サイズ</summary>
        [JsonProperty(PropertyName = "size")]
        public Int32 size;

        /// <summary>更新日</summary>
        [JsonProperty(PropertyName = "date")]
        public String date;

        /// <summary>名称読み</summary>
        [JsonProperty(PropertyName = "nameKn")]
        public String nameKn;

        /// <summary>URI_ID</summary>
        [JsonProperty(PropertyName = "uriId")]
        public String uriId;

        /// <summary>保存先</summary>
        [JsonProperty(PropertyName = "repositoryType")]
        public String repositoryType;

        /// <summary>並べ替えキー(ID)</summary>
        [JsonProperty(PropertyName = "sorter")]
        public String sorter;

    }

    /// <summary>
    /// ページ情報を保持するためのクラスです
    /// </summary>
    public class Page {

        /// <summary>現在ページ番号</summary>
        [JsonProperty(PropertyName = "curPage")]
        public Int32 curPage;

        /// <summary>最大ページ番号</summary>
        [JsonProperty(PropertyName = "maxPage")]
        public Int32 maxPage;

        /// <summary>取得ファイル数</summary>
        [JsonProperty(PropertyName = "range")]
        public Range range;

    }

    /// <summary>
    /// 取得ファイル数を保持するためのクラスです
    /// </summary>
    public class Range {

        /// <summary>開始番号</summary>
        [JsonProperty(PropertyName = "start")]
        public Int32 start;

        /// <summary>終了番号</summary>
        [JsonProperty(PropertyName = "end")]
        public Int32 end;

    }

    /// <summary>
    /// ソート情報を保持するためのクラスです
    /// </summary>
    public class Sort {

        /// <summary>並び替える項目</summary>
        [JsonProperty(PropertyName = "item")]
        public String item;

        /// <summary>並び替え順(昇順、降順)</summary>
        [JsonProperty(PropertyName = "order")]
        public String order;

    }

    #endregion

    #endregion

    #endregion
}
