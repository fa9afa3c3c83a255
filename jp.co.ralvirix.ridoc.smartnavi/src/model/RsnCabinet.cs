using System;
using System.Collections.Generic;
using System.Threading;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.resource;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using ResourceClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;
using jp.co.ralvirix.ridoc.smartnavi.util;


namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's container.
    /// </summary>
    public class RsnCabinet : RsnContainer
    {
        private RsnCabinetProperty _rsnCabinetProperty;

        private RsnCabinet()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RsnCabinet class.
        /// </summary>
        /// <param name="rsnWebService">The RsnWebService's instance.</param>
        /// <param name="restCabinet">The Cabinet's instance of Rest SDK.</param>
        internal RsnCabinet(ResourceClient rsnWebService, Cabinet restCabinet)
        {
            // Only the id is taken from the server cabinet; all other properties remain empty
            // until GetProperty is called.
            this.id = restCabinet.id;
            this.objectType = RsnConsts.OBJECT_TYPE_CABINET;
            this._rsnCabinetProperty = new RsnCabinetProperty();
            this._rsnCabinetProperty.id = restCabinet.id;
            this._rsnWebService = rsnWebService;
        }

        /// <summary>
        /// The RsnCabinetProperty instance related to this cabinet.
        /// </summary>
        public RsnCabinetProperty cabinetProperty
        {
            get { return _rsnCabinetProperty; }
            internal set { _rsnCabinetProperty = value; }
        }


        /// <summary>
        /// Get the RsnCabinetProperty instance related to this cabinet.
        /// </summary>
        /// <returns>The RsnCabinetProperty instance related to this cabinet.</returns>
        public RsnCabinetProperty GetProperty()
        {
            // Errors are passed to CheckCommonError but not rethrown; if it returns, the
            // previously cached property (initially id only) is returned instead.
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);

                RsnRestCabinet restCabinet = _rsnWebService.ConnectRestResource<RsnRestCabinet>();
                Cabinet cabinet = restCabinet.GetUserCabinet();
                // The policy is requested for the user cabinet just returned, not for this
                // instance's id.
                CabinetPolicy policy = restCabinet.GetCabinetPolicy(cabinet);

                // The cached property is replaced only on full success.
                cabinetProperty = RsnConvertUtil.GetRsnCabProperty(cabinet, policy);
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }

            return this.cabinetProperty;
        }

        /// <summary>
        /// Empty trash. Delete all trash.
        /// </summary>
        public void EmptyTrash()
        {
            try
            {
                RsnUtil.CheckConnectServer(_rsnWebService);
                
                RsnRestTrash restTrash = _rsnWebService.ConnectRestResource<RsnRestTrash>();
                restTrash.ClearTrash();

                bool res = false;
                // Polls with no timeout: if the server never reports completion, this call blocks
                // forever. Errors during polling end the loop and are not rethrown.
                while (!res)
                {
                    //coming in polling
                    Thread.Sleep(500);
                    res = restTrash.getResultClearTrashAsync(); //check the result for every 0.5 second
                }
            }
            catch (Exception ex)
            {
                RsnUtil.CheckCommonError(ex);
            }
        }

        /// <summary>
        /// Get the list of document type.
        /// </summary>
        /// <returns>The list of document type.</returns>
        public List<RsnDocumentType> GetDocumentTypeList()
        {
            // Unlike the receive cabinet's version, errors here propagate untranslated.
            return RsnDocumentTypeListHolder.GetList(_rsnWebService);
        }
    }
}
