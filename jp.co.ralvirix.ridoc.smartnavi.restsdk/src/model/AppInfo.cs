using System;
using Newtonsoft.Json;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// アプリ情報モデルクラスです。
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String name;

        /// <summary>
        /// 名称読み
        /// </summary>
        [JsonProperty(PropertyName = "nameKn")]
        public String nameKn;

        /// <summary>
        /// バージョン一覧
        /// </summary>
        [JsonProperty(PropertyName = "versions")]
        public AppInfoVersion[] versions;

        /// <summary>
        /// アイコン(小)
        /// </summary>
        [JsonProperty(PropertyName = "iconSmall")]
        public AppInfoIcon iconSmall;

        /// <summary>
        /// アイコン(中)
        /// </summary>
        [JsonProperty(PropertyName = "iconMedium")]
        public AppInfoIcon iconMedium;

        /// <summary>
        /// アイコン(大)
        /// </summary>
        [JsonProperty(PropertyName = "iconLarge")]
        public AppInfoIcon iconLarge;

        /// <summary>
        /// オプション情報一覧
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public AppInfoOption[] options;

        /// <summary>
        /// 作成者情報一覧
        /// </summary>
        [JsonProperty(PropertyName = "authors")]
        public AppInfoAuthor[] authors;

        /// <summary>
        /// 作成日
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public String createdDate;

        /// <summary>
        /// 更新日
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public String updatedDate;

        /// <summary>
        /// 重要度
        /// </summary>
        [JsonProperty(PropertyName = "importanceLevel")]
        public Int32 importanceLevel;

        /// <summary>
        /// 対応デバイス情報
        /// </summary>
        [JsonProperty(PropertyName = "device")]
        public AppInfoDevice[] device;

    }

    /// <summary>
    /// アプリ情報バージョンモデルクラスです。
    /// </summary>
    public class AppInfoVersion
    {
        /// <summary>
        /// バージョンID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public String id;

        /// <summary>
        /// バージョン
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public Int32 version;
    }

    /// <summary>
    /// アプリ情報アイコンモデルクラスです。
    /// </summary>
    public class AppInfoIcon
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        [JsonProperty(PropertyName = "filename")]
        public String filename;

        /// <summary>
        /// アイコンバイナリファイル
        /// </summary>
        public byte[] iconFileBody;
    }

    /// <summary>
    /// アプリ情報オプションモデルクラスです。
    /// </summary>
    public class AppInfoOption
    {
        /// <summary>
        /// 使用フラグ
        /// </summary>
        [JsonProperty(PropertyName = "isUsed")]
        public Boolean isUsed;

        /// <summary>
        /// オプション名
        /// </summary>
        [JsonProperty(PropertyName = "optionName")]
        public String optionName;
    }

    /// <summary>
    /// アプリ情報作成者モデルクラスです。
    /// </summary>
    public class AppInfoAuthor
    {
        /// <summary>
        /// 作成者
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String name;
    }

    /// <summary>
    /// アプリ情報デバイスモデルクラスです。
    /// </summary>
    public class AppInfoDevice
    {
        /// <summary>
        /// デバイス名
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public String name;

        /// <summary>
        /// デバイスバージョン
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public String version;
    }

}
