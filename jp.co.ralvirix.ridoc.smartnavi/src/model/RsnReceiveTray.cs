using System.Collections.Generic;

using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using _ResourceClient = jp.co.ralvirix.ridoc.smartnavi.restsdk.resource.RsnRestClient;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's receive tray.
    /// </summary>
    public class RsnReceiveTray : RsnFolderProperty
    {
        /// <summary>
        /// The fixed value indicates the type of receive tray is "user".
        /// </summary>
        public static readonly string RECEIVETRAY_TYPE_USER = "U";
        /// <summary>
        /// The fixed value indicates the type of receive tray is "group".
        /// </summary>
        public static readonly string RECEIVETRAY_TYPE_GROUP = "G";

        #region fields&property

        /// <summary>
        /// The type of receive tray.
        /// </summary>
        public string receiveTrayType { get; set; }
        /// <summary>
        /// The display name of receive tray.
        /// </summary>
        public string displayName { get; set; }
        /// <summary>
        /// The id list of document tray in this receive tray.
        /// </summary>
        public List<string> documentTrayList { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the RsnReceiveTray class.
        /// </summary>
        public RsnReceiveTray()
        {
        }
    }
}
