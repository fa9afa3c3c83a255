/*
 * Holds a document type's fields, set inside the assembly and read publicly, and fetches its
 * numbering settings from the server on demand. GetNumberingInfo sends a request carrying only the
 * id through the client given to the constructor and copies the reply into a fresh info object.
 * Item lists wait in InternalDocTypeItems until GetDocumentTypeItemList publishes them to
 * docTypeItems.
 */
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;
namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    public class RsnDocumentType
    {
        private string _id;
        private string _name;
        private string _numberingPropName;
        private List<RsnDocumentTypeItem> _docTypeItems;
        /// <summary>
        /// Filled inside the assembly; docTypeItems keeps its earlier value until
        /// GetDocumentTypeItemList copies this reference across.
        /// </summary>
        internal List<RsnDocumentTypeItem> InternalDocTypeItems;
        private long _retentionYear;

        private RsnRestClient _rsnWebService;


        internal RsnDocumentType(RsnRestClient rsnWebService)
        {
            _rsnWebService = rsnWebService;
        }

        /// <summary>
        /// Leaves _rsnWebService null, which GetNumberingInfo then hands to CheckConnectServer.
        /// </summary>
        internal RsnDocumentType()
        {
        }

        public string id {
            get { return _id; }
            internal set { _id = value; }
        }

        public string name {
            get { return _name; }
            internal set { _name = value; }
        }

        public string numberingPropertyName
        {
            get { return _numberingPropName; }
            internal set { _numberingPropName = value; }
        }

        public long retentionYear
        {
            get { return _retentionYear; }
            internal set { _retentionYear = value; }
        }

        public List<RsnDocumentTypeItem> docTypeItems
        {
            get { return _docTypeItems; }
            internal set { _docTypeItems = value; }
        }

        public List<RsnDocumentTypeItem> GetDocumentTypeItemList()
        {
            // Assigns the same list object, not a copy, so changes through either property show in
            // both.
            docTypeItems = InternalDocTypeItems;
            return(docTypeItems);
        }

        public RsnDocumentNumberingInfo GetNumberingInfo()
        {
            // Created before the try so it is returned in every path; its fields keep their
            // defaults when the reply is null or an exception is handled.
            RsnDocumentNumberingInfo DocNumInfo = new RsnDocumentNumberingInfo();
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);
                RsnRestDocumentType dtService = _rsnWebService.ConnectRestResource<RsnRestDocumentType>();
                DocumentType docType = new DocumentType();
                docType.id = id;
                DocumentNumberingInfo numInfo = dtService.GetNumberingInfo(docType);
                if (numInfo != null)
                {
                    DocNumInfo.propName = numInfo.propName;
                    DocNumInfo.prefix = numInfo.prefix;
                    DocNumInfo.digit = numInfo.digit;
                }
            }
            catch (System.Exception rsne)
            {
                // If this returns without throwing, the method goes on to return the
                // default-valued info.
                RsnUtil.CheckCommonError(rsne);
            }
            return(DocNumInfo);
        }
    }
}
