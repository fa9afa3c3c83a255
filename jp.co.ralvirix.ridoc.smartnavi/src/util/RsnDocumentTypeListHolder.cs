/*
 * Caches the document types in one static list shared by every caller in the process. The list is
 * loaded on first use with whichever client is passed and is kept until ClearList. Loading fetches
 * the type list, then the full info of each type, and keeps each type's enabled items except the
 * two tag items. The lookups go through this cache: name to id, which throws when the name is
 * unknown, and id to type, which returns null.
 */
using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;

namespace jp.co.ralvirix.ridoc.smartnavi.util {
    internal class RsnDocumentTypeListHolder {
        /// <summary>
        /// Static, so every client shares one list; after the first load the client passed to
        /// GetList is ignored.
        /// </summary>
        private static List<RsnDocumentType> _docTypeList = null;
        private RsnDocumentTypeListHolder() {
        }
        internal static List<RsnDocumentType> GetList(RsnRestClient rsnWebService) {
            if (_docTypeList == null) {
                // Whatever the loader returns is cached until ClearList, including an empty or
                // partial list left after a caught error.
                _docTypeList = GetDocumentTypeList(rsnWebService);
            }
            return _docTypeList;
        }
        private static List<RsnDocumentType> GetDocumentTypeList(RsnRestClient rsnWebService) {
            List<RsnDocumentType> result = new List<RsnDocumentType>();
            try {
                RsnRestDocumentType rsnRestDocumentType = rsnWebService.ConnectRestResource<RsnRestDocumentType>();
                List<DocumentType> documentTypeList = rsnRestDocumentType.GetDocTypeList();
                if (documentTypeList != null) {
                    foreach (DocumentType item in documentTypeList) {
                        // One call per listed type, so N types cost N + 1 calls to the
                        // document-type resource.
                        DocumentType doctype = rsnRestDocumentType.GetDocTypeInfo(item);
                        RsnDocumentType rsnDocumentType = RsnConvertUtil.GetRsnDocumentType(rsnWebService, doctype);
                        rsnDocumentType.InternalDocTypeItems = new List<RsnDocumentTypeItem>();
                        if (doctype.enableItems != null) {
                            foreach (DocumentTypeItem typeItem in doctype.enableItems) {
                                // The converted name is written back into the item, so both the
                                // tag check and GetRsnDocumentTypeItem see it.
                                typeItem.name = RsnConvertUtil.ConvertPropertyName(typeItem.name);
                                // Items named TAG_COLOR or TAG_TEXT are left out of the type's
                                // item list.
                                if (RsnSection.TAG_COLOR.Equals(typeItem.name) || RsnSection.TAG_TEXT.Equals(typeItem.name)) {
                                    continue;
                                }
                                RsnDocumentTypeItem newDocumentTypeItem = RsnConvertUtil.GetRsnDocumentTypeItem(typeItem);
                                rsnDocumentType.InternalDocTypeItems.Add(newDocumentTypeItem);
                            }
                        }
                        result.Add(rsnDocumentType);
                    }
                }
            }
            catch (Exception error) {
                RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        internal static void ClearList() {
            // The next GetList call loads the types again.
            _docTypeList = null;
        }
        internal static string GetDocumentTypeId(string documentTypeName, RsnRestClient rsnWebService) {
            string documentTypeId = null;
            List<RsnDocumentType> docTypeList = RsnDocumentTypeListHolder.GetList(rsnWebService);
            if (docTypeList != null) {
                foreach (RsnDocumentType item in docTypeList) {
                    // The match is exact and case-sensitive, and the first match wins when two
                    // types share a name.
                    if (item != null && item.name == documentTypeName) {
                        documentTypeId = item.id;
                        break;
                    }
                }
                if (documentTypeId == null) {
                    // An unknown name throws INPUT_ERROR and never returns null.
                    throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR, "the documentType's name you specified  does not exist [" + documentTypeName + "]");
                }
            }
            return documentTypeId;
        }
        internal static RsnDocumentType GetDocumentType(RsnRestClient rsnWebService, string documentTypeId) {
            RsnDocumentType documentType = null;
            List<RsnDocumentType> docTypeList = RsnDocumentTypeListHolder.GetList(rsnWebService);
            if (docTypeList != null) {
                foreach (RsnDocumentType item in docTypeList) {
                    // Unlike GetDocumentTypeId, an unknown id gives null instead of an exception.
                    if (item != null && item.id.Equals(documentTypeId)) {
                        documentType = item;
                        break;
                    }
                }
            }
            return documentType;
        }
    }
}
