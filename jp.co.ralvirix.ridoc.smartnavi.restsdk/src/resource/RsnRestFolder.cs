/*
 * Builds and sends REST calls for the "folder" resource and turns the replies into model objects.
 * Most methods first check that their key input is non-null with a non-empty id or handle,
 * throwing RsnRestSDKException with ERROR_BAD_PARAMETER before any request is built. They then
 * take a request from RestCommon.GetRestRequest, fill URL segments and optional query parameters,
 * and pass it to rsnRestClient._restCommon.Execute. Children are paged in order: GetChildren
 * returns a ChildrenSummary whose resultsetId RetrieveChildren reads page by page and
 * ReleaseResultSet frees at the end. The copy methods start work whose outcome is fetched by a
 * separate result call.
 */
using System.Collections.Generic;
using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    public class RsnRestFolder : RestBase
    {
        /// <summary>
        /// Route prefix shared by every request in this class, so "/{id}/folderlist" becomes
        /// "folder/{id}/folderlist".
        /// </summary>
        static readonly string RESOURCE_PATH = "folder";

        /// <summary>
        /// get FolderList Children
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<Folder> GetFolderList<T>(T target) where T : ObjectBase
        {
            // The id fills the {id} route segment, so a null target or empty id is rejected here
            // before any request is sent.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/folderlist", Method.GET);
            // Substitutes the id into the route, e.g. id "F01" yields folder/F01/folderlist.
            request.AddUrlSegment("id", target.id);
            // The server reply is wrapped in FolderList; only its folderList is handed back to the
            // caller.
            FolderList folderlist = rsnRestClient._restCommon.Execute<FolderList>(request);
            if(folderlist != null)
            {
                return folderlist.folderList;
            }

            // A null wrapper gives a null list, so callers must check for null as well as for an
            // empty list.
            return null;
        }

        /// <summary>
        /// get DocumentList Children
        /// </summary>
        /// <param name="target"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        public List<Document> GetDocumentList<T>(T target, List<string> props) where T : ObjectBase
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/documentlist", Method.GET);
            request.AddUrlSegment("id", target.id);

            // props is optional: the list is joined into one string, and the query parameter is
            // added only when that string is non-null.
            string strProps = RestCommon.GetParamFromList(props); // optional
            if (strProps != null)
            {
                request.AddQueryParameter("props", strProps);
            }

            // Any props sent above limit which document properties the server fills in each
            // Document of the list.
            DocumentList documentlist = rsnRestClient._restCommon.Execute<DocumentList>(request);
            if(documentlist != null)
            {
                return documentlist.documentList;
            }

            return null;
        }

        /// <summary>
        /// get ShortcutList Children
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<Shortcut> GetShortcutList<T>(T target) where T : ObjectBase
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Same shape as GetFolderShortcutList: both deserialize a ShortcutList and differ only
            // in the route they call.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/shortcutlist", Method.GET);
            request.AddUrlSegment("id", target.id);

            ShortcutList shortcutList = rsnRestClient._restCommon.Execute<ShortcutList>(request);
            if(shortcutList != null)
            {
                return shortcutList.shortcutList;
            }

            return null;
        }

        /// <summary>
        /// get FolderShortcutList children
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<Shortcut> GetFolderShortcutList<T>(T target) where T : ObjectBase
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Uses the foldershortcutlist route rather than shortcutlist, though the reply is
            // unwrapped in the same way.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/foldershortcutlist", Method.GET);
            request.AddUrlSegment("id", target.id);

            ShortcutList shortcutList = rsnRestClient._restCommon.Execute<ShortcutList>(request);
            if(shortcutList != null)
            {
                return shortcutList.shortcutList;
            }

            return null;
        }

        /// <summary>
        /// get folder detail
        /// </summary>
        /// <param name="target"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        public Folder GetFolderDetail(Folder target, List<string> props)
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Plain GET on the folder id, with the same optional props filter as GetDocumentList.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);
            request.AddUrlSegment("id", target.id);

            string strProps = RestCommon.GetParamFromList(props); // optional
            if (strProps != null)
            {
                request.AddQueryParameter("props", strProps);
            }

            // The deserialized Folder is returned as is, so a null reply reaches the caller
            // unchanged.
            Folder jsonObj = rsnRestClient._restCommon.Execute<Folder>(request);
            return jsonObj;
        }

        /// <summary>
        /// update folder detail
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public Folder UpdateFolderDetail(Folder target)
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // The PUT targets the id of the object passed in, and the same object is sent as the
            // body, so its id and fields together describe the update.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.PUT);
            request.AddUrlSegment("id", target.id);
            // RequestFormat must be set before AddBody, because RestSharp picks the body
            // serializer from it; without it the folder would not be sent as JSON.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(target);

            // Returns the folder as the server reports it after the update, not the object passed
            // in.
            Folder o = rsnRestClient._restCommon.Execute<Folder>(request);
            return o;
        }

        /// <summary>
        /// create folder
        /// </summary>
        /// <param name="newFolder"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public Folder CreateFolder<T>(Folder newFolder, T target) where T : ObjectBase
        {
            // target is the parent under which the folder is created; its id goes into the POST
            // route.
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            
            // Only a null name is rejected; an empty string passes this check and is left to the
            // server.
            if (newFolder == null || newFolder.name == null)
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newFolder"));
            }

            // A POST to folder/{parentId} creates the folder, while a PUT to the same route shape
            // updates one.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.POST);
            request.AddUrlSegment("id", target.id);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(newFolder);

            Folder jsonObj = rsnRestClient._restCommon.Execute<Folder>(request);
            return jsonObj;
        }

        /// <summary>
        /// delete folder
        /// </summary>
        /// <param name="target"></param>
        public void DeleteFolder(Folder target)
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // DELETE on the folder id. The response is not read, so this method returns no status
            // of its own.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.DELETE);
            request.AddUrlSegment("id", target.id);

            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// get children list
        /// </summary>
        /// <param name="target"></param>
        /// <param name="doctypeId"></param>
        /// <param name="sortProperty"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        public ChildrenSummary GetChildren<T>(T target, string doctypeId, string sortProperty, List<string> props) where T : ObjectBase
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // Opens a paged listing of the target's children; the reply is a summary that holds a
            // resultsetId, not the children themselves.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/children", Method.GET);
            request.AddUrlSegment("id", target.id);

            string strProps = RestCommon.GetParamFromList(props); // optional
            if (strProps != null)
            {
                request.AddQueryParameter("props", strProps);
            }

            // doctypeId and sortProperty are added only when non-null; an empty string is still
            // sent as an empty parameter.
            if (doctypeId != null)
            {
                request.AddQueryParameter("doctypeId", doctypeId);
            }

            if (sortProperty != null)
            {
                request.AddQueryParameter("sortProperty", sortProperty);
            }

            // Keep the returned summary: RetrieveChildren and ReleaseResultSet both need its
            // resultsetId.
            ChildrenSummary jsonObj = rsnRestClient._restCommon.Execute<ChildrenSummary>(request);
            return jsonObj;
        }

        /// <summary>
        /// retrieve children
        /// </summary>
        /// <param name="cs"></param>
        /// <param name="nextIndex"></param>
        /// <param name="counts"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        public List<Children> RetrieveChildren(ChildrenSummary cs, int nextIndex, int counts, List<string> props)
        {
            // The result set is identified only by resultsetId, so a summary without one cannot be
            // paged.
            if (cs == null || string.IsNullOrEmpty(cs.resultsetId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "cs"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/retrieve", Method.GET);
            // Here the resultsetId travels as a query parameter, while ReleaseResultSet puts it in
            // the route.
            request.AddQueryParameter("resultsetId", cs.resultsetId);

            string strProps = RestCommon.GetParamFromList(props); // optional
            if (strProps != null)
            {
                request.AddQueryParameter("props", strProps);
            }

            // A negative nextIndex omits the parameter, while zero is sent; e.g. nextIndex 0 and
            // counts 50 add nextIndex=0&counts=50.
            if (nextIndex >= 0)
            {
                request.AddQueryParameter("nextIndex", nextIndex.ToString());
            }
            // counts of zero or less leaves the parameter out, so the server's own page size
            // applies.
            if (counts > 0)
            {
                request.AddQueryParameter("counts", counts.ToString());
            }

            // The reply is wrapped in ChildrenList; only its children list is returned, or null
            // when the wrapper is null.
            ChildrenList childrenList = rsnRestClient._restCommon.Execute<ChildrenList>(request);
            if (childrenList != null)
            {
                return childrenList.children;
            }

            return null;
        }

        /// <summary>
        /// release result set
        /// </summary>
        /// <param name="cs"></param>
        public void ReleaseResultSet(ChildrenSummary cs)
        {
            // Call this once paging is finished, with the same summary passed to RetrieveChildren.
            if (cs == null || string.IsNullOrEmpty(cs.resultsetId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "cs"));
            }

            // DELETE on folder/{resultsetId}/releaseresultset; the response is not read.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/releaseresultset", Method.DELETE);
            request.AddUrlSegment("id", cs.resultsetId);

            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// copy folder from folder to other folder
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="includeOldVersion"></param>
        /// <param name="includeWorkflowInfo"></param>
        public void CopyFolderAsync<T>(Folder source, T dest, bool includeOldVersion, bool includeWorkflowInfo) where T : ObjectBase
        {
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "source"));
            }

            // If no destination id is given, the copy goes to the cabinet stored as
            // _connectCabinetID on the shared RestCommon.
            string destId = null;
            if (dest == null || string.IsNullOrEmpty(dest.id))
            {
                destId = rsnRestClient._restCommon._connectCabinetID;
            }
            else
            {
                destId = dest.id;
            }
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{sourceId}/copy/{destId}", Method.POST);
            request.AddUrlSegment("sourceId", source.id);
            request.AddUrlSegment("destId", destId);
            // bool.ToString sends "True" or "False" in these two query values.
            request.AddQueryParameter("includeOldVersion", includeOldVersion.ToString());
            request.AddQueryParameter("includeWorkflowInfo", includeWorkflowInfo.ToString());

            // The response is discarded; the copy result is fetched later with
            // GetResultCopyFolderAsync.
            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// get result copy folder
        /// </summary>
        /// <returns></returns>
        public Folder GetResultCopyFolderAsync()
        {
            // Takes no handle or id, so this result call is not tied to any particular
            // CopyFolderAsync call in this class.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/copy/result", Method.GET);

            Folder folder = rsnRestClient._restCommon.Execute<Folder>(request);
            return folder;
        }

        /// <summary>
        /// copy folder with ACL
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="skiperror"></param>
        /// <returns></returns>
        public string copyFolderWithACL(Folder source, Folder dest, bool skiperror)
        {
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "source"));
            }
            // Unlike CopyFolderAsync, a missing destination is not replaced by the cabinet id; the
            // destId parameter is just left out below.
            string destId = null;
            if (dest == null || string.IsNullOrEmpty(dest.id))
            {
                destId = null;
            }
            else
            {
                destId = dest.id;
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/copyfolderwithacl", Method.POST);
            request.AddUrlSegment("id", source.id);
            if (destId != null)
            {
                request.AddQueryParameter("destId", destId);
            }
            // Sent as "True" or "False", telling the server whether to skip errors during the
            // copy.
            request.AddQueryParameter("isSkipError", skiperror.ToString());

            // The raw response body is returned, not a Folder; it is a string of the same kind the
            // result and cancel methods take as their handle.
            IRestResponse folder = rsnRestClient._restCommon.Execute(request);
            return folder.Content;
        }

        /// <summary>
        /// get result copy folder with ACL
        /// </summary>
        /// <param name="handleCopyFolderWithACL"></param>
        /// <returns></returns>
        public Folder getResultCopyFolderWithACL(string handleCopyFolderWithACL)
        {
            // An empty handle is rejected because it is the only thing that names the copy job.
            if (string.IsNullOrEmpty(handleCopyFolderWithACL))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "handleCopyFolderWithACL"));
            }

            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/copyfolderwithacl/result", Method.GET);
            // The handle travels in the query string, not in the route.
            request.AddQueryParameter("handle", handleCopyFolderWithACL);

            Folder folder = rsnRestClient._restCommon.Execute<Folder>(request);
            return folder;
        }

        /// <summary>
        /// cancel copy folder with ACL
        /// </summary>
        /// <param name="handleCopyFolderWithACL"></param>
        public void cancelCopyFolderWithACL(string handleCopyFolderWithACL)
        {
            if (string.IsNullOrEmpty(handleCopyFolderWithACL))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "handleCopyFolderWithACL"));
            }

            // DELETE on the cancel route with the same handle query parameter; the response is not
            // read.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/copyfolderwithacl/cancel", Method.DELETE);
            request.AddQueryParameter("handle", handleCopyFolderWithACL);
            rsnRestClient._restCommon.Execute(request);
        }
    }
}
