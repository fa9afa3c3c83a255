using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// 受信トレイ名リスト。
    /// </summary>
    public class ReceiveTrayNameList : RetrieveInfo
    {
        // 受信トレイリスト
        public List<string> receiveTrayList { get; set; }
    }
}
