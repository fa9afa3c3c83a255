using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 版情報
    /// </summary>
    public class Version : ObjectBase
    {
		/// <summary>
        /// 資料ID
        /// </summary>
        public string docId { get; set; }

        /// <summary>
        /// チェックイン日時(nullの場合はチェックアウト状態)
        /// </summary>
        public DateTime? checkinDate { get; set; }

        /// <summary>
        /// チェックインユーザー(nullの場合はチェックアウト状態)
        /// </summary>
        public string checkinUser { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string comment { get; set; }

        /// <summary>
        /// 節数
        /// </summary>
        public Int32 sections { get; set; }
    }
}
