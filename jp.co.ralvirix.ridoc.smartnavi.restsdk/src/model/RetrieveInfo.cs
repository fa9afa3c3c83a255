namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 検索を契機に出現する情報に共通する属性セットを定義するクラス
    /// <summary>
    public class RetrieveInfo
    {
        /// <summary>
        /// 検索結果再表示用のID
        /// <summary>
        public string resultsetId { get; set; }

        /// <summary>
        /// 次に表示する一覧の先頭位置
        /// <summary>
        public int nextIndex { get; set; }

        /// <summary>
        /// 表示件数
        /// <summary>
        public int counts { get; set; }

        /// <summary>
        /// 総ヒット件数
        /// <summary>
        public int total { get; set; }
    }
}
