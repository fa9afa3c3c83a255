using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;

namespace jp.co.ralvirix.ridoc.smartnavi.model
{
    /// <summary>
    /// The RSN's time stamp.
    /// </summary>
    public class RsnTimeStamp
    {
        #region fields&property

        /// <summary>
        /// The value indicates whether to append time stamp.
        /// </summary>
        public bool timestampOn
        {
            // A null server value reads as false; the same applies to every nullable flag in this
            // class.
            get { return _timeStamp.timestampOn ?? false; }
            // A setter always stores a concrete value, so after a set the getter no longer falls
            // back to its default.
            internal set { _timeStamp.timestampOn = value; }
        }
        /// <summary>
        /// The value indicates whether to show time stamp.
        /// </summary>
        public bool timestampVisible
        {
            get { return _timeStamp.timestampVisible ?? false; }
            internal set { _timeStamp.timestampVisible = value; }
        }
        /// <summary>
        /// The license file name of time stamp.
        /// </summary>
        public string timestampLicenseFile
        {
            get { return _timeStamp.timestampLicenseFile; }
            internal set { _timeStamp.timestampLicenseFile = value; }
        }
        /// <summary>
        /// The password of license file.
        /// </summary>
        public string timestampPassword
        {
            // Stored and returned as plain text in the wrapped object.
            get { return _timeStamp.timestampPassword; }
            internal set { _timeStamp.timestampPassword = value; }
        }
        /// <summary>
        /// The URL to push the document.
        /// </summary>
        public string timestampUrl
        {
            get { return _timeStamp.timestampUrl; }
            internal set { _timeStamp.timestampUrl = value; }
        }
        /// <summary>
        /// The value indicates whether to use proxy.
        /// </summary>
        public bool timestampProxyOn
        {
            get { return _timeStamp.timestampProxyOn ?? false; }
            internal set { _timeStamp.timestampProxyOn = value; }
        }

        /// <summary>
        /// The proxy server name to access.
        /// </summary>
        public string timestampProxyServer
        {
            get { return _timeStamp.timestampProxyServer; }
            internal set { _timeStamp.timestampProxyServer = value; }
        }
        /// <summary>
        /// The proxy port number to access.
        /// </summary>
        public string timestampProxyPort
        {
            // Kept as a string exactly as the server holds it; it is never parsed into a number
            // here.
            get { return _timeStamp.timestampProxyPort; }
            internal set { _timeStamp.timestampProxyPort = value; }
        }
        /// <summary>
        /// The value indicates whether to use proxy authentication.
        /// </summary>
        public bool timestampProxyAuth
        {
            get { return _timeStamp.timestampProxyAuth ?? false; }
            internal set { _timeStamp.timestampProxyAuth = value; }
        }
        /// <summary>
        /// The user's name of proxy.
        /// </summary>
        public string timestampProxyAuthUser
        {
            get { return _timeStamp.timestampProxyAuthUser; }
            internal set { _timeStamp.timestampProxyAuthUser = value; }
        }
        /// <summary>
        /// The user's password of proxy.
        /// </summary>
        public string timestampProxyAuthPassword
        {
            get { return _timeStamp.timestampProxyAuthPassword; }
            // Plain text, like the license password.
            internal set { _timeStamp.timestampProxyAuthPassword = value; }
        }
        /// <summary>
        /// The seconds time to wait after the push from the timestamp server fails.
        /// </summary>
        public int timestampInterval
        {
            // A null interval reads as 0 seconds.
            get { return _timeStamp.timestampInterval ?? 0; }
            internal set { _timeStamp.timestampInterval = value; }
        }
        /// <summary>
        /// The display name of total trade.
        /// </summary>
        public string timestampTotalTradePriceDisplayName
        {
            get { return _timeStamp.timestampTotalTradePriceDisplayName; }
            internal set { _timeStamp.timestampTotalTradePriceDisplayName = value; }
        }

        /// <summary>
        /// All properties read and write this one object, which is created empty, so every getter
        /// works before any value is set.
        /// </summary>
        private TimeStamp _timeStamp = new TimeStamp();
        #endregion

        /// <summary>
        /// Initializes a new instance of the RsnTimeStamp class.
        /// </summary>
        public RsnTimeStamp()
        {
        }
    }
}
