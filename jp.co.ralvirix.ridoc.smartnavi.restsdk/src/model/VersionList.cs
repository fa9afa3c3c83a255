using System.Collections.Generic;
namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{

    /// <summary>
    /// バージョン一覧を定義するクラス
    /// </summary>
    public class VersionList : RetrieveInfo
    {
        /// <summary>
        /// バージョン取得結果リスト
        /// <summary>
        public List<Version> versionList { get; set; }
    }
}
