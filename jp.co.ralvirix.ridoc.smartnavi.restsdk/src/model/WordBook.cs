using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 単語帳実体。
    /// </summary>
    public class WordBook
    {
        /// <summary>
        /// 単語帳の名称。
        /// </summary>
        public string wordBookName { get; set; }

        /// <summary>
        /// 単語帳に登録する単語のリスト。
        /// </summary>
        public List<string> wordList { get; set; }

        /// <summary>
        /// 参照モードかどうか。
        /// UI向けAPIではサポートしない
        /// <item>
        /// ・true  : 参照可能、編集不可
        /// </item><item>
        /// ・false : 編集可能
        /// </item>
        /// </summary>
        public bool editable { get; set; }
    }
}
