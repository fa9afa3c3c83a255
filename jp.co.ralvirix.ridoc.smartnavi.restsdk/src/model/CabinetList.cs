using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// キャビネットリストのクラス。
    /// RestSDKでやり取りする、キャビネットリスト情報を格納するクラス。
    /// <p>
    /// スタンダードタイプには対応しておりません。
    /// </p>
    /// </summary>
    /// <since>2.2.0.0</since>
    public class CabinetList : RetrieveInfo
    {
        /// <summary>
        /// キャビネットリストのクラス。
        /// </summary>
        /// <since>2.2.0.0</since>
        public List<Cabinet> cabinetList
        {
            // May be null when the response has no list, so check it before iterating.
            get;
            set;
        }
    }
}
