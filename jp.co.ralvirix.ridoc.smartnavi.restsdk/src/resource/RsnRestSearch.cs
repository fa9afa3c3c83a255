using System;
using System.Collections.Generic;

using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// RESTful API Class to do search
    /// </summary>
    public class RsnRestSearch : RestBase
    {
        /// <summary>
        /// Resource path.
        /// </summary>
        private static readonly string RESOURCE_PATH = "search";

        /// <summary>
        ///　Search start
        /// </summary>
        /// <param name="searchCondition">Search condition</param>
        /// <returns>Search results summary</returns>
        public SearchResultSummary StartSearch(SearchCondition searchCondition)
        {
            // The condition object is changed in place below, so the caller's instance ends up
            // with range and cabId set.
            if (searchCondition == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchCondition"));
            }

            // When no range is given, the search covers the whole cabinet of the current
            // connection.
            if (searchCondition.range == null)
            {
                Cabinet cbLogin = new Cabinet();
                cbLogin.id = rsnRestClient._restCommon._connectCabinetID;
                searchCondition.range = cbLogin;
            }
            // cabId is always overwritten with the connected cabinet, even for a range the caller
            // supplied.
            searchCondition.range.cabId = rsnRestClient._restCommon._connectCabinetID;

            // Create HTTP Request
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.POST);
            // The condition is sent as a JSON body, so its property names must match what the
            // server expects.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(searchCondition);

            // Connect to a rest server and increase
            return rsnRestClient._restCommon.Execute<SearchResultSummary>(request);

        }

        /// <summary>
        ///　End the search
        /// </summary>
        /// <param name="searchHandle">Handle of search results summary</param>
        public void EndSearch(SearchResultSummary searchHandle)
        {
            // The search token identifies the server-side search. Ending the search releases it,
            // and the handle should not be used after that.
            if (searchHandle == null || String.IsNullOrEmpty(searchHandle.searchToken))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchHandle"));
            }

            // Create HTTP Request
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{searchToken}", Method.DELETE);

            request.AddUrlSegment("searchToken", searchHandle.searchToken);

            // Connect to a rest server and increase
            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        ///　Obtain search results
        /// </summary>
        /// <param name="searchHandle">Handle of search results summary</param>
        /// <param name="nextIndex">Start position to acquire document object</param>
        /// <param name="counts">Number of document objectives to acquire</param>
        /// <returns>Child object list</returns>
        public List<Children> RetrieveSearchResult(SearchResultSummary searchHandle, int nextIndex, int counts)
        {
            if (searchHandle == null || String.IsNullOrEmpty(searchHandle.searchToken))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchHandle"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{searchToken}", Method.GET);

            request.AddUrlSegment("searchToken", searchHandle.searchToken);
            // A negative nextIndex leaves the parameter out, so the server's default start
            // position applies.
            if (nextIndex >= 0)
            {
                request.AddQueryParameter("nextIndex", nextIndex.ToString());
            }
            // Negative counts are clamped to 0 and never rejected.
            if (counts < 0)
            {
                counts = 0;
            }
            request.AddQueryParameter("counts", counts.ToString());

            ChildrenList res = rsnRestClient._restCommon.Execute<ChildrenList>(request);

            // A null response becomes null, not an empty list.
            if (res != null)
            {
                return res.children;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///　Obtain folder search results
        /// </summary>
        /// <param name="searchHandle">Handle of search results summary</param>
        /// <param name="nextIndex">Start position to acquire document object</param>
        /// <param name="counts">Number of document objectives to acquire</param>
        /// <returns>Folder object list</returns>
        public List<Folder> RetrieveFolderList(SearchResultSummary searchHandle, int nextIndex, int counts)
        {
            if (searchHandle == null || String.IsNullOrEmpty(searchHandle.searchToken))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchHandle"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{searchToken}/folderlist", Method.GET);

            request.AddUrlSegment("searchToken", searchHandle.searchToken);
            // This follows the same rule as for children: a negative start leaves the parameter
            // out.
            if (nextIndex >= 0)
            {
                request.AddQueryParameter("nextIndex", nextIndex.ToString());
            }
            // Negative counts are clamped to 0.
            if (counts < 0)
            {
                counts = 0;
            }
            request.AddQueryParameter("counts", counts.ToString());

            FolderList res = rsnRestClient._restCommon.Execute<FolderList>(request);

            if (res != null)
            {
                return res.folderList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///　Obtain document search results
        /// </summary>
        /// <param name="searchHandle">Handle of search results summary</param>
        /// <param name="nextIndex">Start position to acquire document object</param>
        /// <param name="counts">Number of document objectives to acquire</param>
        /// <returns>Document object list</returns>
        public List<Document> RetrieveDocumentList(SearchResultSummary searchHandle, int nextIndex, int counts)
        {
            if (searchHandle == null || String.IsNullOrEmpty(searchHandle.searchToken))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchHandle"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{searchToken}/documentlist", Method.GET);

            request.AddUrlSegment("searchToken", searchHandle.searchToken);
            // Here nextIndex is relative to the documents alone, so a negative value is taken as 0
            // and not left out.
            if (nextIndex < 0)
            {
                nextIndex = 0;
            }
            // Results are ordered folders first, then documents. With 3 folders, a caller's
            // nextIndex of 0 becomes server index 3. A missing folderCounts counts as 0.
            nextIndex += searchHandle.folderCounts.HasValue ? searchHandle.folderCounts.Value : 0;

            request.AddQueryParameter("nextIndex", nextIndex.ToString());
            if (counts < 0)
            {
                counts = 0;
            }
            request.AddQueryParameter("counts", counts.ToString());

            DocumentList res = rsnRestClient._restCommon.Execute<DocumentList>(request);

            if (res != null)
            {
                return res.documentList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///　Obtain shortcut search results
        /// </summary>
        /// <param name="searchHandle">Handle of search results summary</param>
        /// <param name="nextIndex">Start position to acquire document object</param>
        /// <param name="counts">Number of document objectives to acquire</param>
        /// <returns>Shortcut object list</returns>
        public List<Shortcut> RetrieveShortcutList(SearchResultSummary searchHandle, int nextIndex, int counts)
        {
            if (searchHandle == null || String.IsNullOrEmpty(searchHandle.searchToken))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "searchHandle"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{searchToken}/shortcutlist", Method.GET);

            request.AddUrlSegment("searchToken", searchHandle.searchToken);
            if (nextIndex < 0)
            {
                nextIndex = 0;
            }
            nextIndex += searchHandle.folderCounts.HasValue ? searchHandle.folderCounts.Value : 0;
            // Shortcuts come after both folders and documents. With 3 folders and 10 documents,
            // nextIndex 2 becomes server index 15.
            nextIndex += searchHandle.documentCounts.HasValue ? searchHandle.documentCounts.Value : 0;

            request.AddQueryParameter("nextIndex", nextIndex.ToString());
            // Negative counts are clamped to 0.
            if (counts < 0)
            {
                counts = 0;
            }
            request.AddQueryParameter("counts", counts.ToString());

            ShortcutList res = rsnRestClient._restCommon.Execute<ShortcutList>(request);

            // A null response becomes null, not an empty list.
            if (res != null)
            {
                return res.shortcutList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Search docuemnt based on documnet name.
        /// The search result includes shortcut.
        /// </summary>
        /// <param name="name">Document name</param>
        /// <param name="range">NowFolder or NowCabinet</param>
        /// <returns>Document object list</returns>
        public List<Document> SearchDocumentByName<T>(string name, T range) where T : ObjectBase
        {
            // An empty name is rejected because it would match every item.
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "name"));
            }
            // Only range.id is used, so any ObjectBase with an id, such as a folder or cabinet, is
            // accepted.
            if (range == null || string.IsNullOrEmpty(range.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "range"));
            }

            // The range id goes in the URL and the name goes in the query string.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/searchdocument", Method.GET);

            request.AddUrlSegment("id", range.id);
            request.AddQueryParameter("name", name);

            DocumentList res = rsnRestClient._restCommon.Execute<DocumentList>(request);

            if (res != null)
            {
                return res.documentList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Search a folder based on folder name.
        /// The search result also includes shortcut.
        /// </summary>
        /// <param name="name">Folder name</param>
        /// <param name="range">NowFolder or NowCabinet</param>
        /// <returns>Folder object</returns>
        public Folder SearchFolderByName<T>(string name, T range) where T : ObjectBase
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "name"));
            }
            if (range == null || string.IsNullOrEmpty(range.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "range"));
            }

            // This endpoint matches the name exactly and returns a single Folder, not a list.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/searchfolderequal", Method.GET);

            request.AddUrlSegment("id", range.id);
            request.AddQueryParameter("name", name);

            return rsnRestClient._restCommon.Execute<Folder>(request);
        }

        /// <summary>
        /// Search a folder based on prefix match to the folder name.
        /// The search result also includes shortcut.
        /// </summary>
        /// <param name="key">Folder keyword</param>
        /// <param name="range">NowFolder or NowCabinet</param>
        /// <returns>Folder object list</returns>
        public List<Folder> SearchFolderByPrefixKeyword<T>(string key, T range) where T : ObjectBase
        {
            // An empty key is rejected because a prefix of "" would match every folder.
            if (string.IsNullOrEmpty(key))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "key"));
            }
            if (range == null || string.IsNullOrEmpty(range.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "range"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/searchfolderprefix", Method.GET);

            request.AddUrlSegment("id", range.id);
            request.AddQueryParameter("key", key);

            FolderList res = rsnRestClient._restCommon.Execute<FolderList>(request);

            // A null response becomes null, not an empty list.
            if (res != null)
            {
                return res.folderList;
            }
            else
            {
                return null;
            }
        }
    }
}
