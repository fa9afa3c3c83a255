/*
 * Deserialization target for a document type list response, adding documentTypeList to whatever
 * fields RetrieveInfo supplies.
 */
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System.Collections.Generic;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    public class DocumentTypeList : RetrieveInfo
    {
        /// <summary>
        /// document type list
        /// </summary>
        public List<DocumentType> documentTypeList { set; get; }
    }
}
