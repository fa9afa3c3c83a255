using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Childrenの属性セットを定義するクラス
    /// <summary>
    public class Children : ObjectBase
    {
        /// <summary>
        /// 船図種別
        /// <summary>
        public string objectType { get; set; }

        /// <summary>
        /// 図種別ID
        /// <summary>
        public string typeId { get; set; }

        /// <summary>
        /// 書類番号
        /// <summary>
        public int? number { get; set; }

        /// <summary>
        /// 登録者
        /// <summary>
        public string creater { get; set; }

        /// <summary>
        /// 更新日時
        /// <summary>
        public DateTime? lastUpdateDate { get; set; }

        /// <summary>
        /// 保存年限
        /// <summary>
        public DateTime? retensionDate { get; set; }

        /// <summary>
        /// 区間数
        /// <summary>
        public int? sections { get; set; }

        /// <summary>
        /// サイズ
        /// <summary>
        public long? size { get; set; }

        /// <summary>
        /// ステータス
        /// <summary>
        public int? status { get; set; }

        /// <summary>
        /// 登録日時
        /// <summary>
        public DateTime? entryDate { get; set; }

        /// <summary>
        /// 生成日時
        /// <summary>
        public DateTime? createDate { get; set; }
    }
}
