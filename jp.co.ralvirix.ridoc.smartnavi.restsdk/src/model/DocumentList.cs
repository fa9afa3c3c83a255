/*
 * Response model that adds a list of Document objects to the members inherited from RetrieveInfo.
 */
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model {
    public class DocumentList : RetrieveInfo {

        /// <summary>
        /// ファイルリスト
        /// </summary>
        public List<Document> documentList { get; set; }

        public DocumentList() {
        }
    }
}
