using System;
using System.Collections.Generic;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using ResourceClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;
using jp.co.ralvirix.ridoc.smartnavi.util;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's receive cabinet.
    /// </summary>
    public class RsnReceiveCabinet
    {
        /// <summary>
        /// Both fields are non-null after the public-facing constructor, which rejects null for
        /// either argument.
        /// </summary>
        private ResourceClient _rsnWebService;
        private Cabinet _receiveCabinet;

        private RsnReceiveCabinet()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the RsnReceiveCabinet class.
        /// </summary>
        /// <param name="rsnWebService">The RsnWebService's instance.</param>
        /// <param name="receiveCabinet">The Cabinet's instance of Rest SDK.</param>
        internal RsnReceiveCabinet(ResourceClient rsnWebService, Cabinet receiveCabinet)
        {
            if ((rsnWebService == null) ||
                (receiveCabinet == null))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the rsnWebService or receiveCabinet you specified is null");
            }

            this._rsnWebService = rsnWebService;
            this._receiveCabinet = receiveCabinet;
        }

        /// <summary>
        /// Get the list of document type.
        /// </summary>
        /// <returns>The list of document type.</returns>
        public List<RsnDocumentType> GetDocumentTypeList()
        {
            try
            {
                // Uses the shared document type holder; errors are translated and then rethrown.
                return RsnDocumentTypeListHolder.GetList(_rsnWebService);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the list of the name of receive tray in this cabinet.
        /// </summary>
        /// <returns>The list of the name of receive tray in this cabinet.</returns>
        public List<string> GetReceiveTrayNameList()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnWebServiceCab = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                return rsnWebServiceCab.GetReceiveTrayNameList();
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the RsnReceiveTray instance of the receive tray related to fax.
        /// </summary>
        /// <returns>The RsnReceiveTray instance of the receive tray related to fax.</returns>
        public RsnReceiveTray GetFaxReceiveTray()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                ReceiveTrayFolder receiveTrayFolder = rsnReceiveCabinet.GetFaxReceiveTray();
                return RsnConvertUtil.GetRsnReceiveTray(receiveTrayFolder);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the RsnReceiveTray instance of the receive tray with the specified name.
        /// </summary>
        /// <param name="name">The name of receive tray.</param>
        /// <returns>The RsnReceiveTray instance of the receive tray with the specified name.</returns>
        public RsnReceiveTray GetReceiveTray(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                                "the name you specified is null or empty");
            }

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                ReceiveTrayFolder receiveTrayFolder = rsnReceiveCabinet.GetReceiveTrayFolder(name);
                return RsnConvertUtil.GetRsnReceiveTray(receiveTrayFolder);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the list of RsnReceiveTray instance.
        /// </summary>
        /// <returns>The list of RsnReceiveTray instance.</returns>
        public List<RsnReceiveTray> GetReceiveTrayList()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                List<ReceiveTrayFolder> receiveTrayList = rsnReceiveCabinet.GetReceiveTrayFolderList();
                return RsnConvertUtil.GetRsnReceiveTrayList(receiveTrayList);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Search receive tray with specified key in this receive cabine.
        /// </summary>
        /// <param name="key">The key to search.</param>
        /// <returns>The list of the RsnReceiveTray instance which is the search result.</returns>
        public List<RsnReceiveTray> SearchReceiveTray(string key)
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                // The key is passed through unchecked; null or empty handling is left to the
                // server call.
                List<ReceiveTrayFolder> receiveTray = rsnReceiveCabinet.SearchReceiveTrayFolder(key);
                return RsnConvertUtil.GetRsnReceiveTrayList(receiveTray);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the list of the RsnDocumentTray instance in the specified receive tray.
        /// </summary>
        /// <param name="source">The RsnReceiveTray instance of the specified receive tray.</param>
        /// <returns>The list of the RsnDocumentTray instance in the specified receive tray.</returns>
        public List<RsnDocumentTray> GetDocumentTray(RsnReceiveTray source)
        {
            // An id is required because the tray is converted back into a server folder for the
            // request.
            if ((source == null) || string.IsNullOrEmpty(source.id))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the receiveTray you specified is null");
            }

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                List<Folder> rsnFolderList =
                    rsnReceiveCabinet.GetDocumentTrayFolder(RsnConvertUtil.GetReceiveTrayFolder(source));

                // An empty tray is an error, with DOCUMENTTRAY_NOT_FOUND, rather than an empty
                // list; callers never receive zero trays.
                if ((rsnFolderList == null) || (rsnFolderList.Count == 0))
                {
                    throw new RsnSystemException(RsnErrorKeyConsts.DOCUMENTTRAY_NOT_FOUND,
                        "the document tray cannot be found in receive tray(" + source.displayName + ").");
                }

                List<RsnDocumentTray> rsnDocumentTrayList = new List<RsnDocumentTray>();

                foreach (Folder folder in rsnFolderList)
                {
                    // Each folder is validated by the RsnDocumentTray constructor; a folder
                    // without an id aborts the whole list.
                    rsnDocumentTrayList.Add(new RsnDocumentTray(this._rsnWebService, folder));
                }
                return rsnDocumentTrayList;
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the RsnTsi instance of the TSI place with the specified name.
        /// </summary>
        /// <param name="name">The name of TSI place.</param>
        /// <returns>The RsnTsi instance of the TSI place with the specified name.</returns>
        public RsnTsi GetTsi(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the name you specified is null or empty");
            }

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);
                
                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                TsiFolder tsiFolder = rsnReceiveCabinet.GetTsiFolder(name);
                return RsnConvertUtil.GetRsnTsi(tsiFolder);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Create a TSI place.
        /// </summary>
        /// <param name="name">The name of TSI place to create.</param>
        /// <returns>The RsnTsi instance of the result.</returns>
        public RsnTsi CreateTsi(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new RsnSystemException(RsnErrorKeyConsts.INPUT_ERROR,
                    "the name you specified is null or empty");
            }

            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);
                
                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                TsiFolder tsiFolder = rsnReceiveCabinet.CreateTsiFolder(name);
                return RsnConvertUtil.GetRsnTsi(tsiFolder);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Get the value of the flag whether save the document automatically under TSI folder.
        /// </summary>
        /// <returns>The value of the flag wither save the document automatically under TSI folder.(0:yes,1:no)</returns>
        public int GetTsiAutoEntryFlag()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestReceiveCabinet rsnReceiveCabinet = _rsnWebService.ConnectRestResource<RsnRestReceiveCabinet>();
                // Per the method summary, 0 means yes and 1 means no, the opposite of the usual
                // boolean mapping.
                return rsnReceiveCabinet.GetTsiAutoEntryFlag();
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
                throw ex;
            }
        }

    }
}
