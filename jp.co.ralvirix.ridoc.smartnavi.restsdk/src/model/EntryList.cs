using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 登録情報リスト。
    /// </summary>
    public class EntryList : RetrieveInfo
    {
        // 登録情報リスト
        public List<Entry> entryList { get; set; }
    }
}
