using System;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    /// <summary>
    /// One search condition. Which of the From/To fields apply depends on type. Null fields are
    /// left unset.
    /// </summary>
    public class SearchConditionItem {

        /// <summary>
        /// 検索属性
        /// </summary>
        public String name { get; set; }

        /// <summary>
        /// 検索属性値
        /// </summary>
        public List<String> values { get; set; }

        /// <summary>
        /// [API] 検索属性種別
        /// </summary>
        public Int32? type { get; set; }

        /// <summary>
        /// [API] マッチング種別
        /// </summary>
        public Int32? matchPattern { get; set; }

        /// <summary>
        /// [API] 数値開始値
        /// </summary>
        public Int32? intValueFrom { get; set; }

        /// <summary>
        /// [API] 数値終了値
        /// </summary>
        public Int32? intValueTo { get; set; }

        /// <summary>
        /// [API] 文字開始日
        /// </summary>
        public DateTime? dateValueFrom { get; set; }

        /// <summary>
        /// [API] 文字終了日
        /// </summary>
        public DateTime? dateValueTo { get; set; }

        /// <summary>
        /// [API] 日付マッチング条件
        /// </summary>
        public Int32? dateConditionType { get; set; }

        /// <summary>
        /// [API] 算定パターン
        /// </summary>
        public Int32? dateConditionPattern { get; set; }

        /// <summary>
        /// [API] 容量マッチング条件
        /// </summary>
        public Int32? sizeConditionType { get; set; }

        /// <summary>
        /// [API] 算定パターン
        /// </summary>
        public Int32? sizeConditionPattern { get; set; }

        /// <summary>
        /// [API] マッチング条件
        /// </summary>
        public Int32? matchConditionType { get; set; }

    }
}
