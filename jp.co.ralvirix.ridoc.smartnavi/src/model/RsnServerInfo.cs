/*
 * Holds server information: a name, an IP address, an authentication type and a version, all
 * forwarded to one SDK ServerInfo. Only this assembly can set them.
 */
using System;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// サーバー情報クラス
    /// </summary>
    public class RsnServerInfo
    {
        /// <summary>
        /// Backing store for every property. name and ipAddress map to the SDK fields serverName
        /// and ip.
        /// </summary>
        private ServerInfo _serverInfo = new ServerInfo();

        internal RsnServerInfo()
        {
        }

        /// <summary>
        /// サーバー名
        /// </summary>
        public String name
        {
            get
            {
                return _serverInfo.serverName;
            }
            internal set
            {
                _serverInfo.serverName = value;
            }
        }


        /// <summary>
        /// IPアドレス
        /// </summary>
        public String ipAddress
        {
            get
            {
                return _serverInfo.ip;
            }
            internal set
            {
                _serverInfo.ip = value;
            }
        }

        /// <summary>
        /// 認証方式
        /// </summary>
        public long authProvider

        {
            get
            {
                return _serverInfo.authProvider;
            }
            internal set
            {
                // The long is cast to Int32 when stored. Under the default unchecked context, a
                // value above Int32.MaxValue wraps; for example, 2147483648 is read back as
                // -2147483648.
                _serverInfo.authProvider = (Int32)value;
            }
        }

        /// <summary>
        /// RSNのバージョン番号	        
        /// </summary>
        public String rsnVersion
        {
            get
            {
                return _serverInfo.rsnVersion;
            }
            internal set
            {
                _serverInfo.rsnVersion = value;
            }
        }
    }
}
