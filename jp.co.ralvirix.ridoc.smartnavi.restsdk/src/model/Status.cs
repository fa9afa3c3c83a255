using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Permission flags of an object for the logged-on user, as the server reports them.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// disable
        /// </summary>
        public bool disable { set; get; }

        /// <summary>
        /// enable browser
        /// </summary>
        public bool enableBrowser { set; get; }

        /// <summary>
        /// enable read
        /// </summary>
        public bool enableRead { set; get; }

        /// <summary>
        /// enable create document
        /// </summary>
        public bool enableCreateDocument { set; get; }

        /// <summary>
        /// enable create folder
        /// </summary>
        public bool enableCreateFolder { set; get; }

        /// <summary>
        /// enable update
        /// </summary>
        public bool enableUpdate { set; get; }

        /// <summary>
        /// enable delete
        /// </summary>
        public bool enableDelete { set; get; }

        /// <summary>
        /// full control
        /// </summary>
        public bool fullControl { set; get; }

        /// <summary>
        /// erase
        /// </summary>
        public bool erase { set; get; }

        /// <summary>
        /// remove
        /// </summary>
        public bool remove { set; get; }

        /// <summary>
        /// enable write
        /// </summary>
        public bool enableWrite { set; get; }

        /// <summary>
        /// enable update acl
        /// </summary>
        public bool enableUpdateAcl { set; get; }

        /// <summary>
        /// enable set owner
        /// </summary>
        public Nullable<bool> enableSetOwner { set; get; }

        /// <summary>
        /// enable empty trash
        /// </summary>
        public bool enableEmptyTrash { set; get; }
    }
}
