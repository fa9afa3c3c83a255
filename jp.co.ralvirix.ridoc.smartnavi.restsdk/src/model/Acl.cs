using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// ACL情報のクラス。
    /// RestSDKでやり取りする、ACL情報を格納するクラス。
    /// </summary>
    /// <since>2.1.0.0</since>
    public class Acl : ObjectBase
    {
        /// <summary>
        /// ユーザー種別を示す定数。
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly string ENTRY_TYPE_USER = "user";
        /// <summary>
        /// グループ種別を示す定数。
        /// </summary>
        /// <since>2.1.0.0</since>
        public static readonly string ENTRY_TYPE_GROUP = "group";

        /// <summary>
        /// 所有者のエントリ情報を取得・設定する。
        /// </summary>
        /// <since>2.1.0.0</since>
        public Entry owner
        {
            // The owner is stored apart from aceList, so it is not necessarily one of the ACE
            // entries. Entry types are compared against ENTRY_TYPE_USER and ENTRY_TYPE_GROUP.
            get;
            set;
        }

        /// <summary>
        /// ACE情報のリストを取得・設定する。
        /// </summary>
        /// <since>2.1.0.0</since>
        public List<Ace> aceList
        {
            // May be null or empty when the server returns no ACEs. Entries are kept in the order
            // they were received.
            get;
            set;
        }
    }
}
