using System;
using System.Collections.Generic;

using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// RESTful API Class to do doctype operation
    /// </summary>
    public class RsnRestDocumentType : RestBase
    {
        /// <summary>
        /// Resource path.
        /// </summary>
        private static readonly string RESOURCE_PATH = "doctype";

        /// <summary>
        ///　Get doc type list
        /// </summary>
        /// <returns>Doc type list</returns>
        public List<DocumentType> GetDocTypeList()
        {
            // Create HTTP Request
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.GET);

            //　Connect to a rest server and increase
            DocumentTypeList res = rsnRestClient._restCommon.Execute<DocumentTypeList>(request);

            // A null response is passed on as null, not as an empty list, so callers must check
            // for null.
            if (res != null)
            {
                return res.documentTypeList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Set document schema information
        /// </summary>
        /// <param name="target">document schema</param>
        /// <returns>document type</returns>
        public DocumentType GetDocTypeInfo(DocumentType target)
        {
            // Only the id is required, since it is the only value sent to the server.
            if (target == null || target.id == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // Create HTTP Request
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);

            request.AddUrlSegment("id", target.id);

            // Connect to a rest server and increase
            return rsnRestClient._restCommon.Execute<DocumentType>(request);
        }

        /// <summary>
        /// Get data schema serial number information.
        /// </summary>
        /// <param name="target">document schema</param>
        /// <returns>Serial number information</returns>
        public DocumentNumberingInfo GetNumberingInfo(DocumentType target)
        {
            if (target == null || target.id == null)
            {
                // A missing target returns null here, whereas GetDocTypeInfo throws on the same
                // input.
                return null;
            }
            DocumentType docType = target;

            // A type whose enableItems is null is taken to be a summary only, so the full schema
            // is fetched before ib_Form is read.
            if (docType.enableItems == null)
            {
                // ドキュメントスキーマの詳細情報を取得
                docType = GetDocTypeInfo(docType);
                if (docType == null)
                {
                    return null;
                }
            }
            // ib_Form holds the numbering pattern, a prefix and then a numeric part separated by
            // the last "-".
            string docId = docType.ib_Form;

            if (string.IsNullOrEmpty(docId))
            {
                return null;
            }

            // 接尾記号の"-"より前の文字列を整理番号の接頭記号とする
            int divideIndex = docId.LastIndexOf("-");

            // There is no numbering info if there is no "-" at all, or if the "-" is the first
            // character and so leaves an empty prefix.
            if (divideIndex <= 0)
            {
                return null;
            }
            // For example, "INV-2024-00000" splits at the last "-" into prefix "INV-2024" with
            // digit 5. The digit count is the length of the text after the "-", whatever that text
            // holds.
            return new DocumentNumberingInfo()
            {
                id = docType.id,
                name = docType.name,
                propName = docType.reqAttrNum,
                prefix = docId.Substring(0, divideIndex),
                digit = docId.Substring(divideIndex + 1).Length,
            };
        }

    }
}
