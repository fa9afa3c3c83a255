/*
 * Pages through the hits of one search, held as a summary handle, using the REST client it was
 * built with. Each list method rejects a missing handle and checks the connection. It then reads
 * that kind's hit count from the summary and, only when the count is positive, asks the search
 * resource for count items from startIndex, converting each into the model type. A count of 0
 * means the whole total the summary reports. Dispose ends the search through the same resource and
 * clears the handle, after which the list and count methods refuse with SEQUENCE_INVALID.
 */
using System;
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model {
    public class RsnSearchResultSet : IDisposable {
        private RsnRestClient _rsnWebService = null;
        private SearchResultSummary _searchHandle = null;
        /// <summary>
        /// Kept private so outside code can only build instances through the internal constructor,
        /// which always supplies a client and a handle.
        /// </summary>
        private RsnSearchResultSet() {
        }
        internal RsnSearchResultSet(RsnRestClient rsnWebService, SearchResultSummary searchHandle) {
            this._rsnWebService = rsnWebService;
            this._searchHandle = searchHandle;
        }
        public List<RsnDocument> GetDocumentList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            List<RsnDocument> result = new List<RsnDocument>();
            try {
                RsnUtil.CheckConnectServer(this._rsnWebService);
                // A null count reads as 0 through GetValueOrDefault, so both a null and a
                // non-positive total return the empty list without calling the search resource.
                if (this._searchHandle.documentCounts.GetValueOrDefault() <= 0 || this._searchHandle.documentCounts == null)
                {
                    return result;
                }
                // Example: with a summary reporting 42 documents, a count of 0 asks for 42 items
                // from startIndex; any other count, negative ones included, is passed on
                // unchanged.
                if (count == 0) {
                    count = (int)this._searchHandle.documentCounts;
                }
                RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<RsnRestSearch>();
                List<Document> documentList = searchWebService.RetrieveDocumentList(this._searchHandle, startIndex, count);
                if (documentList != null && 0 < documentList.Count) {
                    foreach (Document item in documentList) {
                        RsnDocument document = RsnConvertUtil.CreateRsnDocument(this._rsnWebService, item);
                        // Unlike the folder and shortcut lists, each document has GetProperty run
                        // on it before it goes into the result.
                        document.GetProperty();
                        result.Add(document);
                    }
                }
            }
            catch (Exception error) {
                // Errors from the connection check, the search call or the conversion go to
                // CheckCommonError; if that returns, the method returns whatever was added so far.
                RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public List<RsnFolder> GetFolderList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            List<RsnFolder> result = new List<RsnFolder>();
            try {
                RsnUtil.CheckConnectServer(this._rsnWebService);
                // Same rule as for documents: only a positive folder count leads to a fetch,
                // otherwise the empty list comes back.
                if (this._searchHandle.folderCounts.GetValueOrDefault() > 0 && this._searchHandle.folderCounts != null) {
                    if (count == 0) {
                        count = (int)this._searchHandle.folderCounts;
                    }
                    RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<RsnRestSearch>();
                    List<Folder> folderList = searchWebService.RetrieveFolderList(this._searchHandle, startIndex, count);
                    if (folderList != null && 0 < folderList.Count) {
                        foreach (Folder item in folderList) {
                            result.Add(RsnConvertUtil.GetRsnFolder(this._rsnWebService, item));
                        }
                    }
                }
            }
            catch (Exception error) {
                RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public List<RsnShortcut> GetShortcutList(int startIndex, int count) {
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            List<RsnShortcut> result = new List<RsnShortcut>();
            try {
                RsnUtil.CheckConnectServer(this._rsnWebService);
                if (this._searchHandle.shortcutCounts.GetValueOrDefault() > 0 && this._searchHandle.shortcutCounts != null) {
                    if (count == 0) {
                        count = (int)this._searchHandle.shortcutCounts;
                    }
                    RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<RsnRestSearch>();
                    List<Shortcut> shortcutList = searchWebService.RetrieveShortcutList(this._searchHandle, startIndex, count);
                    if (shortcutList != null && 0 < shortcutList.Count) {
                        foreach (Shortcut item in shortcutList) {
                            result.Add(RsnConvertUtil.GetRsnShortcut(this._rsnWebService, item));
                        }
                    }
                }
            }
            catch (Exception error) {
                RsnUtil.CheckCommonError(error);
            }
            return result;
        }
        public long GetDocumentCount() {
            RsnUtil.CheckConnectServer(this._rsnWebService);
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            // Unlike the list methods, this does not read a null documentCounts as 0:
            // Nullable.Value throws InvalidOperationException.
            return this._searchHandle.documentCounts.Value;
        }
        public long GetFolderCount() {
            RsnUtil.CheckConnectServer(this._rsnWebService);
            if (this._searchHandle == null)
            {
                throw new RsnSystemException(RsnErrorKeyConsts.SEQUENCE_INVALID, "\"Search()\" is not executed.");
            }
            return this._searchHandle.folderCounts.Value;
        }
        public void Dispose() {
            // A second Dispose, or one on a set without a handle, returns here without any call.
            if (this._searchHandle == null)
            {
                return;
            }
            try {
                RsnUtil.CheckConnectServer(this._rsnWebService);
                RsnRestSearch searchWebService = this._rsnWebService.ConnectRestResource<RsnRestSearch>();
                searchWebService.EndSearch(this._searchHandle);
                // The handle is cleared only after EndSearch returns, so if EndSearch throws, the
                // handle stays set and Dispose can run again.
                this._searchHandle = null;
            }
            catch (Exception error) {
                RsnUtil.CheckCommonError(error);
            }
        }
    }
}
