using System;

using RestSharp;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// RESTful API Class to maintain trash
    /// </summary>
    public class RsnRestTrash : RestBase
    {
        /// <summary>
        /// Resource path.
        /// </summary>
        private static readonly string RESOURCE_PATH = "trash";

        /// <summary>
        /// Erase the specified target.
        /// Trash box must be cleared before deleting
        /// objects in the trash box.
        /// </summary>
        /// <typeparam name="T">Objects in any generic</typeparam>
        /// <param name="target">The target to erase.</param>
        public void Remove<T>(T target) where T : ObjectBase
        {
            // The target must carry both an id and a type, because the id becomes the URL segment
            // and the type is sent as the "type" query parameter.
            if (target == null || String.IsNullOrEmpty(target.id) || String.IsNullOrEmpty(target.type))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER, RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }

            // The "{id}" placeholder in the path is filled in by the AddUrlSegment call that
            // follows.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.DELETE);
            request.AddUrlSegment("id", target.id);
            request.AddQueryParameter("type", target.type);

            // Nothing is returned here. Any failure is left to Execute to report.
            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// Clean up the trash.
        ///　The result is obtained asynchronously.
        /// </summary>
        public void ClearTrash()
        {
            // This only starts the clean-up. Call getResultClearTrashAsync later to see whether it
            // succeeded.
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH, Method.DELETE);
            rsnRestClient._restCommon.Execute(request);
        }

        /// <summary>
        /// Gets the processing result clean up the trash
        /// </summary>
        /// <returns>Process result bool value(O:Success, X:Failure)</returns>
        public bool getResultClearTrashAsync()
        {
            RestRequest request = RestCommon.GetRestRequest(RESOURCE_PATH + "/cleartrash/result", Method.GET);

            IRestResponse res = rsnRestClient._restCommon.Execute(request);
            String jsonString = res.Content;
            // The response body must be the literal "true" or "false". Any other content,
            // including an empty body, makes Boolean.Parse throw a FormatException.
            return Boolean.Parse(jsonString);
        }
    }
}
