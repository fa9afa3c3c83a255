using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using System;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.model
{
    /// <summary>
    /// Server information record.
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// server name
        /// </summary>
        public String serverName { set; get; }

        /// <summary>
        /// ip Address
        /// </summary>
        public String ip { set; get; }

        /// <summary>
        /// auth Provier
        /// </summary>
        public int authProvider { set; get; }

        /// <summary>
        /// smart vavi version
        /// </summary>
        public String rsnVersion { set; get; }

        /// <summary>
        /// auth server name
        /// </summary>
        public String authServerName { set; get; }
    }
}
