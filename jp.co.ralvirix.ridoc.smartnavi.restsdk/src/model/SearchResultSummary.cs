namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 子孫オブジェクトの検索結果情報を定義するクラス
    /// <summary>
    public class SearchResultSummary : ChildrenSummary
    {
        /// <summary>
        /// 検索実行コンテキスト情報
        /// <summary>
        public string searchToken { get; set; }
    }
}
