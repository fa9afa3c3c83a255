using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// DocumentTypeを定義するクラス
    /// <summary>
    public class DocumentType : ObjectBase
    {
        /// <summary>
        /// FormID。対応するフォームID(*1)
        /// 文書属性を任意フォームからインポートした場合に値を保持する。
        /// 動的属性追加時に利用。（File Director Ex8.3以降）
        /// <summary>
        public string ib_Form { get; set; }

        /// <summary>
        /// 必須項目の数
        /// <summary>
        public string reqAttrNum { get; set; }

        /// <summary>
        /// カテゴリ番号。
        /// （not null）「なし」、「会計」、「契約」、「規約」、「稟議」、「仕様」、「報告」、「お知らせ」、
        ///   「企画書」、「依頼」、「受付」、「申請」、「報・連」、「議事録」、「請求書」、
        ///   「見積書」の順に、-1（0xffffffff）～14（0x0000000E）までの値が設定される。
        /// 通常の図面カテゴリは、16（0x00000010）以下である。標準分類項目は、1000以下である。
        /// <summary>
        public int? category { get; set; }

        /// <summary>
        /// 保存年限。
        /// （DEFAULT 0）0、1、3、5、7、10（年）が設定される
        /// <summary>
        public int? retensionYear { get; set; }

        /// <summary>
        /// 候補値を持つ属性リスト
        /// <summary>
        public List<DocumentTypeItem> enableItems { get; set; }
    }
}
