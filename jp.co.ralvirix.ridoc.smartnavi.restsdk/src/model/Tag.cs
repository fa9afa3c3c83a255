/*
 * Models one tag on a document as an ObjectBase with the page it sits on, its colour string and
 * its text. Document.tagList holds these tags, so a document's tags travel with the document in
 * requests and responses.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    public class Tag : ObjectBase
    {
        /// <summary>
        /// タグの付与されたページのページ番号を取得・設定する。
        /// 0オリジン
        /// </summary>
        /// <since>2.1.2.0</since>
        public int sectionNo
        {
            get;
            set;
        }

        /// <summary>
        /// タグの色を取得・設定する。
        /// </summary>
        /// <since>2.2.1.0</since>
        public string tagColor
        {
            get;
            set;
        }

        /// <summary>
        /// タグのテキストを取得・設定する。
        /// </summary>
        /// <since>2.1.6.0</since>
        public string tagText
        {
            get;
            set;
        }
    }
}
