using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// オブジェクト一覧を定義するクラス
    /// <summary>
    public class ChildrenList : RetrieveInfo
    {
        /// <summary>
        /// オブジェクト取得結果リスト
        /// <summary>
        public List<Children> children { get; set; }
    }
}
