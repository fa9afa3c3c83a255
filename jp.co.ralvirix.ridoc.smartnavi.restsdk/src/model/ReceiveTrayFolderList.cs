/*
 * Holds the list returned by a receive-tray retrieval: it extends RetrieveInfo and adds
 * receiveTrayList, a list of ReceiveTrayFolder objects filled in by the caller or by
 * deserialisation.
 */
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// ドキュメントリストのクラス。
    /// RestSDKでやり取りする、ドキュメントリスト情報を格納するクラス。
    /// </summary>
    /// <since>2.2.0.0</since>
    public class ReceiveTrayFolderList : RetrieveInfo
    {
        /// <summary>
        /// ドキュメントリストを取得・設定する。
        /// </summary>
        /// <since>2.2.0.0</since>
        public List<ReceiveTrayFolder> receiveTrayList
        {
            get;
            set;
        }
    }
}
