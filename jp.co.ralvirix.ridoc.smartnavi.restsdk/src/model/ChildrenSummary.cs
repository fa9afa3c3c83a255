namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 直接所属オブジェクトの件数情報を定義するクラス
    /// <summary>
    public class ChildrenSummary : RetrieveInfo
    {
        /// <summary>
        /// 直接所属エントリのフォルダ数
        /// <summary>
        public int? folderCounts { get; set; }

        /// <summary>
        /// 直接所属エントリの文書数
        /// <summary>
        public int? documentCounts { get; set; }

        /// <summary>
        /// 直接所属エントリのショートカット数
        /// <summary>
        public int? shortcutCounts { get; set; }
    }
}
